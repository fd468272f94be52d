/*
 * Verifies the schema upgrade against a database the fixture has already upgraded once, by
 * counting added columns and tables and checking the seeded rows and their values. It then edits a
 * few rows and runs every parameterless private void method of UpdateControler again through
 * reflection. The Snapshot query records column types, defaults and seed rows before and after
 * that second run, so the steps must be repeatable and must keep user edits.
 */
using System.Linq;
using System.Reflection;
using Xunit;

namespace SmartPOS.Tests
{
    /// <summary>
    /// IClassFixture shares one DatabaseFixture across the class, so the state checked here is
    /// whatever the fixture left behind.
    /// </summary>
    public class UpdateControlerTests : IClassFixture<DatabaseFixture>
    {
        // Everything the upgrade steps own: the columns of every table, then their seed rows.
        const string Snapshot = @"SELECT CONCAT_WS(' | ',
            (SELECT GROUP_CONCAT(TABLE_NAME, '.', COLUMN_NAME, ' ', COLUMN_TYPE, ' ', IFNULL(COLUMN_DEFAULT, '-') ORDER BY TABLE_NAME, ORDINAL_POSITION)
               FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_SCHEMA = DATABASE()),
            (SELECT GROUP_CONCAT(ID, ActionName ORDER BY ID) FROM tbl_pos_system_action),
            (SELECT GROUP_CONCAT(ID, ':', RoleID, ':', Action, '=', IsTrue ORDER BY ID) FROM tbl_pos_privilage),
            (SELECT GROUP_CONCAT(ID, ObjName, ObjValue ORDER BY ID) FROM tbl_pos_chages),
            (SELECT GROUP_CONCAT(ID, ObjName, ObjValue ORDER BY ID) FROM tbl_pos_system_setting),
            (SELECT GROUP_CONCAT(ID, Location ORDER BY ID) FROM tbl_pos_locations),
            (SELECT COUNT(*) FROM tbl_pos_system_devices));";

        /// <summary>
        /// Convert.ToInt64 accepts whichever boxed numeric type the scalar comes back as, so the
        /// asserts can compare against plain long literals.
        /// </summary>
        static long Count(string sql)
        {
            return System.Convert.ToInt64(TestDatabase.Scalar(sql));
        }

        [Fact]
        public void UpgradeAddsColumnsTablesAndSeedRowsAndSecondRunChangesNothing()
        {
            // The fixture ran every step once on the shipped schema.
            Assert.Equal(23, Count(@"SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_SCHEMA = DATABASE() AND CONCAT(TABLE_NAME, '.', COLUMN_NAME) IN (
                'tbl_pos_items.ReOder', 'tbl_pos_items.PartNo', 'tbl_pos_items.RackNo', 'tbl_pos_items.WarrentID',
                'tbl_pos_customers.Points', 'tbl_pos_customers.CustomerCard', 'tbl_pos_customers.DateOfBirth', 'tbl_pos_customers.Description', 'tbl_pos_customers.Active',
                'tbl_pos_invoice_details.CustomerTP', 'tbl_pos_invoice_details.LocationID', 'tbl_pos_invoice_details.CustomerID', 'tbl_pos_invoice_details.aUser',
                'tbl_pos_invoice_details.Description', 'tbl_pos_invoice_details.Cash', 'tbl_pos_invoice_details.Card', 'tbl_pos_invoice_details.Cheque',
                'tbl_pos_invoice_details.BankTrf', 'tbl_pos_company_profile.SCcode', 'tbl_pos_company_profile.LocationID',
                'tbl_pos_ref_printer_settings.Paper', 'tbl_pos_cash_book.LocationID', 'tbl_pos_cheques.BankID');"));
            Assert.Equal(11, Count(@"SELECT COUNT(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_SCHEMA = DATABASE() AND TABLE_NAME IN (
                'tbl_pos_order_details', 'tbl_pos_order', 'tbl_pos_bank', 'tbl_pos_system_devices', 'tbl_pos_crediter_info', 'tbl_pos_appointment',
                'tbl_pos_bill_printermessage', 'tbl_pos_warrenty', 'tbl_pos_scale_lable_info', 'tbl_pos_wholesale_prices', 'tbl_pos_locations');"));
            // The company row that was there before gets the new columns' defaults.
            Assert.Equal("SP001/1", TestDatabase.Scalar("SELECT CONCAT(SCcode, '/', LocationID) FROM tbl_pos_company_profile WHERE ID = 1;"));

            // Action IDs run 1 to 31, and ID 31's text is compared verbatim, spelling included.
            Assert.Equal(31, Count("SELECT COUNT(*) FROM tbl_pos_system_action;"));
            Assert.Equal("Buying Cost Price Chenge", TestDatabase.Scalar("SELECT ActionName FROM tbl_pos_system_action WHERE ID = 31;"));
            // One privilege per role and action: roles 1 and 2 allowed everything, role 3 nothing.
            Assert.Equal("1:31:31,2:31:31,3:31:0", TestDatabase.Scalar(
                "SELECT GROUP_CONCAT(r ORDER BY r) FROM (SELECT CONCAT(RoleID, ':', COUNT(*), ':', SUM(IsTrue)) AS r FROM tbl_pos_privilage GROUP BY RoleID) p;"));
            // Four charges in ID order, each seeded with value 0, so their sum formats as 0.00.
            Assert.Equal("Service Charge,Card Payment Fee,TAX,Loyalty Per/0.00", TestDatabase.Scalar(
                "SELECT CONCAT(GROUP_CONCAT(ObjName ORDER BY ID), '/', SUM(ObjValue)) FROM tbl_pos_chages;"));
            Assert.Equal("17/Item Name English/0", TestDatabase.Scalar(
                "SELECT CONCAT(COUNT(*), '/', MAX(CASE WHEN ID = 17 THEN ObjName END), '/', SUM(ObjValue)) FROM tbl_pos_system_setting;"));
            Assert.Equal("1Server Computer,2Cashier Computer,3Stores Computer,4Wholesale Computer", TestDatabase.Scalar(
                "SELECT GROUP_CONCAT(ID, Location ORDER BY ID) FROM tbl_pos_locations;"));

            // Rows edited since the first run must survive the second.
            TestDatabase.Execute("UPDATE tbl_pos_privilage SET IsTrue = 0 WHERE RoleID = 1 AND Action = 5;");
            // Together with the privilege update above, these edits move values away from the
            // seeds, so a step that re-inserted or reset rows would change the snapshot.
            TestDatabase.Execute("UPDATE tbl_pos_system_setting SET ObjValue = 1 WHERE ObjName = 'Customer Display';");
            TestDatabase.Execute("UPDATE tbl_pos_chages SET ObjValue = 2.5 WHERE ObjName = 'TAX';");
            // The snapshot is taken after the edits, so the second run is compared with the edited
            // state rather than the seeded one.
            string before = (string)TestDatabase.Scalar(Snapshot);

            UpdateControler update = new UpdateControler();
            // Steps are every declared non-public instance method returning void with no
            // parameters; any new private helper of that shape would also be invoked and would
            // change the count of 21.
            MethodInfo[] steps = typeof(UpdateControler).GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                .Where(m => m.ReturnType == typeof(void) && m.GetParameters().Length == 0).ToArray();
            Assert.Equal(21, steps.Length);
            // GetMethods does not guarantee an order, so each step has to work whatever order the
            // others run in.
            foreach (MethodInfo step in steps)
                step.Invoke(update, null);

            Assert.Equal(before, (string)TestDatabase.Scalar(Snapshot));
            // Checks the edited privilege row directly, so a failure names that row instead of
            // showing only a long snapshot difference.
            Assert.Equal(0, Count("SELECT IsTrue FROM tbl_pos_privilage WHERE RoleID = 1 AND Action = 5;"));
        }
    }
}
