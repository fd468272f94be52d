/*
 * Builds the data behind the point-of-sale reports (sales, invoices, cash book, creditor payments
 * and stock) by composing MySQL query text. Each query goes to FillDataTable for row sets or to
 * GetDecimalValueExecuteNonQuery for a single total, both inherited from BaseControler. String
 * inputs are passed through Escape before being placed inside quoted SQL literals. Most reports
 * come in two shapes: one matches a calendar day through DATE(cDate), the other a timestamp range
 * through BETWEEN. Where a locationID is taken, 0 means every location and any other value adds a
 * LocationID filter.
 */
using MySql.Data.MySqlClient;
using SmartPOS.Controler;
using System;
using System.Data;

namespace SmartPOS.Forms.ReportFrom
{
    public class ReportControler : BaseControler
    {
        CommonFuntion cmnFuntion;

        /// <summary>
        /// Null comes back as null, which C# interpolation renders as nothing, so the literal
        /// becomes empty quotes. Any other value goes through MySqlHelper.EscapeString, which
        /// escapes quotes and backslashes so the text stays inside the single-quoted literal it is
        /// placed in.
        /// </summary>
        private static string Escape(string value)
        {
            return value == null ? null : MySqlHelper.EscapeString(value);
        }

        internal DataTable GetAllStock()
        {
            // The inner joins drop any item whose unit or supplier ID has no matching row, so the
            // stock list can be shorter than tbl_pos_items.
            string sql = $"SELECT tpi.*,tpu.*,tps.SuppliersName FROM tbl_pos_items tpi INNER JOIN tbl_pos_units tpu ON tpi.unit = tpu.ID INNER JOIN tbl_pos_suppliers tps ON tpi.supplier = tps.ID;";
            var dt = FillDataTable(sql);
            // When the profile is not English, the Sinhala name column takes over the name
            // item_name, so code that reads item_name shows Sinhala text. The English column must
            // be removed first, because a DataTable cannot hold two columns with the same name.
            if (!Program.companyProfile.IsEnglish)
            {
                dt.Columns.Remove("item_name");
                dt.Columns["item_name_sinhala"].ColumnName = "item_name";
            }
            // Adds a 1-based running number in the order the rows came back; with three rows the
            // counts are 1, 2, 3. The query has no ORDER BY, so the numbering follows whatever
            // order MySQL returns.
            dt.Columns.Add("count", typeof(int));
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dt.Rows[i]["count"] = i + 1;
            }
            return dt;
        }

        internal DataTable GetDailyItemsSalesServiceShop(string date)
        {
            // Service-shop lines are tied to invoices through JobCardID, and the day filter uses
            // the invoice's uDate rather than cDate. Only Complete lines count. Grouping by code
            // and labelled price gives an item sold at two prices two rows.
            string sql = $"SELECT tid.ID, tssp.ItemCode AS ItemsCode, tssp.ItemName AS ItemsName, tssp.LabledPrice AS Price, SUM(tssp.Quantity) AS TotalQuantity, SUM(tssp.TotalPrice) AS Total FROM tbl_pos_invoice_details AS tid INNER JOIN tbl_pos_service_shop_sales AS tssp ON tid.ID = tssp.JobCardID WHERE date(tid.uDate) = '{Escape(date)}' AND tssp.Status = 'Complete' GROUP BY tssp.ItemCode,tssp.LabledPrice; ";
            var dt = FillDataTable(sql);
            return dt;
        }

        internal DataTable GetDailyItemsSales(string date)
        {
            // Only restaurant sales with Status SoldOut are summed. Grouping by code and price
            // splits an item sold at two prices into separate rows.
            string sql = $"SELECT ItemsCode, ItemsName, Price, SUM(Quantity) AS TotalQuantity, SUM(TotalPrice) AS Total FROM tbl_pos_restaurant_sales WHERE Status = 'SoldOut' AND date(cDate) = '" + Escape(date) + "' GROUP BY ItemsCode,Price;";
            var dt = FillDataTable(sql);
            return dt;
        }

        internal decimal AdvanceAmount(string date)
        {
            // Cancelled invoices are excluded from the advance total; any other status, including
            // unfinished ones, is counted.
            string sql = $"SELECT SUM(AdvanceAmount) AS Amount FROM tbl_pos_invoice_details WHERE DATE(cDate) = '{Escape(date)}' AND Status != 'Cancel';";
            var amount = GetDecimalValueExecuteNonQuery(sql);
            return amount;
        }

        internal DataTable GetCashInOutDetails(string date)
        {
            // Lists every cash book entry of the day. The CashIN and CashOUT methods sum the
            // Credit column as money in and the Debit column as money out. Only the time of day is
            // returned, since the date is fixed by the filter.
            string sql = $"SELECT Description,Credit,Debit,TIME(cDate) AS Time FROM tbl_pos_cash_book WHERE DATE(cDate) = '{Escape(date)}';";
            DataTable dataTable = FillDataTable(sql);
            return dataTable;
        }

        internal DataTable GetDayInvoice(string date)
        {
            // The LEFT JOIN keeps invoices that have no supermarket lines, one row per invoice.
            // TotalInvoice is the sum of an invoice's line totals.
            string sql = $"SELECT tblid.InvoiceAmount, tblid.InvoicePayAmount, tblid.InvoiceBalAmount, tblid.PayMethod, tblid.Status, tblid.Cash, tblid.Card, SUM(tblsms.TotalPrice) AS TotalInvoice FROM tbl_pos_invoice_details tblid LEFT JOIN tbl_pos_supper_market_sales tblsms ON tblid.ID = tblsms.InvoiceID WHERE date(tblid.cDate) = '{Escape(date)}' GROUP BY tblid.ID;";
            var dt = FillDataTable(sql);
            return dt;
        }

        internal DataTable GetDayInvoiceServiceShop(string date)
        {
            // Unlike GetDayInvoice, this selects only Complete invoices and matches the day on
            // uDate instead of cDate.
            string sql = $"SELECT InvBalanceAmount, InvoicePayAmount, InvoiceBalAmount, PayMethod, Status FROM tbl_pos_invoice_details WHERE date(uDate) = '{Escape(date)}' AND Status = 'Complete';";
            var dt = FillDataTable(sql);
            return dt;
        }

        internal decimal CardSales(string date)
        {
            // Counts only Complete invoices whose PayMethod is exactly 'Card'. Invoices with any
            // other PayMethod value are left out, even though the table also carries separate Cash
            // and Card amount columns.
            string sql = $"SELECT SUM(InvoiceAmount) AS Amount FROM tbl_pos_invoice_details WHERE DATE(cDate) = '{Escape(date)}' AND Status = 'Complete' AND PayMethod = 'Card';";
            var amount = GetDecimalValueExecuteNonQuery(sql);
            return amount;
        }

        internal DataTable returnDetails(DateTime fromDate, DateTime toDate)
        {
            // Returned goods are sale lines with negative Quantity, so TotalQuantity comes out
            // negative: returns of 1 and 2 units give -3. The range is half-open, from inclusive
            // and to exclusive. Passing midnight of the day after the last wanted day therefore
            // covers whole days, and the dates are written as 24-hour text.
            string sql = $"SELECT ItemCode, ItemName, LabledPrice, SUM(Quantity) AS TotalQuantity FROM tbl_pos_supper_market_sales WHERE Quantity < 0 AND cDate >= '{fromDate.ToString("yyyy-MM-dd HH:mm:ss")}' AND cDate < '{toDate.ToString("yyyy-MM-dd HH:mm:ss")}' GROUP BY ItemCode, ItemName, LabledPrice";
            var dt = FillDataTable(sql);
            return dt;

        }

        internal DataTable GetDayCreditPay(string date)
        {
            // Returns every column of the creditor table for payments recorded on that day.
            string sql = $"SELECT * FROM tbl_pos_crediter_info WHERE date(cDate) = '{Escape(date)}';";
            var dt = FillDataTable(sql);
            return dt;
        }

        internal DataTable GetDailyItemsSalesDateTime(string fDateTime, string tDateTime)
        {
            // BETWEEN includes both ends, so a sale stamped exactly at tDateTime is counted,
            // unlike the half-open range in returnDetails.
            string sql = $"SELECT ItemsCode, ItemsName, Price, SUM(Quantity) AS TotalQuantity, SUM(TotalPrice) AS Total FROM tbl_pos_restaurant_sales WHERE Status = 'SoldOut' AND cDate BETWEEN '{Escape(fDateTime)}' AND '{Escape(tDateTime)}' GROUP BY ItemsCode,Price;";
            var dt = FillDataTable(sql);
            return dt;
        }

        internal decimal CashSales(string date)
        {
            // Cash counterpart of CardSales: only Complete invoices whose PayMethod is exactly
            // 'Cash'.
            string sql = $"SELECT SUM(InvoiceAmount) AS Amount FROM tbl_pos_invoice_details WHERE DATE(cDate) = '{ Escape(date) }' AND Status = 'Complete' AND PayMethod = 'Cash';";
            var amount = GetDecimalValueExecuteNonQuery(sql);
            return amount;
        }

        internal DataTable GetDayToDayInvoice(string summDate, int locationID)
        {
            string sql = string.Empty;
            // locationID 0 selects every location. Any other value is compared against LocationID
            // as a quoted literal, which MySQL converts for the comparison.
            if (locationID == 0)
            {
                sql = $"SELECT InvoiceAmount, InvoicePayAmount, InvoiceBalAmount, PayMethod, Status, Cash, Card FROM tbl_pos_invoice_details WHERE DATE(cDate) = '{Escape(summDate)}';";
            }
            else
            {
                sql = $"SELECT InvoiceAmount, InvoicePayAmount, InvoiceBalAmount, PayMethod, Status, Cash, Card FROM tbl_pos_invoice_details WHERE LocationID = '{locationID}' AND DATE(cDate) = '{Escape(summDate)}';";
            }
            var dt = FillDataTable(sql);
            return dt;
        }

        internal decimal CardSalesDateTime(string fDateTime, string tDateTime, int v)
        {
            // Range form of CardSales, with BETWEEN including both end timestamps.
            string sql = $"SELECT SUM(InvoiceAmount) AS Amount FROM tbl_pos_invoice_details WHERE cDate BETWEEN '{Escape(fDateTime)}' AND '{Escape(tDateTime)}' AND Status = 'Complete' AND PayMethod = 'Card';";
            var amount = GetDecimalValueExecuteNonQuery(sql);
            return amount;
        }

        internal decimal CashSalesDateTime(string fDateTime, string tDateTime, int v)
        {
            // Range form of CashSales, with BETWEEN including both end timestamps.
            string sql = $"SELECT SUM(InvoiceAmount) AS Amount FROM tbl_pos_invoice_details WHERE cDate BETWEEN '{Escape(fDateTime)}' AND '{Escape(tDateTime)}' AND Status = 'Complete' AND PayMethod = 'Cash';";
            var amount = GetDecimalValueExecuteNonQuery(sql);
            return amount;
        }

        internal decimal CashIN(string fromDateTime, string toDateTime, int locationID)
        {
            string sql = string.Empty;
            // Sums money in (Credit) over the inclusive timestamp range; 0 for locationID means
            // all locations.
            if (locationID == 0)
            {
                sql = $"SELECT SUM(Credit) AS Amount FROM tbl_pos_cash_book WHERE cDate BETWEEN '{Escape(fromDateTime)}' AND '{Escape(toDateTime)}';";
            }
            else
            {
                sql = $"SELECT SUM(Credit) AS Amount FROM tbl_pos_cash_book WHERE LocationID = '{locationID}' AND cDate BETWEEN '{Escape(fromDateTime)}' AND '{Escape(toDateTime)}';";
            }

            var amount = GetDecimalValueExecuteNonQuery(sql);
            return amount;
        }

        internal DataTable GetItemsSalesDateWiseQnt(string fromDate, string toDate, int locationID)
        {
            string sql = string.Empty;
            if (locationID == 0)
            {
                // Grouping by name and sorting by total quantity, highest first, gives a
                // best-seller list. Negative return quantities lower an item's total.
                sql = $"SELECT ItemCode, ItemName, SUM(Quantity) AS TotalQuantity FROM tbl_pos_supper_market_sales WHERE  cDate BETWEEN '{Escape(fromDate)}' AND '{Escape(toDate)}' GROUP BY  ItemName ORDER BY TotalQuantity DESC;";
            }
            else
            {
                sql = $"SELECT ItemCode, ItemName, SUM(Quantity) AS TotalQuantity FROM tbl_pos_supper_market_sales WHERE LocationID = '{locationID}' AND cDate BETWEEN '{Escape(fromDate)}' AND '{Escape(toDate)}' GROUP BY  ItemName ORDER BY TotalQuantity DESC;";
            }
            var dt = FillDataTable(sql);
            return dt;
        }

        internal DataTable GetCashInOutDetails(string fromDateTime, string toDateTime, int locationID)
        {
            string sql = string.Empty;
            if (locationID == 0)
            {
                // Only TIME(cDate) is returned, so over a range of several days entries from
                // different days show only their time of day.
                sql = $"SELECT Description,Credit,Debit,TIME(cDate) AS Time FROM tbl_pos_cash_book WHERE cDate BETWEEN '{Escape(fromDateTime)}' AND '{Escape(toDateTime)}' ;";
            }
            else
            {
                sql = $"SELECT Description,Credit,Debit,TIME(cDate) AS Time FROM tbl_pos_cash_book WHERE LocationID = '{locationID}' AND cDate BETWEEN '{Escape(fromDateTime)}' AND '{Escape(toDateTime)}';";
            }
            DataTable dataTable = FillDataTable(sql);
            return dataTable;
        }

        internal DataTable GetItemsSalesDateWise(string fromDate, string toDate, int locationID)
        {
            string sql = string.Empty;
            if (locationID == 0)
            {
                // Grouping by ItemCode and SpecialPrice splits an item sold at two special prices
                // into two rows, each with its own quantity and total.
                sql = $"SELECT ItemCode, ItemName, LabledPrice, SpecialPrice, SUM(Quantity) AS TotalQuantity, SUM(TotalPrice) AS Total FROM tbl_pos_supper_market_sales WHERE  cDate BETWEEN '{Escape(fromDate)}' AND '{Escape(toDate)}' GROUP BY ItemCode,SpecialPrice;";
            }
            else
            {
                sql = $"SELECT ItemCode, ItemName, LabledPrice, SpecialPrice, SUM(Quantity) AS TotalQuantity, SUM(TotalPrice) AS Total FROM tbl_pos_supper_market_sales WHERE LocationID = '{locationID}' AND cDate BETWEEN '{Escape(fromDate)}' AND '{Escape(toDate)}' GROUP BY ItemCode,SpecialPrice;";
            }
            var dt = FillDataTable(sql);
            return dt;
        }

        internal DataTable GetDayTodayCreditPay(string summDate, int locationID)
        {
            string sql = string.Empty;
            if (locationID == 0)
            {
                // Returns all creditor columns for the day, across every location when locationID
                // is 0.
                sql = $"SELECT * FROM tbl_pos_crediter_info WHERE date(cDate) = '{Escape(summDate)}';";
            }
            else
            {
                sql = $"SELECT * FROM tbl_pos_crediter_info WHERE LocationID = '{locationID}' AND DATE(cDate) = '{Escape(summDate)}';";
            }
            var dt = FillDataTable(sql);
            return dt;
        }

        internal DataTable SelectAllPrasafivePaymentDetailsUsingDateRange(DateTime fromDateTime, DateTime toDateTime, int locationID)
        {
            // Builds the list of days without touching the database. The end is pulled back one
            // day and the loop runs while the date is not past it, so toDateTime itself is left
            // out: from day 1 to day 4, both at midnight, gives rows for days 1, 2 and 3. The
            // comparison includes time of day. From 10:00 to 09:00 of the next day, the end
            // becomes 09:00 of the start day, which is before 10:00, so the table has no rows.
            DataTable dataTable = new DataTable();
            dataTable.Columns.Add("Day");
            DateTime fromDate = fromDateTime;
            DateTime toDate = toDateTime.AddDays(-1);
            for (DateTime dateTime = fromDate; dateTime <= toDate; dateTime = dateTime.AddDays(1))
            {
                DataRow dataRow = dataTable.NewRow();
                // With a four-digit year, the "yyy" part still prints all four digits.
                dataRow["Day"] = dateTime.ToString("MM/dd/yyy");
                dataTable.Rows.Add(dataRow);
            }

            return dataTable;

        }

        internal decimal CashOUTDayToDay(string summDate, int locationID)
        {
            string sql = string.Empty;
            if (locationID == 0)
            {
                // Sums money out (Debit) for one calendar day, for all locations when locationID
                // is 0.
                sql = $"SELECT SUM(Debit) AS Amount FROM tbl_pos_cash_book WHERE DATE(cDate) = '{ Escape(summDate) }';";
            }
            else
            {
                sql = $"SELECT SUM(Debit) AS Amount FROM tbl_pos_cash_book WHERE LocationID = '{locationID}' AND DATE(cDate) = '{ Escape(summDate) }';";
            }
            var amount = GetDecimalValueExecuteNonQuery(sql);
            return amount;
        }

        internal decimal CashINDayToDay(string summDate, int locationID)
        {
            string sql = string.Empty;
            if (locationID == 0)
            {
                // Sums money in (Credit) for one calendar day, for all locations when locationID
                // is 0.
                sql = $"SELECT SUM(Credit) AS Amount FROM tbl_pos_cash_book WHERE DATE(cDate) = '{ Escape(summDate) }';";
            }
            else
            {
                sql = $"SELECT SUM(Credit) AS Amount FROM tbl_pos_cash_book WHERE LocationID = '{locationID}' AND DATE(cDate) = '{ Escape(summDate) }';";
            }
            var amount = GetDecimalValueExecuteNonQuery(sql);
            return amount;
        }

        internal decimal CashOUT(string fromDateTime, string toDateTime, int locationID)
        {
            string sql = string.Empty;
            if (locationID == 0)
            {
                // Sums money out (Debit) over the inclusive timestamp range.
                sql = $"SELECT SUM(Debit) AS Amount FROM tbl_pos_cash_book WHERE cDate BETWEEN '{Escape(fromDateTime)}' AND '{Escape(toDateTime)}';";
            }
            else
            {
                sql = $"SELECT SUM(Debit) AS Amount FROM tbl_pos_cash_book WHERE LocationID = '{locationID}' AND cDate BETWEEN '{Escape(fromDateTime)}' AND '{Escape(toDateTime)}';";
            }
            var amount = GetDecimalValueExecuteNonQuery(sql);
            return amount;
        }

        internal DataTable GetDayInvoice(string fromDateTime, string toDateTime, int locationID)
        {
            string sql = string.Empty;
            if (locationID == 0)
            {
                // Range form of GetDayInvoice. The LEFT JOIN and GROUP BY give one row per
                // invoice, with TotalInvoice as the sum of its supermarket line totals.
                sql = $"SELECT tblid.InvoiceAmount, tblid.InvoicePayAmount, tblid.InvoiceBalAmount, tblid.PayMethod, tblid.Status, tblid.Cash, tblid.Card, SUM(tblsms.TotalPrice) AS TotalInvoice FROM tbl_pos_invoice_details tblid LEFT JOIN tbl_pos_supper_market_sales tblsms ON tblid.ID = tblsms.InvoiceID WHERE tblid.cDate BETWEEN '{Escape(fromDateTime)}' AND '{Escape(toDateTime)}' GROUP BY tblid.ID;";
            }
            else
            {
                sql = $"SELECT tblid.InvoiceAmount, tblid.InvoicePayAmount, tblid.InvoiceBalAmount, tblid.PayMethod, tblid.Status, tblid.Cash, tblid.Card, SUM(tblsms.TotalPrice) AS TotalInvoice FROM tbl_pos_invoice_details tblid LEFT JOIN tbl_pos_supper_market_sales tblsms ON tblid.ID = tblsms.InvoiceID WHERE tblid.LocationID = '{locationID}' AND tblid.cDate BETWEEN '{Escape(fromDateTime)}' AND '{Escape(toDateTime)}' GROUP BY tblid.ID;";
            }
            var dt = FillDataTable(sql);
            return dt;
        }
        internal decimal CashIN(string date)
        {
            // Day total of money in across all locations.
            string sql = $"SELECT SUM(Credit) AS Amount FROM tbl_pos_cash_book WHERE DATE(cDate) = '{Escape(date)}';";
            var amount = GetDecimalValueExecuteNonQuery(sql);
            return amount;
        }

        internal decimal CashOUT(string date)
        {
            // Day total of money out across all locations.
            string sql = $"SELECT SUM(Debit) AS Amount FROM tbl_pos_cash_book WHERE DATE(cDate) = '{Escape(date)}';";
            var amount = GetDecimalValueExecuteNonQuery(sql);
            return amount;
        }

        internal DataTable GetAllCategory()
        {
            // Every category row, sorted by name for display in a list.
            string sql = $"SELECT * FROM tbl_pos_item_category tpic ORDER BY tpic.CategoryName ASC;";
            var dt = FillDataTable(sql);
            return dt;
        }

        internal DataTable GetAllSubCategory(int p)
        {
            // Only the ID and name of the subcategories belonging to category p, sorted by name.
            string sql = $"SELECT tpisc.ID,tpisc.SubCategoryName FROM tbl_pos_item_sub_category tpisc WHERE tpisc.CategoryID = '{p}' ORDER BY tpisc.SubCategoryName ASC;";
            var dt = FillDataTable(sql);
            return dt;
        }

        internal DataTable GetStockCategory(int catID, int subCatID, bool reOder)
        {
            // catID 0 means all categories and subCatID 0 means all subcategories of the chosen
            // category. For a negative catID, or a negative subCatID with a positive catID, no
            // branch assigns sql, so FillDataTable receives an empty string.
            string sql = string.Empty;
            if (catID == 0)
            {
                // With reOder set, only items whose InStock is strictly below the ReOder level are
                // kept; an item sitting exactly at its level is left out. Each query also prices
                // the stock: 4 in stock at a labelled price of 250 gives a labled_price_value of
                // 1000, and totalCost uses buying_cost the same way.
                if (reOder)
                    sql = $"SELECT tpi.*,tpic.CategoryName,tpisc.SubCategoryName,tpi.InStock * tpi.labled_price AS labled_price_value ,tpi.InStock * tpi.special_price AS special_price_value ,tpi.InStock * tpi.buying_cost AS totalCost FROM tbl_pos_items tpi LEFT JOIN tbl_pos_item_category tpic ON tpi.Category = tpic.ID LEFT JOIN tbl_pos_item_sub_category tpisc ON tpi.SubCategory=tpisc.ID WHERE tpi.InStock < tpi.ReOder;";
                else
                    sql = $"SELECT tpi.*,tpic.CategoryName,tpisc.SubCategoryName,tpi.InStock * tpi.labled_price AS labled_price_value ,tpi.InStock * tpi.special_price AS special_price_value ,tpi.InStock * tpi.buying_cost AS totalCost FROM tbl_pos_items tpi LEFT JOIN tbl_pos_item_category tpic ON tpi.Category = tpic.ID LEFT JOIN tbl_pos_item_sub_category tpisc ON tpi.SubCategory=tpisc.ID;";
            }
            else if (catID > 0)
            {
                // The LEFT JOINs keep items without a category, but filtering on tpic.ID drops
                // them again whenever a category is chosen.
                if (subCatID == 0)
                {
                    if (reOder)
                        sql = $"SELECT tpi.*,tpic.CategoryName,tpisc.SubCategoryName,tpi.InStock * tpi.labled_price AS labled_price_value ,tpi.InStock * tpi.special_price AS special_price_value ,tpi.InStock * tpi.buying_cost AS totalCost FROM tbl_pos_items tpi LEFT JOIN tbl_pos_item_category tpic ON tpi.Category = tpic.ID LEFT JOIN tbl_pos_item_sub_category tpisc ON tpi.SubCategory=tpisc.ID WHERE tpic.ID = '{catID}' AND tpi.InStock < tpi.ReOder;";
                    else
                        sql = $"SELECT tpi.*,tpic.CategoryName,tpisc.SubCategoryName,tpi.InStock * tpi.labled_price AS labled_price_value ,tpi.InStock * tpi.special_price AS special_price_value ,tpi.InStock * tpi.buying_cost AS totalCost FROM tbl_pos_items tpi LEFT JOIN tbl_pos_item_category tpic ON tpi.Category = tpic.ID LEFT JOIN tbl_pos_item_sub_category tpisc ON tpi.SubCategory=tpisc.ID WHERE tpic.ID = '{catID}';";
                }
                else if (subCatID > 0)
                {
                    if (reOder)
                        sql = $"SELECT tpi.*,tpic.CategoryName,tpisc.SubCategoryName,tpi.InStock * tpi.labled_price AS labled_price_value ,tpi.InStock * tpi.special_price AS special_price_value , tpi.InStock * tpi.buying_cost AS totalCost  FROM tbl_pos_items tpi LEFT JOIN tbl_pos_item_category tpic ON tpi.Category = tpic.ID LEFT JOIN tbl_pos_item_sub_category tpisc ON tpi.SubCategory=tpisc.ID WHERE tpic.ID = '{catID}' AND tpisc.ID = '{subCatID}' AND tpi.InStock < tpi.ReOder;";
                    else
                        sql = $"SELECT tpi.*,tpic.CategoryName,tpisc.SubCategoryName,tpi.InStock * tpi.labled_price AS labled_price_value ,tpi.InStock * tpi.special_price AS special_price_value , tpi.InStock * tpi.buying_cost AS totalCost FROM tbl_pos_items tpi LEFT JOIN tbl_pos_item_category tpic ON tpi.Category = tpic.ID LEFT JOIN tbl_pos_item_sub_category tpisc ON tpi.SubCategory=tpisc.ID WHERE tpic.ID = '{catID}' AND tpisc.ID = '{subCatID}';";
                }
            }
            // Whichever branch built the query, the same stock columns plus category, subcategory
            // and the three value columns are returned.
            var dt = FillDataTable(sql);
            return dt;
        }
    }
}
