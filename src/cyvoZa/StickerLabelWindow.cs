/*
 * Lets a user pick a model, shows its part number beside the RPM, power, efficiency and torque
 * values the caller supplies, and opens a modal label sheet window with them. The caller must set
 * the public string fields before the window loads, because Window_Loaded copies them into the
 * text boxes.
 */
using LabelSticker;

using Syncfusion.SfSkinManager;

using System;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Syncfusion.UI.Xaml.Grid;
using Syncfusion.XlsIO;


using DataTable = System.Data.DataTable;
using System.Data.Common;
using System.Data.SqlClient;
using System.Windows.Threading;
using LabelSticker.ViewModels;

namespace cyvoZa
{
    /// <summary>
    /// Interaction logic for StickerLabelWindow.xaml
    /// </summary>
    public partial class StickerLabelWindow : Window
    {
        DbClass db = new DbClass();

        ItemViewModel vm;
        public string sRPM, sPower, sEff, sTorque;
        public StickerLabelWindow()
        {
            vm = new ItemViewModel(db);
            DataContext = vm;
            // The saved theme is applied before InitializeComponent builds the XAML content.
            loadTheme();
            InitializeComponent();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            txtRPM.Text = sRPM; txtPower.Text = sPower; txtEff.Text = sEff; txtTorque.Text = sTorque;
        }

        private void cboModel_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            int modelId;
            // If the selected value is null or not a number, TryParse leaves modelId at 0, and the
            // query still runs with that id.
            int.TryParse(Convert.ToString(cboModel.SelectedValue), out modelId);
            string sSql = "select * from tblModel where ModelId = " + modelId;
            txtPN.Text = db.getModelPN(sSql);
        }

        private void cmdAssigntoLabel_Click(object sender, RoutedEventArgs e)
        {
            // The final false argument is the only difference from cmdViewLabels_Click, which
            // passes true with the same values.
            StickerLabelSheetWindow lblWindow = new StickerLabelSheetWindow(cboModel.Text, txtRPM.Text, txtPower.Text, txtEff.Text
                , txtTorque.Text, txtPN.Text, 0, false);
            lblWindow.ShowDialog();
        }

        private void cmdViewLabels_Click(object sender, RoutedEventArgs e)
        {
            StickerLabelSheetWindow lblWindow = new StickerLabelSheetWindow(cboModel.Text, txtRPM.Text, txtPower.Text, txtEff.Text
             , txtTorque.Text, txtPN.Text, 0, true);
            lblWindow.ShowDialog();
        }
        private void loadTheme()
        {
            // Only 1 and 2 change the style. Any other number leaves the window as it is, and a
            // non-numeric setting makes int.Parse throw.
            switch (int.Parse(cyvoZa.Properties.Settings.Default["WindowsTheme"].ToString()))
            {
                case 1:
                    SfSkinManager.SetVisualStyle(this, Syncfusion.SfSkinManager.VisualStyles.Office2016Colorful);
                    break;
                case 2:
                    SfSkinManager.SetVisualStyle(this, Syncfusion.SfSkinManager.VisualStyles.Default);
                    break;
            }
        }
    }

}
