/*
 * Drives the sales form through customer lookup and the payment dialog, then checks the screen and
 * the database rows a sale leaves. Before every test the constructor empties the item, customer,
 * invoice and sales tables. It seeds one item and one customer and turns the Customer Card setting
 * off, so queries without a WHERE clause see only that test's rows. Each test opens the form
 * inside Ui.Run and passes Pay or its own Ui.Answer callback to handle the modal payment dialog a
 * sale opens. Next and Number turn invoice labels and scalar queries into values to compare.
 */
using System;
using System.Data;
using System.Windows.Forms;
using SmartPOS.Forms;
using SmartPOS.Forms.PaddyShopForms;
using Xunit;

namespace SmartPOS.Tests
{
    /// <summary>
    /// Jobs 9 and 10 of the sales screen: the customer and the payment.
    /// </summary>
    public class SalesScreenCustomerPaymentTests : IClassFixture<DatabaseFixture>
    {
        public SalesScreenCustomerPaymentTests()
        {
            // The seed is Soap (ID 1), priced 100 labelled, 90 special and 80 wholesale with 20 in
            // stock, plus one customer with card C100, 250 due and 12.5 points.
            TestDatabase.Execute("DELETE FROM tbl_pos_items; DELETE FROM tbl_pos_customers; DELETE FROM tbl_pos_invoice_details; DELETE FROM tbl_pos_supper_market_sales;" +
                "INSERT INTO tbl_pos_items (ID, item_name, barcode, labled_price, special_price, wholesale_price, InStock) VALUES (1, 'Soap', '4790001', 100, 90, 80, 20);" +
                "INSERT INTO tbl_pos_customers (ID, CustomerName, CustomerMobileNo, CustomerCard, BalanceAmount, Points) VALUES (1, 'Nimal Perera', '0771234567', 'C100', 250, 12.5);" +
                "UPDATE tbl_pos_system_setting SET ObjValue = 0 WHERE ObjName = 'Customer Card';");
        }

        /// <summary>
        /// Pays the amount by the button (btnCash or btnCard); a refused payment closes the dialog.
        /// </summary>
        static Action<Form> Pay(string amount, string button)
        {
            // Msg is read only after the click. The cast assumes the dialog handed over is a
            // Payments form, and it throws if it is not.
            return Ui.Answer(dialog =>
            {
                Ui.Type(Ui.Control<TextBox>(dialog, "txtPayAmount"), amount);
                Ui.Click(Ui.Control<Button>(dialog, button));
                if (!((Payments)dialog).Msg) dialog.Close();
            });
        }

        /// <summary>
        /// Adds one to the last four digits and pads back to four, keeping the prefix: INV0007
        /// gives INV0008. A label shorter than four characters, or one not ending in digits, makes
        /// Substring or int.Parse throw. At 9999 the result grows to five digits.
        /// </summary>
        static string Next(string invoice)
        {
            int counter = int.Parse(invoice.Substring(invoice.Length - 4));
            return invoice.Substring(0, invoice.Length - 4) + (counter + 1).ToString("0000");
        }

        /// <summary>
        /// Convert.ToDecimal throws on a DBNull result, so the query must return a non-null value.
        /// </summary>
        static decimal Number(string sql)
        {
            return Convert.ToDecimal(TestDatabase.Scalar(sql));
        }

        [Fact]
        public void CardMobileOrNameShowsTheCustomerAndSwitchesToWholesaleAndAnUnknownOneIsRefused()
        {
            Ui.Run(() =>
            {
                PaddySalesForm form = new PaddySalesForm();
                form.Show();
                TextBox card = Ui.Control<TextBox>(form, "txtCustCard");
                CheckBox wholesale = Ui.Control<CheckBox>(form, "chkWholesale");
                foreach (string search in new[] { "C100", "0771234567", "Nimal Perera" })
                {
                    // Clearing the box before each search means that finding it checked proves the
                    // lookup by card, mobile number or name set it.
                    wholesale.Checked = false;
                    Ui.Type(card, search, Keys.Return);
                    Assert.Equal("Nimal Perera", Ui.Control<Label>(form, "lblCustomerName").Text);
                    Assert.Equal("12.50", Ui.Control<Label>(form, "lblPoints").Text);
                    Assert.Equal("250.00", Ui.Control<Label>(form, "lblDueAmount").Text);
                    Assert.True(wholesale.Checked);
                }
                Ui.Type(card, "C999", Keys.Return);
                Assert.Equal("", Ui.Control<Label>(form, "lblCustomerName").Text);
                Assert.Equal("0.00", Ui.Control<Label>(form, "lblDueAmount").Text);
                Assert.False(wholesale.Checked);
            });
            // Exactly one message is expected, so the three successful searches raised none.
            Assert.Equal(new[] { "Customer not found." }, Ui.Messages);
        }

        [Fact]
        public void WithTheCustomerCardSettingEachSaleStartsInTheCardBox()
        {
            TestDatabase.Execute("UPDATE tbl_pos_system_setting SET ObjValue = 1 WHERE ObjName = 'Customer Card';");
            Ui.Run(() =>
            {
                PaddySalesForm form = new PaddySalesForm();
                form.Show();
                // DoEvents lets the focus change queued by Show run before Focused is read.
                Application.DoEvents();
                Assert.True(Ui.Control<TextBox>(form, "txtCustCard").Focused);

                Ui.Type(Ui.Control<TextBox>(form, "txtCode"), "4790001");
                // One Soap at its special price of 90 is paid exactly by Pay("90", "btnCash"), so
                // the sale completes before focus is checked again.
                Ui.Key(Ui.Control<TextBox>(form, "txtCode"), Keys.F9);
                Assert.True(Ui.Control<TextBox>(form, "txtCustCard").Focused);
            }, Pay("90", "btnCash"));
        }

        [Fact]
        public void F9AndCashWithEnoughMoneySavesTheSaleLowersStockAndStartsTheNextInvoice()
        {
            // Captured outside the lambda because the label moves to the next number once the sale
            // is saved, and the queries below need the sold number.
            string invoice = null;
            Ui.Run(() =>
            {
                PaddySalesForm form = new PaddySalesForm();
                form.Show();
                invoice = Ui.Control<Label>(form, "lblInvoiceNo").Text;
                TextBox code = Ui.Control<TextBox>(form, "txtCode");
                Ui.Type(code, "4790001");
                Ui.Type(code, "4790001");
                // Two scans of one barcode make a single line of 2 at the special price: 2 × 90 =
                // 180.00.
                Assert.Equal("180.00", Ui.Control<Label>(form, "lblTotAmount").Text);

                Ui.Key(code, Keys.F9);
                Assert.Equal(Next(invoice), Ui.Control<Label>(form, "lblInvoiceNo").Text);
                Assert.Equal("0.00", Ui.Control<Label>(form, "lblTotAmount").Text);
                Assert.Equal(0, Ui.Control<DataTable>(form, "dt").Rows.Count);
            }, Pay("200", "btnCash"));

            // Paying 200 against 180 stores a 20.00 balance, the sales row holds quantity 2.000,
            // and stock falls from 20 to 18.
            Assert.Equal("Cash Complete 180.00 200.00 20.00", TestDatabase.Scalar(
                "SELECT CONCAT_WS(' ', PayMethod, Status, InvoiceAmount, InvoicePayAmount, InvoiceBalAmount) FROM tbl_pos_invoice_details WHERE InvNumber = '" + invoice + "';"));
            Assert.Equal("1 Soap 2.000 180.00", TestDatabase.Scalar(
                "SELECT GROUP_CONCAT(CONCAT_WS(' ', ItemCode, ItemName, Quantity, TotalPrice)) FROM tbl_pos_supper_market_sales WHERE InvNumber = '" + invoice + "';"));
            Assert.Equal(18m, Number("SELECT InStock FROM tbl_pos_items WHERE ID = 1;"));
        }

        [Fact]
        public void PayButtonWithACustomerTakesACreditSaleThatAddsTheDueAndThePoints()
        {
            // LoadSettings is rerun so the form reads the new Loyalty Per value. The finally block
            // restores 0 and reloads, so later tests run without points.
            TestDatabase.Execute("UPDATE tbl_pos_chages SET ObjValue = 1 WHERE ObjName = 'Loyalty Per';");
            Program.LoadSettings(1);
            try
            {
                Ui.Run(() =>
                {
                    PaddySalesForm form = new PaddySalesForm();
                    form.Show();
                    Ui.Type(Ui.Control<TextBox>(form, "txtCustCard"), "C100", Keys.Return);
                    // With the customer found, wholesale is on, so 5 of item 1 cost 5 × 80 =
                    // 400.00.
                    Ui.Type(Ui.Control<TextBox>(form, "txtCode"), "1", Keys.Return);
                    Ui.Type(Ui.Control<TextBox>(form, "txtQnt"), "5", Keys.Return);
                    Assert.Equal("400.00", Ui.Control<Label>(form, "lblTotAmount").Text);

                    Ui.Click(Ui.Control<Button>(form, "button2"));
                    Assert.Equal("", Ui.Control<Label>(form, "lblCustomerName").Text);
                }, Pay("150", "btnCard"));
            }
            finally
            {
                TestDatabase.Execute("UPDATE tbl_pos_chages SET ObjValue = 0 WHERE ObjName = 'Loyalty Per';");
                Program.LoadSettings(1);
            }

            // The unpaid 250.00 is added to the existing 250 due, giving 500. Points rise from
            // 12.5 to 16.5, a gain of 4 that matches 400.00 × 1 / 100.
            Assert.Equal("Card 400.00 150.00 250.00 1", TestDatabase.Scalar(
                "SELECT CONCAT_WS(' ', PayMethod, InvoiceAmount, InvoicePayAmount, InvoiceBalAmount, CustomerID) FROM tbl_pos_invoice_details;"));
            Assert.Equal(500m, Number("SELECT BalanceAmount FROM tbl_pos_customers WHERE ID = 1;"));
            Assert.Equal(16.5m, Number("SELECT Points FROM tbl_pos_customers WHERE ID = 1;"));
        }

        /// <summary>
        /// The dialog is disposed once closed: left to the finalizer, its refusal messages (owned
        /// by it under Mono) made it lay out again on the finalizer thread, which killed the program.
        /// </summary>
        [Fact]
        public void TooLittleWithoutACustomerOrANonNumericAmountIsRefused()
        {
            // Set by the dialog callback while F9 waits on the modal dialog, so it is filled in
            // before the disposal check runs.
            Form payment = null;
            Ui.Run(() =>
            {
                PaddySalesForm form = new PaddySalesForm();
                form.Show();
                string invoice = Ui.Control<Label>(form, "lblInvoiceNo").Text;
                TextBox code = Ui.Control<TextBox>(form, "txtCode");
                Ui.Type(code, "4790001");
                Ui.Key(code, Keys.F9);
                Assert.Equal(invoice, Ui.Control<Label>(form, "lblInvoiceNo").Text);
                Assert.Equal(1, Ui.Control<DataTable>(form, "dt").Rows.Count);
                Assert.True(payment.IsDisposed);
            }, Ui.Answer(dialog =>
            {
                payment = dialog;
                TextBox amount = Ui.Control<TextBox>(dialog, "txtPayAmount");
                // 50 is below the 90.00 total and no customer is chosen, so cash is refused. Then
                // a non-numeric amount is refused for card.
                Ui.Type(amount, "50");
                Ui.Click(Ui.Control<Button>(dialog, "btnCash"));
                Ui.Type(amount, "abc");
                Ui.Click(Ui.Control<Button>(dialog, "btnCard"));
                dialog.Close();
            }));
            Assert.Equal(new[] { "The pay amount is less than the total. A credit sale needs a customer.", "please enter numeric." }, Ui.Messages);
            Assert.Equal(0m, Number("SELECT COUNT(*) FROM tbl_pos_invoice_details;"));
            Assert.Equal(20m, Number("SELECT InStock FROM tbl_pos_items WHERE ID = 1;"));
        }
    }
}
