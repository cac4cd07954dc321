// Stand-in for Syncfusion's SfDataGrid: WPF's own DataGrid, so the rows show. View reads the
// rows in the order the grid shows them, and deleting rows with the Delete key raises
// RecordDeleting before and RecordDeleted after the rows go. As in the real control, rows are
// edited, added and deleted only where AllowEditing, AddNewRowPosition and AllowDeleting say so.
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

    public enum AddNewRowPosition
    {
        None,
        Top,
        Bottom
    }

    public class SfDataGrid : DataGrid
    {
        private bool allowDeleting;
        private AddNewRowPosition addNewRowPosition;

        public SfDataGrid()
        {
            View = new RecordsView(this);
            CanUserAddRows = false;
            CanUserDeleteRows = false;
        }

        public ICollectionViewAdv View { get; }

        /// <summary>
        /// Cells take edits only when this is set. Not mapped onto IsReadOnly: a read-only
        /// DataGrid deletes no rows either, and the run grids delete without editing.
        /// </summary>
        public bool AllowEditing { get; set; }

        public bool AllowDeleting
        {
            get { return allowDeleting; }
            set { allowDeleting = value; CanUserDeleteRows = value; }
        }

        /// <summary>The DataGrid keeps its new row at the bottom, whatever the position.</summary>
        public AddNewRowPosition AddNewRowPosition
        {
            get { return addNewRowPosition; }
            set { addNewRowPosition = value; CanUserAddRows = value != AddNewRowPosition.None; }
        }

        protected override void OnBeginningEdit(DataGridBeginningEditEventArgs e)
        {
            e.Cancel = !AllowEditing;
            base.OnBeginningEdit(e);
        }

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
