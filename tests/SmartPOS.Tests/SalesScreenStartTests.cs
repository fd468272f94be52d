/*
 * Opens the sales form twice and checks its header labels, clock and invoice numbering. The stored
 * counter is set to 57 with yesterday's date, so the first screen must restart at 0001 under
 * today's yyMMdd prefix. The second screen takes 0002, and the counter read after Ui.Run is
 * expected to be 3.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using SmartPOS.Forms;
using Xunit;

namespace SmartPOS.Tests
{
    public class SalesScreenStartTests : IClassFixture<DatabaseFixture>
    {
        [Fact]
        public void OpensWithShopCashierLocationClockAndInvoiceNumberThatRestartsEachDay()
        {
            TestDatabase.Execute("UPDATE tbl_pos_invoice_number SET InvNumber = 57, InvDate = CURDATE() - INTERVAL 1 DAY;");
            string today = DateTime.Now.ToString("yyMMdd");
            Ui.Run(() =>
            {
                PaddySalesForm form = new PaddySalesForm();
                form.Show();
                Assert.Equal("INV" + today + "0001", Ui.Control<Label>(form, "lblInvoiceNo").Text);
                Assert.Equal("Smart Super Market", Ui.Control<Label>(form, "lbl_shopName").Text);
                Assert.Equal("admin", Ui.Control<Label>(form, "lblUser").Text);
                Assert.Equal("Server Computer", Ui.Control<Label>(form, "lblLocation").Text);
                // Events are pumped for 1.5 seconds so the form's clock has time to fill the date
                // and time labels.
                DateTime until = DateTime.Now.AddSeconds(1.5);
                while (DateTime.Now < until) { Application.DoEvents(); Thread.Sleep(50); }
                Assert.Equal(DateTime.Now.ToLongDateString(), Ui.Control<Label>(form, "lblDate").Text);
                Assert.NotEqual("", Ui.Control<Label>(form, "lblTime").Text);

                PaddySalesForm second = new PaddySalesForm();
                second.Show();
                Assert.Equal("INV" + today + "0002", Ui.Control<Label>(second, "lblInvoiceNo").Text);
            });
            Assert.Equal(3, Convert.ToInt32(TestDatabase.Scalar("SELECT InvNumber FROM tbl_pos_invoice_number;")));
        }
    }
}
