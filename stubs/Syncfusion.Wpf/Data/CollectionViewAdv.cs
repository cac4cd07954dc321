// Stand-in for Syncfusion's data view interfaces: the records of a grid view, each holding its
// data item, and a reader of a record's properties by name.
using System.Collections.Generic;

namespace Syncfusion.Data
{
    public interface ICollectionViewAdv
    {
        IRecordsList Records { get; }

        IPropertyAccessProvider GetPropertyAccessProvider();
    }

    public interface IRecordsList : IReadOnlyList<RecordEntry>
    {
    }

    public interface IPropertyAccessProvider
    {
        object GetValue(object record, string propertyName);
    }

    public class RecordEntry
    {
        internal RecordEntry(object data)
        {
            Data = data;
        }

        public object Data { get; }
    }
}
