/*
 * Drives the paddy sales form through its text boxes, keys and grid to check bill edits, line
 * deletes, the total labels and the switch to wholesale prices. The constructor seeds four items,
 * turns every system setting off, grants permission 22 to role 1, sets the card fee and tax rates,
 * and reloads the settings. Tests that need a setting on change it through Settings. Each test
 * builds the form with Open inside Ui.Run, then reads results back from named controls, the grid
 * and the items table.
 */
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SmartPOS.Forms;
using Xunit;

namespace SmartPOS.Tests
{
    /// <summary>
    /// Jobs 5 to 8 of the sales screen: grid edits, delete, totals, wholesale.
    /// </summary>
    public class SalesScreenBillTests : IClassFixture<DatabaseFixture>
    {
        /// <summary>
        /// Set by Open, so every helper that reads controls needs Open to have run first.
        /// </summary>
        PaddySalesForm form;

        /// <summary>
        /// Items, every setting off, charges at 2 % card fee and 10 % tax, permission 22 given.
        /// </summary>
        public SalesScreenBillTests()
        {
            // Milk has a buy 2, get 1 offer. Milk and Rice have no special or wholesale price, and
            // the expected lines show that they then sell at the labelled price.
            TestDatabase.Execute("DELETE FROM tbl_pos_items; INSERT INTO tbl_pos_items (ID, item_name, barcode, labled_price, special_price, wholesale_price, InStock, buy, `get`) VALUES " +
                "(1, 'Soap', '111', 100, 90, 80, 20, 0, 0), (2, 'Milk', '222', 50, 0, 0, 20, 2, 1), (3, 'Rice', '333', 200, 0, 0, 20, 0, 0), (4, 'Salt', '444', 20, 18, 15, 20, 0, 0);" +
                "UPDATE tbl_pos_system_setting SET ObjValue = 0; UPDATE tbl_pos_privilage SET IsTrue = 1 WHERE RoleID = 1 AND Action = 22;" +
                "UPDATE tbl_pos_chages SET ObjValue = 2 WHERE ObjName = 'Card Payment Fee'; UPDATE tbl_pos_chages SET ObjValue = 10 WHERE ObjName = 'TAX';");
            // The settings are loaded again after the tables change, so the form sees the values
            // set here.
            Program.LoadSettings(1);
        }

        /// <summary>
        /// Changes the tables and reloads the settings; the reload must follow the SQL, or the form
        /// would still use the earlier values.
        /// </summary>
        static void Settings(string sql)
        {
            TestDatabase.Execute(sql);
            Program.LoadSettings(1);
        }

        T Get<T>(string name) => Ui.Control<T>(form, name);

        string[] Lines()
        {
            // Gives one string per grid line: item name, quantity and line total.
            return Get<DataGridView>("gridDataDetails").Rows.Cast<DataGridViewRow>()
                .Select(r => r.Cells["item_name"].Value + " " + r.Cells["quantity"].Value + " " + r.Cells["total_price"].Value).ToArray();
        }

        string Totals()
        {
            // In order: subtotal, card fee, tax, net total and total to pay.
            return string.Join(" ", new[] { "lblSubTot", "lblCardPayFee", "lblTAX", "lblNetTot", "lblTotAmount" }.Select(n => Get<Label>(n).Text));
        }

        void Open(params string[] barcodes)
        {
            form = new PaddySalesForm();
            form.Show();
            foreach (string barcode in barcodes)
                Ui.Type(Get<TextBox>("txtCode"), barcode);
        }

        /// <summary>
        /// Selects the row, presses the grid key and, when a cell opened, types the text into it
        /// and presses Enter there. Returns the column that the key opened.
        /// </summary>
        string Edit(int row, Keys key, string text)
        {
            DataGridView grid = Get<DataGridView>("gridDataDetails");
            // The key goes to the grid with the row's first cell current, so the form decides
            // which column opens.
            grid.CurrentCell = grid.Rows[row].Cells[0];
            Ui.Key(grid, key);
            // Null tells the caller that the key opened no cell.
            if (!grid.IsCurrentCellInEditMode) return null;
            string column = grid.CurrentCell.OwningColumn.Name;
            grid.EditingControl.Text = text;
            // ProcessDialogKey is protected, so reflection calls it to commit the edit with Enter,
            // as a real keypress would.
            typeof(Control).GetMethod("ProcessDialogKey", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid.EditingControl, new object[] { Keys.Enter });
            // Lets the form handle the messages queued by the commit before the caller reads the
            // grid.
            Application.DoEvents();
            return column;
        }

        static string Item(string column)
        {
            // Reads one column of item 1 back from the table as text.
            return TestDatabase.Scalar("SELECT " + column + " FROM tbl_pos_items WHERE ID = 1;").ToString();
        }

        [Fact]
        public void GridKeysOpenQuantityAndPriceCellsAndEditedPricesAreSavedByTheirSettings()
        {
            // Turns on the label and wholesale price updates and puts item 1 on the scale label
            // list.
            Settings("UPDATE tbl_pos_system_setting SET ObjValue = 1 WHERE ObjName IN ('Update the Lable price', 'Update the Wholesale price');" +
                "DELETE FROM tbl_pos_scale_lable_info; INSERT INTO tbl_pos_scale_lable_info (ItemID) VALUES ('1');");
            string scaleFile = ConfigurationManager.AppSettings["ScaleExportPath"];
            // Removing the scale export first means the file read at the end holds only what this
            // test wrote.
            File.Delete(scaleFile);
            Ui.Run(() =>
            {
                Open();
                // On an empty bill there is no cell to open.
                Ui.Key(Get<TextBox>("txtCustCard"), Keys.F5);
                Ui.Type(Get<TextBox>("txtCode"), "111");
                Ui.Type(Get<TextBox>("txtCode"), "333");
                // The new quantity of 3 is priced at the special price: 3 × 90 = 270.
                Assert.Equal("quantity", Edit(0, Keys.F5, "3"));
                Assert.Equal(new[] { "Soap 3 270.00", "Rice 1 200.00" }, Lines());
                // The subtotal uses labelled prices: 3 × 100 + 200 = 500.
                Assert.Equal("500.00", Get<Label>("lblSubTot").Text);

                Assert.Equal("labled_price", Edit(0, Keys.F6, "120"));
                Assert.Equal("special_price", Edit(0, Keys.F7, "85"));
                // With the special price edited to 85, the line is 3 × 85 = 255, and the subtotal
                // takes the new labelled price: 3 × 120 + 200 = 560.
                Assert.Equal(new[] { "Soap 3 255.00", "Rice 1 200.00" }, Lines());
                Assert.Equal("560.00", Get<Label>("lblSubTot").Text);

                // F4 turns on wholesale, so the price typed next is saved as the wholesale price.
                Ui.Key(Get<TextBox>("txtCode"), Keys.F4);
                Edit(0, Keys.F7, "75");
                // No message came up during the whole run, including on the F5 pressed on the
                // empty bill.
                Assert.Empty(Ui.Messages);
            });
            Assert.Equal("120.00", Item("labled_price"));
            // The special price keeps 90, because only the label and wholesale price updates are
            // on.
            Assert.Equal("90.00", Item("special_price"));
            Assert.Equal("75.00", Item("wholesale_price"));
            // Item 1 is on the scale list, so its new labelled price is written out as ID, name
            // and price separated by tabs.
            Assert.Equal(new[] { "1\tSoap\t120.00" }, File.ReadAllLines(scaleFile));
        }

        [Fact]
        public void WithoutPermission22ThePriceCellsStayReadOnlyAndTheQuantityStillOpens()
        {
            Settings("UPDATE tbl_pos_system_setting SET ObjValue = 1 WHERE ObjName = 'Update the Lable price';" +
                "UPDATE tbl_pos_privilage SET IsTrue = 0 WHERE RoleID = 1 AND Action = 22;");
            Ui.Run(() =>
            {
                Open("111");
                // Without permission 22, F6 opens no cell and shows one message instead.
                Assert.Null(Edit(0, Keys.F6, "120"));
                Assert.Equal(new[] { "You don't have access to Edit Product Details ID = 22." }, Ui.Messages);
                Assert.Equal("quantity", Edit(0, Keys.F5, "2"));
                // The quantity cell opens whatever the permission, giving 2 × 90 = 180.
                Assert.Equal(new[] { "Soap 2 180.00" }, Lines());
                Assert.Single(Ui.Messages);
            });
            // The refused edit leaves the labelled price at 100.
            Assert.Equal("100.00", Item("labled_price"));
        }

        [Fact]
        public void GridQuantityEditRepricesTheLineAndItsFreeLine()
        {
            Ui.Run(() =>
            {
                Open("222");
                Edit(0, Keys.F5, "4");
                // Four Milk at the labelled 50 make 200, and buy 2, get 1 adds a free line of 4 /
                // 2 × 1 = 2.
                Assert.Equal(new[] { "Milk 4 200.00", "Milk (Free 2) 2 0.00" }, Lines());
                Edit(0, Keys.F5, "6");
                // Editing again replaces the free line instead of adding another: six Milk give
                // three free.
                Assert.Equal(new[] { "Milk 6 300.00", "Milk (Free 3) 3 0.00" }, Lines());
            });
        }

        [Fact]
        public void DeleteKeyAndDeleteColumnRemoveTheLineAfterYes()
        {
            // The dialog handler answers No to the first question and Yes to every later one.
            int asked = 0;
            Ui.Run(() =>
            {
                // The second scan of 111 adds to the existing Soap line, giving two Soap on one
                // line.
                Open("111", "333", "111");
                DataGridView grid = Get<DataGridView>("gridDataDetails");
                grid.CurrentCell = grid.Rows[0].Cells[0];
                Ui.Key(grid, Keys.Delete);
                // The first Delete was answered No, so both lines stay.
                Assert.Equal(new[] { "Soap 2 180.00", "Rice 1 200.00" }, Lines());
                grid.CurrentCell = grid.Rows[0].Cells[0];
                Ui.Key(grid, Keys.Delete);
                Assert.Equal(new[] { "Rice 1 200.00" }, Lines());
                Assert.Equal("200.00", Get<Label>("lblSubTot").Text);

                Ui.Type(Get<TextBox>("txtCode"), "111");
                // Clicks the middle of row 1's Delete cell by raising the grid's protected mouse
                // handlers in the order a real click would.
                System.Drawing.Rectangle cell = grid.GetCellDisplayRectangle(grid.Columns["Delete"].Index, 1, false);
                MouseEventArgs click = new MouseEventArgs(MouseButtons.Left, 1, cell.X + cell.Width / 2, cell.Y + cell.Height / 2, 0);
                foreach (string raise in new[] { "OnMouseDown", "OnMouseUp", "OnMouseClick" })
                    typeof(DataGridView).GetMethod(raise, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { click });
                Application.DoEvents();
                Assert.Equal(new[] { "Rice 1 200.00" }, Lines());
                // Three questions were asked: the refused Delete, the accepted Delete and the
                // click.
                Assert.Equal(3, Ui.Messages.Count(m => m == "Do You Want to Delete Data?"));
            }, dialog => dialog.DialogResult = asked++ == 0 ? DialogResult.No : DialogResult.Yes);
        }

        [Fact]
        public void DeletingTheLastLineZeroesTheTotals()
        {
            Ui.Run(() =>
            {
                Open("111");
                DataGridView grid = Get<DataGridView>("gridDataDetails");
                grid.CurrentCell = grid.Rows[0].Cells[0];
                Ui.Key(grid, Keys.Delete);
                Assert.Empty(Lines());
                // All five total labels go back to 0.00 once the bill is empty.
                Assert.Equal("0.00 0.00 0.00 0.00 0.00", Totals());
                Assert.Equal("0", Get<Label>("lblItemCount").Text);
            });
        }

        [Fact]
        public void DiscountAsAmountOrPercentCardFeeByF8AndTaxFollowTheChargeRates()
        {
            Ui.Run(() =>
            {
                Open("111");
                Assert.Equal("Card Payment Fee 2.00 %", Get<CheckBox>("checkCardPayFee").Text);
                Assert.Equal("TAX 10.00 %", Get<CheckBox>("checkTax").Text);
                // With no fee or tax, the net total is the labelled 100 and the total to pay is
                // the special 90.
                Assert.Equal("100.00 0.00 0.00 100.00 90.00", Totals());
                Ui.Key(Get<TextBox>("txtCode"), Keys.F8);
                // F8 adds the 2 % fee on the special-price amount: 2 % of 90 = 1.80, giving 101.80
                // and 91.80.
                Assert.Equal("100.00 1.80 0.00 101.80 91.80", Totals());
                Ui.Click(Get<CheckBox>("checkTax"));
                // Tax is 10 % of 91.80 = 9.18, so the net total is 100 + 1.80 + 9.18 = 110.98 and
                // the total to pay is 10 less.
                Assert.Equal("100.00 1.80 9.18 110.98 100.98", Totals());

                Ui.Type(Get<TextBox>("txtDiscount"), "20");
                // A typed discount replaces the 10 saved by the special price: 110.98 - 20 =
                // 90.98.
                Assert.Equal("90.98", Get<Label>("lblTotAmount").Text);
                Ui.Type(Get<TextBox>("txtDiscountPer"), "5");
                // The percent is taken from the net total: 5 % of 110.98 is 5.55 after rounding,
                // which leaves 105.43.
                Assert.Equal("5.55", Get<TextBox>("txtDiscount").Text);
                Assert.Equal("105.43", Get<Label>("lblTotAmount").Text);
                // A second F8 takes the card fee off again.
                Ui.Key(Get<TextBox>("txtCode"), Keys.F8);
                Assert.Equal("99.18", Get<Label>("lblTotAmount").Text);

                Ui.Type(Get<TextBox>("txtDiscount"), "x");
                // A non-numeric discount gives this one message and no other.
                Assert.Equal(new[] { "please enter numeric." }, Ui.Messages);
            });
        }

        [Fact]
        public void F4OrTheBoxSwitchesToWholesalePrices()
        {
            Ui.Run(() =>
            {
                Open();
                TextBox code = Get<TextBox>("txtCode");
                // F4 on the code box turns on wholesale, which the price label shows.
                Ui.Key(code, Keys.F4);
                Assert.Equal("Wholesale Price", Get<Label>("lblSpecialPrice").Text);
                Ui.Type(code, "111");
                // In wholesale mode, a scan only fills in the item with its wholesale price of 80;
                // the line is added when the quantity is entered with Return.
                Assert.Equal("80.00", Get<TextBox>("txtSpecPrice").Text);
                Ui.Type(Get<TextBox>("txtQnt"), "1", Keys.Return);
                Ui.Type(code, "333");
                Ui.Type(Get<TextBox>("txtQnt"), "1", Keys.Return);

                // Clicking the box turns wholesale off again, and scans then add their line at
                // once at the special price, 18 for Salt.
                Ui.Click(Get<CheckBox>("chkWholesale"));
                Assert.Equal("Special Price", Get<Label>("lblSpecialPrice").Text);
                Ui.Type(code, "444");
                // Lines already on the bill keep the price they were added with, and Rice, which
                // has no wholesale price, sells at its labelled 200.
                Assert.Equal(new[] { "Soap 1 80.00", "Rice 1 200.00", "Salt 1 18.00" }, Lines());
            });
        }

        [Fact]
        public void AWholesaleBusinessStartsEachSaleInWholesale()
        {
            // With this setting on, a new sale opens in wholesale mode.
            Settings("UPDATE tbl_pos_system_setting SET ObjValue = 1 WHERE ObjName = 'A wholesale business';");
            Ui.Run(() =>
            {
                Open();
                Assert.True(Get<CheckBox>("chkWholesale").Checked);
                Assert.Equal("Wholesale Price", Get<Label>("lblSpecialPrice").Text);
            });
        }
    }
}
