/*
 * Checks the sales reports of the ReportFrom ReportControler. These cover cash, card and advance
 * totals, cash book in and out, a day's invoices with their line totals, item sales and returns,
 * credit payments, stock lists and the list of days in a range. Where a method takes a location
 * number, 0 takes all locations. The two stock tests reset the item tables through InsertStock
 * rather than relying on dates.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using SmartPOS.Forms.ReportFrom;
using Xunit;

namespace SmartPOS.Tests
{
    /// <summary>
    /// The sales reports of Forms/ReportFrom. Each test keeps to its own days, so the tests of the
    /// class can share one database.
    /// </summary>
    public class ReportControlerTests : IClassFixture<DatabaseFixture>
    {
        /// <summary>
        /// The given columns of each row, joined by spaces (the report tests' way to compare rows).
        /// </summary>
        internal static string[] Rows(DataTable table, params string[] columns)
        {
            // Convert.ToString with the invariant culture writes decimals with a point on any
            // machine and turns DBNull into an empty string, which is why missing values show as
            // blanks between the spaces.
            return table.Rows.Cast<DataRow>().Select(r => string.Join(" ", columns.Select(c => Convert.ToString(r[c], CultureInfo.InvariantCulture)))).ToArray();
        }

        [Fact]
        public void DayAndRangeCashCardAndAdvanceTotals()
        {
            // Only the first five rows fall on 2024-03-01; the Pending and Cancel rows test which
            // statuses count.
            TestDatabase.Execute("INSERT INTO tbl_pos_invoice_details (InvoiceAmount, AdvanceAmount, PayMethod, Status, cDate) VALUES " +
                "(100, 0, 'Cash', 'Complete', '2024-03-01 09:00:00'), (200, 0, 'Card', 'Complete', '2024-03-01 10:00:00'), " +
                "(50, 20, 'Cash', 'Pending', '2024-03-01 11:00:00'), (70, 30, 'Cash', 'Cancel', '2024-03-01 12:00:00'), " +
                "(40, 0, 'Cheque', 'Complete', '2024-03-01 13:00:00'), (1000, 5, 'Cash', 'Complete', '2024-03-02 09:00:00'), " +
                "(400, 0, 'Card', 'Complete', '2024-03-02 09:30:00');");
            ReportControler report = new ReportControler();
            // Only Complete rows count, so the Pending 50 and the Cancel 70 stay out of the cash
            // total.
            Assert.Equal(100m, report.CashSales("2024-03-01"));
            Assert.Equal(200m, report.CardSales("2024-03-01"));
            // The advance total is the Pending row's 20; the Cancel row's 30 is not counted.
            Assert.Equal(20m, report.AdvanceAmount("2024-03-01"));
            Assert.Equal(0m, report.CashSales("2024-03-05"));
            // Both ends of a range count.
            Assert.Equal(1000m, report.CashSalesDateTime("2024-03-01 10:00:00", "2024-03-02 09:00:00", 0));
            // The card sale of 10:00 sits on the start and counts, while the 400 at 09:30 the next
            // day is after the end.
            Assert.Equal(200m, report.CardSalesDateTime("2024-03-01 10:00:00", "2024-03-02 09:00:00", 0));
        }

        [Fact]
        public void CashInAndOutWithAndWithoutALocation()
        {
            // The Late row is one second past the end of the range used below.
            TestDatabase.Execute("INSERT INTO tbl_pos_cash_book (Description, Credit, Debit, LocationID, cDate) VALUES " +
                "('Float', 100, 0, 1, '2024-04-01 08:00:00'), ('Tea', 0, 30, 1, '2024-04-01 12:00:00'), " +
                "('Transfer', 50, 20, 2, '2024-04-01 18:00:00'), ('Change', 10, 0, 1, '2024-04-02 07:00:00'), " +
                "('Bank', 500, 400, 2, '2024-04-02 08:00:00'), ('Late', 9, 9, 2, '2024-04-02 08:00:01');");
            ReportControler report = new ReportControler();
            // On 2024-04-01, credits add to 100 + 0 + 50 = 150 and debits to 0 + 30 + 20 = 50,
            // across both locations.
            Assert.Equal(new[] { 150m, 50m }, new[] { report.CashIN("2024-04-01"), report.CashOUT("2024-04-01") });
            // Location 2 has only the Transfer credit of 50, and location 1 only the Tea debit of
            // 30.
            Assert.Equal(new[] { 150m, 50m, 50m, 30m }, new[] { report.CashINDayToDay("2024-04-01", 0), report.CashINDayToDay("2024-04-01", 2),
                report.CashOUTDayToDay("2024-04-01", 0), report.CashOUTDayToDay("2024-04-01", 1) });
            const string from = "2024-04-01 12:00:00", to = "2024-04-02 08:00:00";
            // From 12:00 to 08:00 the next day, the rows are Tea, Transfer, Change and Bank.
            // Credits give 0 + 50 + 10 + 500 = 560, and location 1 alone gives 10. Debits give 30
            // + 20 + 0 + 400 = 450, and location 2 alone gives 20 + 400 = 420.
            Assert.Equal(new[] { 560m, 10m, 450m, 420m }, new[] { report.CashIN(from, to, 0), report.CashIN(from, to, 1),
                report.CashOUT(from, to, 0), report.CashOUT(from, to, 2) });
            // Time is the clock time of cDate, shown as HH:mm:ss.
            Assert.Equal(new[] { "Float 100.00 0.00 08:00:00", "Tea 0.00 30.00 12:00:00", "Transfer 50.00 20.00 18:00:00" },
                Rows(report.GetCashInOutDetails("2024-04-01"), "Description", "Credit", "Debit", "Time"));
            Assert.Equal(new[] { "Transfer", "Bank" }, Rows(report.GetCashInOutDetails(from, to, 2), "Description"));
            // With all locations, the range holds the same four rows, and Late is left out.
            Assert.Equal(4, report.GetCashInOutDetails(from, to, 0).Rows.Count);
        }

        [Fact]
        public void ADaysInvoicesWithTheirLineTotals()
        {
            // Invoice 503 is on 2024-05-02, and invoices 504 and 505 have no supermarket lines.
            TestDatabase.Execute("INSERT INTO tbl_pos_invoice_details (ID, InvoiceAmount, InvoicePayAmount, InvoiceBalAmount, PayMethod, Status, Cash, Card, LocationID, cDate) VALUES " +
                "(501, 300, 500, 200, 'Cash', 'Complete', 300, 0, 1, '2024-05-01 09:00:00'), (502, 150, 150, 0, 'Card', 'Complete', 0, 150, 2, '2024-05-01 10:00:00'), " +
                "(503, 80, 80, 0, 'Cash', 'Complete', 80, 0, 2, '2024-05-02 10:00:00'), (504, 40, 40, 0, 'Cash', 'Complete', 40, 0, 3, '2024-05-01 11:00:00'), " +
                "(505, 60, 60, 0, 'Card', 'Complete', 0, 60, 3, '2024-05-01 12:00:00');" +
                "INSERT INTO tbl_pos_supper_market_sales (InvoiceID, ItemCode, TotalPrice, cDate) VALUES (501, 1, 100, '2024-05-01 09:00:00'), " +
                "(501, 2, 200, '2024-05-01 09:00:00'), (502, 1, 150, '2024-05-01 10:00:00'), (503, 1, 80, '2024-05-02 10:00:00');");
            ReportControler report = new ReportControler();
            // Invoices without supermarket lines keep a row each.
            Assert.Equal(new[] { "300.00 500.00 200.00 Cash Complete 300.00 0.00 300.00", "150.00 150.00 0.00 Card Complete 0.00 150.00 150.00",
                "40.00 40.00 0.00 Cash Complete 40.00 0.00 ", "60.00 60.00 0.00 Card Complete 0.00 60.00 " },
                Rows(report.GetDayInvoice("2024-05-01"), "InvoiceAmount", "InvoicePayAmount", "InvoiceBalAmount", "PayMethod", "Status", "Cash", "Card", "TotalInvoice"));
            // Location 0 lists all four invoices of the day.
            Assert.Equal(new[] { "300.00 Cash", "150.00 Card", "40.00 Cash", "60.00 Card" }, Rows(report.GetDayToDayInvoice("2024-05-01", 0), "InvoiceAmount", "PayMethod"));
            // Location 2 has only 502 on this day, because 503 is on the next day.
            Assert.Equal(new[] { "150.00 0.00 150.00" }, Rows(report.GetDayToDayInvoice("2024-05-01", 2), "InvoiceAmount", "Cash", "Card"));
            // TotalInvoice is the sum of an invoice's sale lines, 100 + 200 = 300 for 501, and it
            // is blank for 504 and 505.
            Assert.Equal(new[] { "300.00 300.00", "150.00 150.00", "80.00 80.00", "40.00 ", "60.00 " },
                Rows(report.GetDayInvoice("2024-05-01 00:00:00", "2024-05-02 23:59:59", 0), "InvoiceAmount", "TotalInvoice"));
            // With location 2, the two-day range keeps 502 and 503.
            Assert.Equal(new[] { "150.00 150.00", "80.00 80.00" },
                Rows(report.GetDayInvoice("2024-05-01 00:00:00", "2024-05-02 23:59:59", 2), "InvoiceAmount", "TotalInvoice"));
        }

        [Fact]
        public void ItemSalesByDateRangeAndReturns()
        {
            TestDatabase.Execute("INSERT INTO tbl_pos_supper_market_sales (InvoiceID, ItemCode, ItemName, LabledPrice, SpecialPrice, Quantity, TotalPrice, LocationID, cDate) VALUES " +
                "(1, 11, 'Milk', 100, 95, 2, 190, 1, '2024-06-01 10:00:00'), (2, 11, 'Milk', 100, 90, 1, 90, 2, '2024-06-01 11:00:00'), " +
                "(3, 12, 'Bread', 60, 60, 5, 300, 1, '2024-06-01 12:00:00'), (4, 12, 'Bread', 60, 60, -1, -60, 1, '2024-06-01 13:00:00'), " +
                "(5, 11, 'Milk', 100, 95, 9, 855, 1, '2024-06-03 10:00:00');");
            ReportControler report = new ReportControler();
            const string from = "2024-06-01 00:00:00", to = "2024-06-01 23:59:59";
            string[] columns = { "ItemCode", "ItemName", "LabledPrice", "SpecialPrice", "TotalQuantity", "Total" };
            // Lines group by item and prices, so the two Milk prices stay apart. Bread nets 5 - 1
            // = 4 pieces for 300 - 60 = 240, so returns reduce the sales.
            Assert.Equal(new[] { "11 Milk 100.00 90.00 1.000 90.00", "11 Milk 100.00 95.00 2.000 190.00", "12 Bread 60.00 60.00 4.000 240.00" },
                Rows(report.GetItemsSalesDateWise(from, to, 0), columns).OrderBy(s => s));
            Assert.Equal(new[] { "11 Milk 100.00 90.00 1.000 90.00" }, Rows(report.GetItemsSalesDateWise(from, to, 2), columns));
            // This version groups by item name only, so the two Milk lines add to 2 + 1 = 3.
            Assert.Equal(new[] { "Bread 4.000", "Milk 3.000" }, Rows(report.GetItemsSalesDateWiseQnt(from, to, 0), "ItemName", "TotalQuantity"));
            Assert.Equal(new[] { "Milk 1.000" }, Rows(report.GetItemsSalesDateWiseQnt(from, to, 2), "ItemName", "TotalQuantity"));

            // Returns are the negative lines; the end of the range is left out.
            Assert.Equal(new[] { "12 Bread 60.00 -1.000" }, Rows(report.returnDetails(new DateTime(2024, 6, 1), new DateTime(2024, 6, 2)),
                "ItemCode", "ItemName", "LabledPrice", "TotalQuantity"));
            // The return made at exactly 13:00 sits on the end of this range and so is not listed.
            Assert.Empty(report.returnDetails(new DateTime(2024, 6, 1), new DateTime(2024, 6, 1, 13, 0, 0)).Rows);
        }

        [Fact]
        public void CreditPaymentsOfADay()
        {
            // The third row is on 2024-07-02 and is left out of every result below.
            TestDatabase.Execute("INSERT INTO tbl_pos_crediter_info (Description, Credit, Debit, Method, cUser, cDate, LocationID) VALUES " +
                "('Perera paid', 500, 0, 1, '1', '2024-07-01 10:00:00', 2), ('Silva paid', 250, 0, 2, '1', '2024-07-01 15:00:00', 1), " +
                "('Next day', 99, 0, 1, '1', '2024-07-02 10:00:00', 2);");
            ReportControler report = new ReportControler();
            Assert.Equal(new[] { "Perera paid 500.00", "Silva paid 250.00" }, Rows(report.GetDayCreditPay("2024-07-01"), "Description", "Credit"));
            Assert.Equal(new[] { "Perera paid 500.00", "Silva paid 250.00" }, Rows(report.GetDayTodayCreditPay("2024-07-01", 0), "Description", "Credit"));
            // Location 2 keeps only the Perera payment.
            Assert.Equal(new[] { "Perera paid 500.00" }, Rows(report.GetDayTodayCreditPay("2024-07-01", 2), "Description", "Credit"));
        }

        /// <summary>
        /// Resets the items, the sub-categories and every category except ID 1 before inserting, so
        /// both stock tests start from the same four items whatever ran before.
        /// </summary>
        static void InsertStock()
        {
            // Tea (4 against 5), Salt (1 against 10) and Loose (0 against 3) are below their
            // reorder level, and Coffee sits on it; Loose has category 0 and unit 0.
            TestDatabase.Execute("DELETE FROM tbl_pos_items; DELETE FROM tbl_pos_item_sub_category; DELETE FROM tbl_pos_item_category WHERE ID > 1;" +
                "INSERT INTO tbl_pos_item_category (ID, CategoryName) VALUES (2, 'Spices');" +
                "INSERT INTO tbl_pos_item_sub_category (ID, CategoryID, SubCategoryName) VALUES (5, 1, 'Black Tea'), (6, 1, 'Instant');" +
                "INSERT INTO tbl_pos_items (ID, item_name, item_name_sinhala, labled_price, special_price, buying_cost, InStock, ReOder, Category, SubCategory, unit, supplier) VALUES " +
                "(201, 'Tea', 'තේ', 250, 240, 200, 4, 5, 1, 5, 1, 1), (202, 'Coffee', 'කෝපි', 100, 90, 80, 5, 5, 1, 6, 1, 1), " +
                "(203, 'Salt', 'ලුණු', 50, 45, 40, 1, 10, 2, 0, 1, 1), (204, 'Loose', 'ලිහිල්', 10, 10, 5, 0, 3, 0, 0, 0, 1);");
        }

        [Fact]
        public void StockByCategorySubCategoryAndReorderLevelWithValues()
        {
            InsertStock();
            ReportControler report = new ReportControler();
            // Gives the sorted IDs from GetStockCategory for a category, a sub-category and the
            // below-reorder flag, where 0 takes any category or sub-category.
            Func<int, int, bool, string[]> ids = (cat, sub, reOder) => Rows(report.GetStockCategory(cat, sub, reOder), "ID").OrderBy(s => s).ToArray();
            Assert.Equal(new[] { "201", "202", "203", "204" }, ids(0, 0, false));
            // Below the reorder level only: Coffee sits exactly on it.
            Assert.Equal(new[] { "201", "203", "204" }, ids(0, 0, true));
            Assert.Equal(new[] { "201", "202" }, ids(1, 0, false));
            Assert.Equal(new[] { "201" }, ids(1, 0, true));
            // Sub-category 6 is Instant, which only Coffee has.
            Assert.Equal(new[] { "202" }, ids(1, 6, false));
            // Coffee is at its reorder level, not below it, so the flag leaves nothing.
            Assert.Empty(ids(1, 6, true));
            // Both filters apply together: category 2 has only Salt, whose sub-category is 0.
            Assert.Empty(ids(2, 5, false));

            DataRow tea = report.GetStockCategory(1, 5, true).Rows.Cast<DataRow>().Single();
            // The value columns are price times stock: 250 × 4 = 1000, 240 × 4 = 960, and a cost
            // of 200 × 4 = 800.
            Assert.Equal(new object[] { "General", "Black Tea", 1000m, 960m, 800m },
                new[] { "CategoryName", "SubCategoryName", "labled_price_value", "special_price_value", "totalCost" }.Select(c => tea[c]));
            // Item 204 is still listed, but its category 0 matches no category row, so
            // CategoryName is DBNull.
            Assert.Equal(DBNull.Value, report.GetStockCategory(0, 0, true).Rows.Cast<DataRow>().Single(r => r["ID"].ToString() == "204")["CategoryName"]);
        }

        [Fact]
        public void GetAllStockGivesSinhalaNamesWhenTheCompanyIsNotEnglish()
        {
            InsertStock();
            ReportControler report = new ReportControler();
            // Item 204 has no unit, so it is not in the stock list.
            Assert.Equal(new[] { "1 Tea Nos General Supplier", "2 Coffee Nos General Supplier", "3 Salt Nos General Supplier" },
                Rows(report.GetAllStock(), "count", "item_name", "UnitName", "SuppliersName"));
            // The language flag is shared static state, so the finally block restores it.
            Program.companyProfile.IsEnglish = false;
            try
            {
                DataTable stock = report.GetAllStock();
                // The Sinhala name takes over the item_name column, and the row numbers start
                // again at 1.
                Assert.Equal(new[] { "1 තේ", "2 කෝපි", "3 ලුණු" }, Rows(stock, "count", "item_name"));
                Assert.False(stock.Columns.Contains("item_name_sinhala"));
            }
            finally
            {
                Program.companyProfile.IsEnglish = true;
            }
        }

        [Fact]
        public void TheDayListOfARangeLeavesOutItsLastDay()
        {
            // The range from 2024-02-27 to 2024-03-02 crosses the leap day.
            DataTable days = new ReportControler().SelectAllPrasafivePaymentDetailsUsingDateRange(new DateTime(2024, 2, 27), new DateTime(2024, 3, 2), 0);
            // Days come as MM/dd/yyyy strings, and 2024-03-02 itself is not listed, which gives
            // four days.
            Assert.Equal(new[] { "02/27/2024", "02/28/2024", "02/29/2024", "03/01/2024" }, Rows(days, "Day"));
        }
    }
}
