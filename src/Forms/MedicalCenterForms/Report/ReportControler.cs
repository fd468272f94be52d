/*
 * Builds MySQL report queries for stock, sales, invoices and the cash book, and returns the
 * results either as a DataTable or as a single decimal sum. Each method concatenates its filters
 * into an SQL string, passing every string argument through EscapeSql and inserting integer IDs
 * directly, then hands the text to the inherited FillDataTable or GetDecimalValueExecuteNonQuery.
 * No method reads state left by another, so they can be called in any order. Day methods compare
 * DATE(column) to a date string, range methods use an inclusive BETWEEN on the full timestamp, and
 * a location ID of zero always means every location.
 */
using MySql.Data.MySqlClient;
using SmartPOS.Controler;
using System.Collections.Generic;
using System.Data;
using System.Security;

namespace SmartPOS.Forms.MedicalCenterForms.Report
{
    /// <summary>
    /// Report queries for the medical-center forms; all database access goes through the helpers
    /// inherited from BaseControler.
    /// </summary>
    public class ReportControler : BaseControler
    {
        CommonFuntion cmnFuntion;

        /// <summary>
        /// Uses inner joins, so an item whose unit or supplier row is missing is left out. Each row
        /// carries every item column and every unit column, plus the supplier name.
        /// </summary>
        internal DataTable GetAllStock()
        {
            string strSQL = "SELECT tpi.*,tpu.*,tps.SuppliersName FROM tbl_pos_items tpi INNER JOIN tbl_pos_units tpu ON tpi.unit = tpu.ID INNER JOIN tbl_pos_suppliers tps ON tpi.supplier = tps.ID; ";

            DataTable dt = FillDataTable(strSQL);
            // An empty result is returned as is, without the language swap or the count column, so
            // callers must not expect either on an empty table.
            if (dt.Rows.Count > 0)
            {
                // In non-English mode the Sinhala name takes over the item_name column, so report
                // bindings can use one column name in both languages.
                if (Program.companyProfile.IsEnglish)
                {
                }
                else
                {
                    // The English column must be removed before the rename, because a DataTable
                    // cannot hold two columns both named item_name.
                    dt.Columns.Remove("item_name");
                    dt.Columns["item_name_sinhala"].ColumnName = "item_name";
                }

                // Adds a 1-based row number for display. Rows 0, 1 and 2 get counts 1, 2 and 3.
                dt.Columns.Add("count", typeof(int));
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dt.Rows[i]["count"] = i + 1;
                }
            }

            return dt;
        }

        /// <summary>
        /// Groups completed service-shop sale lines by item code and labeled price, so an item sold
        /// at two prices appears as two rows. The day is matched on the invoice's uDate, not on its
        /// cDate.
        /// </summary>
        internal DataTable GetDailyItemsSalesServiceShop(string date)
        {
            string strSQL = "SELECT tid.ID, tssp.ItemCode AS ItemsCode, tssp.ItemName AS ItemsName, tssp.LabledPrice AS Price, SUM(tssp.Quantity) AS TotalQuantity, SUM(tssp.TotalPrice) AS Total FROM tbl_pos_invoice_details AS tid INNER JOIN tbl_pos_service_shop_sales AS tssp ON tid.ID = tssp.JobCardID WHERE date(tid.uDate) = '" + EscapeSql(date) + "' AND tssp.Status = 'Complete' GROUP BY tssp.ItemCode,tssp.LabledPrice; ";

            DataTable dt = FillDataTable(strSQL);
            return dt;
        }

        /// <summary>
        /// LEFT JOINs keep invoices that have no matching location or patient, with Branch or
        /// patient fields left null. BETWEEN includes both end timestamps.
        /// </summary>
        internal DataTable GetInvoiceReport(string fromDateTime, string toDateTime, int locationID, string paymetod)
        {
            string strSQL = "";

            strSQL = "SELECT tpim.InvNumber,TIME(tpim.cDate) AS Time,tpl.Location AS Branch,tpp.PatientName,tpp.PatientMobileNo,tpim.PayMethod,tpim.TotalAmount FROM tbl_pos_invoice_medical tpim LEFT JOIN tbl_pos_locations tpl ON tpim.LocationID = tpl.ID LEFT JOIN tbl_pos_patients tpp ON tpim.patientID = tpp.ID WHERE tpim.cDate BETWEEN '" + EscapeSql(fromDateTime) + "' AND '" + EscapeSql(toDateTime) + "'";

            if (locationID > 0)
                strSQL += " AND tpim.LocationID = '" + locationID + "'";

            // This is an exact, case-sensitive C# comparison, so only the literal "All" skips the
            // pay-method filter.
            if (paymetod != "All")
                strSQL += " AND tpim.PayMethod = '" + EscapeSql(paymetod) + "'";

            DataTable dt = FillDataTable(strSQL);
            return dt;
        }

        /// <summary>
        /// Groups by treatment and price. For example, a treatment sold twice at 500 and once at
        /// 600 gives two rows: price 500 with quantity 2, and price 600 with quantity 1.
        /// </summary>
        internal DataTable GetDailyItemsSales(string date)
        {
            string strSQL = "SELECT TreatmentID,TreatmentName,Price,sum(Quantity) AS TotalQnt,SUM(TotalPrice) AS Total FROM tbl_pos_medical_center WHERE  date(cDate) = '" + EscapeSql(date) + "' GROUP BY TreatmentID,Price;";

            DataTable dt = FillDataTable(strSQL);
            return dt;
        }

        internal decimal AdvanceAmount(string date)
        {
            // Rows with a NULL Status are dropped too, because NULL != 'Cancel' is not true in
            // SQL.
            string strSQL = "SELECT SUM(AdvanceAmount) AS Amount FROM tbl_pos_invoice_details WHERE DATE(cDate) = '" + EscapeSql(date) + "' AND Status != 'Cancel';";

            decimal amount = GetDecimalValueExecuteNonQuery(strSQL);
            return amount;
        }

        /// <summary>
        /// Returns invoices of every status for the day, so the caller has to separate completed
        /// from cancelled rows itself.
        /// </summary>
        internal DataTable GetDayInvoice(string date)
        {
            string strSQL = "SELECT InvoiceAmount, InvoicePayAmount, InvoiceBalAmount, PayMethod, Status FROM tbl_pos_invoice_details WHERE date(cDate) = '" + EscapeSql(date) + "';";

            DataTable dt = FillDataTable(strSQL);

            return dt;
        }

        /// <summary>
        /// Unlike the cDate-based GetDayInvoice, this matches on uDate and keeps only completed
        /// invoices.
        /// </summary>
        internal DataTable GetDayInvoiceServiceShop(string date)
        {
            string strSQL = "SELECT InvBalanceAmount, InvoicePayAmount, InvoiceBalAmount, PayMethod, Status FROM tbl_pos_invoice_details WHERE date(uDate) = '" + EscapeSql(date) + "' AND Status = 'Complete';";

            DataTable dt = FillDataTable(strSQL);

            return dt;
        }

        /// <summary>
        /// Counts only completed invoices paid by card on that day.
        /// </summary>
        internal decimal CardSales(string date)
        {
            string strSQL = "SELECT SUM(InvoiceAmount) AS Amount FROM tbl_pos_invoice_details WHERE DATE(cDate) = '" + EscapeSql(date) + "' AND Status = 'Complete' AND PayMethod = 'Card';";

            decimal amount = GetDecimalValueExecuteNonQuery(strSQL);
            return amount;
        }

        /// <summary>
        /// Counts only completed invoices paid in cash on that day.
        /// </summary>
        internal decimal CashSales(string date)
        {
            string strSQL = "SELECT SUM(InvoiceAmount) AS Amount FROM tbl_pos_invoice_details WHERE DATE(cDate) = '" + EscapeSql(date) + "' AND Status = 'Complete' AND PayMethod = 'Cash';";

            decimal amount = GetDecimalValueExecuteNonQuery(strSQL);
            return amount;
        }

        /// <summary>
        /// Credit entries in the cash book are summed as money in. The location ID is written
        /// inside quotes, and MySQL compares it as a number against LocationID.
        /// </summary>
        internal decimal CashIN(string fromDateTime, string toDateTime, int locationID)
        {
            string strSQL = string.Empty;

            if (locationID == 0)
            {
                strSQL = "SELECT SUM(Credit) AS Amount FROM tbl_pos_cash_book WHERE cDate BETWEEN '" + EscapeSql(fromDateTime) + "' AND '" + EscapeSql(toDateTime) + "';";
            }
            else
            {
                strSQL = "SELECT SUM(Credit) AS Amount FROM tbl_pos_cash_book WHERE LocationID = '" + locationID + "' AND cDate BETWEEN '" + EscapeSql(fromDateTime) + "' AND '" + EscapeSql(toDateTime) + "';";
            }


            decimal amount = GetDecimalValueExecuteNonQuery(strSQL);
            return amount;
        }

        /// <summary>
        /// Applies the location filter only when the ID is positive, so any other value covers all
        /// locations.
        /// </summary>
        internal DataTable GetMonthInvoice(string fromDateTime, string toDateTime, int locationID)
        {
            string strSQL = string.Empty;

            strSQL = "SELECT tpim.TotalAmount, tpim.PayAmount, tpim.BalAmount, tpim.PayMethod, tpim.Status FROM tbl_pos_invoice_medical tpim WHERE cDate BETWEEN '" + EscapeSql(fromDateTime) + "' AND '" + EscapeSql(toDateTime) + "'";

            if (locationID > 0)
                strSQL += " AND LocationID = '" + locationID + "'";

            DataTable dt = FillDataTable(strSQL);

            return dt;
        }

        /// <summary>
        /// Debit entries are summed as money out. It mirrors the ranged CashIN, with the same
        /// location rule.
        /// </summary>
        internal decimal CashOUT(string fromDateTime, string toDateTime, int locationID)
        {
            string strSQL = string.Empty;
            if (locationID == 0)
            {
                strSQL = "SELECT SUM(Debit) AS Amount FROM tbl_pos_cash_book WHERE cDate BETWEEN '" + EscapeSql(fromDateTime) + "' AND '" + EscapeSql(toDateTime) + "';";
            }
            else
            {
                strSQL = "SELECT SUM(Debit) AS Amount FROM tbl_pos_cash_book WHERE LocationID = '" + locationID + "' AND cDate BETWEEN '" + EscapeSql(fromDateTime) + "' AND '" + EscapeSql(toDateTime) + "';";
            }

            decimal amount = GetDecimalValueExecuteNonQuery(strSQL);
            return amount;
        }

        /// <summary>
        /// Same columns as GetMonthInvoice, but here only zero skips the location filter, so any
        /// other ID, including a negative one, is filtered on.
        /// </summary>
        internal DataTable GetDayInvoice(string fromDateTime, string toDateTime, int locationID)
        {
            string strSQL = string.Empty;

            if (locationID == 0)
            {
                strSQL = "SELECT tpim.TotalAmount, tpim.PayAmount, tpim.BalAmount, tpim.PayMethod, tpim.Status FROM tbl_pos_invoice_medical tpim WHERE cDate BETWEEN '" + EscapeSql(fromDateTime) + "' AND '" + EscapeSql(toDateTime) + "' ;";
            }
            else
            {
                strSQL = "SELECT tpim.TotalAmount, tpim.PayAmount, tpim.BalAmount, tpim.PayMethod, tpim.Status FROM tbl_pos_invoice_medical tpim WHERE LocationID = '" + locationID + "' AND cDate BETWEEN '" + EscapeSql(fromDateTime) + "' AND '" + EscapeSql(toDateTime) + "';";
            }

            DataTable dt = FillDataTable(strSQL);

            return dt;
        }

        /// <summary>
        /// Day-only version of CashIN. It has no location filter, so it sums credits across all
        /// locations.
        /// </summary>
        internal decimal CashIN(string date)
        {
            string strSQL = "SELECT SUM(Credit) AS Amount FROM tbl_pos_cash_book WHERE DATE(cDate) = '" + EscapeSql(date) + "';";

            decimal amount = GetDecimalValueExecuteNonQuery(strSQL);
            return amount;
        }

        /// <summary>
        /// Day-only version of CashOUT. It sums debits across all locations.
        /// </summary>
        internal decimal CashOUT(string date)
        {
            string strSQL = "SELECT SUM(Debit) AS Amount FROM tbl_pos_cash_book WHERE DATE(cDate) = '" + EscapeSql(date) + "';";

            decimal amount = GetDecimalValueExecuteNonQuery(strSQL);
            return amount;
        }

        internal DataTable GetAllCategory()
        {
            string strSQL = "SELECT * FROM tbl_pos_item_category tpic;";

            DataTable dt = FillDataTable(strSQL);

            return dt;
        }

        /// <summary>
        /// Returns only the ID and name of the sub-categories under category p, for filling a
        /// selector.
        /// </summary>
        internal DataTable GetAllSubCategory(int p)
        {
            string strSQL = "SELECT tpisc.ID,tpisc.SubCategoryName FROM tbl_pos_item_sub_category tpisc WHERE tpisc.CategoryID = '" + p + "';";

            DataTable dt = FillDataTable(strSQL);

            return dt;
        }

        /// <summary>
        /// Picks one of six queries. A catID of 0 lists all items and ignores subCatID. A positive
        /// catID with subCatID 0 filters by category. Both positive filter by category and
        /// sub-category. LEFT JOINs keep items that have no category.
        /// </summary>
        internal DataTable GetStockCategory(int catID, int subCatID, bool reOder)
        {
            string strSQL = string.Empty;

            if (catID == 0)
            {
                // The re-order test is strict. An item with InStock 5 and ReOder 5 is not listed,
                // while InStock 4 is.
                if (reOder)
                    strSQL = "SELECT tpi.*,tpic.CategoryName,tpisc.SubCategoryName FROM tbl_pos_items tpi LEFT JOIN tbl_pos_item_category tpic ON tpi.Category = tpic.ID LEFT JOIN tbl_pos_item_sub_category tpisc ON tpi.SubCategory=tpisc.ID WHERE tpi.InStock < tpi.ReOder;";
                else
                    strSQL = "SELECT tpi.*,tpic.CategoryName,tpisc.SubCategoryName FROM tbl_pos_items tpi LEFT JOIN tbl_pos_item_category tpic ON tpi.Category = tpic.ID LEFT JOIN tbl_pos_item_sub_category tpisc ON tpi.SubCategory=tpisc.ID;";
            }
            else if (catID > 0)
            {
                if (subCatID == 0)
                {
                    if (reOder)
                        strSQL = "SELECT tpi.*,tpic.CategoryName,tpisc.SubCategoryName FROM tbl_pos_items tpi LEFT JOIN tbl_pos_item_category tpic ON tpi.Category = tpic.ID LEFT JOIN tbl_pos_item_sub_category tpisc ON tpi.SubCategory=tpisc.ID WHERE tpic.ID = '" + catID + "' AND tpi.InStock < tpi.ReOder;";
                    else
                        strSQL = "SELECT tpi.*,tpic.CategoryName,tpisc.SubCategoryName FROM tbl_pos_items tpi LEFT JOIN tbl_pos_item_category tpic ON tpi.Category = tpic.ID LEFT JOIN tbl_pos_item_sub_category tpisc ON tpi.SubCategory=tpisc.ID WHERE tpic.ID = '" + catID + "';";
                }
                else if (subCatID > 0)
                {
                    if (reOder)
                        strSQL = "SELECT tpi.*,tpic.CategoryName,tpisc.SubCategoryName FROM tbl_pos_items tpi LEFT JOIN tbl_pos_item_category tpic ON tpi.Category = tpic.ID LEFT JOIN tbl_pos_item_sub_category tpisc ON tpi.SubCategory=tpisc.ID WHERE tpic.ID = '" + catID + "' AND tpisc.ID = '" + subCatID + "' AND tpi.InStock < tpi.ReOder;";
                    else
                        strSQL = "SELECT tpi.*,tpic.CategoryName,tpisc.SubCategoryName FROM tbl_pos_items tpi LEFT JOIN tbl_pos_item_category tpic ON tpi.Category = tpic.ID LEFT JOIN tbl_pos_item_sub_category tpisc ON tpi.SubCategory=tpisc.ID WHERE tpic.ID = '" + catID + "' AND tpisc.ID = '" + subCatID + "';";
                }
            }

            DataTable dt = FillDataTable(strSQL);

            return dt;
        }

        /// <summary>
        /// Escapes quotes and backslashes so the value can sit inside the single-quoted literals
        /// the queries build. Null is returned unchanged.
        /// </summary>
        private static string EscapeSql(string value)
        {
            if (value == null)
                return value;

            return MySqlHelper.EscapeString(value);
        }
    }
}
