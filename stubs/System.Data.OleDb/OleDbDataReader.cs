// Stand-in for System.Data.OleDb on SQLite: OleDbDataReader reads a SQLite result and gives
// integer columns the width their declared type has in Access (SMALLINT as Int16, INT and
// INTEGER as Int32), since SQLite hands back every integer as Int64.
using Microsoft.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbDataReader : IDataReader
    {
        private readonly SqliteDataReader reader;

        internal OleDbDataReader(SqliteDataReader reader)
        {
            this.reader = reader;
        }

        public object this[int i]
        {
            get { return GetValue(i); }
        }

        public object this[string name]
        {
            get { return GetValue(reader.GetOrdinal(name)); }
        }

        /// <summary>
        /// Integers are narrowed with a checked cast to the type GetFieldType reports, so a stored
        /// number outside that range throws OverflowException.
        /// </summary>
        public object GetValue(int i)
        {
            object value = reader.GetValue(i);
            if (value is long number)
            {
                Type type = GetFieldType(i);
                if (type == typeof(short))
                    return checked((short)number);
                if (type == typeof(int))
                    return checked((int)number);
            }
            return value;
        }

        public Type GetFieldType(int i)
        {
            switch (reader.GetDataTypeName(i).ToUpperInvariant())
            {
                case "SMALLINT":
                    return typeof(short);
                case "INT":
                case "INTEGER":
                    return typeof(int);
                default:
                    return reader.GetFieldType(i);
            }
        }

        public bool Read()
        {
            return reader.Read();
        }

        public void Close()
        {
            reader.Close();
        }

        public void Dispose()
        {
            reader.Dispose();
        }

        public int FieldCount
        {
            get { return reader.FieldCount; }
        }

        public string GetName(int i)
        {
            return reader.GetName(i);
        }

        public bool IsDBNull(int i)
        {
            return reader.IsDBNull(i);
        }

        // The rest of IDataReader, which DbClass does not use, is passed on unchanged.
        public int Depth => reader.Depth;
        public bool IsClosed => reader.IsClosed;
        public int RecordsAffected => reader.RecordsAffected;
        public DataTable GetSchemaTable() => reader.GetSchemaTable();
        public bool NextResult() => reader.NextResult();
        public bool GetBoolean(int i) => reader.GetBoolean(i);
        public byte GetByte(int i) => reader.GetByte(i);
        public long GetBytes(int i, long fieldOffset, byte[] buffer, int bufferoffset, int length) => reader.GetBytes(i, fieldOffset, buffer, bufferoffset, length);
        public char GetChar(int i) => reader.GetChar(i);
        public long GetChars(int i, long fieldoffset, char[] buffer, int bufferoffset, int length) => reader.GetChars(i, fieldoffset, buffer, bufferoffset, length);
        public IDataReader GetData(int i) => reader.GetData(i);
        public string GetDataTypeName(int i) => reader.GetDataTypeName(i);
        public DateTime GetDateTime(int i) => reader.GetDateTime(i);
        public decimal GetDecimal(int i) => reader.GetDecimal(i);
        public double GetDouble(int i) => reader.GetDouble(i);
        public float GetFloat(int i) => reader.GetFloat(i);
        public Guid GetGuid(int i) => reader.GetGuid(i);
        public short GetInt16(int i) => reader.GetInt16(i);
        public int GetInt32(int i) => reader.GetInt32(i);
        public long GetInt64(int i) => reader.GetInt64(i);
        public int GetOrdinal(string name) => reader.GetOrdinal(name);
        public string GetString(int i) => reader.GetString(i);
        /// <summary>
        /// Fills the array with SQLite's own values, so integers stay Int64 here, unlike in
        /// GetValue and the indexers.
        /// </summary>
        public int GetValues(object[] values) => reader.GetValues(values);
    }
}
