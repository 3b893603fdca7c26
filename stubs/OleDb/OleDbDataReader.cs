// Stand-in for System.Data.OleDb's data reader over the Jet 4.0 provider: it reads from SQLite and
// gives each value the .NET type Jet gives its column (see Jet below), names repeated columns
// Alias.Column, and throws where Jet throws.
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbDataReader : DbDataReader
    {
        private readonly SqliteDataReader sqlite;
        private readonly string[] names;
        private readonly bool hasRows;
        private bool onRow;

        internal OleDbDataReader(SqliteDataReader reader, string sql)
        {
            sqlite = reader;
            hasRows = reader.HasRows;
            names = new string[reader.FieldCount];
            for (int i = 0; i < names.Length; i++)
                names[i] = reader.GetName(i);
            NameRepeatedColumns(sql);
        }

        /// <summary>
        /// Jet names two result columns of one name by their qualifier as written in the select
        /// list ("CG.LIST_PRICE", "C.LIST_PRICE"); unique names stay bare.
        /// </summary>
        private void NameRepeatedColumns(string sql)
        {
            Match select = Regex.Match(sql, @"^\s*SELECT\s+(?:DISTINCT\s+)?(.*?)\s+FROM\s", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            if (!select.Success)
                return;
            List<string> items = new List<string>();
            int depth = 0, start = 0;
            string list = select.Groups[1].Value;
            for (int i = 0; i <= list.Length; i++)
            {
                if (i == list.Length || (list[i] == ',' && depth == 0))
                {
                    items.Add(list.Substring(start, i - start).Trim());
                    start = i + 1;
                }
                else if (list[i] == '(')
                    depth++;
                else if (list[i] == ')')
                    depth--;
            }
            if (items.Count != names.Length)
                return;
            string[] bare = (string[])names.Clone();
            for (int i = 0; i < names.Length; i++)
                if (Array.FindAll(bare, n => string.Equals(n, bare[i], StringComparison.OrdinalIgnoreCase)).Length > 1)
                    names[i] = items[i];
        }

        /// <summary>
        /// The declared type of a stand-in column is the Jet type's name: SHORT (Integer) Int16, LONG
        /// Int32, DOUBLE, CURRENCY (decimal; zero reads "0.0000"), YESNO (Boolean, True stored as -1),
        /// DATETIME, TEXT (Text and Memo). COUNT, MAX and other whole numbers with no declared type
        /// are Int32, as Jet gives them.
        /// </summary>
        private static Type Jet(string declared, Type sqliteType)
        {
            switch (declared.ToUpperInvariant())
            {
                case "SHORT": return typeof(short);
                case "LONG": return typeof(int);
                case "DOUBLE": return typeof(double);
                case "CURRENCY": return typeof(decimal);
                case "YESNO": return typeof(bool);
                case "DATETIME": return typeof(DateTime);
                case "TEXT": return typeof(string);
                default: return sqliteType == typeof(long) ? typeof(int) : sqliteType;
            }
        }

        public override Type GetFieldType(int ordinal)
        {
            return Jet(sqlite.GetDataTypeName(ordinal), sqlite.GetFieldType(ordinal));
        }

        public override object GetValue(int ordinal)
        {
            if (!onRow)
                throw new InvalidOperationException("No data exists for the row/column.");
            object value = sqlite.GetValue(ordinal);
            if (value is DBNull)
                return value;
            Type type = Jet(sqlite.GetDataTypeName(ordinal), value.GetType());
            if (type == typeof(decimal))
            {
                decimal money = Convert.ToDecimal(value, CultureInfo.InvariantCulture);
                return money == 0m ? 0.0000m : money / 1.000000000000000000000000000000000m;
            }
            if (type == typeof(int) && value is long && ((long)value > int.MaxValue || (long)value < int.MinValue))
                return value;
            return type == value.GetType() ? value : Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }

        public override int GetOrdinal(string name)
        {
            for (int i = 0; i < names.Length; i++)
                if (string.Equals(names[i], name, StringComparison.OrdinalIgnoreCase))
                    return i;
            throw new IndexOutOfRangeException(name);
        }

        public override string GetName(int ordinal)
        {
            return names[ordinal];
        }

        public override bool Read()
        {
            onRow = sqlite.Read();
            return onRow;
        }

        /// <summary>SQLite's schema rows, with the names and types this reader gives.</summary>
        public override DataTable GetSchemaTable()
        {
            DataTable schema = sqlite.GetSchemaTable();
            foreach (DataColumn column in schema.Columns)
                column.ReadOnly = false;
            for (int i = 0; i < names.Length; i++)
            {
                schema.Rows[i]["ColumnName"] = names[i];
                schema.Rows[i]["DataType"] = GetFieldType(i);
            }
            return schema;
        }

        public override int GetValues(object[] values)
        {
            int n = Math.Min(values.Length, FieldCount);
            for (int i = 0; i < n; i++)
                values[i] = GetValue(i);
            return n;
        }

        public override bool IsDBNull(int ordinal) { return GetValue(ordinal) is DBNull; }
        public override bool GetBoolean(int ordinal) { return (bool)GetValue(ordinal); }
        public override short GetInt16(int ordinal) { return (short)GetValue(ordinal); }
        public override int GetInt32(int ordinal) { return (int)GetValue(ordinal); }
        public override long GetInt64(int ordinal) { return (long)GetValue(ordinal); }
        public override double GetDouble(int ordinal) { return (double)GetValue(ordinal); }
        public override float GetFloat(int ordinal) { return (float)GetValue(ordinal); }
        public override decimal GetDecimal(int ordinal) { return (decimal)GetValue(ordinal); }
        public override string GetString(int ordinal) { return (string)GetValue(ordinal); }
        public override DateTime GetDateTime(int ordinal) { return (DateTime)GetValue(ordinal); }
        public override byte GetByte(int ordinal) { return (byte)GetValue(ordinal); }
        public override char GetChar(int ordinal) { return (char)GetValue(ordinal); }
        public override Guid GetGuid(int ordinal) { return (Guid)GetValue(ordinal); }
        /// <summary>
        /// Gives SQLite's declared type name, such as SHORT or TEXT, where the real reader gives
        /// OLE DB names such as DBTYPE_I2.
        /// </summary>
        public override string GetDataTypeName(int ordinal) { return sqlite.GetDataTypeName(ordinal); }
        /// <summary>
        /// Streaming is not supported in this stub, whereas the real reader copies a field's bytes
        /// or characters into the buffer.
        /// </summary>
        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length) { throw new NotSupportedException(); }
        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length) { throw new NotSupportedException(); }
        public override object this[int ordinal] { get { return GetValue(ordinal); } }
        public override object this[string name] { get { return GetValue(GetOrdinal(name)); } }
        public override int FieldCount { get { return names.Length; } }
        public override bool HasRows { get { return hasRows; } }
        public override bool IsClosed { get { return sqlite.IsClosed; } }
        public override int RecordsAffected { get { return sqlite.RecordsAffected; } }
        public override int Depth { get { return 0; } }
        public override bool NextResult() { onRow = false; return sqlite.NextResult(); }
        public override IEnumerator GetEnumerator() { return new DbEnumerator(this); }

        /// <summary>
        /// Only the SQLite reader is closed; because ExecuteReader ignores its behavior, a reader
        /// asked for with CloseConnection leaves its connection open, unlike the real reader.
        /// </summary>
        public override void Close()
        {
            onRow = false;
            sqlite.Close();
        }
    }
}
