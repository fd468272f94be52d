using System;

namespace SmartPOS.Forms
{
    /// <summary>
    /// The figures of one bill, as the sales screen hands them to payment and reads them back to
    /// reprint.
    /// </summary>
    public class InvoiceBillDetails
    {
        public string InvoiceNumber { get; set; }
        public decimal SubTotalAmount { get; set; }
        public decimal NetTotalAmount { get; set; }
        public decimal DiscountAmount { get; set; }
        public decimal TotalAmount { get; set; }
        public decimal PayAmount { get; set; }
        public decimal BalenceAmoun { get; set; }
        public string payMethod { get; set; }
        public decimal CardPaymentFee { get; set; }
        public decimal TAX { get; set; }
        public string CustName { get; set; }
        public string BillUser { get; set; }
        public DateTime BillDateTime { get; set; }
    }
}
