using SmartPOS.Controler;
using System;
using System.Collections.Generic;
using System.Data;
using MySql.Data.MySqlClient;

namespace SmartPOS.Forms.SettingsForms.PrintigSetting
{
    /// <summary>
    /// Reads the saved bill layouts of tbl_pos_bill_printing_setting.
    /// </summary>
    public class BillPrintingControler : BaseControler
    {
        /// <summary>
        /// The layout rows of one bill (its Object_Name), one per Value_Name. A failed query gives
        /// an empty list.
        /// </summary>
        internal List<BillMargingInfo> LoadBillSetingDataForSelectedObject(string name)
        {
            List<BillMargingInfo> list = new List<BillMargingInfo>();
            DataTable dt = FillDataTable("SELECT tbps.* FROM tbl_pos_bill_printing_setting tbps WHERE tbps.Object_Name = @name;",
                Program.ConnectionString, new MySqlParameter("@name", name));
            foreach (DataRow row in dt.Rows)
            {
                BillMargingInfo info = new BillMargingInfo();
                info.Value_Name = row["Value_Name"].ToString();
                info.Lable_Name = row["Lable_Name"].ToString();
                info.Left_Margin = Convert.ToDecimal(row["Left_Margin"]);
                info.Top_Margin = Convert.ToDecimal(row["Top_Margin"]);
                info.Hight = Convert.ToDecimal(row["Hight"]);
                info.Width = Convert.ToDecimal(row["Width"]);
                info.Lbl_Left_Margin = Convert.ToDecimal(row["Lbl_Left_Margin"]);
                info.Lbl_Top_Margin = Convert.ToDecimal(row["Lbl_Top_Margin"]);
                info.Lbl_Width = Convert.ToDecimal(row["Lbl_Width"]);
                info.Align = row["Align"].ToString();
                info.Label_Align = row["Label_Align"].ToString();
                info.FontStyle = row["FontStyle"].ToString();
                info.FontSize = Convert.ToSingle(row["FontSize"]);
                info.Need_To_Print = Convert.ToInt32(row["Need_To_Print"]);
                list.Add(info);
            }
            return list;
        }
    }
}
