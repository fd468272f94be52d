using SmartPOS.Controler;
using System;
using System.Data;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace SmartPOS.Forms
{
    /// <summary>
    /// Data access of the supermarket sales screen: the item list, autocomplete sources, the
    /// invoice counter, price updates and the last bill for a reprint. Each write opens its own
    /// connection, shows ErrorForm on failure and returns false instead of throwing.
    /// </summary>
    public class SalesControler : BaseControler
    {
        /// <summary>
        /// Every item with the columns the sales screen reads. `get` is a reserved word.
        /// </summary>
        internal DataTable GetAllItems()
        {
            DataTable dt = FillDataTable("SELECT ti.ID, ti.item_name, ti.item_name_sinhala, ti.labled_price, ti.special_price, ti.wholesale_price, ti.buying_cost, ti.InStock, ti.ReOder, ti.RackNo, ti.PartNo, ti.barcode, ti.barcode2, ti.barcode3, ti.buy, ti.`get` FROM tbl_pos_items ti;");
            return dt;
        }

        /// <summary>
        /// Suggests every customer's card, mobile number and name in the card box.
        /// </summary>
        internal void autocompleteCustomer(TextBox txt)
        {
            AutoCompleteStringCollection coll = new AutoCompleteStringCollection();
            DataTable dt = FillDataTable("SELECT tc.CustomerCard, tc.CustomerMobileNo, tc.CustomerName FROM tbl_pos_customers tc;");
            foreach (DataRow row in dt.Rows)
            {
                foreach (DataColumn col in dt.Columns)
                {
                    string value = row[col].ToString();
                    if (value != "")
                        coll.Add(value);
                }
            }
            txt.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            txt.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txt.AutoCompleteCustomSource = coll;
        }

        /// <summary>
        /// Suggests the items' short codes (PartNo) in the code box.
        /// </summary>
        internal void autocompleteShorCode(TextBox txt)
        {
            AutoCompleteStringCollection coll = new AutoCompleteStringCollection();
            DataTable dt = FillDataTable("SELECT ti.PartNo FROM tbl_pos_items ti WHERE ti.PartNo IS NOT NULL AND ti.PartNo != '';");
            foreach (DataRow row in dt.Rows)
            {
                coll.Add(row["PartNo"].ToString());
            }
            txt.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            txt.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txt.AutoCompleteCustomSource = coll;
        }

        /// <summary>
        /// The invoice counter: its code, next number and the day (yyyy/MM/dd) that number
        /// belongs to.
        /// </summary>
        internal InvoiceInfo GetInvoiceInfo()
        {
            InvoiceInfo info = new InvoiceInfo();
            DataTable dt = FillDataTable("SELECT tin.InvCode, tin.InvNumber, DATE_FORMAT(tin.InvDate, '%Y/%m/%d') AS InvDate FROM tbl_pos_invoice_number tin ORDER BY tin.ID LIMIT 1;");
            foreach (DataRow row in dt.Rows)
            {
                info.InvCode = row["InvCode"].ToString();
                info.InvNumber = Int32.Parse(row["InvNumber"].ToString());
                info.InvDate = row["InvDate"].ToString();
            }
            return info;
        }

        /// <summary>
        /// Moves the counter to a new day; on success the caller's InvDate follows.
        /// </summary>
        internal bool UpdateInvoiceDate(ref InvoiceInfo invoiceInfo, string date)
        {
            bool Check = ExecuteNonQuery("UPDATE tbl_pos_invoice_number SET InvDate = @date WHERE InvCode = @code;", new MySqlParameter("@date", date), new MySqlParameter("@code", invoiceInfo.InvCode));
            if (Check)
                invoiceInfo.InvDate = date;
            return Check;
        }

        /// <summary>
        /// closing false: the number is taken now, so the counter moves on to number + 1. closing
        /// true: the screen closes with the number unused, so the counter goes back to it, unless
        /// another sales screen has taken a later number since.
        /// </summary>
        internal bool UpdateNextInvoiceNumber(int number, string code, bool closing)
        {
            if (closing)
                return ExecuteNonQuery("UPDATE tbl_pos_invoice_number SET InvNumber = @number WHERE InvCode = @code AND InvNumber = @number + 1;", new MySqlParameter("@number", number), new MySqlParameter("@code", code));
            return ExecuteNonQuery("UPDATE tbl_pos_invoice_number SET InvNumber = @number WHERE InvCode = @code;", new MySqlParameter("@number", number + 1), new MySqlParameter("@code", code));
        }

        internal bool UpdateLablePrice(string id, string value)
        {
            return ExecuteNonQuery("UPDATE tbl_pos_items SET labled_price = @value WHERE ID = @id;", new MySqlParameter("@value", value), new MySqlParameter("@id", id));
        }

        internal bool UpdateSpecialPrice(string id, string value)
        {
            return ExecuteNonQuery("UPDATE tbl_pos_items SET special_price = @value WHERE ID = @id;", new MySqlParameter("@value", value), new MySqlParameter("@id", id));
        }

        internal bool UpdateWholesalPrice(string id, string value)
        {
            return ExecuteNonQuery("UPDATE tbl_pos_items SET wholesale_price = @value WHERE ID = @id;", new MySqlParameter("@value", value), new MySqlParameter("@id", id));
        }

        /// <summary>
        /// The highest invoice ID; 0 when there is none.
        /// </summary>
        internal int GetLastBillID()
        {
            return ReturnAndExecuteNonQuery("SELECT MAX(tid.ID) FROM tbl_pos_invoice_details tid;");
        }

        /// <summary>
        /// The figures of one invoice, with its customer's name ("" when none) and the cashier's
        /// user name.
        /// </summary>
        internal InvoiceBillDetails GetLastBillDetails(int id)
        {
            InvoiceBillDetails details = new InvoiceBillDetails();
            DataTable dt = FillDataTable("SELECT tid.InvNumber, tid.SubTotalAmount, tid.NetTotalAmount, tid.DiscountAmount, tid.InvoiceAmount, tid.InvoicePayAmount, tid.InvoiceBalAmount, tid.PayMethod, tid.CardPaymentFee, tid.TAX, IFNULL(tc.CustomerName, '') AS CustomerName, IFNULL(tu.UseryName, '') AS UseryName, tid.cDate FROM tbl_pos_invoice_details tid LEFT JOIN tbl_pos_customers tc ON tc.ID = tid.CustomerID LEFT JOIN tbl_pos_users tu ON tu.ID = tid.cUser WHERE tid.ID = @id;", Program.ConnectionString, new MySqlParameter("@id", id));
            foreach (DataRow row in dt.Rows)
            {
                details.InvoiceNumber = row["InvNumber"].ToString();
                details.SubTotalAmount = Convert.ToDecimal(row["SubTotalAmount"]);
                details.NetTotalAmount = Convert.ToDecimal(row["NetTotalAmount"]);
                details.DiscountAmount = Convert.ToDecimal(row["DiscountAmount"]);
                details.TotalAmount = Convert.ToDecimal(row["InvoiceAmount"]);
                details.PayAmount = Convert.ToDecimal(row["InvoicePayAmount"]);
                details.BalenceAmoun = Convert.ToDecimal(row["InvoiceBalAmount"]);
                details.payMethod = row["PayMethod"].ToString();
                details.CardPaymentFee = Convert.ToDecimal(row["CardPaymentFee"]);
                details.TAX = Convert.ToDecimal(row["TAX"]);
                details.CustName = row["CustomerName"].ToString();
                details.BillUser = row["UseryName"].ToString();
                if (row["cDate"] != DBNull.Value)
                    details.BillDateTime = Convert.ToDateTime(row["cDate"]);
            }
            return details;
        }

        /// <summary>
        /// The bill lines of one invoice, in the order they were saved, for the typed bills.
        /// </summary>
        internal DataTable GetSuppermarketBill(int id)
        {
            return FillDataTable("SELECT tsms.ItemCode, tsms.ItemName, tsms.LabledPrice, tsms.SpecialPrice, tsms.Quantity, tsms.TotalPrice FROM tbl_pos_supper_market_sales tsms WHERE tsms.InvoiceID = @id ORDER BY tsms.ID;", Program.ConnectionString, new MySqlParameter("@id", id));
        }
    }
}
