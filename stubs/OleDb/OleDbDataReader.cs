// Stand-in for the Jet OLE DB provider (System.Data.OleDb): reads the rows that SQLite returns through Mono.Data.Sqlite.
using System;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    /// <summary>
    /// A forward-only reader. Values come back with Jet's types: integers as Int32 when they fit
    /// (Jet's Long), columns declared DATETIME/DATE as DateTime, nulls as DBNull.
    /// </summary>
    public sealed class OleDbDataReader : IDisposable
    {
        private SqliteCommand command;
        private SqliteDataReader reader;

        internal OleDbDataReader(SqliteCommand command)
        {
            this.command = command;
            reader = command.ExecuteReader();
        }

        public int FieldCount
        {
            get { return reader.FieldCount; }
        }

        public bool HasRows
        {
            get { return reader.HasRows; }
        }

        public object this[int ordinal]
        {
            get { return GetValue(ordinal); }
        }

        public object this[string name]
        {
            get { return GetValue(reader.GetOrdinal(name)); }
        }

        public bool Read()
        {
            return reader.Read();
        }

        public string GetName(int ordinal)
        {
            return reader.GetName(ordinal);
        }

        public bool IsDBNull(int ordinal)
        {
            return reader.IsDBNull(ordinal);
        }

        public object GetValue(int ordinal)
        {
            object value;
            try
            {
                value = reader.GetValue(ordinal);
            }
            catch (FormatException)
            {
                // A date column holding text in the local format (as Jet takes a date written
                // as DateTime.Now.ToString()) is read back in that format.
                value = DateTime.Parse(reader.GetString(ordinal), System.Globalization.CultureInfo.CurrentCulture);
            }
            if (value is long && (long)value >= int.MinValue && (long)value <= int.MaxValue)
            {
                return (int)(long)value;
            }
            return value;
        }

        public string GetString(int ordinal)
        {
            return (string)GetValue(ordinal);
        }

        public int GetInt32(int ordinal)
        {
            return (int)GetValue(ordinal);
        }

        public double GetDouble(int ordinal)
        {
            return (double)GetValue(ordinal);
        }

        public DateTime GetDateTime(int ordinal)
        {
            return (DateTime)GetValue(ordinal);
        }

        /// <summary>
        /// The type of a column declared in the schema (Long as Int32), or null for an expression.
        /// </summary>
        internal Type GetDeclaredType(int ordinal)
        {
            if (reader.GetDataTypeName(ordinal) == "")
            {
                return null;
            }
            Type type = reader.GetFieldType(ordinal);
            return type == typeof(long) ? typeof(int) : type;
        }

        public void Close()
        {
            reader.Close();
            command.Dispose();
        }

        public void Dispose()
        {
            Close();
        }
    }
}
