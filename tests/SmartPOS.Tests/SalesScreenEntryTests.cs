/*
 * Types barcodes, part numbers, IDs and names into the sales form's entry boxes, then checks the
 * bill lines, totals and head panel that result. The constructor replaces the item table with
 * seven items chosen for the cases. Soap has three barcodes, Milk and Bread have buy and get
 * counts, and two items share barcode 444. Rice has no barcode, and Oil has a 13-digit barcode and
 * a 10-character part number. Open stores the form in a field so that Get and Lines can read its
 * controls by name.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SmartPOS.Forms;
using Xunit;

namespace SmartPOS.Tests
{
    /// <summary>
    /// Jobs 2 to 4 of the sales screen: barcode, code and quantity, name list.
    /// </summary>
    public class SalesScreenEntryTests : IClassFixture<DatabaseFixture>
    {
        PaddySalesForm form;

        public SalesScreenEntryTests()
        {
            TestDatabase.Execute("DELETE FROM tbl_pos_items; INSERT INTO tbl_pos_items (ID, item_name, barcode, barcode2, barcode3, labled_price, special_price, InStock, ReOder, buy, `get`, PartNo) VALUES " +
                "(1, 'Soap', '111', '112', '113', 100, 90, 20, 10, 0, 0, 'S1'), (2, 'Milk', '222', NULL, NULL, 50, 0, 5, 10, 2, 1, 'M1'), (3, 'Bread', '333', NULL, NULL, 40, 0, 9, 1, 1, 1, 'B1'), " +
                "(4, 'Tea', '444', NULL, NULL, 30, 0, 9, 1, 0, 0, 'T1'), (5, 'Tea Gold', '444', NULL, NULL, 35, 0, 9, 1, 0, 0, 'T2'), (6, 'Rice', NULL, NULL, NULL, 200, 0, 9, 1, 0, 0, 'R1'), " +
                "(7, 'Oil', '0000600001234', NULL, NULL, 500, 480, 9, 1, 0, 0, 'OIL-1LITRE');");
        }

        T Get<T>(string name) => Ui.Control<T>(form, name);

        /// <summary>
        /// The bill lines as "name quantity total".
        /// </summary>
        string[] Lines()
        {
            return Get<DataGridView>("gridDataDetails").Rows.Cast<DataGridViewRow>()
                .Select(r => r.Cells["item_name"].Value + " " + r.Cells["quantity"].Value + " " + r.Cells["total_price"].Value).ToArray();
        }

        void Open()
        {
            form = new PaddySalesForm();
            form.Show();
        }

        [Fact]
        public void BarcodeAddsItsItemOrOneMoreOffersASharedCodeInTheNameListAndReadsScaleCodes()
        {
            Ui.Run(() =>
            {
                Open();
                TextBox code = Get<TextBox>("txtCode");
                // Soap has a special price, so it is billed at 90, not 100. Each of its three
                // barcodes adds to the same line instead of opening a new one.
                Ui.Type(code, "111");
                Assert.Equal(new[] { "Soap 1 90.00" }, Lines());
                Ui.Type(code, "112");
                Ui.Type(code, "113");
                Assert.Equal(new[] { "Soap 3 270.00" }, Lines());

                // Barcode 444 matches two items, so nothing is added. Instead the name list is
                // filled for a choice, showing the first match as name - price.
                Ui.Type(code, "444");
                ComboBox names = Get<ComboBox>("txtItemName");
                Assert.Equal(3, names.Items.Count);
                Assert.Equal("Tea - 30.00", names.Text);
                Assert.Equal(new[] { "Soap 3 270.00" }, Lines());

                // These two scale codes add 1.5 of Rice (1.5 × 200 = 300.00) and 0.25 more Soap
                // (3.25 × 90 = 292.50). The subtotal uses labelled prices: 3.25 × 100 + 1.5 × 200
                // = 625.00.
                Ui.Type(code, "0000601500", Keys.Return);
                Ui.Type(code, "0000100250", Keys.Return);
                Assert.Equal(new[] { "Soap 3.25 292.50", "Rice 1.5 300.00" }, Lines());
                Assert.Equal("625.00", Get<Label>("lblSubTot").Text);

                // A longer barcode scanned one character at a time, and a 10-character part no,
                // are not read as scale codes.
                foreach (char c in "0000600001234") code.Text += c;
                Assert.Equal(new[] { "Soap 3.25 292.50", "Rice 1.5 300.00", "Oil 1 480.00" }, Lines());
                Ui.Type(code, "OIL-1LITRE", Keys.Return);
                Assert.Equal("480.00", Get<TextBox>("txtSpecPrice").Text);
            });
        }

        [Fact]
        public void BuyXGetYItemGetsItsFreeLineOnceBoughtAndOneLinePerLot()
        {
            Ui.Run(() =>
            {
                Open();
                TextBox code = Get<TextBox>("txtCode");
                // Milk is buy 2 get 1 with no special price. Two scans give a paid line of 2 at 50
                // and a free line of 1 at 0.00. At 4 bought, one free line of 2 remains, and the
                // subtotal counts only the paid 4 × 50 = 200.00.
                Ui.Type(code, "222");
                Ui.Type(code, "222");
                Assert.Equal(new[] { "Milk 2 100.00", "Milk (Free 1) 1 0.00" }, Lines());
                Ui.Type(code, "222");
                // M1 is Milk's part number. Enter fills the head panel, and quantity 1 adds to the
                // existing line.
                Ui.Type(code, "M1", Keys.Return);
                Ui.Type(Get<TextBox>("txtQnt"), "1", Keys.Return);
                Assert.Equal(new[] { "Milk 4 200.00", "Milk (Free 2) 2 0.00" }, Lines());
                Assert.Equal("200.00", Get<Label>("lblSubTot").Text);
            });
        }

        [Fact]
        public void CodeOrIdFillsTheHeadPanelAndAQuantityAddsTheLineOrAddsToIt()
        {
            Ui.Run(() =>
            {
                Open();
                TextBox code = Get<TextBox>("txtCode");
                TextBox qty = Get<TextBox>("txtQnt");
                Ui.Type(code, "S1", Keys.Return);
                Assert.Equal("Soap", Get<ComboBox>("txtItemName").Text);
                Assert.Equal("100.00", Get<TextBox>("txtLabPrice").Text);
                Assert.Equal("90.00", Get<TextBox>("txtSpecPrice").Text);
                Assert.Equal("20.000", Get<TextBox>("txtInStock").Text);
                // Stock of 20 above the reorder level of 10 shows green, while Milk at 5 against
                // 10 shows red.
                Assert.Equal(Color.Green, Get<TextBox>("txtReoder").BackColor);
                Assert.Equal("1", qty.Text);
                Assert.True(qty.Focused);
                Ui.Type(qty, "2", Keys.Return);
                Assert.Equal(new[] { "Soap 2 180.00" }, Lines());
                Assert.Equal("", code.Text);

                Ui.Type(code, "1", Keys.Return);
                Ui.Type(qty, "3", Keys.Return);
                Assert.Equal(new[] { "Soap 5 450.00" }, Lines());

                Ui.Type(code, "2", Keys.Return);
                Assert.Equal(Color.Red, Get<TextBox>("txtReoder").BackColor);

                Ui.Type(code, "999", Keys.Return);
                Assert.Equal(new[] { "Invalid Item Code." }, Ui.Messages);
                Assert.Equal("", code.Text);
            });
        }

        [Fact]
        public void NamePickedFromTheListAndEnterThenAQuantityAddsTheLine()
        {
            Ui.Run(() =>
            {
                Open();
                // The name is entered with its price as the list shows it. Enter puts the item's
                // ID, 6, into the code box and moves focus to the quantity.
                Ui.Type(Get<ComboBox>("txtItemName"), "Rice - 200.00", Keys.Return);
                Assert.Equal("6", Get<TextBox>("txtCode").Text);
                TextBox qty = Get<TextBox>("txtQnt");
                Assert.True(qty.Focused);
                Ui.Type(qty, "2", Keys.Return);
                Assert.Equal(new[] { "Rice 2 400.00" }, Lines());
            });
        }
    }
}
