/*
 * Builds MySQL SELECT statements for item categories, sub-categories and price-list items, and
 * runs them through the inherited FillDataTable or ReturnDataRow helpers. Every price-list query
 * returns the same seven columns, including a computed save column. String and object arguments go
 * through Escape before being placed in quotes. Integer arguments are concatenated directly.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;

namespace SmartPOS.Forms.BarCodeForms
{
    public class PriceListControler : Controler.BaseControler
    {
        internal DataTable GetAllCategory()
        {
            var strSql = @"SELECT * FROM tbl_pos_item_category tpic;";
            var dataTable = FillDataTable(strSql);
            return dataTable;
        }

        internal DataTable GetAllSubCategory(int p)
        {

            // Only ID and SubCategoryName are selected for the given CategoryID.
            var strSql = @"SELECT tpisc.ID,tpisc.SubCategoryName FROM tbl_pos_item_sub_category tpisc WHERE tpisc.CategoryID = '" + p + "';";
            var dataTable = FillDataTable(strSql);
            return dataTable;
        }

        internal DataRow[] getPriceListItemCode(int v)
        {
            // save is labled_price minus wholesale_price, so 120 and 100 give 20.
            string strSql = @"SELECT ID,item_name_sinhala,labled_price,special_price,wholesale_price,labled_price - wholesale_price AS save,barcode FROM tbl_pos_items WHERE ID = '" + v + "';";
            var dataRows = ReturnDataRow(strSql);
            return dataRows;
        }

        internal DataRow[] getPriceListBarcode(string text)
        {
            string strSql = @"SELECT ID,item_name_sinhala,labled_price,special_price,wholesale_price,labled_price - wholesale_price AS save,barcode FROM tbl_pos_items WHERE barcode = '" + Escape(text) + "';";
            var dataRows = ReturnDataRow(strSql);
            return dataRows;
        }

        internal DataTable getPriceListCategory(object selectedValue, object selectedValue1)
        {
            // Both Category and SubCategory must match; the one-argument overload below filters by
            // Category alone.
            var strSql = @"SELECT ID,item_name_sinhala,labled_price,special_price,wholesale_price,labled_price - wholesale_price AS save,barcode FROM tbl_pos_items WHERE Category = '"+Escape(selectedValue)+ "' AND SubCategory = '"+ Escape(selectedValue1) + "';";
            var dataTable = FillDataTable(strSql);
            return dataTable;
        }

        internal DataTable getPriceListCategory(object selectedValue)
        {
            var strSql = @"SELECT ID,item_name_sinhala,labled_price,special_price,wholesale_price,labled_price - wholesale_price AS save,barcode FROM tbl_pos_items WHERE Category = '"+Escape(selectedValue)+"';";
            var dataTable = FillDataTable(strSql);
            return dataTable;
        }

        private static string Escape(object value)
        {
            // Converts the value to its string form and escapes characters such as quotes, so the
            // text stays inside the single-quoted SQL literal.
            return MySqlHelper.EscapeString(Convert.ToString(value));
        }
    }
}
