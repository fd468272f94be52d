namespace SmartPOS.Forms
{
    /// <summary>
    /// The invoice counter: code, next number and the date the number belongs to.
    /// </summary>
    public class InvoiceInfo
    {
        public string InvCode { get; set; }
        public int InvNumber { get; set; }
        public string InvDate { get; set; }
    }
}
