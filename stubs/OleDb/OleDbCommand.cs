// Stand-in for System.Data.OleDb's command, parameters and data adapter over the Jet 4.0 provider:
// Jet SQL is turned into SQLite SQL and its parameters bound by position, as Jet binds them.
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public enum OleDbType
    {
        BSTR = 8,
        Numeric = 131
    }

    public sealed class OleDbCommand : DbCommand
    {
        private readonly OleDbParameterCollection parameters = new OleDbParameterCollection();

        public OleDbCommand()
        {
            UpdatedRowSource = UpdateRowSource.Both;
            CommandText = "";
        }

        public OleDbCommand(string cmdText, OleDbConnection connection) : this()
        {
            CommandText = cmdText;
            Connection = connection;
        }

        public override string CommandText { get; set; }
        /// <summary>
        /// CommandTimeout starts at 0 here and nothing reads it, whereas the real OleDbCommand
        /// defaults to 30 seconds.
        /// </summary>
        public override int CommandTimeout { get; set; }
        /// <summary>
        /// CommandType is never read here, so StoredProcedure and TableDirect run as plain text,
        /// and its default is 0 rather than the real class's CommandType.Text.
        /// </summary>
        public override CommandType CommandType { get; set; }
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }
        public new OleDbConnection Connection { get; set; }
        public new OleDbParameterCollection Parameters { get { return parameters; } }

        protected override DbConnection DbConnection
        {
            get { return Connection; }
            set { Connection = (OleDbConnection)value; }
        }

        protected override DbParameterCollection DbParameterCollection { get { return parameters; } }
        protected override DbTransaction DbTransaction { get; set; }

        public new OleDbParameter CreateParameter()
        {
            return new OleDbParameter();
        }

        protected override DbParameter CreateDbParameter()
        {
            return CreateParameter();
        }

        /// <summary>
        /// Does nothing, while the real Cancel tries to stop the running command.
        /// </summary>
        public override void Cancel()
        {
        }

        /// <summary>
        /// Does nothing and checks nothing, whereas the real Prepare throws when the connection is
        /// not set or not open.
        /// </summary>
        public override void Prepare()
        {
        }

        public new OleDbDataReader ExecuteReader()
        {
            return ExecuteReader(CommandBehavior.Default);
        }

        /// <summary>
        /// The behavior argument is ignored, so CommandBehavior.CloseConnection does not close the
        /// connection along with the reader as it does in the real class.
        /// </summary>
        public new OleDbDataReader ExecuteReader(CommandBehavior behavior)
        {
            SqliteCommand cmd = ToSqlite();
            try
            {
                OleDbDataReader reader = new OleDbDataReader(cmd.ExecuteReader(), CommandText);
                Connection.Track(reader);
                return reader;
            }
            catch (SqliteException ex)
            {
                throw new OleDbException(ex.Message, ex);
            }
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            return ExecuteReader(behavior);
        }

        public override int ExecuteNonQuery()
        {
            using (SqliteCommand cmd = ToSqlite())
            {
                try
                {
                    return cmd.ExecuteNonQuery();
                }
                catch (SqliteException ex)
                {
                    throw new OleDbException(ex.Message, ex);
                }
            }
        }

        public override object ExecuteScalar()
        {
            using (OleDbDataReader reader = ExecuteReader())
                return reader.Read() ? reader.GetValue(0) : null;
        }

        private static readonly Regex Quoted = new Regex("('(?:[^']|'')*')");

        /// <summary>
        /// Jet SQL as SQLite takes it: @names that are parameters become '?', a number run into AND
        /// or OR is parted from it, True and False are Jet's -1 and 0, and an empty IN list is
        /// refused as Jet refuses it. Quoted text is left alone.
        /// </summary>
        internal static string JetToSqlite(string sql)
        {
            string[] parts = Quoted.Split(sql);
            for (int i = 0; i < parts.Length; i += 2)
            {
                string s = Regex.Replace(parts[i], @"@\w+", "?");
                s = Regex.Replace(s, @"\b(\d+)(AND|OR)\b", "$1 $2", RegexOptions.IgnoreCase);
                s = Regex.Replace(s, @"\bTRUE\b", "-1", RegexOptions.IgnoreCase);
                s = Regex.Replace(s, @"\bFALSE\b", "0", RegexOptions.IgnoreCase);
                if (Regex.IsMatch(s, @"\bIN\s*\(\s*\)", RegexOptions.IgnoreCase))
                    throw new OleDbException("Syntax error in query. Incomplete query clause.", null);
                parts[i] = s;
            }
            return string.Concat(parts);
        }

        /// <summary>Parameters bind in the order they were added, whatever their names.</summary>
        private SqliteCommand ToSqlite()
        {
            SqliteCommand cmd = new SqliteCommand(JetToSqlite(CommandText), Connection.Sqlite);
            foreach (OleDbParameter p in parameters)
            {
                object value = p.Value;
                if (value is decimal)
                    value = Convert.ToDouble(value, CultureInfo.InvariantCulture);
                else if (value is bool)
                    value = (bool)value ? -1 : 0;
                cmd.Parameters.Add(new SqliteParameter { Value = value ?? DBNull.Value });
            }
            return cmd;
        }
    }

    public sealed class OleDbParameter : DbParameter
    {
        public OleDbParameter()
        {
            Direction = ParameterDirection.Input;
            SourceVersion = DataRowVersion.Current;
        }

        public OleDbParameter(string name, object value) : this()
        {
            ParameterName = name;
            Value = value;
        }

        public OleDbParameter(string name, OleDbType dataType, int size, string srcColumn) : this()
        {
            ParameterName = name;
            OleDbType = dataType;
            Size = size;
            SourceColumn = srcColumn;
        }

        public OleDbType OleDbType { get; set; }
        public override DbType DbType { get; set; }
        public override ParameterDirection Direction { get; set; }
        public override bool IsNullable { get; set; }
        public override string ParameterName { get; set; }
        public override int Size { get; set; }
        public override string SourceColumn { get; set; }
        public override bool SourceColumnNullMapping { get; set; }
        public override DataRowVersion SourceVersion { get; set; }
        public override object Value { get; set; }

        /// <summary>
        /// Does nothing, whereas the real ResetDbType clears a type that was set so that it is
        /// inferred from Value again.
        /// </summary>
        public override void ResetDbType()
        {
        }
    }

    public sealed class OleDbParameterCollection : DbParameterCollection
    {
        private readonly List<OleDbParameter> items = new List<OleDbParameter>();

        public OleDbParameter AddWithValue(string parameterName, object value)
        {
            return Add(new OleDbParameter(parameterName, value));
        }

        /// <summary>
        /// Adds without checks, so a null parameter or one already in another collection goes in,
        /// where the real Add throws.
        /// </summary>
        public OleDbParameter Add(OleDbParameter value)
        {
            items.Add(value);
            return value;
        }

        public override int Add(object value)
        {
            Add((OleDbParameter)value);
            return items.Count - 1;
        }

        public override void AddRange(Array values)
        {
            foreach (object value in values)
                Add(value);
        }

        public override int Count { get { return items.Count; } }
        public override object SyncRoot { get { return items; } }

        public override void Clear()
        {
            items.Clear();
        }

        public override bool Contains(object value)
        {
            return items.Contains((OleDbParameter)value);
        }

        public override bool Contains(string value)
        {
            return IndexOf(value) >= 0;
        }

        public override void CopyTo(Array array, int index)
        {
            ((ICollection)items).CopyTo(array, index);
        }

        public override IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }

        public override int IndexOf(object value)
        {
            return items.IndexOf((OleDbParameter)value);
        }

        public override int IndexOf(string parameterName)
        {
            return items.FindIndex(p => p.ParameterName == parameterName);
        }

        public override void Insert(int index, object value)
        {
            items.Insert(index, (OleDbParameter)value);
        }

        public override void Remove(object value)
        {
            items.Remove((OleDbParameter)value);
        }

        public override void RemoveAt(int index)
        {
            items.RemoveAt(index);
        }

        /// <summary>
        /// A name that is not in the collection makes IndexOf give -1, so this throws
        /// ArgumentOutOfRangeException where the real class throws IndexOutOfRangeException.
        /// </summary>
        public override void RemoveAt(string parameterName)
        {
            items.RemoveAt(IndexOf(parameterName));
        }

        protected override DbParameter GetParameter(int index)
        {
            return items[index];
        }

        protected override DbParameter GetParameter(string parameterName)
        {
            return items[IndexOf(parameterName)];
        }

        protected override void SetParameter(int index, DbParameter value)
        {
            items[index] = (OleDbParameter)value;
        }

        protected override void SetParameter(string parameterName, DbParameter value)
        {
            items[IndexOf(parameterName)] = (OleDbParameter)value;
        }
    }

    /// <summary>Fill and Update come from DbDataAdapter, through the commands above.</summary>
    public sealed class OleDbDataAdapter : DbDataAdapter
    {
        public new OleDbCommand SelectCommand
        {
            get { return (OleDbCommand)base.SelectCommand; }
            set { base.SelectCommand = value; }
        }

        public new OleDbCommand UpdateCommand
        {
            get { return (OleDbCommand)base.UpdateCommand; }
            set { base.UpdateCommand = value; }
        }
    }
}
