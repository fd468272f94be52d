using System;
using System.Data;
using MySql.Data.MySqlClient;

namespace SmartPOS.Controler
{
    /// <summary>
    /// Base of every data controller: runs SQL on Program.ConnectionString (or the connection
    /// given) and shows ErrorForm with the message and the SQL when a statement fails.
    /// </summary>
    public class BaseControler
    {
        public DataTable FillDataTable(string sql)
        {
            return FillDataTable(sql, Program.ConnectionString);
        }

        /// <summary>
        /// The rows of the statement, run on the given connection with the given parameters.
        /// </summary>
        public DataTable FillDataTable(string sql, string connectionString, params MySqlParameter[] parameters)
        {
            DataTable dt = new DataTable();
            Run(sql, connectionString, cmd => { cmd.Parameters.AddRange(parameters); new MySqlDataAdapter(cmd).Fill(dt); });
            return dt;
        }

        /// <summary>
        /// One table per statement, in the order the statements stand.
        /// </summary>
        public DataSet FillDataSet(string sql)
        {
            DataSet ds = new DataSet();
            Run(sql, Program.ConnectionString, cmd => new MySqlDataAdapter(cmd).Fill(ds));
            return ds;
        }

        public DataRow[] ReturnDataRow(string sql)
        {
            return FillDataTable(sql).Select();
        }

        /// <summary>
        /// The int of the first cell; NULL or no row gives 0.
        /// </summary>
        public int ReturnAndExecuteNonQuery(string sql)
        {
            return ReturnAndExecuteNonQuery(sql, Program.ConnectionString);
        }

        public int ReturnAndExecuteNonQuery(string sql, string connectionString)
        {
            object value = Scalar(sql, connectionString);
            return value == null || value == DBNull.Value ? 0 : Convert.ToInt32(value);
        }

        public void ExecutenonQueryVoid(string sql)
        {
            ExecutenonQueryVoid(sql, Program.ConnectionString);
        }

        public void ExecutenonQueryVoid(string sql, string connectionString)
        {
            Run(sql, connectionString, cmd => cmd.ExecuteNonQuery());
        }

        /// <summary>
        /// Runs the statement with the given parameters; true when it ran without an error.
        /// </summary>
        public bool ExecuteNonQuery(string sql, params MySqlParameter[] parameters)
        {
            bool done = false;
            Run(sql, Program.ConnectionString, cmd => { cmd.Parameters.AddRange(parameters); cmd.ExecuteNonQuery(); done = true; });
            return done;
        }

        /// <summary>
        /// The decimal of the first cell; NULL, as SUM gives on no rows, is 0.
        /// </summary>
        public decimal GetDecimalValueExecuteNonQuery(string sql)
        {
            object value = Scalar(sql, Program.ConnectionString);
            return value == null || value == DBNull.Value ? 0 : Convert.ToDecimal(value);
        }

        public string GetStringValueExecuteNonQuery(string sql)
        {
            object value = Scalar(sql, Program.ConnectionString);
            return value == null || value == DBNull.Value ? string.Empty : value.ToString();
        }

        /// <summary>
        /// Runs the statement and returns the id it inserted.
        /// </summary>
        public int InsertUpdateNonQueryAndReturnIndex(string sql)
        {
            long id = 0;
            Run(sql, Program.ConnectionString, cmd => { cmd.ExecuteNonQuery(); id = cmd.LastInsertedId; });
            return (int)id;
        }

        /// <summary>
        /// The first cell of the statement, run with the given parameters.
        /// </summary>
        protected object Scalar(string sql, string connectionString, params MySqlParameter[] parameters)
        {
            object value = null;
            Run(sql, connectionString, cmd => { cmd.Parameters.AddRange(parameters); value = cmd.ExecuteScalar(); });
            return value;
        }

        private void Run(string sql, string connectionString, Action<MySqlCommand> action)
        {
            MySqlConnection con = new MySqlConnection(connectionString);
            try
            {
                con.Open();
                action(new MySqlCommand(sql, con));
            }
            catch (Exception ex)
            {
                ErrorForm frm = new ErrorForm(ex.Message, sql);
                frm.ShowDialog();
            }
            finally
            {
                con.Close();
            }
        }
    }
}
