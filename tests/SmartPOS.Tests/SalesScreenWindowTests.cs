/*
 * Covers the sales form's window-level buttons: reprinting the last bill, adding a product,
 * opening a second sales window, closing and minimising, and the customer display. The constructor
 * empties items, customers and both invoice tables and seeds one Soap item at special price 90, so
 * each test sees only the rows it inserts. Counter reads the shared invoice counter, which shows
 * when a window takes a number and when closing gives it back. Settings and permissions a test
 * changes are restored in finally blocks and, where the form reads them through
 * Program.LoadSettings, reloaded.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SmartPOS.Forms;
using SmartPOS.Forms.SupperMarketForms;
using Xunit;

namespace SmartPOS.Tests
{
    /// <summary>
    /// Jobs 11 to 15 of the sales screen: the last bill, a new product, a second window, closing
    /// and the customer display.
    /// </summary>
    public class SalesScreenWindowTests : IClassFixture<DatabaseFixture>
    {
        public SalesScreenWindowTests()
        {
            TestDatabase.Execute("DELETE FROM tbl_pos_items; DELETE FROM tbl_pos_customers; DELETE FROM tbl_pos_invoice_details; DELETE FROM tbl_pos_supper_market_sales;" +
                "INSERT INTO tbl_pos_items (ID, item_name, barcode, labled_price, special_price, InStock) VALUES (1, 'Soap', '4790001', 100, 90, 20);");
        }

        /// <summary>
        /// Reads the single counter row. Convert.ToInt32 throws if the table is empty and the
        /// scalar is null.
        /// </summary>
        static int Counter()
        {
            return Convert.ToInt32(TestDatabase.Scalar("SELECT InvNumber FROM tbl_pos_invoice_number;"));
        }

        [Fact]
        public void LastBillPrintsAsItsCashOrCardBillBySavedRowsOnThePrinterOfTheSettings()
        {
            // Printing is redirected to a fresh temporary folder through SMARTPOS_PRINT_DIR, and
            // the output is read back from SmartPOS_Printer.txt. The finally block clears the
            // variable and deletes the folder.
            string dir = Path.Combine(Path.GetTempPath(), "smartpos-print-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            Environment.SetEnvironmentVariable("SMARTPOS_PRINT_DIR", dir);
            string file = Path.Combine(dir, "SmartPOS_Printer.txt");
            // Relabelling the invoice line 'Bill No :' shows that the printed bill takes its
            // labels from the print settings. The first invoice is a fully paid Card sale for
            // customer 0, with one Soap row linked by InvoiceID.
            TestDatabase.Execute("UPDATE tbl_pos_bill_printing_setting SET Lable_Name = 'Bill No :' WHERE Value_Name = 'Invoice No';" +
                "INSERT INTO tbl_pos_customers (ID, CustomerName) VALUES (1, 'Nimal Perera');" +
                "INSERT INTO tbl_pos_invoice_details (ID, InvNumber, SubTotalAmount, NetTotalAmount, InvoiceAmount, InvoicePayAmount, PayMethod, cUser, CustomerID, cDate) VALUES (1, 'INV0001', 200, 200, 200, 200, 'Card', 1, 0, NOW());" +
                "INSERT INTO tbl_pos_supper_market_sales (InvoiceID, ItemCode, ItemName, Quantity) VALUES (1, 1, 'Soap', 2);");
            // Each call opens a new form and clicks Last Bill in its own Ui.Run, so the second
            // call sees the invoice inserted in between.
            Action printLastBill = () => Ui.Run(() =>
            {
                PaddySalesForm form = new PaddySalesForm();
                form.Show();
                Ui.Click(Ui.Control<Button>(form, "btnLastBill"));
            });
            try
            {
                printLastBill();
                string card = File.ReadAllText(file);
                Assert.Contains("Report: SmartPOS.Forms.SparePartsShopForms.CardBill", card);
                Assert.Contains("Printer: SmartPOS_Printer", card);
                // Customer 0 prints as Walking Customer, and a sale paid in full prints no due
                // line.
                Assert.Contains("TableName = Walking Customer", card);
                Assert.Contains("lblInvoiceNumber1 = Bill No :", card);
                Assert.Contains("| Soap |", card);
                Assert.DoesNotContain("Due Amount :", card);

                // The newer invoice is a Cash sale with 100 of 300 paid for customer 1. The last
                // bill becomes a cash bill with the customer's name and the labelled due.
                TestDatabase.Execute("INSERT INTO tbl_pos_invoice_details (ID, InvNumber, InvoiceAmount, InvoicePayAmount, InvoiceBalAmount, PayMethod, cUser, CustomerID, cDate) VALUES (2, 'INV0002', 300, 100, 200, 'Cash', 1, 1, NOW());");
                printLastBill();
                string cash = File.ReadAllText(file);
                Assert.Contains("Report: SmartPOS.Forms.SparePartsShopForms.CashBill", cash);
                Assert.Contains("InvoiceNumber = INV0002", cash);
                Assert.Contains("TableName = Nimal Perera", cash);
                Assert.Contains("lblInvoiceNumber1 = Bill No :", cash);
                Assert.Contains("lblBalance1 = Due Amount :", cash);
            }
            finally
            {
                Environment.SetEnvironmentVariable("SMARTPOS_PRINT_DIR", null);
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void AddNewProductRefusesAnEmptyNameAndAddsAnItemTheScreenFindsByCodeBarcodeAndName()
        {
            Form entry = null;
            Ui.Run(() =>
            {
                PaddySalesForm form = new PaddySalesForm();
                form.Show();
                Ui.Click(Ui.Control<Button>(form, "btnAddnewProduct"));
                // entry was set by the dialog callback, and it is already disposed when the click
                // returns.
                Assert.True(entry.IsDisposed);
                int id = Convert.ToInt32(TestDatabase.Scalar("SELECT ID FROM tbl_pos_items WHERE item_name = 'Tea';"));

                TextBox code = Ui.Control<TextBox>(form, "txtCode");
                TextBox qnt = Ui.Control<TextBox>(form, "txtQnt");
                // The new item is found three ways, each adding one to the same line. First by
                // part number T1, with Enter taking the default quantity, then by barcode 555,
                // then by picking its ID in the name list and pressing Enter twice. Three at the
                // labelled 50 make 150.00.
                Ui.Type(code, "T1", Keys.Return);
                Ui.Key(qnt, Keys.Return);
                Ui.Type(code, "555");
                ComboBox name = Ui.Control<ComboBox>(form, "txtItemName");
                name.SelectedValue = id;
                Ui.Key(name, Keys.Return);
                Ui.Key(qnt, Keys.Return);

                DataTable dt = Ui.Control<DataTable>(form, "dt");
                Assert.Single(dt.Rows);
                Assert.Equal("Tea", dt.Rows[0]["item_name"]);
                Assert.Equal(3m, dt.Rows[0]["quantity"]);
                Assert.Equal("150.00", Ui.Control<Label>(form, "lblTotAmount").Text);
            }, Ui.Answer(dialog =>
            {
                entry = dialog;
                Button save = Ui.Control<Button>(dialog, "btnSave");
                // The first Save, with every box empty, is refused with the item name message. The
                // second, after name, barcode, part number and price are filled, adds the item.
                Ui.Click(save);
                Ui.Type(Ui.Control<TextBox>(dialog, "txtItemName"), "Tea");
                Ui.Type(Ui.Control<TextBox>(dialog, "txtBarcode"), "555");
                Ui.Type(Ui.Control<TextBox>(dialog, "txtPartNo"), "T1");
                Ui.Type(Ui.Control<TextBox>(dialog, "txtLabledPrice"), "50");
                Ui.Click(save);
            }));
            Assert.Equal(new[] { "Please enter the item name.", "Product added." }, Ui.Messages);
        }

        [Fact]
        public void AddNewProductWithoutPermission21ShowsTheMessage()
        {
            List<Form> dialogs = new List<Form>();
            // Permission 21 is removed for role 1 and restored in finally, even when an assertion
            // inside Ui.Run fails.
            TestDatabase.Execute("UPDATE tbl_pos_privilage SET IsTrue = 0 WHERE RoleID = 1 AND Action = 21;");
            try
            {
                Ui.Run(() =>
                {
                    PaddySalesForm form = new PaddySalesForm();
                    form.Show();
                    Ui.Click(Ui.Control<Button>(form, "btnAddnewProduct"));
                }, dialog => { dialogs.Add(dialog); dialog.Close(); });
            }
            finally
            {
                TestDatabase.Execute("UPDATE tbl_pos_privilage SET IsTrue = 1 WHERE RoleID = 1 AND Action = 21;");
            }
            Assert.Equal(new[] { "You don't have access to Add New Product ID = 21." }, Ui.Messages);
            // Every dialog opened was recorded and closed, so this shows the product entry form
            // never opened.
            Assert.DoesNotContain(dialogs, d => d is AddNewSupperMarketProduct);
        }

        [Fact]
        public void NewSalesWindowButtonOpensASecondScreenWithTheNextInvoiceNumber()
        {
            Ui.Run(() =>
            {
                PaddySalesForm form = new PaddySalesForm();
                form.Show();
                string invoice = Ui.Control<Label>(form, "lblInvoiceNo").Text;
                Ui.Click(Ui.Control<Button>(form, "btnNewFrom"));

                // The second window is the only other open PaddySalesForm. Its number is the first
                // number with the last four digits raised by one.
                PaddySalesForm second = Application.OpenForms.OfType<PaddySalesForm>().Single(f => f != form);
                Assert.True(second.Visible);
                int counter = int.Parse(invoice.Substring(invoice.Length - 4));
                Assert.Equal(invoice.Substring(0, invoice.Length - 4) + (counter + 1).ToString("0000"), Ui.Control<Label>(second, "lblInvoiceNo").Text);
            });
        }

        /// <summary>
        /// A sale in the first window is saved under its own number, and closing the second
        /// window gives back no number that an open window holds.
        /// </summary>
        [Fact]
        public void TwoSalesWindowsNeverShareAnInvoiceNumber()
        {
            string sold = null;
            Ui.Run(() =>
            {
                PaddySalesForm first = new PaddySalesForm();
                first.Show();
                Ui.Click(Ui.Control<Button>(first, "btnNewFrom"));
                PaddySalesForm second = Application.OpenForms.OfType<PaddySalesForm>().Single(f => f != first);
                // Read before F9 because a completed sale moves the first window's label to a new
                // number.
                sold = Ui.Control<Label>(first, "lblInvoiceNo").Text;
                Ui.Type(Ui.Control<TextBox>(first, "txtCode"), "4790001");
                Ui.Key(Ui.Control<TextBox>(first, "txtCode"), Keys.F9);
                Ui.Click(Ui.Control<Button>(second, "BtnClose"));

                PaddySalesForm third = new PaddySalesForm();
                third.Show();
                PaddySalesForm fourth = new PaddySalesForm();
                fourth.Show();
                string[] numbers = new[] { first, third, fourth }.Select(f => Ui.Control<Label>(f, "lblInvoiceNo").Text).Concat(new[] { sold }).ToArray();
                // The first window's new number, the two newly opened ones and the sold number
                // must all differ. So closing the second window freed neither a number an open
                // window holds nor one already used.
                Assert.Equal(4, numbers.Distinct().Count());
            }, Ui.Answer(dialog => Ui.Click(Ui.Control<Button>(dialog, "btnCash"))));
            Assert.Equal(sold, TestDatabase.Scalar("SELECT InvNumber FROM tbl_pos_invoice_details;"));
        }

        [Fact]
        public void MinimiseAndClosingByButtonOrEscWithYesGivesTheUnusedInvoiceNumberBack()
        {
            Ui.Run(() =>
            {
                // Opening takes a number from the counter and BtnClose gives it back, so the
                // reopened form shows the same invoice. Escape from the code box closes the form
                // and returns the number the same way.
                int counter = Counter();
                PaddySalesForm form = new PaddySalesForm();
                form.Show();
                string invoice = Ui.Control<Label>(form, "lblInvoiceNo").Text;
                Assert.Equal(counter + 1, Counter());

                // Xvfb has no window manager to iconify the window, so WindowState stays Normal;
                // what shows is that minimising keeps the screen and its number.
                Ui.Click(Ui.Control<Button>(form, "button1"));
                Assert.False(form.IsDisposed);
                Assert.Equal(counter + 1, Counter());
                Ui.Click(Ui.Control<Button>(form, "BtnClose"));
                Assert.True(form.IsDisposed);
                Assert.Equal(counter, Counter());

                form = new PaddySalesForm();
                form.Show();
                Assert.Equal(invoice, Ui.Control<Label>(form, "lblInvoiceNo").Text);
                Ui.Key(Ui.Control<TextBox>(form, "txtCode"), Keys.Escape);
                Assert.True(form.IsDisposed);
                Assert.Equal(counter, Counter());
            });
            Assert.Equal(new[] { "Do You Want to Exit?" }, Ui.Messages);
        }

        // Only the window branch: Mono's SerialPort cannot open a pseudo-terminal (setting RTS
        // fails: "Inappropriate ioctl for device"), so the COM port has no stand-in here.
        [Fact]
        public void CustomerDisplayWindowShowsTheItemPriceAndTheBillTotal()
        {
            // The device row has an empty port with CustomerDisplayWindows set, and LoadSettings
            // is rerun so the form reads it. The finally block removes both and reloads.
            TestDatabase.Execute("UPDATE tbl_pos_system_setting SET ObjValue = 1 WHERE ObjName = 'Customer Display';" +
                "INSERT INTO tbl_pos_system_devices (CustomerDisplayPort, CustomerDisplayWindows) VALUES ('', 1);");
            Program.LoadSettings(1);
            try
            {
                Ui.Run(() =>
                {
                    PaddySalesForm form = new PaddySalesForm();
                    form.Show();
                    Form display = Application.OpenForms.Cast<Form>().Single(f => f.Text == "Customer Display");
                    // Controls are read by position, with index 1 holding the caption and index 0
                    // the amount.
                    Func<string> shown = () => display.Controls[1].Text + " " + display.Controls[0].Text;
                    Assert.Equal("Total 0.00", shown());

                    TextBox qnt = Ui.Control<TextBox>(form, "txtQnt");
                    Ui.Type(Ui.Control<TextBox>(form, "txtCode"), "1", Keys.Return);
                    // Typing 3 without Enter shows the pending price, 3 × 90 = 270.00. Enter adds
                    // the line, and the display switches to the bill total.
                    Ui.Type(qnt, "3");
                    Assert.Equal("Price 270.00", shown());
                    Ui.Key(qnt, Keys.Return);
                    Assert.Equal("Total 270.00", shown());
                });
            }
            finally
            {
                TestDatabase.Execute("UPDATE tbl_pos_system_setting SET ObjValue = 0 WHERE ObjName = 'Customer Display'; DELETE FROM tbl_pos_system_devices;");
                Program.LoadSettings(1);
            }
        }
    }
}
