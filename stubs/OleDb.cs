// Stand-in for System.Data.OleDb (Provider=SQLOLEDB, SQL Server), which does not run here.
// It keeps the OLE DB types and members that src/ calls and hands the work on to MySqlConnector
// against MariaDB. Declared under the same full names, these types win over System.Data's
// (warning CS0436), so the callers stay as they are. What it keeps of OLE DB and SQL Server:
//  - '?' placeholders bound by position, in the order the parameters were added;
//  - a command on a connection with a pending transaction must carry that transaction;
//  - UPDATE counts the rows matched; the server's error message passes through unchanged;
//  - the SQL Server forms of the given SQL: isnull(a, b), getdate(), exec PROC,
//    two inserts in one command with no separator, NEXT VALUE FOR read as int, and backslashes
//    in string literals that mean themselves.
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using MySqlConnector;

namespace System.Data.OleDb
{
    public enum OleDbType
    {
        LongVarBinary = 205
    }

    public sealed class OleDbParameter
    {
        public string ParameterName { get; set; }
        public OleDbType OleDbType { get; set; }
        public int Size { get; set; }
        public object Value { get; set; }

        public OleDbParameter(string name, object value)
        {
            ParameterName = name;
            Value = value;
        }

        public OleDbParameter(string name, OleDbType dataType, int size)
        {
            ParameterName = name;
            OleDbType = dataType;
            Size = size;
        }
    }

    public sealed class OleDbParameterCollection : List<OleDbParameter>
    {
        public OleDbParameter this[string name]
        {
            get { return Find(p => p.ParameterName == name); }
        }

        public OleDbParameter AddWithValue(string name, object value)
        {
            OleDbParameter p = new OleDbParameter(name, value);
            Add(p);
            return p;
        }
    }

    public sealed class OleDbConnection : IDisposable
    {
        internal readonly MySqlConnection Inner;
        internal OleDbTransaction Pending;

        public OleDbConnection(string connectionString)
        {
            Inner = new MySqlConnection(ToMySql(connectionString));
        }

        /// <summary>
        /// Keeps what MariaDB understands of an OLE DB connection string: server (and port after a
        /// comma), user, password, catalog and timeout; the provider name is dropped.
        /// </summary>
        static string ToMySql(string oleDb)
        {
            MySqlConnectionStringBuilder b = new MySqlConnectionStringBuilder();
            foreach (string part in oleDb.Split(';'))
            {
                int eq = part.IndexOf('=');
                if (eq < 0) continue;
                string value = part.Substring(eq + 1).Trim();
                switch (part.Substring(0, eq).Trim().ToLowerInvariant())
                {
                    case "data source":
                    case "server":
                        string[] hostPort = value.Split(',');
                        b.Server = hostPort[0];
                        if (hostPort.Length > 1) b.Port = uint.Parse(hostPort[1]);
                        break;
                    case "user id": b.UserID = value; break;
                    case "password": b.Password = value; break;
                    case "initial catalog": b.Database = value; break;
                    case "connect timeout": b.ConnectionTimeout = uint.Parse(value); break;
                }
            }
            b.NoBackslashEscapes = true;
            return b.ConnectionString;
        }

        public void Open()
        {
            Inner.Open();
            using (MySqlCommand cmd = Inner.CreateCommand())
            {
                cmd.CommandText = "SET SESSION sql_mode = CONCAT(@@sql_mode, ',NO_BACKSLASH_ESCAPES')";
                cmd.ExecuteNonQuery();
            }
        }

        public void Close()
        {
            Pending = null;
            Inner.Close();
        }

        public void Dispose()
        {
            Close();
            Inner.Dispose();
        }

        public OleDbTransaction BeginTransaction()
        {
            Pending = new OleDbTransaction(this, Inner.BeginTransaction());
            return Pending;
        }

        public OleDbCommand CreateCommand()
        {
            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = this;
            return cmd;
        }
    }

    public sealed class OleDbTransaction
    {
        internal readonly MySqlTransaction Inner;
        readonly OleDbConnection Connection;

        internal OleDbTransaction(OleDbConnection connection, MySqlTransaction inner)
        {
            Connection = connection;
            Inner = inner;
        }

        public void Commit()
        {
            Inner.Commit();
            Connection.Pending = null;
        }

        public void Rollback()
        {
            Inner.Rollback();
            Connection.Pending = null;
        }
    }

    public sealed class OleDbCommand
    {
        public string CommandText { get; set; }
        public OleDbConnection Connection { get; set; }
        public OleDbTransaction Transaction { get; set; }
        public OleDbParameterCollection Parameters { get; } = new OleDbParameterCollection();

        public int ExecuteNonQuery()
        {
            using (MySqlCommand cmd = ToMySql("ExecuteNonQuery"))
                return cmd.ExecuteNonQuery();
        }

        internal MySqlCommand ToMySql(string method)
        {
            if (Connection.Pending != null && Transaction != Connection.Pending)
                throw new InvalidOperationException(method + " requires the command to have a transaction when the connection assigned to the command is in a pending local transaction.  The Transaction property of the command has not been initialized.");
            MySqlCommand cmd = Connection.Inner.CreateCommand();
            cmd.Transaction = Transaction == null ? null : Transaction.Inner;
            cmd.CommandText = TSql.ToMariaDb(CommandText);
            foreach (OleDbParameter p in Parameters)
                cmd.Parameters.Add(new MySqlParameter { Value = p.Value ?? DBNull.Value });
            return cmd;
        }
    }

    public sealed class OleDbDataAdapter
    {
        public OleDbCommand SelectCommand { get; set; }

        public int Fill(DataTable dataTable)
        {
            using (MySqlCommand cmd = SelectCommand.ToMySql("Fill"))
            {
                MySqlDataAdapter adapter = new MySqlDataAdapter(cmd);
                if (SelectCommand.CommandText.IndexOf("NEXT VALUE FOR", StringComparison.OrdinalIgnoreCase) < 0)
                    return adapter.Fill(dataTable);
                // SQL Server's sequences here are int; MariaDB's are bigint.
                DataTable read = new DataTable();
                adapter.Fill(read);
                foreach (DataColumn c in read.Columns)
                    dataTable.Columns.Add(c.ColumnName, c.DataType == typeof(long) ? typeof(int) : c.DataType);
                foreach (DataRow r in read.Rows)
                {
                    object[] values = r.ItemArray;
                    for (int i = 0; i < values.Length; i++)
                        if (values[i] is long) values[i] = checked((int)(long)values[i]);
                    dataTable.Rows.Add(values);
                }
                return read.Rows.Count;
            }
        }
    }

    /// <summary>
    /// Rewrites the SQL Server forms of the given SQL that MariaDB does not take, outside quoted
    /// literals.
    /// </summary>
    static class TSql
    {
        static readonly Regex Forms = new Regex(@"\bisnull\s*\(|\bgetdate\s*\(\s*\)|^\s*exec\s+|\binsert\b|[()]", RegexOptions.IgnoreCase);

        internal static string ToMariaDb(string sql)
        {
            StringBuilder result = new StringBuilder();
            int depth = 0;
            bool statementStarted = false;
            int i = 0;
            while (i < sql.Length)
            {
                char c = sql[i];
                if (c == '\'' || c == '"' || c == '`')
                {
                    int end = i + 1;
                    while (end < sql.Length && (sql[end] != c || (end + 1 < sql.Length && sql[end + 1] == c && ++end > 0)))
                        end++;
                    result.Append(sql, i, Math.Min(end + 1, sql.Length) - i);
                    i = end + 1;
                    statementStarted = true;
                    continue;
                }
                int next = i;
                while (next < sql.Length && sql[next] != '\'' && sql[next] != '"' && sql[next] != '`') next++;
                string plain = sql.Substring(i, next - i);
                bool atStart = i == 0;
                result.Append(Forms.Replace(plain, m =>
                {
                    string f = m.Value.ToLowerInvariant();
                    if (f == "(") { depth++; return m.Value; }
                    if (f == ")") { depth--; return m.Value; }
                    if (f.StartsWith("isnull")) return "ifnull(";
                    if (f.StartsWith("getdate")) return "now()";
                    if (f.Trim() == "exec") return atStart ? "call " : m.Value;
                    // "insert A values (...) insert B values (...)": a second statement.
                    bool split = depth == 0 && (statementStarted || m.Index > 0 && plain.Substring(0, m.Index).Trim().Length > 0);
                    statementStarted = true;
                    return split ? ";" + m.Value : m.Value;
                }));
                if (plain.Trim().Length > 0) statementStarted = true;
                i = next;
            }
            return result.ToString();
        }
    }
}
