// Stand-in for System.Data.OleDb on SQLite (the Access engine can't be had here): OleDbConnection
// opens the SQLite file that "Data Source=" in the Access connection string names.
using System.Data.Common;
using Microsoft.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbConnection
    {
        private readonly SqliteConnection connection;

        public OleDbConnection(string connectionString)
        {
            // Provider= and any other key are not SQLite's; only the file is taken over.
            DbConnectionStringBuilder given = new DbConnectionStringBuilder { ConnectionString = connectionString };
            SqliteConnectionStringBuilder builder = new SqliteConnectionStringBuilder
            {
                DataSource = (string)given["Data Source"],
                // As with Access, a missing file is an error, not a new empty database.
                Mode = SqliteOpenMode.ReadWrite
            };
            connection = new SqliteConnection(builder.ToString());
        }

        public ConnectionState State
        {
            get { return connection.State; }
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
            return new OleDbCommand(connection.CreateCommand());
        }
    }
}
