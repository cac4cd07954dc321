/*
 * Shows four rating values and a part number for a chosen model, and passes them to
 * StickerLabelSheetWindow. A caller sets the public string fields before showing the window, and
 * the Loaded handler copies them into the text boxes. Picking a model looks up its part number
 * through the shared DbClass. Both buttons open the sheet as a modal dialog with the current
 * texts.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Data.SqlClient;
using Syncfusion.SfSkinManager;

using LabelSticker;
using LabelSticker.ViewModels;

namespace cyvoZa
{
    /// <summary>
    /// Interaction logic for StickerLabelWindow.xaml
    /// </summary>
    public partial class StickerLabelWindow : Window
    {
        //Declaration
        DbClass db;

        private ItemViewModel vm;

        //Variables
        public string sAngularSpeed;
        public string sMechanicalPower;
        public string sEff;
        public string sTorque;

        /// <summary>
        /// The fields are read only here, so values set after the window loads never reach the text
        /// boxes.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            txtAngularSpeed.Text = sAngularSpeed;
            txtMechanicalPower.Text = sMechanicalPower;
            txtEff.Text = sEff;
            txtMechanicalTorque.Text = sTorque;
        }

        private void cboModel_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            long modelId;
            // If SelectedValue is null or not numeric, TryParse leaves modelId at 0, so the query
            // asks for ModelId 0.
            long.TryParse(Convert.ToString(cboModel.SelectedValue), out modelId);
            string sql = "select * from tblModel where ModelId = " + modelId + "";
            string command = sql;
            txtPN.Text = db.getModelPN(command);
            
        }

        public StickerLabelWindow()
        {
            db = new DbClass();
            vm = new ItemViewModel(db);

            // The DataContext is set before InitializeComponent, so bindings in the XAML resolve
            // against vm from the start.
            this.DataContext = vm;

            loadTheme();
            InitializeComponent();
        }

        private void cmdAssigntoLabel_Click(object sender, RoutedEventArgs e)
        {
            StickerLabelSheetWindow StickerLabelSheet = new StickerLabelSheetWindow(cboModel.Text,
                txtAngularSpeed.Text, txtMechanicalPower.Text, txtEff.Text, txtMechanicalTorque.Text, txtPN.Text, 0, false);

            StickerLabelSheet.ShowDialog();
        }

        private void cmdViewLabels_Click(object sender, RoutedEventArgs e)
        {
            // The call is identical to the one in cmdAssigntoLabel_Click except that the final
            // flag is true instead of false.
            StickerLabelSheetWindow StickerLabelSheet = new StickerLabelSheetWindow(cboModel.Text,
                txtAngularSpeed.Text, txtMechanicalPower.Text, txtEff.Text, txtMechanicalTorque.Text, txtPN.Text, 0, true);

            StickerLabelSheet.ShowDialog();
        }
        private void loadTheme()
        {
            // Int32.Parse throws if the WindowsTheme setting is not an integer. Values other than
            // 1 or 2 leave the default style.
            switch (Int32.Parse(Properties.Settings.Default["WindowsTheme"].ToString()))
            {
                case 1:
                    SfSkinManager.SetVisualStyle(this, Syncfusion.SfSkinManager.VisualStyles.Office2016Colorful);
                    break;
                case 2:
                    SfSkinManager.SetVisualStyle(this, VisualStyles.Office2010Blue);
                    break;
            }
        }
    }
}
