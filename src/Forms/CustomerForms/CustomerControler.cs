using SmartPOS.Controler;
using System.Data;

namespace SmartPOS.Forms.CustomerForms
{
    /// <summary>
    /// Customer lookups of the sales screen.
    /// </summary>
    public class CustomerControler : BaseControler
    {
        /// <summary>
        /// Every customer, with the columns the sales screen searches (card, mobile, name) and the
        /// ones it shows (balance due and points).
        /// </summary>
        internal DataTable SelectAllCustomersInfo()
        {
            DataTable dt = FillDataTable("SELECT tc.ID, tc.CustomerName, tc.CustomerMobileNo, tc.CustomerCard, tc.BalanceAmount, tc.Points FROM tbl_pos_customers tc;");
            return dt;
        }
    }
}
