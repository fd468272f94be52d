using System;
using System.IO;
using MySql.Data.MySqlClient;
using SmartPOS;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SmartPOS.Tests
{
    /// <summary>
    /// The tests' own database: smart_pos_database made anew from database/schema.sql on the
    /// server that tests/run.sh starts (127.0.0.1:3307, or SMARTPOS_TEST_SERVER), then upgraded and
    /// loaded the way Program.Main does it.
    /// </summary>
    public static class TestDatabase
    {
        public static readonly string Server =
            Environment.GetEnvironmentVariable("SMARTPOS_TEST_SERVER") ?? "server=127.0.0.1;port=3307;user id=root;CharSet=utf8;";
        public static readonly string ConnectionString = Server + "database=smart_pos_database;";

        public static void Create()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "database", "schema.sql")))
                dir = Path.GetDirectoryName(dir);
            using (MySqlConnection con = new MySqlConnection(Server))
            {
                con.Open();
                new MySqlCommand("DROP DATABASE IF EXISTS smart_pos_database;", con).ExecuteNonQuery();
                new MySqlScript(con, File.ReadAllText(Path.Combine(dir, "database", "schema.sql"))).Execute();
            }
            Program.ConnectionString = ConnectionString;
            Program.ConnectionStringLocal = ConnectionString;
            Program.UpdateDatabase();
            Program.LoadSettings(1);
        }

        public static void Execute(string sql)
        {
            using (MySqlConnection con = new MySqlConnection(ConnectionString))
            {
                con.Open();
                new MySqlCommand(sql, con).ExecuteNonQuery();
            }
        }

        public static object Scalar(string sql)
        {
            using (MySqlConnection con = new MySqlConnection(ConnectionString))
            {
                con.Open();
                return new MySqlCommand(sql, con).ExecuteScalar();
            }
        }
    }

    /// <summary>
    /// A fresh database for each test class that takes it as its IClassFixture.
    /// </summary>
    public class DatabaseFixture
    {
        public DatabaseFixture()
        {
            TestDatabase.Create();
        }
    }
}
