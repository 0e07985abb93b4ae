/*
 * Gives the tests their own MySqlConnector connections to the databases the service uses, for
 * running seed scripts, reading tables and fetching single values. Each call opens and closes its
 * own connection. Parallel runs are turned off for the whole assembly because the tests reseed and
 * read shared tables.
 */
using System;
using System.Configuration;
using System.Data;
using System.IO;
using MySqlConnector;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WSV001.Tests
{
    /// <summary>
    /// Direct access to the test databases, to seed them and to check what the service stored.
    /// </summary>
    static class Db
    {
        /// <summary>The catalogs that the service's connection strings name.</summary>
        public static readonly string Main = Catalog("MyConnectionString");
        /// <summary>
        /// Read from the service's own connection strings, so the tests and the service work on the
        /// same catalogs.
        /// </summary>
        public static readonly string Staging = Catalog("MyConnectionString_02");

        static string Catalog(string name)
        {
            string cs = ConfigurationManager.ConnectionStrings[name].ConnectionString;
            // The value runs from "Initial Catalog=" up to the next ';'. If no ';' follows,
            // IndexOf gives -1 and Substring throws.
            int at = cs.IndexOf("Initial Catalog=") + "Initial Catalog=".Length;
            return cs.Substring(at, cs.IndexOf(';', at) - at);
        }

        static MySqlConnection Open(string database)
        {
            // A null database means Main. AllowUserVariables lets seed scripts use @variables;
            // TreatTinyAsBoolean=false keeps tinyint columns as numbers; GuidFormat=None stops
            // 36-character or 16-byte columns from being read as Guid.
            var cn = new MySqlConnection("Server=127.0.0.1;User ID=wsv001;Password=wsv001;Database=" + (database ?? Main) + ";AllowUserVariables=true;GuidFormat=None;TreatTinyAsBoolean=false");
            cn.Open();
            return cn;
        }

        public static void Exec(string sql, string database = null)
        {
            using (var cn = Open(database))
            using (var cmd = new MySqlCommand(sql, cn))
                cmd.ExecuteNonQuery();
        }

        /// <summary>Runs a file of tests/data, e.g. "handshake.sql".</summary>
        public static void Seed(string file, string database = null)
        {
            // The whole file is sent as a single command, so it may hold several statements
            // separated by ';'.
            Exec(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", file)), database);
        }

        public static DataTable Query(string sql, string database = null)
        {
            using (var cn = Open(database))
            using (var cmd = new MySqlCommand(sql, cn))
            {
                var table = new DataTable();
                new MySqlDataAdapter(cmd).Fill(table);
                return table;
            }
        }

        public static object Scalar(string sql, string database = null)
        {
            using (var cn = Open(database))
            using (var cmd = new MySqlCommand(sql, cn))
                return cmd.ExecuteScalar();
        }
    }
}
