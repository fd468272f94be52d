/*
 * Builds MySQL query text for daily sales, cash-book, invoice and stock reports and runs it
 * through the inherited FillDataTable for row sets or GetDecimalValueExecuteNonQuery for single
 * SUM totals. Every string argument passes through Escape before it is spliced into a
 * single-quoted literal, while integer ids are inserted with ToString. The methods share no state,
 * so a report screen may call whichever totals and tables it needs in any order. Range methods
 * treat an id of 0 as no filter and otherwise restrict rows to one user (cUser) or one location
 * (LocationID).
 */
using MySql.Data.MySqlClient;
using SmartPOS.Controler;
using System.Data;

namespace SmartPOS.Forms.SupperMarketForms.Report
{
	public class RptControler : BaseControler
	{
        CommonFuntion cmnFuntion;

        /// <summary>
        /// MySqlHelper.EscapeString escapes quote and backslash characters so the value cannot end
        /// the surrounding literal; a null stays null, and string interpolation then renders it as
        /// nothing, giving a comparison with ''.
        /// </summary>
        private static string Escape(string value)
        {
            return value == null ? null : MySqlHelper.EscapeString(value);
        }

        /// <summary>
        /// INNER JOINs on unit and supplier mean an item whose unit or supplier ID has no matching
        /// row is left out of the stock list.
        /// </summary>
        internal DataTable GetAllStock()
        {
            var QueryString = $"SELECT tpi.*,tpu.*,tps.SuppliersName FROM tbl_pos_items tpi INNER JOIN tbl_pos_units tpu ON tpi.unit = tpu.ID INNER JOIN tbl_pos_suppliers tps ON tpi.supplier = tps.ID; ";
            DataTable dt = FillDataTable(QueryString);
            return dt;
        }
        /// <summary>
        /// Service-shop sales are dated by the invoice's uDate, not cDate, and only Complete lines
        /// count; grouping on both ItemCode and LabledPrice means an item sold as 2 at 100 and 3 at
        /// 120 gives two rows, not one row of 5.
        /// </summary>
        internal DataTable GetDailyItemsSalesServiceShop(string date)
        {
            var QueryString = $"SELECT tid.ID, tssp.ItemCode AS ItemsCode, tssp.ItemName AS ItemsName, tssp.LabledPrice AS Price, SUM(tssp.Quantity) AS TotalQuantity, SUM(tssp.TotalPrice) AS Total FROM tbl_pos_invoice_details AS tid INNER JOIN tbl_pos_service_shop_sales AS tssp ON tid.ID = tssp.JobCardID WHERE date(tid.uDate) = '{Escape(date)}' AND tssp.Status = 'Complete' GROUP BY tssp.ItemCode,tssp.LabledPrice; ";
            DataTable dt = FillDataTable(QueryString);
            return dt;
        }
        /// <summary>
        /// Only SoldOut restaurant lines are counted, grouped by code and price as in the
        /// service-shop query, so one item at two prices yields two rows.
        /// </summary>
        internal DataTable GetDailyItemsSales(string date)
        {
            var QueryString = $@"SELECT ItemsCode, ItemsName, Price, SUM(Quantity) AS TotalQuantity, SUM(TotalPrice) AS Total FROM tbl_pos_restaurant_sales WHERE Status = 'SoldOut' AND date(cDate) = '{Escape(date)}' GROUP BY ItemsCode,Price;";
            DataTable dt = FillDataTable(QueryString);
            return dt;
        }
        /// <summary>
        /// Every status except Cancel contributes, so advances on pending invoices are included; on
        /// a day with no rows SQL SUM yields NULL.
        /// </summary>
        internal decimal AdvanceAmount(string date)
        {
            var QueryString = $"SELECT SUM(AdvanceAmount) AS Amount FROM tbl_pos_invoice_details WHERE DATE(cDate) = '{Escape(date)}' AND Status != 'Cancel';";
            decimal Amount = GetDecimalValueExecuteNonQuery(QueryString);
            return Amount;
        }
        /// <summary>
        /// No status filter here, so cancelled and credit invoices are returned too; the caller
        /// separates them using the Status and PayMethod columns.
        /// </summary>
        internal DataTable GetDayInvoice(string date)
        {
            var QueryString = $"SELECT InvoiceAmount, InvoicePayAmount, InvoiceBalAmount, PayMethod, Status FROM tbl_pos_invoice_details WHERE date(cDate) = '{Escape(date)}';";
            DataTable dt = FillDataTable(QueryString);
            return dt;
        }
        /// <summary>
        /// This variant reads InvBalanceAmount in place of InvoiceAmount, filters on uDate and
        /// keeps only Complete invoices.
        /// </summary>
        internal DataTable GetDayInvoiceServiceShop(string date)
        {
            var QueryString = $"SELECT InvBalanceAmount, InvoicePayAmount, InvoiceBalAmount, PayMethod, Status FROM tbl_pos_invoice_details WHERE date(uDate) = '{Escape(date)}' AND Status = 'Complete';";
            DataTable dt = FillDataTable(QueryString);
            return dt;
        }
        /// <summary>
        /// Card and cash totals use the same filter apart from PayMethod, so an invoice with any
        /// other PayMethod value falls into neither.
        /// </summary>
        internal decimal CardSales(string date)
        {
            var QueryString = $"SELECT SUM(InvoiceAmount) AS Amount FROM tbl_pos_invoice_details WHERE DATE(cDate) = '{Escape(date)}' AND Status = 'Complete' AND PayMethod = 'Card';";
            decimal Amount = GetDecimalValueExecuteNonQuery(QueryString);
            return Amount;
        }
        internal decimal CashSales(string date)
        {
            var QueryString = $"SELECT SUM(InvoiceAmount) AS Amount FROM tbl_pos_invoice_details WHERE DATE(cDate) = '{Escape(date)}' AND Status = 'Complete' AND PayMethod = 'Cash';";
            decimal Amount = GetDecimalValueExecuteNonQuery(QueryString);
            return Amount;
        }

        /// <summary>
        /// Debit entries of the cash book are summed; BETWEEN includes both end points and compares
        /// full date-time values, unlike the single-day methods that cut cDate with DATE().
        /// </summary>
        internal decimal CashOUTUser(string fromDateTime, string toDateTime, int userID)
        {
            string QueryString = string.Empty;
            if (userID == 0)
            {
                QueryString = $"SELECT SUM(Debit) AS Amount FROM tbl_pos_cash_book WHERE cDate BETWEEN '{Escape(fromDateTime)}' AND '{Escape(toDateTime)}';";
            }
            else
            {
                QueryString = $"SELECT SUM(Debit) AS Amount FROM tbl_pos_cash_book WHERE cUser = '{userID.ToString()}' AND cDate BETWEEN '{Escape(fromDateTime)}' AND '{Escape(toDateTime)}';";
            }
            decimal Amount = GetDecimalValueExecuteNonQuery(QueryString);
            return Amount;
        }

        /// <summary>
        /// Same range and user rules as CashOUTUser, but returns rows, adding the Cash and Card
        /// columns that the per-location GetDayInvoice overload does not select.
        /// </summary>
        internal DataTable GetDayInvoiceUser(string fromDateTime, string toDateTime, int userID)
        {
            string QueryString = string.Empty;
            if (userID == 0)
            {
                QueryString = $"SELECT InvoiceAmount, InvoicePayAmount, InvoiceBalAmount, PayMethod, Status, Cash, Card FROM tbl_pos_invoice_details WHERE cDate BETWEEN '{Escape(fromDateTime)}' AND '{Escape(toDateTime)}' ;";
            }
            else
            {
                QueryString = $"SELECT InvoiceAmount, InvoicePayAmount, InvoiceBalAmount, PayMethod, Status, Cash, Card FROM tbl_pos_invoice_details WHERE cUser = '{userID.ToString()}' AND cDate BETWEEN '{Escape(fromDateTime)}' AND '{Escape(toDateTime)}';";
            }
            DataTable dt = FillDataTable(QueryString);
            return dt;
        }
        /// <summary>
        /// Mirror of CashOUTUser over the Credit column.
        /// </summary>
        internal decimal CashINUser(string fromDateTime, string toDateTime, int userID)
        {
            string QueryString = string.Empty;
            if (userID == 0)
            {
                QueryString = $"SELECT SUM(Credit) AS Amount FROM tbl_pos_cash_book WHERE cDate BETWEEN '{Escape(fromDateTime)}' AND '{Escape(toDateTime)}';";
            }
            else
            {
                QueryString = $"SELECT SUM(Credit) AS Amount FROM tbl_pos_cash_book WHERE cUser = '{userID.ToString()}' AND cDate BETWEEN '{Escape(fromDateTime)}' AND '{Escape(toDateTime)}';";
            }
            decimal Amount = GetDecimalValueExecuteNonQuery(QueryString);
            return Amount;
        }

        /// <summary>
        /// Same as CashINUser except that a nonzero id filters on LocationID rather than cUser.
        /// </summary>
        internal decimal CashIN(string fromDateTime, string toDateTime, int locationID)
        {
            string QueryString = string.Empty;
            if (locationID == 0)
            {
                QueryString = $"SELECT SUM(Credit) AS Amount FROM tbl_pos_cash_book WHERE cDate BETWEEN '{Escape(fromDateTime)}' AND '{Escape(toDateTime)}';";
            }
            else
            {
                QueryString = $"SELECT SUM(Credit) AS Amount FROM tbl_pos_cash_book WHERE LocationID = '{locationID.ToString()}' AND cDate BETWEEN '{Escape(fromDateTime)}' AND '{Escape(toDateTime)}';";
            }
            decimal Amount = GetDecimalValueExecuteNonQuery(QueryString);
            return Amount;
        }

        /// <summary>
        /// Returns every column of the creditor table for the range, all users when userID is 0.
        /// </summary>
        internal DataTable GetDayCreditPayUser(string fromDateTime, string toDateTime, int userID)
        {
            string QueryString = string.Empty;
            if (userID == 0)
            {
                QueryString = $"SELECT * FROM tbl_pos_crediter_info WHERE cDate BETWEEN '{Escape(fromDateTime)}' AND '{Escape(toDateTime)}' ;";
            }
            else
            {
                QueryString = $"SELECT * FROM tbl_pos_crediter_info WHERE cUser = '{userID.ToString()}' AND cDate BETWEEN '{Escape(fromDateTime)}' AND '{Escape(toDateTime)}';";
            }
            DataTable dt = FillDataTable(QueryString);
            return dt;
        }

        internal decimal CashOUT(string fromDateTime, string toDateTime, int locationID)
        {
            string QueryString = string.Empty;
            if (locationID == 0)
            {
                QueryString = $"SELECT SUM(Debit) AS Amount FROM tbl_pos_cash_book WHERE cDate BETWEEN '{Escape(fromDateTime)}' AND '{Escape(toDateTime)}';";
            }
            else
            {
                QueryString = $"SELECT SUM(Debit) AS Amount FROM tbl_pos_cash_book WHERE LocationID = '{locationID.ToString()}' AND cDate BETWEEN '{Escape(fromDateTime)}' AND '{Escape(toDateTime)}';";
            }
            decimal Amount = GetDecimalValueExecuteNonQuery(QueryString);
            return Amount;
        }

        /// <summary>
        /// Overload of the single-date GetDayInvoice: selects the same columns but over an
        /// inclusive date-time range, optionally narrowed to one location.
        /// </summary>
        internal DataTable GetDayInvoice(string fromDateTime, string toDateTime, int locationID)
        {
            string QueryString = string.Empty;
            if (locationID == 0)
            {
                QueryString = $"SELECT InvoiceAmount, InvoicePayAmount, InvoiceBalAmount, PayMethod, Status FROM tbl_pos_invoice_details WHERE cDate BETWEEN '{Escape(fromDateTime)}' AND '{Escape(toDateTime)}' ;";
            }
            else
            {
                QueryString = $"SELECT InvoiceAmount, InvoicePayAmount, InvoiceBalAmount, PayMethod, Status FROM tbl_pos_invoice_details WHERE LocationID = '{locationID.ToString()}' AND cDate BETWEEN '{Escape(fromDateTime)}' AND '{Escape(toDateTime)}';";
            }
            DataTable dt = FillDataTable(QueryString);
            return dt;
        }
        /// <summary>
        /// Whole-day cash-book credit total with no user or location filter.
        /// </summary>
        internal decimal CashIN(string date)
        {
            var QueryString = $"SELECT SUM(Credit) AS Amount FROM tbl_pos_cash_book WHERE DATE(cDate) = '{Escape(date)}';";
            decimal Amount = GetDecimalValueExecuteNonQuery(QueryString);
            return Amount;
        }
        internal decimal CashOUT(string date)
        {
            var QueryString = $"SELECT SUM(Debit) AS Amount FROM tbl_pos_cash_book WHERE DATE(cDate) = '{Escape(date)}';";
            decimal Amount = GetDecimalValueExecuteNonQuery(QueryString);
            return Amount;
        }
        internal DataTable GetAllCategory()
        {
            var QueryString = $"SELECT * FROM tbl_pos_item_category tpic;";
            DataTable dt = FillDataTable(QueryString);
            return dt;
        }

        /// <summary>
        /// p is matched against CategoryID, giving the ID and name pairs for one category.
        /// </summary>
        internal DataTable GetAllSubCategory(int p)
        {
            var QueryString = $"SELECT tpisc.ID,tpisc.SubCategoryName FROM tbl_pos_item_sub_category tpisc WHERE tpisc.CategoryID = '{p.ToString()}';";
            DataTable dt = FillDataTable(QueryString);
            return dt;
        }

        /// <summary>
        /// Picks one of six queries: catID 0 lists all items, a positive catID narrows to that
        /// category, and a positive subCatID further to that sub-category. LEFT JOINs keep items
        /// whose category or sub-category has no match, with null names, in the unfiltered list.
        /// reOder adds InStock &lt; ReOder, a strict comparison, so an item with InStock 5 and
        /// ReOder 5 is not listed.
        /// </summary>
        internal DataTable GetStockCategory(int catID, int subCatID, bool reOder)
        {
            string QueryString = string.Empty;
            if(catID == 0)
            {
                if (reOder)
                    QueryString =  $"SELECT tpi.*,tpic.CategoryName,tpisc.SubCategoryName FROM tbl_pos_items tpi LEFT JOIN tbl_pos_item_category tpic ON tpi.Category = tpic.ID LEFT JOIN tbl_pos_item_sub_category tpisc ON tpi.SubCategory=tpisc.ID WHERE tpi.InStock < tpi.ReOder;";
                else
                    QueryString = $"SELECT tpi.*,tpic.CategoryName,tpisc.SubCategoryName FROM tbl_pos_items tpi LEFT JOIN tbl_pos_item_category tpic ON tpi.Category = tpic.ID LEFT JOIN tbl_pos_item_sub_category tpisc ON tpi.SubCategory=tpisc.ID;";
            }
            else if(catID > 0)
            {
                // subCatID is only looked at when catID is positive; with catID 0 any subCatID is
                // ignored.
                if(subCatID == 0)
                {
                    if (reOder)
                        QueryString = $"SELECT tpi.*,tpic.CategoryName,tpisc.SubCategoryName FROM tbl_pos_items tpi LEFT JOIN tbl_pos_item_category tpic ON tpi.Category = tpic.ID LEFT JOIN tbl_pos_item_sub_category tpisc ON tpi.SubCategory=tpisc.ID WHERE tpic.ID = '{catID.ToString()}' AND tpi.InStock < tpi.ReOder;";
                    else
                        QueryString = $"SELECT tpi.*,tpic.CategoryName,tpisc.SubCategoryName FROM tbl_pos_items tpi LEFT JOIN tbl_pos_item_category tpic ON tpi.Category = tpic.ID LEFT JOIN tbl_pos_item_sub_category tpisc ON tpi.SubCategory=tpisc.ID WHERE tpic.ID = '{catID.ToString()}';";
                }
                else if(subCatID > 0)
                {
                    if (reOder)
                        QueryString = $"SELECT tpi.*,tpic.CategoryName,tpisc.SubCategoryName FROM tbl_pos_items tpi LEFT JOIN tbl_pos_item_category tpic ON tpi.Category = tpic.ID LEFT JOIN tbl_pos_item_sub_category tpisc ON tpi.SubCategory=tpisc.ID WHERE tpic.ID = '{catID.ToString()}' AND tpisc.ID = '{subCatID.ToString()}' AND tpi.InStock < tpi.ReOder;";
                    else
                        QueryString = $"SELECT tpi.*,tpic.CategoryName,tpisc.SubCategoryName FROM tbl_pos_items tpi LEFT JOIN tbl_pos_item_category tpic ON tpi.Category = tpic.ID LEFT JOIN tbl_pos_item_sub_category tpisc ON tpi.SubCategory=tpisc.ID WHERE tpic.ID = '{catID.ToString()}' AND tpisc.ID = '{subCatID.ToString()}';";
                }
            }            
            // A negative catID, or a positive catID with a negative subCatID, matches no branch,
            // so QueryString is still string.Empty when it reaches FillDataTable.
            DataTable dt = FillDataTable(QueryString); 
            return dt;
        }
    }
}
