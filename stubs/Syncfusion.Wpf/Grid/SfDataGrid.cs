// Stand-in for Syncfusion's SfDataGrid: WPF's own DataGrid, so the rows show. View reads the
// rows in the order the grid shows them, and deleting rows with the Delete key raises
// RecordDeleting before and RecordDeleted after the rows go.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Syncfusion.Data;

namespace Syncfusion.UI.Xaml.Grid
{
    public delegate void RecordDeletingEventHandler(object sender, RecordDeletingEventArgs e);

    public delegate void RecordDeletedEventHandler(object sender, RecordDeletedEventArgs e);

    public class RecordDeletingEventArgs : RoutedEventArgs
    {
    }

    public class RecordDeletedEventArgs : RoutedEventArgs
    {
    }

    public class SfDataGrid : DataGrid
    {
        public SfDataGrid()
        {
            View = new RecordsView(this);
        }

        public ICollectionViewAdv View { get; }

        public event RecordDeletingEventHandler RecordDeleting;

        public event RecordDeletedEventHandler RecordDeleted;

        protected override void OnExecutedDelete(ExecutedRoutedEventArgs e)
        {
            RecordDeleting?.Invoke(this, new RecordDeletingEventArgs());
            base.OnExecutedDelete(e);
            RecordDeleted?.Invoke(this, new RecordDeletedEventArgs());
        }
    }
}
