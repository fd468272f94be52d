using SmartPOS.Controler;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.IO;

namespace SmartPOS.Forms.SettingsForms
{
    /// <summary>
    /// Settings work of the sales screen: the label scale's item file.
    /// </summary>
    public class SettingController : BaseControler
    {
        /// <summary>
        /// Rewrites the scale's item file (App.config "ScaleExportPath") from
        /// tbl_pos_scale_lable_info, one tab-separated line per scale item: item ID (the scale
        /// prints it as the first 5 digits of its barcode), item name and labelled price, then
        /// lableNo when "Export Item Count" is on, dateExp when "Export Date of Exp" is on, and the
        /// text lines 1, 2, 3 and 7 when "Export Ingredients" is on.
        /// </summary>
        internal void UpdateSacleExport()
        {
            string path = ConfigurationManager.AppSettings["ScaleExportPath"];
            DataTable dt = FillDataTable("SELECT tsli.ItemID, ti.item_name, ti.labled_price, tsli.lableNo, tsli.dateExp, tsli.text1, tsli.text2, tsli.text3, tsli.text7 FROM tbl_pos_scale_lable_info tsli INNER JOIN tbl_pos_items ti ON ti.ID = tsli.ItemID ORDER BY ti.ID;");

            List<string> lines = new List<string>();
            foreach (DataRow row in dt.Rows)
            {
                List<string> fields = new List<string>();
                fields.Add(row["ItemID"].ToString());
                fields.Add(row["item_name"].ToString());
                fields.Add(row["labled_price"].ToString());
                if (Program.systemSettingInfo.ExportItemCount)
                    fields.Add(row["lableNo"].ToString());
                if (Program.systemSettingInfo.ExportDateofExp)
                    fields.Add(row["dateExp"].ToString());
                if (Program.systemSettingInfo.ExportIngredients)
                {
                    fields.Add(row["text1"].ToString());
                    fields.Add(row["text2"].ToString());
                    fields.Add(row["text3"].ToString());
                    fields.Add(row["text7"].ToString());
                }
                lines.Add(string.Join("\t", fields));
            }

            try
            {
                File.WriteAllLines(path, lines);
            }
            catch (Exception ex)
            {
                ErrorForm frm = new ErrorForm(ex.Message, path);
                frm.ShowDialog();
            }
        }
    }
}
