/*
 * Brings an existing MySQL point-of-sale database up to the tables, columns and seed rows that the
 * rest of the program reads, one idempotent step per method. Each structural step opens its own
 * connection and asks INFORMATION_SCHEMA whether a table or column already exists in the
 * connection's current database. It then runs CREATE TABLE or ALTER TABLE ADD COLUMN only when the
 * count is zero, so rerunning a step on an up-to-date database changes nothing. Seed steps instead
 * use the inherited helpers to check a count before each INSERT. Most steps use
 * Program.ConnectionString, while the device table and the system settings rows use
 * Program.ConnectionStringLocal. A step that owns a connection reports any failure in an ErrorForm
 * dialog and then returns normally, so a caller running several steps in sequence carries on past
 * a failed one.
 */
using System;
using System.Windows.Forms;
using System.Data;
using MySql.Data.MySqlClient;
using SmartPOS.Controler;
using System.Collections.Generic;


namespace SmartPOS
{

    /// <summary>
    /// Holds no fields of its own, and no method here calls another. Each method either creates and
    /// closes its own MySqlConnection or works through ReturnAndExecuteNonQuery,
    /// ExecutenonQueryVoid and FillDataSet inherited from BaseControler, so the methods can be
    /// called in any order. The exception is UpdateSystemAction, which reads tbl_pos_role and
    /// tbl_pos_system_action and so needs those tables to exist.
    /// </summary>
    public class UpdateControler : BaseControler
    {

        #region DatabaseCreation

        /// <summary>
        /// Adds the ReOder, PartNo, RackNo and WarrentID columns to tbl_pos_items, checking each
        /// one separately. A database that already has some of them receives only the rest. For
        /// example, if ReOder and PartNo exist but RackNo and WarrentID do not, the loop runs four
        /// existence checks and two ALTER statements.
        /// </summary>
        internal void UpdateItemTable()
        {
            // The connection is created here and belongs to this call alone. The finally block
            // closes it whether the steps succeed or an exception is caught.
            string connection = Program.ConnectionString.ToString();
            MySqlConnection myConnection = new MySqlConnection(connection);

            // sql is declared outside the try so that the catch can hand the most recent existence
            // query to ErrorForm. If Open itself fails, no query has been built yet and the dialog
            // shows no query text.
            string sql = string.Empty;
            try
            {
                // A newly constructed connection reports Closed, so this branch is taken. The
                // state is compared through the enum's name as text.
                if (myConnection.State.ToString() != "Open")
                {
                    // If the server cannot be reached or the connection string is rejected, Open
                    // throws, control jumps to the catch, and no column is checked or added.
                    myConnection.Open();

                    if (myConnection != null)
                    {
                        // The table name is concatenated into both the lookup and the ALTER
                        // statement, so it has to remain a plain identifier with no quotes or
                        // spaces.
                        string tableName = "tbl_pos_items";

                        // List of columns with their data types
                        var columnsToAdd = new Dictionary<string, string>
            {
                { "ReOder", "DECIMAL(10, 3) DEFAULT 0.000" },
                { "PartNo", "varchar(255) DEFAULT NULL" },
                { "RackNo", "varchar(255) DEFAULT NULL" },
                    { "WarrentID", "INT DEFAULT 0" }
            };

                        // Each entry is handled on its own, and a column that already exists is
                        // skipped. If one ALTER throws, the loop stops at that entry. The entries
                        // after it are attempted on the next run, and the entries already added
                        // are skipped then.
                        foreach (var column in columnsToAdd)
                        {
                            string columnName = column.Key;
                            string columnType = column.Value;

                            // TABLE_SCHEMA = DATABASE() limits the lookup to the schema selected
                            // by the connection, so a table with the same name in another schema
                            // on that server is not counted. sql is overwritten on every pass and
                            // so always holds the check for the column currently being processed.
                            sql = @"
                            SELECT COUNT(*) 
                            FROM INFORMATION_SCHEMA.COLUMNS 
                            WHERE TABLE_SCHEMA = DATABASE() 
                            AND TABLE_NAME = '" + tableName + @"' 
                            AND COLUMN_NAME = '" + columnName + "'";

                            using (MySqlCommand cmd = new MySqlCommand(sql, myConnection))
                            {
                                // ExecuteScalar returns the single COUNT(*) value. Because column
                                // names are unique within a table, it converts to 0 when the
                                // column is missing and 1 when it is present.
                                int columnExists = Convert.ToInt32(cmd.ExecuteScalar());

                                if (columnExists == 0)
                                {
                                    // The dictionary value is appended verbatim after the column
                                    // name, so each value must be a complete MySQL column
                                    // definition. MySQL fills existing rows with the DEFAULT, so
                                    // every item already stored gets ReOder 0.000 and WarrentID 0.
                                    string alterTableQuery = @"
                                    ALTER TABLE " + tableName + @"
                                    ADD COLUMN " + columnName + " " + columnType;

                                    using (MySqlCommand alterCmd = new MySqlCommand(alterTableQuery, myConnection))
                                    {
                                        alterCmd.ExecuteNonQuery();
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is swallowed here. The modal dialog blocks until the user closes
                // it, and then the method returns as if it had finished. The ALTER text is kept in
                // its own variable, so when an ALTER fails the dialog shows the existence query
                // that came just before it.
                ErrorForm er = new ErrorForm(ex.Message, sql);
                er.ShowDialog();
            }
            finally
            {
                // Close is allowed on a connection that never opened or is already closed, so this
                // line also runs without error when Open failed.
                if (myConnection != null)
                {
                    myConnection.Close();
                }
            }
        }

        /// <summary>
        /// Creates tbl_pos_order_details only when the current database lacks it. An existing table
        /// is left exactly as it is, so a column added to this CREATE statement later would not
        /// reach databases where the table already exists; such a change needs a column step like
        /// UpdateItemTable.
        /// </summary>
        internal void CreateOrderList()
        {
            string connection = Program.ConnectionString.ToString();
            MySqlConnection myConnection = new MySqlConnection(connection);

            string sql = string.Empty;
            try
            {
                // This step tests ConnectionState directly instead of comparing the state's name
                // as text. A new connection is Closed, so the branch runs.
                if (myConnection.State != System.Data.ConnectionState.Open)
                {
                    myConnection.Open();

                    string tableName = "tbl_pos_order_details";

                    // INFORMATION_SCHEMA.TABLES lists each table of a schema once, so this count
                    // is 0 or 1.
                    sql = @"
                    SELECT COUNT(*)
                    FROM INFORMATION_SCHEMA.TABLES
                    WHERE TABLE_SCHEMA = DATABASE()
                    AND TABLE_NAME = '" + tableName + "'";

                    MySqlCommand checkTableCmd = new MySqlCommand(sql, myConnection);
                    // The count comes back from the server as a numeric object and is converted to
                    // int before the zero test below.
                    int tableExists = Convert.ToInt32(checkTableCmd.ExecuteScalar());

                    // If the table does not exist, create it
                    if (tableExists == 0)
                    {
                        // OrderID is a nullable INT with no foreign key declared, so the database
                        // does not check it against tbl_pos_order. ItemQnt is stored as
                        // VARCHAR(255), so any arithmetic on quantities depends on how readers
                        // convert that text.
                        string createTableSql = @"
                        CREATE TABLE tbl_pos_order_details (
  ID INT(11) NOT NULL AUTO_INCREMENT,
  OrderID INT(11) DEFAULT NULL,
  ItemCode VARCHAR(255) DEFAULT NULL,
  ItemName VARCHAR(50) DEFAULT NULL,
  ItemQnt VARCHAR(255) DEFAULT NULL,
  PRIMARY KEY (ID)
)";

                        using (MySqlCommand createTableCmd = new MySqlCommand(createTableSql, myConnection))
                        {
                            createTableCmd.ExecuteNonQuery();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A failed existence query or a failed CREATE ends up here. sql still holds the
                // existence query, because the CREATE text lives in createTableSql.
                ErrorForm er = new ErrorForm(ex.Message, sql);
                er.ShowDialog();
            }
            finally
            {
                // Close is only called when Open succeeded and left the state Open.
                if (myConnection != null && myConnection.State == System.Data.ConnectionState.Open)
                {
                    myConnection.Close();
                }
            }
        }

        /// <summary>
        /// Creates tbl_pos_order with the same check-then-create sequence. cDate is declared
        /// VARCHAR(255), so MySQL stores whatever text the writer supplies and compares or sorts it
        /// as a string, not as a date.
        /// </summary>
        internal void CreateOrder()
        {
            string connection = Program.ConnectionString.ToString();
            // Like every connection-owning step here except InsertSysDevices, this one targets
            // Program.ConnectionString.
            MySqlConnection myConnection = new MySqlConnection(connection);

            string sql = string.Empty;
            try
            {
                if (myConnection.State != System.Data.ConnectionState.Open)
                {
                    myConnection.Open();

                    string tableName = "tbl_pos_order";

                    sql = @"
                    SELECT COUNT(*)
                    FROM INFORMATION_SCHEMA.TABLES
                    WHERE TABLE_SCHEMA = DATABASE()
                    AND TABLE_NAME = '" + tableName + "'";

                    MySqlCommand checkTableCmd = new MySqlCommand(sql, myConnection);
                    int tableExists = Convert.ToInt32(checkTableCmd.ExecuteScalar());

                    // If the table does not exist, create it
                    if (tableExists == 0)
                    {
                        // No rows are seeded, so a freshly created order table is empty and its
                        // AUTO_INCREMENT ID starts at the server's configured start value.
                        string createTableSql = @"
                        CREATE TABLE tbl_pos_order (
  ID INT(11) NOT NULL AUTO_INCREMENT,
  Description VARCHAR(255) DEFAULT NULL,
  SupplierID INT(11) DEFAULT NULL,
  cUser INT(11) DEFAULT NULL,
  cDate VARCHAR(255) DEFAULT NULL,
  PRIMARY KEY (ID)
)";

                        using (MySqlCommand createTableCmd = new MySqlCommand(createTableSql, myConnection))
                        {
                            createTableCmd.ExecuteNonQuery();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The dialog is modal. The method continues to the finally block only after the
                // user closes it.
                ErrorForm er = new ErrorForm(ex.Message, sql);
                er.ShowDialog();
            }
            finally
            {
                // Close is skipped when Open never succeeded, because the state is then not Open.
                if (myConnection != null && myConnection.State == System.Data.ConnectionState.Open)
                {
                    myConnection.Close();
                }
            }
        }

        /// <summary>
        /// Seeds 31 fixed actions into tbl_pos_system_action, then gives every role in tbl_pos_role
        /// one tbl_pos_privilage row for every action. It works only through the inherited helpers
        /// and has no try/catch of its own, so any exception those helpers raise propagates to the
        /// caller instead of reaching an ErrorForm here.
        /// </summary>
        internal void UpdateSystemAction()
        {
            // Define the HashMap as a dictionary
            var actionsMap = new Dictionary<int, string>
    {
        { 1, "Add New User" },
        { 2, "Edit User" },
        { 3, "Role Management" },
        { 4, "View Account" },
        { 5, "View Report" },
        { 6, "Edit Charges" },
        { 7, "View Invoice" },
        { 8, "View Invoice Details" },
        { 9, "Invoice Deleting" },
        { 10, "Add New Customer" },
        { 11, "View Customer Details" },
        { 12, "Edit Customer Details" },
        { 13, "Customer Deleting" },
        { 14, "Add New Supplier" },
        { 15, "View Supplier Details" },
        { 16, "Edit Supplier Details" },
        { 17, "Supplier Deleting" },
        { 18, "Add New Category" },
        { 19, "Edit Category" },
        { 20, "Category Deleting" },
        { 21, "Add New Product" },
        { 22, "Edit Product Details" },
        { 23, "Product Deleting" },
        { 24, "Add New Restaurant Table" },
        { 25, "Edit Restaurant Table" },
        { 26, "Restaurant Table Deleting" },
        { 27, "Edit Item InStock" },
        { 28, "Lable Price Chenge" },
        { 29, "Special Price Chenge" },
        { 30, "Wholesale Price Chenge" },
        { 31, "Buying Cost Price Chenge" },
    };

            // Insert the actions into the database
            foreach (var action in actionsMap)
            {
                // Actions are matched by ID only. If ID 5 already exists under a different name,
                // that row is kept and the name listed here is not applied. The helper's return
                // value is used as the COUNT(*) result.
                int result = ReturnAndExecuteNonQuery($"SELECT COUNT(*) FROM tbl_pos_system_action WHERE ID = {action.Key};");
                // Zero means the ID is absent, so only missing actions are inserted and existing
                // ones are never renamed.
                if (result == 0)
                {
                    // The ID is written explicitly rather than generated, so the keys of
                    // actionsMap are the numbers that privilege rows store in Action. Each name is
                    // placed inside a quoted literal as it stands, so a name added to the map must
                    // not contain a single quote.
                    ExecutenonQueryVoid($"INSERT INTO tbl_pos_system_action (ID, ActionName) VALUES ({action.Key}, '{action.Value}');");
                }
            }

            // Assign default privileges based on role ID
            DataSet dsRole = FillDataSet("SELECT ID FROM tbl_pos_role; SELECT ID FROM tbl_pos_system_action;");
            // Both SELECTs are passed in a single string. The roles are read from Tables[0] and
            // the actions from Tables[1], so the order of the two statements must match these
            // indexes.
            DataTable roleTable = dsRole.Tables[0];
            DataTable actionTable = dsRole.Tables[1];

            // The loop covers every role and action pair, with one count query per pair. For
            // example, 3 roles and 31 actions give 93 count queries, plus one INSERT for each
            // missing pair. Action IDs come from the table, so actions stored there but absent
            // from actionsMap also receive privilege rows.
            foreach (DataRow roleRow in roleTable.Rows)
            {
                int roleId = Convert.ToInt32(roleRow["ID"]);

                foreach (DataRow actionRow in actionTable.Rows)
                {
                    int actionId = Convert.ToInt32(actionRow["ID"]);
                    int defaultPrivilege = roleId == 1 || roleId == 2 ? 1 : 0; // Roles 1 and 2 get all true, others false.

                    // Check if the role already has this action assigned
                    int exists = ReturnAndExecuteNonQuery($"SELECT COUNT(*) FROM tbl_pos_privilage WHERE RoleID = {roleId} AND Action = {actionId};");
                    // Existing privilege rows are never updated. A privilege already set to 0 for
                    // role 1 stays 0 across reruns, and only pairs created by a new role or a new
                    // action receive the default.
                    if (exists == 0) // Only insert if it doesn't exist
                    {
                        // IsTrue takes 1 or 0 from defaultPrivilege. For example, role 2 with
                        // action 31 inserts (2, 31, 1), and role 3 with action 31 inserts (3, 31,
                        // 0).
                        ExecutenonQueryVoid("INSERT INTO tbl_pos_privilage (RoleID, Action, IsTrue) " +
                                             $"VALUES ({roleId}, {actionId}, {defaultPrivilege});");
                    }
                }
            }
        }

        #endregion DatabaseCreation

        /// <summary>
        /// Adds BankID to tbl_pos_cheques using the same per-column check as UpdateItemTable, with
        /// a single entry. Cheque rows stored before the change get BankID 0. No foreign key to
        /// tbl_pos_bank is declared by this ALTER, so MySQL does not check the value against the
        /// bank table.
        /// </summary>
        internal void UpdateChequeTable()
        {
            string connection = Program.ConnectionString.ToString();
            MySqlConnection myConnection = new MySqlConnection(connection);

            string sql = string.Empty;
            try
            {
                if (myConnection.State.ToString() != "Open")
                {
                    myConnection.Open();

                    if (myConnection != null)
                    {
                        // Like the other column steps, the table name is concatenated into both
                        // statements and must stay a plain identifier.
                        string tableName = "tbl_pos_cheques";

                        // List of columns with their data types
                        var columnsToAdd = new Dictionary<string, string>
            {
                { "BankID", "INT DEFAULT 0" }
            };

                        // With one entry this loop runs once. Each further dictionary entry gets
                        // its own existence check and its own ALTER.
                        foreach (var column in columnsToAdd)
                        {
                            string columnName = column.Key;
                            string columnType = column.Value;

                            sql = @"
                            SELECT COUNT(*) 
                            FROM INFORMATION_SCHEMA.COLUMNS 
                            WHERE TABLE_SCHEMA = DATABASE() 
                            AND TABLE_NAME = '" + tableName + @"' 
                            AND COLUMN_NAME = '" + columnName + "'";

                            using (MySqlCommand cmd = new MySqlCommand(sql, myConnection))
                            {
                                // A result of 0 means BankID is missing from tbl_pos_cheques in
                                // the current schema.
                                int columnExists = Convert.ToInt32(cmd.ExecuteScalar());

                                if (columnExists == 0)
                                {
                                    // The column definition is appended verbatim, producing ALTER
                                    // TABLE tbl_pos_cheques ADD COLUMN BankID INT DEFAULT 0.
                                    string alterTableQuery = @"
                                    ALTER TABLE " + tableName + @"
                                    ADD COLUMN " + columnName + " " + columnType;

                                    using (MySqlCommand alterCmd = new MySqlCommand(alterTableQuery, myConnection))
                                    {
                                        alterCmd.ExecuteNonQuery();
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // As in the other column steps, a failure shows the last existence query rather
                // than the ALTER text.
                ErrorForm er = new ErrorForm(ex.Message, sql);
                er.ShowDialog();
            }
            finally
            {
                if (myConnection != null)
                {
                    myConnection.Close();
                }
            }
        }

        /// <summary>
        /// Creates tbl_pos_bank, a list of bank names keyed by an AUTO_INCREMENT ID, when it is
        /// missing. No rows are inserted, so the table starts empty until banks are added
        /// elsewhere.
        /// </summary>
        internal void CreateBankTable()
        {
            string connection = Program.ConnectionString.ToString();
            MySqlConnection myConnection = new MySqlConnection(connection);

            string sql = string.Empty;
            try
            {
                if (myConnection.State != System.Data.ConnectionState.Open)
                {
                    myConnection.Open();

                    // The table name is used only in the existence query. The CREATE statement
                    // repeats it literally, so renaming the table means changing both places.
                    string tableName = "tbl_pos_bank";

                    sql = @"
                    SELECT COUNT(*)
                    FROM INFORMATION_SCHEMA.TABLES
                    WHERE TABLE_SCHEMA = DATABASE()
                    AND TABLE_NAME = '" + tableName + "'";

                    MySqlCommand checkTableCmd = new MySqlCommand(sql, myConnection);
                    int tableExists = Convert.ToInt32(checkTableCmd.ExecuteScalar());

                    // If the table does not exist, create it
                    if (tableExists == 0)
                    {
                        // BankName allows at most 50 characters. In MySQL's strict mode a longer
                        // value is rejected; otherwise it is truncated.
                        string createTableSql = @"
                        CREATE TABLE tbl_pos_bank (
                          ID INT(11) NOT NULL AUTO_INCREMENT,
                          BankName VARCHAR(50) DEFAULT NULL,
                          PRIMARY KEY (ID)
                        );";

                        using (MySqlCommand createTableCmd = new MySqlCommand(createTableSql, myConnection))
                        {
                            createTableCmd.ExecuteNonQuery();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are reported and swallowed, and the method returns without creating the
                // table.
                ErrorForm er = new ErrorForm(ex.Message, sql);
                er.ShowDialog();
            }
            finally
            {
                if (myConnection != null && myConnection.State == System.Data.ConnectionState.Open)
                {
                    myConnection.Close();
                }
            }
        }

        /// <summary>
        /// Creates tbl_pos_system_devices when missing and inserts no rows.
        /// </summary>
        internal void InsertSysDevices()
        {
            // This step reads Program.ConnectionStringLocal, so both DATABASE() in the check and
            // the unqualified CREATE refer to the schema that connection selects. That schema can
            // differ from the one the other table steps use.
            string connection = Program.ConnectionStringLocal.ToString();
            MySqlConnection myConnection = new MySqlConnection(connection);

            string sql = string.Empty;
            try
            {
                if (myConnection.State != System.Data.ConnectionState.Open)
                {
                    myConnection.Open();

                    string tableName = "tbl_pos_system_devices";

                    // The existence check runs against the local connection's schema, matching
                    // where the CREATE below puts the table.
                    sql = @"
                    SELECT COUNT(*)
                    FROM INFORMATION_SCHEMA.TABLES
                    WHERE TABLE_SCHEMA = DATABASE()
                    AND TABLE_NAME = '" + tableName + "'";

                    MySqlCommand checkTableCmd = new MySqlCommand(sql, myConnection);
                    int tableExists = Convert.ToInt32(checkTableCmd.ExecuteScalar());

                    // If the table does not exist, create it
                    if (tableExists == 0)
                    {
                        // CustomerDisplayPort defaults to NULL and CustomerDisplayWindows to 0, so
                        // a row inserted without values has no port and a zero flag.
                        string createTableSql = @"CREATE TABLE tbl_pos_system_devices (
                            ID INT(11) NOT NULL AUTO_INCREMENT,
                            CustomerDisplayPort VARCHAR(50) DEFAULT NULL,
                            CustomerDisplayWindows INT(11) DEFAULT 0,
                            PRIMARY KEY (ID)
                        );";

                        using (MySqlCommand createTableCmd = new MySqlCommand(createTableSql, myConnection))
                        {
                            createTableCmd.ExecuteNonQuery();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A local database that cannot be reached is reported here in the same way as a
                // failure on the main connection.
                ErrorForm er = new ErrorForm(ex.Message, sql);
                er.ShowDialog();
            }
            finally
            {
                if (myConnection != null && myConnection.State == System.Data.ConnectionState.Open)
                {
                    myConnection.Close();
                }
            }
        }

        /// <summary>
        /// Adds a Paper column, INT(11) DEFAULT 0, to tbl_pos_ref_printer_settings if it is absent,
        /// so existing printer rows receive 0. Unlike the dictionary-driven steps, it handles one
        /// hard-coded column and writes the type directly into the ALTER text.
        /// </summary>
        internal void UpdatePrinterSettings()
        {
            string connection = Program.ConnectionString.ToString();
            MySqlConnection myConnection = new MySqlConnection(connection);

            string sql = string.Empty;
            try
            {
                if (myConnection.State.ToString() != "Open")
                {
                    myConnection.Open();

                    if (myConnection != null)
                    {
                        string tableName = "tbl_pos_ref_printer_settings";
                        // The column name is concatenated into both the lookup and the ALTER, so
                        // it has to stay a plain identifier.
                        string columnName = "Paper";

                        sql = @"
                            SELECT COUNT(*)
                            FROM INFORMATION_SCHEMA.COLUMNS
                            WHERE TABLE_SCHEMA = DATABASE()
                            AND TABLE_NAME = '" + tableName + @"'
                            AND COLUMN_NAME = '" + columnName + "'";

                        MySqlCommand cmd = new MySqlCommand(sql, myConnection);
                        // The column count is 0 or 1, because column names are unique within a
                        // table.
                        int columnExists = Convert.ToInt32(cmd.ExecuteScalar());

                        // If the column doesn't exist, add it
                        if (columnExists == 0)
                        {
                            // Writing INT(11) DEFAULT 0 in the ALTER makes MySQL set Paper to 0 on
                            // every row that exists when the column is added.
                            string alterTableQuery = @"
                            ALTER TABLE " + tableName + @"
                            ADD COLUMN " + columnName + " INT(11) DEFAULT 0";

                            using (MySqlCommand alterCmd = new MySqlCommand(alterTableQuery, myConnection))
                            {
                                alterCmd.ExecuteNonQuery();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The dialog shows the Paper existence query, because the ALTER text is kept
                // separately.
                ErrorForm er = new ErrorForm(ex.Message, sql);
                er.ShowDialog();
            }
            finally
            {
                // Close is called unconditionally. This is allowed even when Open failed.
                if (myConnection != null)
                {
                    myConnection.Close();
                }
            }
        }

        /// <summary>
        /// Creates tbl_pos_crediter_info when missing. Credit and Debit are DECIMAL(15, 2), which
        /// holds 13 digits before the point and 2 after, so the largest value is 9999999999999.99.
        /// cDate here is a DATETIME, so MySQL validates and orders it as a date.
        /// </summary>
        internal void crediterTable()
        {
            string connection = Program.ConnectionString.ToString();
            MySqlConnection myConnection = new MySqlConnection(connection);

            string sql = string.Empty;
            try
            {
                if (myConnection.State != System.Data.ConnectionState.Open)
                {
                    myConnection.Open();

                    string tableName = "tbl_pos_crediter_info";

                    sql = @"
                    SELECT COUNT(*)
                    FROM INFORMATION_SCHEMA.TABLES
                    WHERE TABLE_SCHEMA = DATABASE()
                    AND TABLE_NAME = '" + tableName + "'";

                    MySqlCommand checkTableCmd = new MySqlCommand(sql, myConnection);
                    int tableExists = Convert.ToInt32(checkTableCmd.ExecuteScalar());

                    // If the table does not exist, create it
                    if (tableExists == 0)
                    {
                        // Method is a nullable INT and cUser is VARCHAR(255). Neither has a
                        // foreign key, so MySQL does not check their values against other tables.
                        string createTableSql = @"
                        CREATE TABLE tbl_pos_crediter_info (
                          ID INT(11) NOT NULL AUTO_INCREMENT,
                          Description VARCHAR(255) DEFAULT NULL,
                          Credit DECIMAL(15, 2) DEFAULT NULL,
                          Debit DECIMAL(15, 2) DEFAULT NULL,
                          Method INT(11) DEFAULT NULL,
                          cUser VARCHAR(255) DEFAULT NULL,
                          cDate DATETIME DEFAULT NULL,
                          PRIMARY KEY (ID)
                        );";

                        using (MySqlCommand createTableCmd = new MySqlCommand(createTableSql, myConnection))
                        {
                            createTableCmd.ExecuteNonQuery();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A failed CREATE leaves the schema without the table. The check runs again on the
                // next call, so a later run can still create it.
                ErrorForm er = new ErrorForm(ex.Message, sql);
                er.ShowDialog();
            }
            finally
            {
                if (myConnection != null && myConnection.State == System.Data.ConnectionState.Open)
                {
                    myConnection.Close();
                }
            }
        }

        /// <summary>
        /// Creates tbl_pos_appointment when missing. AppDate and cDate are DATETIME, so MySQL
        /// rejects or adjusts invalid dates according to its SQL mode, while CusName, CusTP,
        /// Description and cUser are free text.
        /// </summary>
        internal void AppointmentTable()
        {
            string connection = Program.ConnectionString.ToString();
            MySqlConnection myConnection = new MySqlConnection(connection);

            string sql = string.Empty;
            try
            {
                if (myConnection.State != System.Data.ConnectionState.Open)
                {
                    myConnection.Open();

                    string tableName = "tbl_pos_appointment";

                    sql = @"
                    SELECT COUNT(*)
                    FROM INFORMATION_SCHEMA.TABLES
                    WHERE TABLE_SCHEMA = DATABASE()
                    AND TABLE_NAME = '" + tableName + "'";

                    MySqlCommand checkTableCmd = new MySqlCommand(sql, myConnection);
                    int tableExists = Convert.ToInt32(checkTableCmd.ExecuteScalar());

                    // If the table does not exist, create it
                    if (tableExists == 0)
                    {
                        // CusName allows 50 characters and CusTP allows 255. Both are nullable, so
                        // an appointment can be stored without a customer name.
                        string createTableSql = @"
                        CREATE TABLE tbl_pos_appointment (
                          ID INT NOT NULL AUTO_INCREMENT,
                          CusName VARCHAR(50) DEFAULT NULL,
                          CusTP VARCHAR(255) DEFAULT NULL,
                          AppDate DATETIME DEFAULT NULL,
                          Description VARCHAR(255) DEFAULT NULL,
                          cDate DATETIME DEFAULT NULL,
                          cUser VARCHAR(255) DEFAULT NULL,
                          PRIMARY KEY (ID)
                        );";

                        using (MySqlCommand createTableCmd = new MySqlCommand(createTableSql, myConnection))
                        {
                            createTableCmd.ExecuteNonQuery();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorForm er = new ErrorForm(ex.Message, sql);
                er.ShowDialog();
            }
            finally
            {
                if (myConnection != null && myConnection.State == System.Data.ConnectionState.Open)
                {
                    myConnection.Close();
                }
            }
        }

        /// <summary>
        /// Makes sure four named charge rows exist in tbl_pos_chages, using the inherited helpers
        /// on their default connection. Each row is looked up by ObjName and, when missing,
        /// inserted with a fixed ID from 1 to 4 and ObjValue 0. The name decides whether an insert
        /// happens, and the ID decides which key the new row gets.
        /// </summary>
        internal void UpdateChagesTable()
        {
            int result = 0;

            // The n right after COUNT(*) is a column alias for the count. The helper's result is
            // compared with zero as that count.
            result = ReturnAndExecuteNonQuery("SELECT COUNT(*)n FROM tbl_pos_chages tpc WHERE tpc.ObjName = 'Service Charge';");
            // An existing Service Charge row is left alone whatever its ObjValue, so a configured
            // charge is not reset to 0 by a rerun.
            if (result == 0) ExecutenonQueryVoid("INSERT INTO tbl_pos_chages(ID, ObjName, ObjValue) VALUES(1, 'Service Charge', 0);");

            result = 0;

            result = ReturnAndExecuteNonQuery("SELECT COUNT(*)n FROM tbl_pos_chages tpc WHERE tpc.ObjName = 'Card Payment Fee';");
            // Card Payment Fee is inserted with ID 2 only when no row has that name.
            if (result == 0) ExecutenonQueryVoid("INSERT INTO tbl_pos_chages(ID, ObjName, ObjValue) VALUES(2, 'Card Payment Fee', 0);");

            result = 0;

            result = ReturnAndExecuteNonQuery("SELECT COUNT(*)n FROM tbl_pos_chages tpc WHERE tpc.ObjName = 'TAX';");
            // The TAX row uses ID 3 and starts at 0, like the other charges.
            if (result == 0) ExecutenonQueryVoid("INSERT INTO tbl_pos_chages(ID, ObjName, ObjValue) VALUES(3, 'TAX', 0);");

            result = 0;

            result = ReturnAndExecuteNonQuery("SELECT COUNT(*)n FROM tbl_pos_chages tpc WHERE tpc.ObjName = 'Loyalty Per';");
            // Loyalty Per is inserted with ID 4. This method does not wrap the helpers in a
            // try/catch, so an error from a helper propagates to the caller.
            if (result == 0) ExecutenonQueryVoid("INSERT INTO tbl_pos_chages(ID, ObjName, ObjValue) VALUES(4, 'Loyalty Per', 0);");

        }

        /// <summary>
        /// Adds Points, CustomerCard, DateOfBirth, Description and Active to tbl_pos_customers
        /// where they are missing. MySQL fills customers stored before the change with each
        /// column's default, so they get Points 0.000, Active 0 and NULL in the other three
        /// columns.
        /// </summary>
        internal void UpdateCustomertTable()
        {
            string connection = Program.ConnectionString.ToString();
            MySqlConnection myConnection = new MySqlConnection(connection);

            string sql = string.Empty;
            try
            {
                if (myConnection.State.ToString() != "Open")
                {
                    myConnection.Open();

                    if (myConnection != null)
                    {
                        string tableName = "tbl_pos_customers";

                        // List of columns with their data types
                        var columnsToAdd = new Dictionary<string, string>
            {
                { "Points", "DECIMAL(10, 3) DEFAULT 0.000" },
                    { "CustomerCard", "varchar(255) DEFAULT NULL" },
                { "DateOfBirth", "DATE DEFAULT NULL" }
                ,{ "Description", "varchar(255) DEFAULT NULL" } ,
                    { "Active", "INT(11) DEFAULT 0" }
            };

                        // Each of the five columns is checked separately. A column already present
                        // is skipped, so a partly upgraded customer table receives only the
                        // missing ones.
                        foreach (var column in columnsToAdd)
                        {
                            string columnName = column.Key;
                            string columnType = column.Value;

                            sql = @"
                            SELECT COUNT(*) 
                            FROM INFORMATION_SCHEMA.COLUMNS 
                            WHERE TABLE_SCHEMA = DATABASE() 
                            AND TABLE_NAME = '" + tableName + @"' 
                            AND COLUMN_NAME = '" + columnName + "'";

                            using (MySqlCommand cmd = new MySqlCommand(sql, myConnection))
                            {
                                int columnExists = Convert.ToInt32(cmd.ExecuteScalar());

                                if (columnExists == 0)
                                {
                                    // The dictionary value must be a complete column definition.
                                    // For example, the DateOfBirth entry produces ALTER TABLE
                                    // tbl_pos_customers ADD COLUMN DateOfBirth DATE DEFAULT NULL.
                                    string alterTableQuery = @"
                                    ALTER TABLE " + tableName + @"
                                    ADD COLUMN " + columnName + " " + columnType;

                                    using (MySqlCommand alterCmd = new MySqlCommand(alterTableQuery, myConnection))
                                    {
                                        alterCmd.ExecuteNonQuery();
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The dialog shows the existence query for the column being processed when the
                // failure happened.
                ErrorForm er = new ErrorForm(ex.Message, sql);
                er.ShowDialog();
            }
            finally
            {
                if (myConnection != null)
                {
                    myConnection.Close();
                }
            }
        }

        /// <summary>
        /// Creates tbl_pos_bill_printermessage, with three nullable VARCHAR(255) message columns,
        /// when it is missing. No row is inserted, so the table is empty at first.
        /// </summary>
        internal void MessageTable()
        {
            string connection = Program.ConnectionString.ToString();
            MySqlConnection myConnection = new MySqlConnection(connection);

            string sql = string.Empty;
            try
            {
                if (myConnection.State != System.Data.ConnectionState.Open)
                {
                    myConnection.Open();

                    // The table name is written literally again in the CREATE statement, so
                    // renaming the table means changing both places.
                    string tableName = "tbl_pos_bill_printermessage";

                    sql = @"
                    SELECT COUNT(*)
                    FROM INFORMATION_SCHEMA.TABLES
                    WHERE TABLE_SCHEMA = DATABASE()
                    AND TABLE_NAME = '" + tableName + "'";

                    MySqlCommand checkTableCmd = new MySqlCommand(sql, myConnection);
                    int tableExists = Convert.ToInt32(checkTableCmd.ExecuteScalar());

                    // If the table does not exist, create it
                    if (tableExists == 0)
                    {
                        // The table is created in the connection's database, the one the
                        // existence check above looks at.
                        string createTableSql = @"
                        CREATE TABLE tbl_pos_bill_printermessage (
                          ID INT(11) NOT NULL AUTO_INCREMENT,
                          Message VARCHAR(255) DEFAULT NULL,
                          Message2 VARCHAR(255) DEFAULT NULL,
                          Message3 VARCHAR(255) DEFAULT NULL,
                          PRIMARY KEY (ID)
                        );";

                        // Runs only when the check counted zero, so an existing message table and
                        // its rows are left untouched.
                        using (MySqlCommand createTableCmd = new MySqlCommand(createTableSql, myConnection))
                        {
                            createTableCmd.ExecuteNonQuery();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorForm er = new ErrorForm(ex.Message, sql);
                er.ShowDialog();
            }
            finally
            {
                if (myConnection != null && myConnection.State == System.Data.ConnectionState.Open)
                {
                    myConnection.Close();
                }
            }
        }

        /// <summary>
        /// Creates tbl_pos_warrenty when missing. Warrenty is NOT NULL with no default, so every
        /// insert into this table must supply a value for it. UpdateItemTable gives tbl_pos_items a
        /// WarrentID column defaulting to 0.
        /// </summary>
        internal void WarrentyTable()
        {
            string connection = Program.ConnectionString.ToString();
            MySqlConnection myConnection = new MySqlConnection(connection);

            string sql = string.Empty;
            try
            {
                if (myConnection.State != System.Data.ConnectionState.Open)
                {
                    myConnection.Open();

                    string tableName = "tbl_pos_warrenty";

                    sql = @"
                    SELECT COUNT(*)
                    FROM INFORMATION_SCHEMA.TABLES
                    WHERE TABLE_SCHEMA = DATABASE()
                    AND TABLE_NAME = '" + tableName + "'";

                    MySqlCommand checkTableCmd = new MySqlCommand(sql, myConnection);
                    int tableExists = Convert.ToInt32(checkTableCmd.ExecuteScalar());

                    // If the table does not exist, create it
                    if (tableExists == 0)
                    {
                        // The ID column is AUTO_INCREMENT and the primary key, so inserts can
                        // leave it out and receive the next number.
                        string createTableSql = @"
                        CREATE TABLE tbl_pos_warrenty (
                          ID int(11) NOT NULL AUTO_INCREMENT,
                          Warrenty varchar(255) NOT NULL,
                          PRIMARY KEY (ID)
                        );";

                        using (MySqlCommand createTableCmd = new MySqlCommand(createTableSql, myConnection))
                        {
                            createTableCmd.ExecuteNonQuery();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorForm er = new ErrorForm(ex.Message, sql);
                er.ShowDialog();
            }
            finally
            {
                if (myConnection != null && myConnection.State == System.Data.ConnectionState.Open)
                {
                    myConnection.Close();
                }
            }
        }

        /// <summary>
        /// Creates tbl_pos_scale_lable_info when missing. The table has no primary key and no
        /// AUTO_INCREMENT column, so MySQL accepts several identical rows for the same ItemID.
        /// </summary>
        internal void ScaleLableTable()
        {
            string connection = Program.ConnectionString.ToString();
            MySqlConnection myConnection = new MySqlConnection(connection);

            string sql = string.Empty;
            try
            {
                if (myConnection.State != System.Data.ConnectionState.Open)
                {
                    myConnection.Open();

                    string tableName = "tbl_pos_scale_lable_info";

                    sql = @"
                    SELECT COUNT(*)
                    FROM INFORMATION_SCHEMA.TABLES
                    WHERE TABLE_SCHEMA = DATABASE()
                    AND TABLE_NAME = '" + tableName + "'";

                    MySqlCommand checkTableCmd = new MySqlCommand(sql, myConnection);
                    int tableExists = Convert.ToInt32(checkTableCmd.ExecuteScalar());

                    // If the table does not exist, create it
                    if (tableExists == 0)
                    {
                        // All eight columns are nullable VARCHAR(255), so ItemID and dateExp are
                        // stored as text and are compared as strings.
                        string createTableSql = @"
                        CREATE TABLE tbl_pos_scale_lable_info (
                          ItemID varchar(255) DEFAULT NULL,
                          dateExp varchar(255) DEFAULT NULL,
                          isPrint varchar(255) DEFAULT NULL,
                          lableNo varchar(255) DEFAULT NULL,
                          text1 varchar(255) DEFAULT NULL,
                          text2 varchar(255) DEFAULT NULL,
                          text3 varchar(255) DEFAULT NULL,
                          text7 varchar(255) DEFAULT NULL
                        );";

                        using (MySqlCommand createTableCmd = new MySqlCommand(createTableSql, myConnection))
                        {
                            createTableCmd.ExecuteNonQuery();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorForm er = new ErrorForm(ex.Message, sql);
                er.ShowDialog();
            }
            finally
            {
                if (myConnection != null && myConnection.State == System.Data.ConnectionState.Open)
                {
                    myConnection.Close();
                }
            }
        }

        /// <summary>
        /// Creates tbl_pos_wholesale_prices when missing. ItemID is NOT NULL, so every price row
        /// must name an item. Price is DECIMAL(19, 2), which holds 17 digits before the point and 2
        /// after.
        /// </summary>
        internal void WholesalePriceTable()
        {
            string connection = Program.ConnectionString.ToString();
            MySqlConnection myConnection = new MySqlConnection(connection);

            string sql = string.Empty;
            try
            {
                if (myConnection.State != System.Data.ConnectionState.Open)
                {
                    myConnection.Open();

                    string tableName = "tbl_pos_wholesale_prices";

                    sql = @"
                    SELECT COUNT(*)
                    FROM INFORMATION_SCHEMA.TABLES
                    WHERE TABLE_SCHEMA = DATABASE()
                    AND TABLE_NAME = '" + tableName + "'";

                    MySqlCommand checkTableCmd = new MySqlCommand(sql, myConnection);
                    int tableExists = Convert.ToInt32(checkTableCmd.ExecuteScalar());

                    // If the table does not exist, create it
                    if (tableExists == 0)
                    {
                        // FROM and TO are reserved words in MySQL, so the From and To columns are
                        // wrapped in backticks here. Any query that names these columns needs the
                        // same quoting. Both columns are VARCHAR.
                        string createTableSql = @"
                        CREATE TABLE tbl_pos_wholesale_prices (
                          ID int(11) NOT NULL AUTO_INCREMENT,
                          ItemID int(11) NOT NULL,
                          `From` varchar(255) DEFAULT NULL,
                          `To` varchar(255) DEFAULT NULL,
                          Price decimal(19, 2) DEFAULT NULL,
                          PRIMARY KEY (ID)
                        );";

                        using (MySqlCommand createTableCmd = new MySqlCommand(createTableSql, myConnection))
                        {
                            createTableCmd.ExecuteNonQuery();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorForm er = new ErrorForm(ex.Message, sql);
                er.ShowDialog();
            }
            finally
            {
                if (myConnection != null && myConnection.State == System.Data.ConnectionState.Open)
                {
                    myConnection.Close();
                }
            }
        }

        /// <summary>
        /// Makes sure 17 named feature settings exist in tbl_pos_system_setting, each inserted with
        /// ObjValue 0 and a fixed ID from 1 to 17 when its name is missing. Both the lookup and the
        /// insert pass Program.ConnectionStringLocal to the helpers, so these rows are written to
        /// the same database that InsertSysDevices uses.
        /// </summary>
        internal void UpdateSystemSettingTable()
        {
            int result = 0;

            // Matching is by ObjName, following the column's collation. A setting that already
            // exists keeps its ObjValue, so a setting switched to 1 stays 1 across reruns.
            result = ReturnAndExecuteNonQuery("SELECT COUNT(*)n FROM tbl_pos_system_setting tpss WHERE tpss.ObjName = 'View Scale Label';", Program.ConnectionStringLocal);
            // The explicit ID 1 is stored together with the name. Each later setting takes the
            // next number in the order of these calls.
            if (result == 0) ExecutenonQueryVoid("INSERT INTO tbl_pos_system_setting(ID, ObjName, ObjValue) VALUES(1, 'View Scale Label', 0);", Program.ConnectionStringLocal);

            result = 0;

            result = ReturnAndExecuteNonQuery("SELECT COUNT(*)n FROM tbl_pos_system_setting tpss WHERE tpss.ObjName = 'View Barcode Printing';", Program.ConnectionStringLocal);
            if (result == 0) ExecutenonQueryVoid("INSERT INTO tbl_pos_system_setting(ID, ObjName, ObjValue) VALUES(2, 'View Barcode Printing', 0);", Program.ConnectionStringLocal);

            result = 0;

            result = ReturnAndExecuteNonQuery("SELECT COUNT(*)n FROM tbl_pos_system_setting tpss WHERE tpss.ObjName = 'A wholesale business';", Program.ConnectionStringLocal);
            // The setting named 'A wholesale business' gets ID 3 and starts at 0, like every
            // setting inserted here.
            if (result == 0) ExecutenonQueryVoid("INSERT INTO tbl_pos_system_setting(ID, ObjName, ObjValue) VALUES(3, 'A wholesale business', 0);", Program.ConnectionStringLocal);

            result = 0;

            result = ReturnAndExecuteNonQuery("SELECT COUNT(*)n FROM tbl_pos_system_setting tpss WHERE tpss.ObjName = 'Update the Lable price';", Program.ConnectionStringLocal);
            if (result == 0) ExecutenonQueryVoid("INSERT INTO tbl_pos_system_setting(ID, ObjName, ObjValue) VALUES(4, 'Update the Lable price', 0);", Program.ConnectionStringLocal);

            result = 0;

            result = ReturnAndExecuteNonQuery("SELECT COUNT(*)n FROM tbl_pos_system_setting tpss WHERE tpss.ObjName = 'Update the Special price';", Program.ConnectionStringLocal);
            if (result == 0) ExecutenonQueryVoid("INSERT INTO tbl_pos_system_setting(ID, ObjName, ObjValue) VALUES(5, 'Update the Special price', 0);", Program.ConnectionStringLocal);

            result = 0;

            result = ReturnAndExecuteNonQuery("SELECT COUNT(*)n FROM tbl_pos_system_setting tpss WHERE tpss.ObjName = 'Update the Wholesale price';", Program.ConnectionStringLocal);
            if (result == 0) ExecutenonQueryVoid("INSERT INTO tbl_pos_system_setting(ID, ObjName, ObjValue) VALUES(6, 'Update the Wholesale price', 0);", Program.ConnectionStringLocal);

            result = 0;

            result = ReturnAndExecuteNonQuery("SELECT COUNT(*)n FROM tbl_pos_system_setting tpss WHERE tpss.ObjName = 'View Add Stock';", Program.ConnectionStringLocal);
            if (result == 0) ExecutenonQueryVoid("INSERT INTO tbl_pos_system_setting(ID, ObjName, ObjValue) VALUES(7, 'View Add Stock', 0);", Program.ConnectionStringLocal);

            result = 0;

            result = ReturnAndExecuteNonQuery("SELECT COUNT(*)n FROM tbl_pos_system_setting tpss WHERE tpss.ObjName = 'Export Item Count';", Program.ConnectionStringLocal);
            if (result == 0) ExecutenonQueryVoid("INSERT INTO tbl_pos_system_setting(ID, ObjName, ObjValue) VALUES(8, 'Export Item Count', 0);", Program.ConnectionStringLocal);

            result = 0;

            result = ReturnAndExecuteNonQuery("SELECT COUNT(*)n FROM tbl_pos_system_setting tpss WHERE tpss.ObjName = 'Export Date of Exp';", Program.ConnectionStringLocal);
            if (result == 0) ExecutenonQueryVoid("INSERT INTO tbl_pos_system_setting(ID, ObjName, ObjValue) VALUES(9, 'Export Date of Exp', 0);", Program.ConnectionStringLocal);

            result = 0;

            result = ReturnAndExecuteNonQuery("SELECT COUNT(*)n FROM tbl_pos_system_setting tpss WHERE tpss.ObjName = 'Export Ingredients';", Program.ConnectionStringLocal);
            // Export Ingredients takes ID 10. The IDs follow the order of the calls, not
            // alphabetical order.
            if (result == 0) ExecutenonQueryVoid("INSERT INTO tbl_pos_system_setting(ID, ObjName, ObjValue) VALUES(10, 'Export Ingredients', 0);", Program.ConnectionStringLocal);
            
            result = 0;

            result = ReturnAndExecuteNonQuery("SELECT COUNT(*)n FROM tbl_pos_system_setting tpss WHERE tpss.ObjName = 'View WholeSale Price Range';", Program.ConnectionStringLocal);
            if (result == 0) ExecutenonQueryVoid("INSERT INTO tbl_pos_system_setting(ID, ObjName, ObjValue) VALUES(11, 'View WholeSale Price Range', 0);", Program.ConnectionStringLocal);

            result = 0;

            result = ReturnAndExecuteNonQuery("SELECT COUNT(*)n FROM tbl_pos_system_setting tpss WHERE tpss.ObjName = 'View Buy One Gey One';", Program.ConnectionStringLocal);
            // The name is stored exactly as written here, including its spelling, and later
            // lookups by name must use the same text to match.
            if (result == 0) ExecutenonQueryVoid("INSERT INTO tbl_pos_system_setting(ID, ObjName, ObjValue) VALUES(12, 'View Buy One Gey One', 0);", Program.ConnectionStringLocal);

            result = 0;

            result = ReturnAndExecuteNonQuery("SELECT COUNT(*)n FROM tbl_pos_system_setting tpss WHERE tpss.ObjName = 'Customer Card';", Program.ConnectionStringLocal);
            if (result == 0) ExecutenonQueryVoid("INSERT INTO tbl_pos_system_setting(ID, ObjName, ObjValue) VALUES(13, 'Customer Card', 0);", Program.ConnectionStringLocal);
            
            result = 0;

            result = ReturnAndExecuteNonQuery("SELECT COUNT(*)n FROM tbl_pos_system_setting tpss WHERE tpss.ObjName = 'Customer Display';", Program.ConnectionStringLocal);
            if (result == 0) ExecutenonQueryVoid("INSERT INTO tbl_pos_system_setting(ID, ObjName, ObjValue) VALUES(14, 'Customer Display', 0);", Program.ConnectionStringLocal);

            result = 0;

            result = ReturnAndExecuteNonQuery("SELECT COUNT(*)n FROM tbl_pos_system_setting tpss WHERE tpss.ObjName = 'Print Second Printer';", Program.ConnectionStringLocal);
            if (result == 0) ExecutenonQueryVoid("INSERT INTO tbl_pos_system_setting(ID, ObjName, ObjValue) VALUES(15, 'Print Second Printer', 0);", Program.ConnectionStringLocal);

            result = 0;

            result = ReturnAndExecuteNonQuery("SELECT COUNT(*)n FROM tbl_pos_system_setting tpss WHERE tpss.ObjName = 'Wholesale Customer';", Program.ConnectionStringLocal);
            if (result == 0) ExecutenonQueryVoid("INSERT INTO tbl_pos_system_setting(ID, ObjName, ObjValue) VALUES(16, 'Wholesale Customer', 0);", Program.ConnectionStringLocal);
            
            result = 0;

            result = ReturnAndExecuteNonQuery("SELECT COUNT(*)n FROM tbl_pos_system_setting tpss WHERE tpss.ObjName = 'Item Name English';", Program.ConnectionStringLocal);
            // This is the last setting, with ID 17, so a setting appended after it would take ID
            // 18.
            if (result == 0) ExecutenonQueryVoid("INSERT INTO tbl_pos_system_setting(ID, ObjName, ObjValue) VALUES(17, 'Item Name English', 0);", Program.ConnectionStringLocal);

        }

        /// <summary>
        /// Adds LocationID, INT DEFAULT 1, to tbl_pos_cash_book if it is absent. MySQL gives cash
        /// book rows stored before the change the value 1.
        /// </summary>
        internal void UpdateCashBookTable()
        {
            string connection = Program.ConnectionString.ToString();
            MySqlConnection myConnection = new MySqlConnection(connection);

            string sql = string.Empty;
            try
            {
                if (myConnection.State.ToString() != "Open")
                {
                    myConnection.Open();

                    if (myConnection != null)
                    {
                        string tableName = "tbl_pos_cash_book";
                        // The column name is concatenated into the existence query and the ALTER,
                        // so it has to stay a plain identifier.
                        string columnName = "LocationID";

                        sql = @"
                            SELECT COUNT(*)
                            FROM INFORMATION_SCHEMA.COLUMNS
                            WHERE TABLE_SCHEMA = DATABASE()
                            AND TABLE_NAME = '" + tableName + @"'
                            AND COLUMN_NAME = '" + columnName + "'";

                        MySqlCommand cmd = new MySqlCommand(sql, myConnection);
                        int columnExists = Convert.ToInt32(cmd.ExecuteScalar());

                        // If the column doesn't exist, add it
                        if (columnExists == 0)
                        {
                            // DEFAULT 1 matches the default used for LocationID in
                            // UpdateCompanyTable and UpdateInvoiceTable, and the first row that
                            // InsertLocationTable seeds.
                            string alterTableQuery = @"
                            ALTER TABLE " + tableName + @"
                            ADD COLUMN " + columnName + " INT DEFAULT 1";

                            using (MySqlCommand alterCmd = new MySqlCommand(alterTableQuery, myConnection))
                            {
                                alterCmd.ExecuteNonQuery();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // As in the other column steps, the dialog shows the existence query rather than
                // the ALTER text.
                ErrorForm er = new ErrorForm(ex.Message, sql);
                er.ShowDialog();
            }
            finally
            {
                if (myConnection != null)
                {
                    myConnection.Close();
                }
            }
        }

        /// <summary>
        /// Creates tbl_pos_locations and seeds four location names, but only in the run that
        /// creates the table. If the table already exists, even empty, this method inserts nothing,
        /// so repeated runs do not add the names a second time.
        /// </summary>
        internal void InsertLocationTable()
        {
            string connection = Program.ConnectionString.ToString();
            MySqlConnection myConnection = new MySqlConnection(connection);

            string sql = string.Empty;
            try
            {
                if (myConnection.State != System.Data.ConnectionState.Open)
                {
                    myConnection.Open();

                    string tableName = "tbl_pos_locations";

                    sql = @"
                SELECT COUNT(*)
                FROM INFORMATION_SCHEMA.TABLES
                WHERE TABLE_SCHEMA = DATABASE()
                AND TABLE_NAME = '" + tableName + "'";

                    MySqlCommand checkTableCmd = new MySqlCommand(sql, myConnection);
                    int tableExists = Convert.ToInt32(checkTableCmd.ExecuteScalar());

                    // If the table does not exist, create it
                    if (tableExists == 0)
                    {
                        // Location is a nullable VARCHAR(255) and ID is generated by
                        // AUTO_INCREMENT, so the seed INSERT below supplies only the names.
                        string createTableSql = @"
                    CREATE TABLE tbl_pos_locations (
                        ID int(11) NOT NULL AUTO_INCREMENT,
                        Location varchar(255) DEFAULT NULL,
                        PRIMARY KEY (ID)
                    );";

                        // CREATE and INSERT run as separate statements on the same connection. If
                        // the INSERT fails after the CREATE succeeded, the table stays empty, and
                        // later runs skip seeding because the table now exists.
                        using (MySqlCommand createTableCmd = new MySqlCommand(createTableSql, myConnection))
                        {
                            createTableCmd.ExecuteNonQuery();
                        }

                        // Insert default locations into the table
                        string insertDataSql = @"
                    INSERT INTO tbl_pos_locations (Location) 
                    VALUES 
                    ('Server Computer'), 
                    ('Cashier Computer'), 
                    ('Stores Computer'),
                    ('Wholesale Computer');";

                        // On a new table with the usual AUTO_INCREMENT start and step of 1, the
                        // four rows get IDs 1 to 4 in listed order. ID 1 is then 'Server
                        // Computer', the value that the LocationID defaults of 1 elsewhere in this
                        // class refer to.
                        using (MySqlCommand insertCmd = new MySqlCommand(insertDataSql, myConnection))
                        {
                            insertCmd.ExecuteNonQuery();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // When seeding fails, sql still holds the table existence query, not the INSERT
                // text.
                ErrorForm er = new ErrorForm(ex.Message, sql);
                er.ShowDialog();
            }
            finally
            {
                // Close runs only when Open succeeded.
                if (myConnection != null && myConnection.State == System.Data.ConnectionState.Open)
                {
                    myConnection.Close();
                }
            }
        }

        /// <summary>
        /// Adds SCcode, defaulting to 'SP001', and LocationID, defaulting to 1, to
        /// tbl_pos_company_profile where they are missing. Existing company rows receive those
        /// defaults.
        /// </summary>
        internal void UpdateCompanyTable()
        {
            string connection = Program.ConnectionString.ToString();
            MySqlConnection myConnection = new MySqlConnection(connection);

            string sql = string.Empty;
            try
            {
                if (myConnection.State != System.Data.ConnectionState.Open)
                {
                    // Unlike the other column steps, only Open sits inside this check. The lookup
                    // and the ALTERs below run after the if, whether or not the branch was taken.
                    myConnection.Open();
                }

                // The table name is concatenated into each statement, so it has to stay a plain
                // identifier.
                string tableName = "tbl_pos_company_profile";

                // List of columns with their data types
                var columnsToAdd = new Dictionary<string, string>
        {
            { "SCcode", "VARCHAR(255) DEFAULT 'SP001'" },
            { "LocationID", "INT DEFAULT 1" }
        };

                // Each column is checked and added on its own, so an existing SCcode does not stop
                // LocationID from being added.
                foreach (var column in columnsToAdd)
                {
                    string columnName = column.Key;
                    string columnType = column.Value;

                    sql = @"
                        SELECT COUNT(*) 
                        FROM INFORMATION_SCHEMA.COLUMNS 
                        WHERE TABLE_SCHEMA = DATABASE() 
                        AND TABLE_NAME = '" + tableName + @"' 
                        AND COLUMN_NAME = '" + columnName + "'";

                    using (MySqlCommand cmd = new MySqlCommand(sql, myConnection))
                    {
                        int columnExists = Convert.ToInt32(cmd.ExecuteScalar());

                        // If the column doesn't exist, add it
                        if (columnExists == 0)
                        {
                            // The quoted default in the SCcode definition becomes part of the
                            // ALTER text, giving ADD COLUMN SCcode VARCHAR(255) DEFAULT 'SP001'.
                            string alterTableQuery = @"
                                ALTER TABLE " + tableName + @"
                                ADD COLUMN " + columnName + " " + columnType;

                            using (MySqlCommand alterCmd = new MySqlCommand(alterTableQuery, myConnection))
                            {
                                alterCmd.ExecuteNonQuery();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An error here can come from Open as well as from the loop, since both sit inside
                // the same try.
                ErrorForm er = new ErrorForm(ex.Message, sql);
                er.ShowDialog();
            }
            finally
            {
                if (myConnection != null)
                {
                    myConnection.Close();
                }
            }
        }

        /// <summary>
        /// Adds nine columns to tbl_pos_invoice_details where they are missing: CustomerTP,
        /// LocationID, CustomerID, aUser, Description, and the amounts Cash, Card, Cheque and
        /// BankTrf. Existing invoice rows receive each column's default.
        /// </summary>
        internal void UpdateInvoiceTable()
        {
            string connection = Program.ConnectionString.ToString();
            MySqlConnection myConnection = new MySqlConnection(connection);

            string sql = string.Empty;
            try
            {
                if (myConnection.State.ToString() != "Open")
                {
                    myConnection.Open();

                    if (myConnection != null)
                    {
                        string tableName = "tbl_pos_invoice_details";

                        // List of columns with their data types
                        var columnsToAdd = new Dictionary<string, string>
            {
                { "CustomerTP", "VARCHAR(255) DEFAULT '0'" },
                { "LocationID", "INT DEFAULT 1" },
                { "CustomerID", "INT DEFAULT 0" },
                { "aUser", "INT DEFAULT 0" },
                { "Description", "VARCHAR(255) DEFAULT '0'" },
                { "Cash", "DECIMAL(10, 2) DEFAULT 0" },
                { "Card", "DECIMAL(10, 2) DEFAULT 0" },
                { "Cheque", "DECIMAL(10, 2) DEFAULT 0" },
                { "BankTrf", "DECIMAL(10, 2) DEFAULT 0" }
            };

                        // Each of the nine entries costs one existence query, and a missing column
                        // adds one ALTER. On a table that already has all nine, the loop runs nine
                        // queries and changes nothing.
                        foreach (var column in columnsToAdd)
                        {
                            string columnName = column.Key;
                            string columnType = column.Value;

                            sql = @"
                            SELECT COUNT(*) 
                            FROM INFORMATION_SCHEMA.COLUMNS 
                            WHERE TABLE_SCHEMA = DATABASE() 
                            AND TABLE_NAME = '" + tableName + @"' 
                            AND COLUMN_NAME = '" + columnName + "'";

                            using (MySqlCommand cmd = new MySqlCommand(sql, myConnection))
                            {
                                int columnExists = Convert.ToInt32(cmd.ExecuteScalar());

                                if (columnExists == 0)
                                {
                                    // The four amount columns are DECIMAL(10, 2), holding at most
                                    // 99999999.99 with two decimals. They default to 0, so older
                                    // invoices show zero in each payment column.
                                    string alterTableQuery = @"
                                    ALTER TABLE " + tableName + @"
                                    ADD COLUMN " + columnName + " " + columnType;

                                    using (MySqlCommand alterCmd = new MySqlCommand(alterTableQuery, myConnection))
                                    {
                                        alterCmd.ExecuteNonQuery();
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure stops the loop at the current column. Columns already added stay in
                // place, and the rest are attempted on the next run.
                ErrorForm er = new ErrorForm(ex.Message, sql);
                er.ShowDialog();
            }
            finally
            {
                if (myConnection != null)
                {
                    myConnection.Close();
                }
            }
        }
    }
}
