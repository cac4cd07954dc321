// Stand-in for System.Data.OleDb on SQLite: OleDbDataAdapter fills a DataSet with one table
// holding the rows of its select command.
namespace System.Data.OleDb
{
    public sealed class OleDbDataAdapter
    {
        private readonly OleDbCommand command;

        public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
        {
            command = selectConnection.CreateCommand();
            command.CommandText = selectCommandText;
        }

        /// <summary>
        /// Unlike OleDbDataAdapter, this does not open a closed connection, and each call adds a
        /// new table.
        /// </summary>
        public int Fill(DataSet dataSet)
        {
            DataTable table = dataSet.Tables.Add();
            using (OleDbDataReader reader = command.ExecuteReader())
            {
                for (int i = 0; i < reader.FieldCount; i++)
                    table.Columns.Add(reader.GetName(i), reader.GetFieldType(i));
                while (reader.Read())
                {
                    DataRow row = table.NewRow();
                    for (int i = 0; i < reader.FieldCount; i++)
                        row[i] = reader[i];
                    table.Rows.Add(row);
                }
            }
            return table.Rows.Count;
        }
    }
}
