// Stand-in for Syncfusion's grid view (part of the SfDataGrid stand-in): the grid's rows as
// records, in the order the grid shows them (its Items, without the new-row placeholder), and
// the properties of a row read by name.
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Data;
using Syncfusion.Data;

namespace Syncfusion.UI.Xaml.Grid
{
    internal sealed class RecordsView : ICollectionViewAdv, IPropertyAccessProvider
    {
        private readonly DataGrid grid;

        internal RecordsView(DataGrid grid)
        {
            this.grid = grid;
        }

        public IRecordsList Records =>
            new RecordsList(grid.Items.Cast<object>()
                                .Where(item => item != CollectionView.NewItemPlaceholder)
                                .Select(item => new RecordEntry(item))
                                .ToList());

        public IPropertyAccessProvider GetPropertyAccessProvider() => this;

        public object GetValue(object record, string propertyName) =>
            record.GetType().GetProperty(propertyName).GetValue(record);

        private sealed class RecordsList : ReadOnlyCollection<RecordEntry>, IRecordsList
        {
            internal RecordsList(System.Collections.Generic.IList<RecordEntry> records) : base(records)
            {
            }
        }
    }
}
