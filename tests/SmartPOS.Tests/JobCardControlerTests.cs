/*
 * Tests the job card controller against the tests' own database. A card is inserted, then read
 * back through the list, the info object and the single-field getters, and then updated. Its
 * service-shop sale lines are seeded by plain SQL, then read and edited through the controller.
 * Each step uses the rows the earlier ones left, so the steps must run in this order.
 */
using System.Data;
using System.Linq;
using SmartPOS.Forms.ServicesShopForms;
using Xunit;

namespace SmartPOS.Tests
{
    /// <summary>
    /// DatabaseFixture rebuilds the database before this class runs, so only this test's rows are
    /// added to it.
    /// </summary>
    public class JobCardControlerTests : IClassFixture<DatabaseFixture>
    {
        [Fact]
        public void CreatesReadsAndUpdatesAJobCardAndItsLines()
        {
            JobCardControler cards = new JobCardControler();
            int id = cards.InsertjobCardDetails("JC-0001", 1500.50m, "0771234567", "Phone screen broken");
            // The returned id is expected to be the ID of the new row in tbl_pos_invoice_details,
            // which is the highest ID there.
            Assert.Equal(System.Convert.ToInt32(TestDatabase.Scalar("SELECT MAX(ID) FROM tbl_pos_invoice_details;")), id);
            Assert.Equal(1, System.Convert.ToInt32(TestDatabase.Scalar("SELECT cUser FROM tbl_pos_invoice_details WHERE ID = " + id + ";")));

            DataRow listed = cards.getjobTable().Rows.Cast<DataRow>().Single(r => System.Convert.ToInt32(r["ID"]) == id);
            Assert.Equal("JC-0001", listed["InvNumber"]);

            JobCardInfo info = cards.GetInfo(id.ToString());
            Assert.Equal(new object[] { id, "JC-0001", "0771234567", 1500.50m, "Phone screen broken" },
                new object[] { info.JobCardID, info.JobCardNo, info.JobCardMobile, info.AdvanceAmount, info.Description });
            Assert.Equal("Phone screen broken", cards.getDescription(id));
            Assert.Equal("0771234567", cards.getCustomerMobileNumber(id));
            Assert.Equal(1500.50m, cards.getAdvanceAmount(id));

            info.JobCardNo = "JC-0001A";
            info.JobCardMobile = "0719876543";
            info.AdvanceAmount = 2000m;
            info.Description = "Screen and battery";
            Assert.True(cards.UpdateJobcardInfo(info));
            info = cards.GetInfo(id.ToString());
            Assert.Equal(new object[] { "JC-0001A", "0719876543", 2000m, "Screen and battery" },
                new object[] { info.JobCardNo, info.JobCardMobile, info.AdvanceAmount, info.Description });

            // Pending lines of this card are summed per item and numbered; a completed line and
            // another card's line are left out.
            TestDatabase.Execute("INSERT INTO tbl_pos_service_shop_sales (JobCardID, ItemCode, ItemName, LabledPrice, Quantity, TotalPrice, Status) VALUES " +
                "(" + id + ", 7, 'Screen', 250, 1, 250, 'Pending'), (" + id + ", 8, 'Battery', 100, 1, 100, 'Pending'), " +
                "(" + id + ", 7, 'Screen', 250, 2, 500, 'Pending'), (" + id + ", 9, 'Labour', 300, 1, 300, 'Complete'), " +
                "(" + (id + 1) + ", 8, 'Battery', 100, 5, 500, 'Pending');");
            DataTable lines = cards.getServiceShopSales(id);
            // Item 7 has two pending lines, with quantities 1 and 2 and totals 250 and 500, so it
            // shows once as 3.000 and 750.00, numbered 1 before item 8.
            Assert.Equal(new[] { "1 7 Screen 250.00 3.000 750.00", "2 8 Battery 100.00 1.000 100.00" },
                lines.Rows.Cast<DataRow>().Select(r => string.Join(" ", r["count"], r["ID"], r["item_name"], r["labled_price"], r["quantity"], r["total_price"])));

            // An edit of an item with two lines shows once in the summed view.
            cards.UpdateSherviceShopSalesQuntity("7", "4", id, 1000m);
            cards.UpdateSherviceShopSalesLablePrice("7", "300", id, 1200m);
            DataRow screen = cards.getServiceShopSales(id).Rows[0];
            Assert.Equal("7 300.00 4.000 1200.00", string.Join(" ", screen["ID"], screen["labled_price"], screen["quantity"], screen["total_price"]));
            // Afterwards item 7 keeps both rows at price 300.00: one holds quantity 4.000 and
            // total 1200.00, the other 0.000 and 0.00. The other card's battery line and the
            // completed labour line keep their values.
            Assert.Equal("7 300.00 0.000 0.00,7 300.00 4.000 1200.00,8 100.00 1.000 100.00,8 100.00 5.000 500.00,9 300.00 1.000 300.00", TestDatabase.Scalar(
                "SELECT GROUP_CONCAT(ItemCode, ' ', LabledPrice, ' ', Quantity, ' ', TotalPrice ORDER BY ItemCode, JobCardID, Quantity) FROM tbl_pos_service_shop_sales;"));
        }
    }
}
