// Small working replacement of the data grid's Excel export (Syncfusion.UI.Xaml.Grid.Converter):
// copies the grid's column headers, then each record's values, in column order, into a workbook
// of text (see XlsIO.cs).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Data;
using Syncfusion.Data;
using Syncfusion.XlsIO;

namespace Syncfusion.UI.Xaml.Grid.Converter
{
    public class ExcelExportingOptions
    {
        public ExcelVersion ExcelVersion { get; set; }
    }

    public static class GridExcelExportExtension
    {
        public static ExcelEngine ExportToExcel(this SfDataGrid grid, ICollectionViewAdv collectionView, ExcelExportingOptions excelExportingOptions)
        {
            List<DataGridColumn> columns = grid.Columns.OrderBy(c => c.DisplayIndex).ToList();
            IPropertyAccessProvider provider = collectionView.GetPropertyAccessProvider();

            var rows = new List<string[]>();
            rows.Add(columns.Select(c => Convert.ToString(c.Header)).ToArray());
            foreach (RecordEntry record in collectionView.Records)
            {
                rows.Add(columns.Select(c => Convert.ToString(provider.GetValue(record.Data, PropertyName(c)))).ToArray());
            }
            return new ExcelEngine(new TextWorkbook(rows));
        }

        /// <summary>The property a column shows: its binding's path, else its sort member.</summary>
        private static string PropertyName(DataGridColumn column)
        {
            return ((column as DataGridBoundColumn)?.Binding as Binding)?.Path?.Path ?? column.SortMemberPath;
        }
    }
}
