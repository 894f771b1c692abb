// Stand-in for the Jet OLE DB provider (System.Data.OleDb): fills tables from SQLite through Mono.Data.Sqlite.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace System.Data.OleDb
{
    /// <summary>
    /// Fills a DataTable from a select. Each column gets one type: the declared one, or for an
    /// expression the type of its values (integers as Int32 when all fit).
    /// </summary>
    public sealed class OleDbDataAdapter
    {
        private OleDbCommand command;

        public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
        {
            command = new OleDbCommand(selectCommandText, selectConnection);
        }

        public OleDbDataAdapter(OleDbCommand selectCommand)
        {
            command = selectCommand;
        }

        public int Fill(DataSet dataSet)
        {
            return Fill(dataSet, "Table");
        }

        public int Fill(DataSet dataSet, string srcTable)
        {
            DataTable table = dataSet.Tables[srcTable];
            if (table == null)
            {
                table = dataSet.Tables.Add(srcTable);
            }
            return Fill(table);
        }

        public int Fill(DataTable dataTable)
        {
            // Like ADO.NET, a closed connection is opened for the fill and closed again.
            bool closed = command.Connection.connection.State != ConnectionState.Open;
            if (closed)
            {
                command.Connection.Open();
            }
            try
            {
                using (OleDbDataReader reader = command.ExecuteReader())
                {
                    return Fill(dataTable, reader);
                }
            }
            finally
            {
                if (closed)
                {
                    command.Connection.Close();
                }
            }
        }

        private static int Fill(DataTable table, OleDbDataReader reader)
        {
            int n = reader.FieldCount;
            List<object[]> rows = new List<object[]>();
            while (reader.Read())
            {
                object[] row = new object[n];
                for (int i = 0; i < n; i++)
                {
                    row[i] = reader.GetValue(i);
                }
                rows.Add(row);
            }

            DataColumn[] columns = new DataColumn[n];
            List<string> names = new List<string>();
            for (int i = 0; i < n; i++)
            {
                // A repeated name gets a number, as ADO.NET names it (id, id1, id2…).
                string name = reader.GetName(i);
                for (int k = 1; names.Exists(s => string.Equals(s, name, StringComparison.OrdinalIgnoreCase)); k++)
                {
                    name = reader.GetName(i) + k;
                }
                names.Add(name);

                Type type = reader.GetDeclaredType(i);
                foreach (object[] row in rows)
                {
                    if (!(row[i] is DBNull))
                    {
                        type = Widen(type, row[i].GetType());
                    }
                }
                columns[i] = table.Columns.Contains(name) ? table.Columns[name] : table.Columns.Add(name, type ?? typeof(string));
            }

            table.BeginLoadData();
            foreach (object[] row in rows)
            {
                // A new row is always added, whereas ADO.NET's Fill updates an existing row when
                // the table has a primary key and that key is already present, so a repeated key
                // throws here.
                DataRow dataRow = table.NewRow();
                for (int i = 0; i < n; i++)
                {
                    object value = row[i];
                    if (!(value is DBNull) && value.GetType() != columns[i].DataType)
                    {
                        value = Convert.ChangeType(value, columns[i].DataType, CultureInfo.InvariantCulture);
                    }
                    dataRow[columns[i]] = value;
                }
                table.Rows.Add(dataRow);
                dataRow.AcceptChanges();
            }
            table.EndLoadData();
            return rows.Count;
        }

        private static Type Widen(Type a, Type b)
        {
            if (a == null || a == b)
            {
                return b;
            }
            if (IsInteger(a) && IsInteger(b))
            {
                return a == typeof(long) || b == typeof(long) ? typeof(long) : typeof(int);
            }
            if ((IsInteger(a) || IsReal(a)) && (IsInteger(b) || IsReal(b)))
            {
                return typeof(double);
            }
            return typeof(string);
        }

        private static bool IsInteger(Type t)
        {
            return t == typeof(int) || t == typeof(long) || t == typeof(short) || t == typeof(byte);
        }

        private static bool IsReal(Type t)
        {
            return t == typeof(double) || t == typeof(float) || t == typeof(decimal);
        }
    }
}
