/*
 * A plain data holder with auto-properties only, carrying the date, user, location and money
 * figures of one sales report.
 */
namespace SmartPOS.Forms.SupperMarketForms.Report
{
	public class RptInfo
	{
		public string ReportDate { get; set; }
		public string ReportTime { get; set; }
		public int LocationID { get; set; }
        public int UserID { get; set; }
        public string UserName { get; set; }
        public string Location { get; set; }
		public decimal CashIn { get; set; }
		public decimal CashOUT { get; set; }
		/// <summary>
		/// Totals such as TotalCashInOut, TotalSales, Total and Deferece are ordinary settable
		/// properties; nothing here computes them, so whoever fills the object must set each one.
		/// </summary>
		public decimal TotalCashInOut { get; set; }
		public decimal CashSales { get; set; }
		public decimal CardSales { get; set; }
		public decimal TotalSales { get; set; }
		public decimal CreditSales { get; set; }
		public decimal SalesCancel { get; set; }
		public decimal Total { get; set; }
		public decimal CashInDra { get; set; }
		public decimal CashInhand { get; set; }
		public decimal Deferece { get; set; }

        public decimal CashPayCredit { get; set; }
        public decimal CardPayCredit { get; set; }
        public decimal TotalPayCredit { get; set; }

    }
}
