/*
 * Job cards are rows of tbl_pos_invoice_details, and their sale lines are rows of
 * tbl_pos_service_shop_sales linked by JobCardID. JobCardInfo carries one card's editable fields
 * from GetInfo to UpdateJobcardInfo. The insert and the card update open their own connection,
 * report any exception in an ErrorForm dialog, and then return 0 or false. The other methods go
 * through the inherited query helpers. Sale lines are read grouped by ItemCode with quantities and
 * totals summed, and the two line updates keep that grouped view consistent by zeroing every line
 * of a code and writing the new figures on the lowest-ID one.
 */
using MySql.Data.MySqlClient;
using SmartPOS.Controler;
using System;
using System.Data;

namespace SmartPOS.Forms.ServicesShopForms
{
    /// <summary>
    /// Holds one card's ID, number, customer mobile, advance and description. GetInfo fills it, and
    /// UpdateJobcardInfo writes all four editable fields back by JobCardID.
    /// </summary>
    public class JobCardInfo
    {
        public int JobCardID { set; get; }
        public string JobCardNo { set; get; }
        public string JobCardMobile { set; get; }
        public decimal AdvanceAmount { set; get; }
        public string Description { set; get; }
    }
    public class JobCardControler : BaseControler
    {
        /// <summary>
        /// Assigned a new instance on each InsertjobCardDetails call and used there only to format
        /// the creation timestamp.
        /// </summary>
        CommonFuntion cmnFuntion;
        internal int InsertjobCardDetails(string jobCardNo, decimal advanceAmount, string custMobileNo, string description)
        {
            cmnFuntion = new CommonFuntion();
            int LastInsertedId = 0;
            string  sql_statement = string.Empty;

            string cdate = cmnFuntion.convertDateTime(DateTime.Now);
            // Read before the try block, so a failure here reaches the caller instead of the error
            // dialog.
            int cUser = Program.userDetails.UserID;

            string ConnectionString = Program.ConnectionString.ToString();
            MySqlConnection conn = new MySqlConnection(ConnectionString);
            try
            {
                conn.Open();

                // The status is a fixed literal in the SQL text, not a parameter.
                sql_statement = "INSERT INTO tbl_pos_invoice_details (AdvanceAmount,InvNumber, cDate, cUser, Status, CustomerTP,Description) VALUES (@Advance, @No, @cDate, @cUser, 'pend"+ "ig', @TPNo, @desc);";
                MySqlCommand sqlCommand = new MySqlCommand(sql_statement, conn);
                sqlCommand.Parameters.AddWithValue("@Advance", advanceAmount);
                sqlCommand.Parameters.AddWithValue("@No", jobCardNo);
                sqlCommand.Parameters.AddWithValue("@cDate", cdate);
                sqlCommand.Parameters.AddWithValue("@cUser", cUser);
                sqlCommand.Parameters.AddWithValue("@TPNo", custMobileNo);
                sqlCommand.Parameters.AddWithValue("@desc", description);
                sqlCommand.ExecuteNonQuery();
                // The auto-increment ID of the new row is returned. If any step fails, the result
                // stays 0, so 0 tells the caller that nothing was stored.
                LastInsertedId = Int32.Parse(sqlCommand.LastInsertedId.ToString());
            }
            catch (MySqlException ex)
            {
                ErrorForm ERom = new ErrorForm(ex.Message, sql_statement);
                ERom.ShowDialog();
            }
            catch (Exception ex)
            {
                // Both catch arms show the message together with the SQL text, then fall through
                // to return 0.
                ErrorForm ERom = new ErrorForm(ex.Message, sql_statement);
                ERom.ShowDialog();
            }
            finally
            {
                if (conn != null)
                {
                    // The connection is closed in finally, whether or not the insert succeeded.
                    conn.Close();
                }
            }

            return LastInsertedId;
        }
        internal DataTable getjobTable()
        {
            // Lists every job card with no filter or ordering.
            DataTable dataTable = FillDataTable("SELECT ID, InvNumber, Status FROM tbl_pos_invoice_details;");
            return dataTable;
        }
        public JobCardInfo GetInfo(string id)
        {
            JobCardInfo info = new JobCardInfo();
            // A null id is sent as an empty string. When no row matches, the returned object keeps
            // its defaults: ID 0, null strings and 0 advance.
            DataTable dataTable = FillDataTable("SELECT * FROM tbl_pos_invoice_details WHERE ID = '" + MySqlHelper.EscapeString(id ?? string.Empty) + "';");
            if ((dataTable.Rows.Count > 0))
            {
                foreach (DataRow data in dataTable.Rows)
                {
                    info.JobCardID = Int32.Parse(data["ID"].ToString());
                    info.JobCardNo = data["InvNumber"].ToString();
                    info.JobCardMobile = data["CustomerTP"].ToString();
                    // A NULL AdvanceAmount reads as an empty string, which decimal.Parse rejects
                    // with an exception.
                    info.AdvanceAmount = decimal.Parse(data["AdvanceAmount"].ToString());
                    info.Description = data["Description"].ToString();
                }
            }
            return info;
        }

        internal bool UpdateJobcardInfo(JobCardInfo jobCardInfo)
        {
            // Becomes true once the command runs without an exception, even if no row has that ID.
            bool ReturnValue = false;

            string ConnectionString = Program.ConnectionString.ToString();
            MySqlConnection Conn = new MySqlConnection(ConnectionString);
            string sqlStatement = string.Empty;
            try
            {
                // The connection was just created, so it is opened here.
                if (Conn.State.ToString() != "Open")
                {
                    Conn.Open();
                }
                if ((Conn != null))
                {
                    // The integer ID is put directly into the SQL text. The user-editable values
                    // go in as parameters.
                    sqlStatement = "UPDATE tbl_pos_invoice_details SET InvNumber = @No, " + "AdvanceAmount = @Advance, " + "CustomerTP = @TPNo, " + "Description = @desc " + "WHERE ID = '" + jobCardInfo.JobCardID + "'; ";

                    MySqlCommand cmd = new MySqlCommand(sqlStatement, Conn);
                    cmd.Parameters.Add("@No", jobCardInfo.JobCardNo);
                    cmd.Parameters.Add("@TPNo", jobCardInfo.JobCardMobile);
                    cmd.Parameters.Add("@Advance", jobCardInfo.AdvanceAmount);
                    cmd.Parameters.Add("@desc", jobCardInfo.Description);
                    

                    cmd.ExecuteNonQuery();
                    ReturnValue = true;
                }

            }
            catch (Exception ex)
            {
                // On any failure the dialog is shown and false is returned.
                ErrorForm ERom = new ErrorForm(ex.Message, sqlStatement);
                ERom.ShowDialog();
            }
            finally
            {
                if ((Conn != null))
                {
                    Conn.Close();
                }
            }

            return ReturnValue;
        }
        internal string getDescription(int jobCardid)
        {
            string description = GetStringValueExecuteNonQuery("SELECT Description FROM tbl_pos_invoice_details WHERE ID = '" + jobCardid + "';");
            return description;
        }
        internal DataTable getServiceShopSales(int jobCardid)
        {
            // Only 'Pending' lines are summed, one row per ItemCode, with the columns renamed for
            // the grid.
            DataTable dataTable = FillDataTable("SELECT ItemCode AS ID, ItemName AS item_name, LabledPrice AS labled_price, SUM(Quantity) AS quantity, SUM(TotalPrice) AS total_price FROM tbl_pos_service_shop_sales WHERE JobCardID = '" + jobCardid + "' AND Status = 'Pending' GROUP BY ItemCode;");

            // Adds a 1-based row number in query order. For example, three item codes get 1, 2 and
            // 3.
            dataTable.Columns.Add("count", typeof(int));
            for (int i = 0; i < dataTable.Rows.Count; i++)
            {
                dataTable.Rows[i]["count"] = i + 1;
            }

            return dataTable;
        }
        internal string getCustomerMobileNumber(int jobCardid)
        {
            string mobile = GetStringValueExecuteNonQuery("SELECT CustomerTP FROM tbl_pos_invoice_details WHERE ID = '" + jobCardid + "';");
            return mobile;
        }
        internal decimal getAdvanceAmount(int jobCardid)
        {
            decimal advanceAmount = GetDecimalValueExecuteNonQuery("SELECT AdvanceAmount FROM tbl_pos_invoice_details WHERE ID = '" + jobCardid + "';");
            return advanceAmount;
        }
        internal void UpdateSherviceShopSalesLablePrice(string id, string cellValue, int jobCardID, decimal total)
        {
            // The price goes on every line with this job card and item code, and the caller's total
            // (for example price 250 × the summed quantity 2 = 500) on the first of them, so the
            // summed view shows it once.
            ExecuteNonQuery("UPDATE tbl_pos_service_shop_sales SET LabledPrice = @price, TotalPrice = 0 WHERE JobCardID = @card AND ItemCode = @item;",
                new MySqlParameter("@price", cellValue), new MySqlParameter("@card", jobCardID), new MySqlParameter("@item", id));
            InsertUpdateNonQueryAndReturnIndex("UPDATE tbl_pos_service_shop_sales SET LabledPrice = '" + MySqlHelper.EscapeString(cellValue ?? string.Empty) + "',TotalPrice = '" + total.ToString()+"' WHERE JobCardID = '" + jobCardID + "' AND ItemCode = '" + MySqlHelper.EscapeString(id ?? string.Empty) + "' ORDER BY ID LIMIT 1;");
        }
        internal void UpdateSherviceShopSalesQuntity(string id, string cellValue, int jobCardID, decimal total)
        {
            // The new quantity and the total the caller computes from it go on the first line with
            // this job card and item code, and its other lines go to zero, so the summed view
            // shows the new quantity once.
            ExecuteNonQuery("UPDATE tbl_pos_service_shop_sales SET Quantity = 0, TotalPrice = 0 WHERE JobCardID = @card AND ItemCode = @item;",
                new MySqlParameter("@card", jobCardID), new MySqlParameter("@item", id));
            InsertUpdateNonQueryAndReturnIndex("UPDATE tbl_pos_service_shop_sales SET Quantity = '" + MySqlHelper.EscapeString(cellValue ?? string.Empty) + "',TotalPrice = '" + total.ToString() + "' WHERE JobCardID = '" + jobCardID + "' AND ItemCode = '" + MySqlHelper.EscapeString(id ?? string.Empty) + "' ORDER BY ID LIMIT 1;");
        }
    }
}
