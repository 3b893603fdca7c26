// Stand-in for System.Data.OleDb with the Microsoft Jet 4.0 provider, which Mono does not implement:
// the connection, factory, exception and schema GUIDs the programs use. It hands on to SQLite
// (Mono.Data.Sqlite) and keeps the Jet behaviours the code relies on (see ../../README.md).
// Compiled into each program (a linked Compile item), so it wins over System.Data's own classes.
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbException : DbException
    {
        public OleDbException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    public static class OleDbSchemaGuid
    {
        public static readonly Guid Tables = new Guid("c8b52229-5cf3-11ce-ade5-00aa0044773d");
    }

    public sealed class OleDbFactory : DbProviderFactory
    {
        public static readonly OleDbFactory Instance = new OleDbFactory();

        public override DbConnection CreateConnection()
        {
            return new OleDbConnection();
        }
    }

    public sealed class OleDbConnection : DbConnection
    {
        private string connectionString = "";
        private SqliteConnection sqlite;
        private readonly List<OleDbDataReader> readers = new List<OleDbDataReader>();

        static OleDbConnection()
        {
            SqliteFunction.RegisterFunction(typeof(JetVal));
        }

        public override string ConnectionString
        {
            get { return connectionString; }
            set { connectionString = value ?? ""; }
        }

        /// <summary>The Data Source value as it was given, like Jet's full path.</summary>
        public override string DataSource
        {
            get
            {
                // Keys are case-insensitive and may have blanks around '='; a trailing "; " is allowed.
                foreach (string part in connectionString.Split(';'))
                {
                    int eq = part.IndexOf('=');
                    if (eq > 0 && string.Equals(part.Substring(0, eq).Trim(), "Data Source", StringComparison.OrdinalIgnoreCase))
                        return part.Substring(eq + 1).Trim();
                }
                return "";
            }
        }

        public override string Database { get { return ""; } }

        public override string ServerVersion { get { return "04.00.0000"; } }

        public override ConnectionState State
        {
            get { return sqlite == null ? ConnectionState.Closed : ConnectionState.Open; }
        }

        internal SqliteConnection Sqlite
        {
            get
            {
                if (sqlite == null)
                    throw new InvalidOperationException("The connection's current state is closed.");
                return sqlite;
            }
        }

        internal void Track(OleDbDataReader reader)
        {
            readers.Add(reader);
        }

        /// <summary>Jet opens only an existing file; the path may use backslashes.</summary>
        public override void Open()
        {
            if (sqlite != null)
                throw new InvalidOperationException("The connection was not closed.");
            string path = DataSource.Replace('\\', '/');
            if (path == "" || !File.Exists(path))
                throw new OleDbException("Could not find file '" + DataSource + "'.", null);
            SqliteConnection c = new SqliteConnection("Data Source=" + path + ";FailIfMissing=True");
            c.Open();
            sqlite = c;
        }

        /// <summary>Closes the readers still open on it, as Jet does; closing twice is allowed.</summary>
        public override void Close()
        {
            foreach (OleDbDataReader reader in readers)
                reader.Close();
            readers.Clear();
            if (sqlite != null)
                sqlite.Dispose();
            sqlite = null;
        }

        /// <summary>Closes and forgets the connection string; the object may take a new one.</summary>
        protected override void Dispose(bool disposing)
        {
            Close();
            connectionString = "";
            base.Dispose(disposing);
        }

        public override void ChangeDatabase(string databaseName)
        {
            throw new NotSupportedException();
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            throw new NotSupportedException();
        }

        protected override DbCommand CreateDbCommand()
        {
            return new OleDbCommand("", this);
        }

        public override DataTable GetSchema(string collectionName)
        {
            if (collectionName != "Tables")
                throw new NotSupportedException(collectionName);
            return GetOleDbSchemaTable(OleDbSchemaGuid.Tables, null);
        }

        /// <summary>The Tables rowset: user tables are "TABLE", Jet's MSys tables "SYSTEM TABLE".</summary>
        public DataTable GetOleDbSchemaTable(Guid schema, object[] restrictions)
        {
            DataTable table = new DataTable("Tables");
            foreach (string column in new[] { "TABLE_CATALOG", "TABLE_SCHEMA", "TABLE_NAME", "TABLE_TYPE" })
                table.Columns.Add(column, typeof(string));
            using (SqliteCommand cmd = new SqliteCommand("SELECT name, type FROM sqlite_master WHERE type IN ('table', 'view') AND name NOT LIKE 'sqlite%' ORDER BY name", Sqlite))
            using (SqliteDataReader rd = cmd.ExecuteReader())
            {
                while (rd.Read())
                {
                    string name = rd.GetString(0);
                    string type = rd.GetString(1) == "view" ? "VIEW" : name.StartsWith("MSys") ? "SYSTEM TABLE" : "TABLE";
                    table.Rows.Add(DBNull.Value, DBNull.Value, name, type);
                }
            }
            return table;
        }
    }

    /// <summary>Jet's Val(): the number a text starts with, 0 when it starts with none.</summary>
    [SqliteFunction(Name = "VAL", Arguments = 1, FuncType = FunctionType.Scalar)]
    internal sealed class JetVal : SqliteFunction
    {
        private static readonly Text.RegularExpressions.Regex Leading = new Text.RegularExpressions.Regex(@"^\s*[-+]?(\d+\.?\d*|\.\d+)([eE][-+]?\d+)?");

        public override object Invoke(object[] args)
        {
            Text.RegularExpressions.Match m = Leading.Match(Convert.ToString(args[0], Globalization.CultureInfo.InvariantCulture));
            return m.Success ? double.Parse(m.Value, Globalization.CultureInfo.InvariantCulture) : 0.0;
        }
    }
}
