/*
 * Checks the medical-centre reports against rows that each test inserts. The reports covered are
 * invoices filtered by branch and pay method, a month's invoices, a day's treatments grouped by
 * price, and stock lists. The Rows helper of ReportControlerTests turns each result row into one
 * space-joined string, so whole rows compare in one assertion. The static import brings in only
 * that helper, so ReportControler here resolves to the medical-centre one.
 */
using System.Data;
using System.Linq;
using SmartPOS.Forms.MedicalCenterForms.Report;
using Xunit;
using static SmartPOS.Tests.ReportControlerTests;

namespace SmartPOS.Tests
{
    public class MedicalReportControlerTests : IClassFixture<DatabaseFixture>
    {
        [Fact]
        public void InvoiceReportFiltersByBranchAndPayMethodAndMonthInvoices()
        {
            // MC-3 points at patient 99, who has no patient row, and MC-4 falls in November,
            // outside both ranges used below.
            TestDatabase.Execute("INSERT INTO tbl_pos_patients (ID, PatientName, PatientMobileNo) VALUES (1, 'Kamal', '0711111111'), (2, 'Sunil', '0722222222');" +
                "INSERT INTO tbl_pos_invoice_medical (InvNumber, patientID, TotalAmount, PayAmount, BalAmount, PayMethod, Status, LocationID, cDate) VALUES " +
                "('MC-1', 1, 1000, 1000, 0, 'Cash', 'Complete', 1, '2024-10-05 09:00:00'), ('MC-2', 2, 2500, 3000, 500, 'Card', 'Complete', 2, '2024-10-05 10:00:00'), " +
                "('MC-3', 99, 700, 700, 0, 'Cash', 'Complete', 2, '2024-10-05 11:00:00'), ('MC-4', 1, 400, 400, 0, 'Cash', 'Complete', 1, '2024-11-01 09:00:00');");
            ReportControler report = new ReportControler();
            const string from = "2024-10-05 00:00:00", to = "2024-10-05 23:59:59";
            string[] columns = { "InvNumber", "Time", "Branch", "PatientName", "PatientMobileNo", "PayMethod", "TotalAmount" };
            // The missing patient leaves PatientName and PatientMobileNo empty, hence the run of
            // spaces in the MC-3 row; branch 1 shows as Server Computer and branch 2 as Cashier
            // Computer.
            Assert.Equal(new[] { "MC-1 09:00:00 Server Computer Kamal 0711111111 Cash 1000.00", "MC-2 10:00:00 Cashier Computer Sunil 0722222222 Card 2500.00",
                "MC-3 11:00:00 Cashier Computer   Cash 700.00" }, Rows(report.GetInvoiceReport(from, to, 0, "All"), columns));
            // Location 0 takes every branch and "All" every pay method; the two filters combine,
            // so branch 2 with Cash leaves only MC-3.
            Assert.Equal(new[] { "MC-2", "MC-3" }, Rows(report.GetInvoiceReport(from, to, 2, "All"), "InvNumber"));
            Assert.Equal(new[] { "MC-1", "MC-3" }, Rows(report.GetInvoiceReport(from, to, 0, "Cash"), "InvNumber"));
            Assert.Equal(new[] { "MC-3" }, Rows(report.GetInvoiceReport(from, to, 2, "Cash"), "InvNumber"));

            const string monthFrom = "2024-10-01 00:00:00", monthTo = "2024-10-31 23:59:59";
            // The October range keeps MC-1 to MC-3 and drops MC-4 of 2024-11-01.
            Assert.Equal(new[] { "1000.00 1000.00 0.00 Cash Complete", "2500.00 3000.00 500.00 Card Complete", "700.00 700.00 0.00 Cash Complete" },
                Rows(report.GetMonthInvoice(monthFrom, monthTo, 0), "TotalAmount", "PayAmount", "BalAmount", "PayMethod", "Status"));
            Assert.Equal(new[] { "1000.00" }, Rows(report.GetMonthInvoice(monthFrom, monthTo, 1), "TotalAmount"));
        }

        [Fact]
        public void ADaysTreatmentsPerTreatmentAndPrice()
        {
            // Rows of the same treatment and price add up: Dressing at 500 gives quantity 1 + 2 =
            // 3 and total 500 + 1000 = 1500. Dressing at 600 stays a row of its own, and the
            // Injection of 2024-10-08 is outside the day.
            TestDatabase.Execute("INSERT INTO tbl_pos_medical_center (TreatmentID, TreatmentName, Price, Quantity, TotalPrice, cDate) VALUES " +
                "(1, 'Dressing', 500, 1, 500, '2024-10-07 09:00:00'), (2, 'Injection', 150, 1, 150, '2024-10-07 09:30:00'), " +
                "(1, 'Dressing', 500, 2, 1000, '2024-10-07 10:00:00'), (1, 'Dressing', 600, 1, 600, '2024-10-07 17:00:00'), " +
                "(2, 'Injection', 150, 4, 600, '2024-10-08 09:00:00');");
            // Sorting the strings makes the comparison independent of the order in which the
            // report returns its rows.
            Assert.Equal(new[] { "1 Dressing 500.00 3.000 1500.00", "1 Dressing 600.00 1.000 600.00", "2 Injection 150.00 1.000 150.00" },
                Rows(new ReportControler().GetDailyItemsSales("2024-10-07"), "TreatmentID", "TreatmentName", "Price", "TotalQnt", "Total").OrderBy(s => s));
        }

        [Fact]
        public void StockWithSinhalaNamesAndBelowReorderLevel()
        {
            // Clearing the items table first makes GetAllStock run on an empty list.
            TestDatabase.Execute("DELETE FROM tbl_pos_items;");
            ReportControler report = new ReportControler();
            // An empty list is given as it is, without the row numbers.
            Assert.False(report.GetAllStock().Columns.Contains("count"));

            TestDatabase.Execute("INSERT INTO tbl_pos_item_sub_category (ID, CategoryID, SubCategoryName) VALUES (7, 1, 'Tablets');" +
                "INSERT INTO tbl_pos_items (ID, item_name, item_name_sinhala, InStock, ReOder, Category, SubCategory, unit, supplier) VALUES " +
                "(301, 'Panadol', 'පැනඩෝල්', 20, 50, 1, 7, 1, 1), (302, 'Bandage', 'වෙළුම් පටි', 50, 50, 1, 0, 1, 1), (303, 'Syrup', 'සිරප්', 1, 5, 0, 0, 1, 1);");
            // The language flag is shared static state, so the finally block sets it back for the
            // other tests.
            Program.companyProfile.IsEnglish = false;
            try
            {
                // With the flag off, item_name holds the Sinhala names and count numbers the rows
                // from 1.
                Assert.Equal(new[] { "1 පැනඩෝල්", "2 වෙළුම් පටි", "3 සිරප්" }, Rows(report.GetAllStock(), "count", "item_name"));
            }
            finally
            {
                Program.companyProfile.IsEnglish = true;
            }
            // Category 1 with sub-category 0 takes every sub-category of category 1; Bandage has
            // 50 in stock against a reorder level of 50, so only Panadol, at 20 below 50, is
            // listed.
            Assert.Equal(new[] { "301 Panadol General Tablets" }, Rows(report.GetStockCategory(1, 0, true), "ID", "item_name", "CategoryName", "SubCategoryName"));
            // Category 0 takes every category, so Syrup, at 1 below 5, joins Panadol.
            Assert.Equal(new[] { "301", "303" }, Rows(report.GetStockCategory(0, 0, true), "ID"));
        }
    }
}
