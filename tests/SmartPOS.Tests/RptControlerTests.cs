/*
 * Checks the shift summary of RptControler for one day's range: cash in and out, invoices and
 * credit payments. One set of methods filters by user and the other by location, with 0 taking
 * all. The constructor clears and refills the three tables before each test, because xUnit makes a
 * new instance for each test.
 */
using System.Data;
using System.Linq;
using SmartPOS.Forms.SupperMarketForms.Report;
using Xunit;
using static SmartPOS.Tests.ReportControlerTests;

namespace SmartPOS.Tests
{
    /// <summary>
    /// The shift summary: one shift of 2024-09-01 worked by users 1 and 2 at locations 1 and 2,
    /// with a row of the next morning that falls outside it.
    /// </summary>
    public class RptControlerTests : IClassFixture<DatabaseFixture>
    {
        const string From = "2024-09-01 00:00:00", To = "2024-09-01 23:59:59";

        public RptControlerTests()
        {
            // cUser of tbl_pos_crediter_info is given as text, unlike in the other two tables.
            TestDatabase.Execute("DELETE FROM tbl_pos_cash_book; DELETE FROM tbl_pos_invoice_details; DELETE FROM tbl_pos_crediter_info;" +
                "INSERT INTO tbl_pos_cash_book (Credit, Debit, cUser, LocationID, cDate) VALUES (100, 10, 1, 1, '2024-09-01 08:00:00'), " +
                "(40, 5, 2, 2, '2024-09-01 09:00:00'), (7, 3, 2, 1, '2024-09-01 10:00:00'), (1000, 1000, 2, 2, '2024-09-02 08:00:00');" +
                "INSERT INTO tbl_pos_invoice_details (InvoiceAmount, PayMethod, Status, Cash, Card, cUser, LocationID, cDate) VALUES " +
                "(300, 'Cash', 'Complete', 300, 0, 2, 2, '2024-09-01 11:00:00'), (150, 'Card', 'Complete', 0, 150, 1, 1, '2024-09-01 12:00:00'), " +
                "(999, 'Cash', 'Complete', 999, 0, 2, 2, '2024-09-02 08:00:00');" +
                "INSERT INTO tbl_pos_crediter_info (Description, Credit, Debit, Method, cUser, cDate) VALUES ('Perera paid', 500, 0, 1, '2', '2024-09-01 13:00:00'), " +
                "('Silva paid', 250, 0, 2, '1', '2024-09-01 14:00:00'), ('Later', 75, 0, 1, '2', '2024-09-02 08:00:00');");
        }

        [Fact]
        public void ShiftTotalsPerUser()
        {
            RptControler rpt = new RptControler();
            // Credits on 2024-09-01 add to 100 + 40 + 7 = 147, and user 2's to 40 + 7 = 47. Debits
            // give 10 + 5 + 3 = 18 and 5 + 3 = 8. The 1000 of the next morning is outside the
            // range.
            Assert.Equal(new[] { 147m, 47m, 18m, 8m }, new[] { rpt.CashINUser(From, To, 0), rpt.CashINUser(From, To, 2),
                rpt.CashOUTUser(From, To, 0), rpt.CashOUTUser(From, To, 2) });
            Assert.Equal(new[] { "300.00 Cash Complete 300.00 0.00", "150.00 Card Complete 0.00 150.00" },
                Rows(rpt.GetDayInvoiceUser(From, To, 0), "InvoiceAmount", "PayMethod", "Status", "Cash", "Card"));
            // User 1 made only the card sale of 150.
            Assert.Equal(new[] { "150.00 Card" }, Rows(rpt.GetDayInvoiceUser(From, To, 1), "InvoiceAmount", "PayMethod"));
            Assert.Equal(new[] { "Perera paid 500.00", "Silva paid 250.00" }, Rows(rpt.GetDayCreditPayUser(From, To, 0), "Description", "Credit"));
            // User 2 received only the Perera payment; the 75 of 2024-09-02 is outside the range.
            Assert.Equal(new[] { "Perera paid 500.00" }, Rows(rpt.GetDayCreditPayUser(From, To, 2), "Description", "Credit"));
        }

        [Fact]
        public void ShiftTotalsPerLocation()
        {
            RptControler rpt = new RptControler();
            // Location 1 gives credits of 100 + 7 = 107. Location 2 gives debits of 5 only,
            // because user 2's debit of 3 was at location 1.
            Assert.Equal(new[] { 147m, 107m, 18m, 5m }, new[] { rpt.CashIN(From, To, 0), rpt.CashIN(From, To, 1),
                rpt.CashOUT(From, To, 0), rpt.CashOUT(From, To, 2) });
            Assert.Equal(new[] { "300.00 Cash", "150.00 Card" }, Rows(rpt.GetDayInvoice(From, To, 0), "InvoiceAmount", "PayMethod"));
            // Location 2 keeps the 300 cash sale; the 999 at that location is on the next day.
            Assert.Equal(new[] { "300.00 Cash Complete" }, Rows(rpt.GetDayInvoice(From, To, 2), "InvoiceAmount", "PayMethod", "Status"));
        }
    }
}
