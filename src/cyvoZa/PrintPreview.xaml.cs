/*
 * A WPF window whose constructor only loads its layout from markup.
 */
using System.Windows;
using System.Windows.Controls;
using Microsoft.Win32;
using Syncfusion.Windows.Shared;

namespace cyvoZa
{
    public partial class PrintPreview : Window
    {
        public PrintPreview()
        {
            // Named controls from the markup stay null until this runs.
            InitializeComponent();
        }
    }
}
