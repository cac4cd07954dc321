// Stand-in for Syncfusion's grid selection helper: the data item of a grid row, counting the
// header as row 0, so row 1 is the first record. Rows outside the records give null.
using Syncfusion.Data;

namespace Syncfusion.UI.Xaml.Grid.Helpers
{
    public static class SelectionHelper
    {
        public static object GetRecordAtRowIndex(this SfDataGrid dataGrid, int rowIndex)
        {
            IRecordsList records = dataGrid.View.Records;
            return rowIndex >= 1 && rowIndex <= records.Count ? records[rowIndex - 1].Data : null;
        }
    }
}
