// Stand-in for the Jet OLE DB provider (System.Data.OleDb): hands the command on to SQLite through Mono.Data.Sqlite.
using System;
using System.Globalization;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    /// <summary>
    /// A Jet command. The text is translated from Jet SQL (JetSql) and the parameters are bound
    /// by order, as Jet binds them, whatever their names.
    /// </summary>
    public sealed class OleDbCommand
    {
        private OleDbParameterCollection parameters = new OleDbParameterCollection();

        public OleDbCommand(string cmdText, OleDbConnection connection)
        {
            CommandText = cmdText;
            Connection = connection;
        }

        public string CommandText { get; set; }

        public OleDbConnection Connection { get; set; }

        public OleDbParameterCollection Parameters
        {
            get { return parameters; }
        }

        public OleDbDataReader ExecuteReader()
        {
            return new OleDbDataReader(CreateSqliteCommand());
        }

        public int ExecuteNonQuery()
        {
            using (SqliteCommand command = CreateSqliteCommand())
            {
                return command.ExecuteNonQuery();
            }
        }

        public object ExecuteScalar()
        {
            using (OleDbDataReader reader = ExecuteReader())
            {
                return reader.Read() ? reader.GetValue(0) : null;
            }
        }

        private SqliteCommand CreateSqliteCommand()
        {
            int count;
            SqliteCommand command = new SqliteCommand(JetSql.Translate(CommandText, out count), Connection.connection);
            if (parameters.list.Count < count)
            {
                throw new InvalidOperationException("No value given for one or more required parameters.");
            }
            // Parameters beyond the placeholders are ignored.
            for (int i = 0; i < count; i++)
            {
                OleDbParameter p = parameters.list[i];
                object value = p.Value;
                if (value == null)
                {
                    throw new InvalidOperationException("Parameter " + p.ParameterName + " has no default value.");
                }
                if (value is DateTime)
                {
                    value = ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
                }
                command.Parameters.AddWithValue("@p" + i, value);
            }
            return command;
        }
    }
}
