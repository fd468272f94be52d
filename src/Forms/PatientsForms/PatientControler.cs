/*
 * Reads and writes patient rows in the MySQL table tbl_pos_patients. Lookups go through the base
 * class helpers FillDataTable and ReturnAndExecuteNonQuery. Insert, update and delete each open
 * their own connection from Program.ConnectionString, run one command and close it in a finally
 * block. If any step throws, they show an ErrorForm with the message and the query text and return
 * false. An insert stores the caller's PatientCode as the row ID, and GetPatientCode reports the
 * highest ID already stored.
 */
using SmartPOS.Controler;
using SmartPOS.Forms.CustomersForms;
using System;
using System.Data;

namespace SmartPOS.Forms.PatientsForms
{
    public class PatientControler: BaseControler
    {
        static DataTable dt;
        internal int GetPatientCode()
        {
            int maxId = 0;

            string IDQuery = "SELECT MAX(tpc.ID) FROM tbl_pos_patients tpc";
            // MAX over the whole table gives one value, the highest ID. What comes back for an
            // empty table depends on the base helper.
            maxId = ReturnAndExecuteNonQuery(IDQuery);

            return maxId;
        }

        internal bool AddNewPatient(PatientsDetailsInfo CusInfo)
        {
            bool Check = false;
            CommonFuntion fuc = new CommonFuntion();
            // The creation time is formatted by CommonFuntion and written into the SQL text as a
            // quoted literal. Every other value is bound as a parameter.
            string dateQuery = fuc.convertDateTime(DateTime.Now);

            string ConnectionString = Program.ConnectionString.ToString();
            MySql.Data.MySqlClient.MySqlConnection con = new MySql.Data.MySqlClient.MySqlConnection(ConnectionString);
            string query = String.Empty;
            try
            {
                // A newly built connection starts closed, so this branch always runs. Check stays
                // false only when Open or the command throws.
                if (con.State.ToString() != "Open")
                {
                    con.Open();
                    if (con != null)
                    {
                        // ID is not generated here; it takes PatientCode from the caller, so that
                        // value must not already be in the table for the insert to succeed.
                        query = "INSERT INTO tbl_pos_patients (ID,PatientName, PatientAddress, PatientMobileNo, PatientNIC, Age, Visite, cDate) VALUES (@Code, @Name, @Address, @Mobile, @NIC, @Age, @Visite, '" + dateQuery + "');";
                        MySql.Data.MySqlClient.MySqlCommand cmd = new MySql.Data.MySqlClient.MySqlCommand(query, con);
                        cmd.Parameters.Add("@Code", CusInfo.PatientCode);
                        
                        cmd.Parameters.Add("@Name", CusInfo.PatientName);
                        cmd.Parameters.Add("@Address", CusInfo.PatientAddress);
                        cmd.Parameters.Add("@Mobile", CusInfo.PatientMobile);
                        cmd.Parameters.Add("@NIC", CusInfo.PatientNIC);
                        cmd.Parameters.Add("@Age", CusInfo.PatientAge);
                        cmd.Parameters.Add("@Visite", CusInfo.Visit);

                        cmd.ExecuteNonQuery();

                        Check = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // If Open itself fails, query is still empty, so the dialog shows only the
                // exception message.
                ErrorForm frm = new ErrorForm(ex.Message, query);
                frm.ShowDialog();
            }
            finally
            {
                if (con != null)
                {
                    // Close runs on both success and failure, so no call leaves its connection
                    // open.
                    con.Close();
                }
            }
            return Check;
        }

        internal DataTable GetPatients()
        {
            // This local dt hides the static field of the same name, which this method leaves
            // untouched.
            DataTable dt = FillDataTable("SELECT tpc.* FROM tbl_pos_patients tpc;");
            return dt;
        }

        internal bool DeletePatient(string id)
        {
            bool Check = false;
            string ConnectionString = Program.ConnectionString.ToString();
            MySql.Data.MySqlClient.MySqlConnection con = new MySql.Data.MySqlClient.MySqlConnection(ConnectionString);
            string query = String.Empty;
            try
            {
                if (con.State.ToString() != "Open")
                {
                    con.Open();
                    if (con != null)
                    {
                        query = "DELETE FROM tbl_pos_patients WHERE ID = @id;";
                        MySql.Data.MySqlClient.MySqlCommand cmd = new MySql.Data.MySqlClient.MySqlCommand(query, con);
                        // The string id is bound as a parameter, and MySQL compares it against the
                        // ID column.
                        cmd.Parameters.Add("@id", id);
                        cmd.ExecuteNonQuery();
                        // The affected-row count is ignored, so true means only that the statement
                        // ran, even if no row had that ID.
                        Check = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorForm frm = new ErrorForm(ex.Message, query);
                frm.ShowDialog();
            }
            finally
            {
                if (con != null)
                {
                    con.Close();
                }
            }
            return Check;
        }

        internal PatientsDetailsInfo SelectPatientInfo(string id)
        {
            PatientsDetailsInfo UserInfo = new PatientsDetailsInfo();

            // The id is escaped with MySqlHelper.EscapeString, and null becomes an empty string,
            // which matches no ID and yields a default info object.
            DataTable dtb = FillDataTable("SELECT * FROM tbl_pos_patients tpc WHERE tpc.ID = '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(id ?? String.Empty) + "';");

            if (dtb.Rows.Count > 0)
            {
                // If several rows matched, the last row's values win. With no match, UserInfo
                // keeps its default field values.
                foreach (DataRow row in dtb.Rows)
                {
                    UserInfo.PatientCode = Int32.Parse(row["ID"].ToString());
                    UserInfo.PatientName = row["PatientName"].ToString();
                    UserInfo.PatientAddress = row["PatientAddress"].ToString();
                    UserInfo.PatientMobile = row["PatientMobileNo"].ToString();
                    UserInfo.PatientNIC = row["PatientNIC"].ToString();
                    // A NULL Age or Visite becomes an empty string, and Int32.Parse throws a
                    // FormatException for it, which this method does not catch.
                    UserInfo.PatientAge = Int32.Parse(row["Age"].ToString());
                    UserInfo.Visit = Int32.Parse(row["Visite"].ToString());
                }
            }

            return UserInfo;
        }

        internal bool UpdatePatient(PatientsDetailsInfo CusInfo)
        {
            bool Check = false;
            string ConnectionString = Program.ConnectionString.ToString();
            MySql.Data.MySqlClient.MySqlConnection con = new MySql.Data.MySqlClient.MySqlConnection(ConnectionString);
            string query = String.Empty;
            try
            {
                if (con.State.ToString() != "Open")
                {
                    con.Open();
                    if (con != null)
                    {
                        // The row is found by PatientCode and its ID is never changed. The
                        // placeholder here is @Mobil, not @Mobile as in the insert, so the name
                        // bound below must keep that spelling.
                        query = "UPDATE tbl_pos_patients tpp SET PatientName = @Name, PatientAddress = @Address, " +
                            "PatientMobileNo = @Mobil, PatientNIC = @NIC,  Age = @Age, Visite = @Visite " +
                            "WHERE ID = @Code; ";

                        MySql.Data.MySqlClient.MySqlCommand cmd = new MySql.Data.MySqlClient.MySqlCommand(query, con);

                        cmd.Parameters.Add("@Code", CusInfo.PatientCode);
                        cmd.Parameters.Add("@Name", CusInfo.PatientName);
                        cmd.Parameters.Add("@Address", CusInfo.PatientAddress);
                        cmd.Parameters.Add("@Mobil", CusInfo.PatientMobile);
                        cmd.Parameters.Add("@NIC", CusInfo.PatientNIC);
                        cmd.Parameters.Add("@Age", CusInfo.PatientAge);
                        cmd.Parameters.Add("@Visite", CusInfo.Visit);

                        cmd.ExecuteNonQuery();

                        // As with delete, true is returned once the statement runs, whether or not
                        // any row had that PatientCode.
                        Check = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorForm frm = new ErrorForm(ex.Message, query);
                frm.ShowDialog();
            }
            finally
            {
                if (con != null)
                {
                    con.Close();
                }
            }
            return Check;
        }
    }
}
