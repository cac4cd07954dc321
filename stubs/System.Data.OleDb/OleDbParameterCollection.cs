// Stand-in for System.Data.OleDb on SQLite: OleDbParameterCollection keeps the values of the
// positional ? parameters in the order they are added; their names are ignored, as with OLE DB.
using System.Collections.Generic;

namespace System.Data.OleDb
{
    public sealed class OleDbParameterCollection
    {
        internal readonly List<object> Values = new List<object>();

        public void AddWithValue(string parameterName, object value)
        {
            Values.Add(value);
        }
    }
}
