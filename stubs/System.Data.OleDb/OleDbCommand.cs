// Stand-in for System.Data.OleDb on SQLite: OleDbCommand runs the Access SQL it is given through
// SQLite, after AccessSql has rewritten what SQLite writes differently.
using Microsoft.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbCommand
    {
        private readonly SqliteCommand command;

        internal OleDbCommand(SqliteCommand command)
        {
            this.command = command;
            Parameters = new OleDbParameterCollection();
        }

        public string CommandText { get; set; }

        public OleDbParameterCollection Parameters { get; }

        public OleDbDataReader ExecuteReader()
        {
            Prepare();
            return new OleDbDataReader(command.ExecuteReader());
        }

        public int ExecuteNonQuery()
        {
            Prepare();
            return command.ExecuteNonQuery();
        }

        private void Prepare()
        {
            command.CommandText = AccessSql.ToSqlite(CommandText);
            command.Parameters.Clear();
            // AccessSql numbers the n-th ? as ?n.
            for (int i = 0; i < Parameters.Values.Count; i++)
                command.Parameters.AddWithValue("?" + (i + 1), Parameters.Values[i]);
        }
    }
}
