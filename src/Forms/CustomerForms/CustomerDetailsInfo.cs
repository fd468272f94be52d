namespace SmartPOS.Forms.CustomerForms
{
    /// <summary>
    /// The customer of a sale: code, name, points and the amount due.
    /// </summary>
    public class CustomerDetailsInfo
    {
        public int CusCode { get; set; }
        public string CusName { get; set; }
        public decimal Points { get; set; }
        public decimal Amount { get; set; }
    }
}
