/*
 * Saves an edited test sequence and builds a text summary of recorded tests. cmdSaveSequence_Click
 * accepts the sequence grid only when its last row's time is "STOP" or "LOOP". It then exports the
 * grid through the Syncfusion Excel exporter, saves it under the user's application data folder,
 * and adds a new sequence name to sequencelist.csv and the sequence combo box. Afterwards it
 * reloads the sequences and leaves the editing tab. SummaryOnTextBox fills a text box with one
 * section per test grid, and each line comes from maxFunction, which reduces a chartModel
 * collection to its largest item and formats it.
 */
using cyvoZa.SfChartVMMV;
using Syncfusion.Windows.Shared;
using System;
using System.Collections.ObjectModel;
using System.IO.Ports;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using Syncfusion.UI.Xaml.Charts;
using Syncfusion.XlsIO;
using Syncfusion.UI.Xaml.Grid.Converter;
using Syncfusion.UI.Xaml.Grid;

namespace cyvoZa
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        #region tab sequence


        /// <summary>
        /// Saving always ends by moving from the edit tab to the sequence testing tab, whether the
        /// save succeeds or throws; only a failed STOP/LOOP check leaves the editor open.
        /// </summary>
        private void cmdSaveSequence_Click(object sender, RoutedEventArgs e)
        {
            // The grid's ItemsSource is read as an ObservableCollection<sequenceModel>, the type
            // the grid is expected to hold.
            int rowCount= (grdEditSequence.ItemsSource as ObservableCollection<sequenceModel>).Count;
            // Only the last row is checked, and the match is exact and case-sensitive. Times "5",
            // "10", "STOP" pass; "5", "10" or an empty grid fall to the else branch.
            if (rowCount > 0 && ((grdEditSequence.ItemsSource as ObservableCollection<sequenceModel>)[rowCount-1].SeqTime == "STOP"
                || (grdEditSequence.ItemsSource as ObservableCollection<sequenceModel>)[rowCount - 1].SeqTime == "LOOP"))
            {
                try
                {
                    // The typed file name is joined as given, with no extension added, under the
                    // roaming application data folder.
                    string sequenceFileName = System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\dalraNix\\Sequences\\" + txtSequenceFileName.Text;
                    var exportOptions = new ExcelExportingOptions();
                    exportOptions.ExcelVersion = ExcelVersion.Excel2013;
                    // Exporting from grdEditSequence.View writes the rows as the grid's view
                    // currently presents them.
                    var excelEngine = grdEditSequence.ExportToExcel(grdEditSequence.View, exportOptions);
                    // The exporter's engine holds the exported sheet in its first workbook, which
                    // is the one saved.
                    var workBook = excelEngine.Excel.Workbooks[0];
                    // SAVE WORKBOOK
                    workBook.SaveAs(sequenceFileName, ",");
                    // A new sequence joins the list under the name typed for it.
                    if (!cmbSequenceList.Items.Contains(txtSequenceName.Text))
                    {
                        // Each entry is "name,filename" plus CRLF. Because the check above tests
                        // only the name, saving an existing name under a new file name writes the
                        // file but leaves the older list entry unchanged.
                        System.IO.File.AppendAllText(System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\dalraNix\\Sequences\\sequencelist.csv", txtSequenceName.Text + "," + txtSequenceFileName.Text + "\r\n");
                        cmbSequenceList.Items.Add(txtSequenceName.Text);
                        cmbSequenceList.SelectedItem = txtSequenceName.Text;
                    }
                    // MessageBox.Show blocks, so loadSequence and the tab switch run only after
                    // the user closes the message.
                    MessageBox.Show("Sequence Saved!", "Save Sequence", MessageBoxButton.OK, MessageBoxImage.Information);
                    this.loadSequence();
                    // The two testing tabs are shown again and the edit tab is collapsed, then
                    // sequence testing is selected.
                    this.tabSequenceTesting.Visibility = Visibility.Visible;
                    this.tabManualTesting.Visibility = Visibility.Visible;
                    this.tabEditSequence.Visibility = Visibility.Collapsed;
                    this.tabSequenceTesting.IsSelected = true;

                }
                catch
                {
                    // Any exception from export, saving or appending to the list ends here, with
                    // the same tab switch as a success.
                    MessageBox.Show("Error saving the sequence. Please try again.", "Error Saving Sequence", MessageBoxButton.OK, MessageBoxImage.Error);
                    this.tabSequenceTesting.Visibility = Visibility.Visible;
                    this.tabManualTesting.Visibility = Visibility.Visible;
                    this.tabEditSequence.Visibility = Visibility.Collapsed;
                    this.tabSequenceTesting.IsSelected = true;
                }
            }
            else
            {
                // Reached for an empty grid or a last time other than STOP or LOOP; the tabs are
                // not touched, so the user stays in the editor.
                MessageBox.Show("An error occured trying to save the sequence. Please add 'STOP' in the time column, last row.", "Error on Sequence", MessageBoxButton.OK, MessageBoxImage.Error);
            }
            
        }
        #endregion

        #region Summary
        /// <summary>
        /// Returns an empty string when the source is null, of another type, or empty. Aggregate
        /// keeps model1 only when exp says it is greater, so ties go to the later item: for RPM
        /// 100, 300, 300 the third item wins.
        /// </summary>
        private string maxFunction(object itemsSource, Func<chartModel, chartModel, bool> exp, Func<chartModel, string> outputInfo)
        {
            if (itemsSource is ObservableCollection<chartModel> source && source.Any())
            {
                var maxModel = source.Aggregate((model1, model2) => exp(model1, model2) ? model1 : model2);
                return outputInfo(maxModel);
            }

            return string.Empty;
        }
        /// <summary>
        /// The box is rebuilt from scratch on each call; each of the three sections reads its own
        /// grid, and a null grid yields empty values through the ?. operator.
        /// </summary>
        private void SummaryOnTextBox(TextBox textBox)
        {
            
            textBox.Text = "";
            textBox.AppendText("--------------------------" + "\r\n");
            textBox.AppendText(chartlegend1.Header + "\r\n");
            textBox.AppendText("--------------------------" + "\r\n");
            // RPM is reported with the time of its peak in seconds, while the other lines report
            // the RPM at which their own peak occurred.
            textBox.AppendText("RPM: " + maxFunction(grdTest1?.ItemsSource, (x, y) => x.RPM > y.RPM, x => $"{x.RPM}@{x.Time}s") + "\r\n");
            textBox.AppendText("Torque: " + maxFunction(grdTest1?.ItemsSource, (x, y) => x.Torque > y.Torque, x => $"{x.Torque}@{x.RPM}rev/min") + "\r\n");
            textBox.AppendText("Power Out: " + maxFunction(grdTest1?.ItemsSource, (x, y) => x.PowerOut > y.PowerOut, x => $"{x.PowerOut}@{x.RPM}rev/min") + "\r\n");
            textBox.AppendText("Power In: " + maxFunction(grdTest1?.ItemsSource, (x, y) => x.PowerIn > y.PowerIn, x => $"{x.PowerIn}@{x.RPM}rev/min") + "\r\n");
            textBox.AppendText("Voltage: " + maxFunction(grdTest1?.ItemsSource, (x, y) => x.Voltage > y.Voltage, x => $"{x.Voltage}@{x.RPM}rev/min") + "\r\n");
            textBox.AppendText("Current: " + maxFunction(grdTest1?.ItemsSource, (x, y) => x.Current > y.Current, x => $"{x.Current}@{x.RPM}rev/min") + "\r\n");
            textBox.AppendText("Efficiency: " + maxFunction(grdTest1?.ItemsSource, (x, y) => x.Efficiency > y.Efficiency, x => $"{x.Efficiency}@{x.RPM}rev/min") + "\r\n");
            // A blank line and a separator divide one test's section from the next.
            textBox.AppendText("\r\n");
            textBox.AppendText("--------------------------" + "\r\n");
            textBox.AppendText(chartlegend2.Header + "\r\n");
            textBox.AppendText("--------------------------" + "\r\n");
            textBox.AppendText("RPM: " + maxFunction(grdTest2?.ItemsSource, (x, y) => x.RPM > y.RPM, x => $"{x.RPM}@{x.Time}s") + "\r\n");
            textBox.AppendText("Torque: " + maxFunction(grdTest2?.ItemsSource, (x, y) => x.Torque > y.Torque, x => $"{x.Torque}@{x.RPM}rev/min") + "\r\n");
            textBox.AppendText("Power Out: " + maxFunction(grdTest2?.ItemsSource, (x, y) => x.PowerOut > y.PowerOut, x => $"{x.PowerOut}@{x.RPM}rev/min") + "\r\n");
            textBox.AppendText("Power In: " + maxFunction(grdTest2?.ItemsSource, (x, y) => x.PowerIn > y.PowerIn, x => $"{x.PowerIn}@{x.RPM}rev/min") + "\r\n");
            textBox.AppendText("Voltage: " + maxFunction(grdTest2?.ItemsSource, (x, y) => x.Voltage > y.Voltage, x => $"{x.Voltage}@{x.RPM}rev/min") + "\r\n");
            textBox.AppendText("Current: " + maxFunction(grdTest2?.ItemsSource, (x, y) => x.Current > y.Current, x => $"{x.Current}@{x.RPM}rev/min") + "\r\n");
            textBox.AppendText("Efficiency: " + maxFunction(grdTest2?.ItemsSource, (x, y) => x.Efficiency > y.Efficiency, x => $"{x.Efficiency}@{x.RPM}rev/min") + "\r\n");
            textBox.AppendText("\r\n");
            textBox.AppendText("--------------------------" + "\r\n");
            textBox.AppendText(chartlegend3.Header + "\r\n");
            textBox.AppendText("--------------------------" + "\r\n");
            textBox.AppendText("RPM: " + maxFunction(grdTest3?.ItemsSource, (x, y) => x.RPM > y.RPM, x => $"{x.RPM}@{x.Time}s") + "\r\n");
            textBox.AppendText("Torque: " + maxFunction(grdTest3?.ItemsSource, (x, y) => x.Torque > y.Torque, x => $"{x.Torque}@{x.RPM}rev/min") + "\r\n");
            textBox.AppendText("Power Out: " + maxFunction(grdTest3?.ItemsSource, (x, y) => x.PowerOut > y.PowerOut, x => $"{x.PowerOut}@{x.RPM}rev/min") + "\r\n");
            textBox.AppendText("Power In: " + maxFunction(grdTest3?.ItemsSource, (x, y) => x.PowerIn > y.PowerIn, x => $"{x.PowerIn}@{x.RPM}rev/min") + "\r\n");
            textBox.AppendText("Voltage: " + maxFunction(grdTest3?.ItemsSource, (x, y) => x.Voltage > y.Voltage, x => $"{x.Voltage}@{x.RPM}rev/min") + "\r\n");
            textBox.AppendText("Current: " + maxFunction(grdTest3?.ItemsSource, (x, y) => x.Current > y.Current, x => $"{x.Current}@{x.RPM}rev/min") + "\r\n");
            // The final line gets no trailing CRLF, so the text ends on the last efficiency value.
            textBox.AppendText("Efficiency: " + maxFunction(grdTest3?.ItemsSource, (x, y) => x.Efficiency > y.Efficiency, x => $"{x.Efficiency}@{x.RPM}rev/min"));
        }
        #endregion
    }
}
