using SmartPOS.Controler;
using System;
using MySql.Data.MySqlClient;

namespace SmartPOS.Forms.RestaurantForms
{
    /// <summary>
    /// Reads the switches of tbl_pos_system_setting, which lives in the local database of this
    /// till.
    /// </summary>
    public class ProductControler : BaseControler
    {
        /// <summary>
        /// True when the setting row of that ObjName has ObjValue 1. A missing row or a failed
        /// query gives false.
        /// </summary>
        internal bool ChekSystemAction(string name)
        {
            object value = Scalar("SELECT tpss.ObjValue FROM tbl_pos_system_setting tpss WHERE tpss.ObjName = @name;",
                Program.ConnectionStringLocal, new MySqlParameter("@name", name));
            return value != null && value != DBNull.Value && Convert.ToInt32(value) == 1;
        }
    }
}
