using System;
using System.Text.RegularExpressions;
using MySql.Data.MySqlClient;

namespace SmartPOS.Controler
{
    public class CommonFuntion : BaseControler
    {
        /// <summary>
        /// The text MySQL takes for a DATETIME, e.g. 2024-03-05 14:07:09.
        /// </summary>
        public string convertDateTime(DateTime date)
        {
            return date.ToString("yyyy-MM-dd HH:mm:ss");
        }

        /// <summary>
        /// Digits with at most one point. "." alone passes; callers check it themselves.
        /// </summary>
        public bool IsValidDecimalNo(string text)
        {
            return Regex.IsMatch(text, @"^[0-9]*\.?[0-9]*$") && text != "";
        }

        /// <summary>
        /// True when the role's privilege row for that action has IsTrue 1.
        /// </summary>
        public bool CheckPermission(int role, int action)
        {
            object isTrue = Scalar("SELECT IsTrue FROM tbl_pos_privilage WHERE RoleID = @role AND Action = @action;",
                Program.ConnectionString, new MySqlParameter("@role", role), new MySqlParameter("@action", action));
            return isTrue != null && isTrue != DBNull.Value && Convert.ToInt32(isTrue) == 1;
        }
    }
}
