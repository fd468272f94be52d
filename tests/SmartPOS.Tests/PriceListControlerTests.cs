/*
 * Checks the price-list lookups of PriceListControler by item ID, barcode and category, including
 * a barcode that contains a quote.
 */
using System.Data;
using System.Linq;
using SmartPOS.Forms.BarCodeForms;
using Xunit;

namespace SmartPOS.Tests
{
    public class PriceListControlerTests : IClassFixture<DatabaseFixture>
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so each test starts from these same three
        /// items.
        /// </summary>
        public PriceListControlerTests()
        {
            // The doubled quote stores Rice's barcode as 12'34.
            TestDatabase.Execute("DELETE FROM tbl_pos_items; INSERT INTO tbl_pos_items (ID, item_name, item_name_sinhala, barcode, labled_price, special_price, wholesale_price, Category, SubCategory) VALUES " +
                "(101, 'Sugar', 'සීනි', '4790001', 250, 240, 200, 1, 2), (102, 'Rice', 'සහල්', '12''34', 180, 175, 160.50, 1, 3), " +
                "(103, 'Soap', 'සබන්', '4790003', 90, 85, 80, 2, 2);");
        }

        /// <summary>
        /// Sorting the IDs as text makes the comparisons independent of row order.
        /// </summary>
        static string[] Ids(System.Collections.Generic.IEnumerable<DataRow> rows)
        {
            return rows.Select(r => r["ID"].ToString()).OrderBy(s => s).ToArray();
        }

        [Fact]
        public void FindsItemsByIdBarcodeAndCategory()
        {
            PriceListControler prices = new PriceListControler();
            DataRow item = prices.getPriceListItemCode(101).Single();
            // save is the labelled price less the wholesale price: 250 - 200 = 50 for Sugar.
            Assert.Equal(new object[] { "සීනි", 250.00m, 240.00m, 200.00m, 50.00m, "4790001" },
                new[] { "item_name_sinhala", "labled_price", "special_price", "wholesale_price", "save", "barcode" }.Select(c => item[c]));

            Assert.Equal(new[] { "103" }, Ids(prices.getPriceListBarcode("4790003")));
            Assert.Equal(new[] { "101", "102" }, Ids(prices.getPriceListCategory(1).Rows.Cast<DataRow>()));
            // The second argument narrows category 1 to sub-category 2, which only Sugar has.
            Assert.Equal(new[] { "101" }, Ids(prices.getPriceListCategory(1, 2).Rows.Cast<DataRow>()));
        }

        [Fact]
        public void AQuoteInTheBarcodeDoesNoHarm()
        {
            PriceListControler prices = new PriceListControler();
            DataRow item = prices.getPriceListBarcode("12'34").Single();
            // The quote is matched as part of the value: Rice is found, and its save is 180 -
            // 160.50 = 19.50.
            Assert.Equal(new object[] { "102", 19.50m }, new[] { item["ID"].ToString(), item["save"] });
            // A text that would widen the condition if spliced into SQL matches no barcode, and
            // the count below shows the table still holds three rows.
            Assert.Empty(prices.getPriceListBarcode("x' OR '1'='1"));
            Assert.Equal(3, System.Convert.ToInt32(TestDatabase.Scalar("SELECT COUNT(*) FROM tbl_pos_items;")));
        }
    }
}
