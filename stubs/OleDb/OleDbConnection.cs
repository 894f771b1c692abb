// Stand-in for the Jet OLE DB provider (System.Data.OleDb): hands the connection on to SQLite through Mono.Data.Sqlite.
using System;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    /// <summary>
    /// A Jet connection. The file in "Data Source" is a SQLite file, even when it is named *.mdb;
    /// the provider and the database password are not checked.
    /// </summary>
    public sealed class OleDbConnection : IDisposable
    {
        internal SqliteConnection connection;

        static OleDbConnection()
        {
            JetFunctions.Register();
        }

        public OleDbConnection(string connectionString)
        {
            string file = "";
            foreach (string part in connectionString.Split(';'))
            {
                int i = part.IndexOf('=');
                if (i > 0 && part.Substring(0, i).Trim().Equals("Data Source", StringComparison.OrdinalIgnoreCase))
                {
                    file = part.Substring(i + 1).Trim().Replace('\\', Path.DirectorySeparatorChar);
                }
            }
            // Like Jet, a missing file is an error rather than a new empty database.
            connection = new SqliteConnection("Data Source=" + file + ";FailIfMissing=True");
        }

        public void Open()
        {
            connection.Open();
        }

        public void Close()
        {
            connection.Close();
        }

        public OleDbCommand CreateCommand()
        {
            return new OleDbCommand(null, this);
        }

        public void Dispose()
        {
            Close();
        }
    }
}
