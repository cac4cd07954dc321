/*
 * Writes the three test-run grids out as comma-separated text and handles the menu commands that
 * clear runs, close the window and restore live-gauge settings. Each grid's ItemsSource is an
 * ObservableCollection of SfChartVMMV.chartModel, and every export passes it to
 * ObservableCollectionExtentions.ToCsv together with a list of property names whose order must
 * match the header line written just before. The export handlers share the tmpFilePath,
 * _currentunits and _tempunits fields and the legend text boxes with the rest of the window. The
 * delete handlers empty those same collections and reset the legend text and menu headers, then
 * call SummaryOnDatagrid so the summary reflects the emptied runs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Input;
using System.Collections.ObjectModel;
using System.Windows.Threading;
using Usc;
using TeensySharp;
using UsbWrapper;
using Syncfusion.Windows.Charts;
using Syncfusion.UI.Xaml.TreeGrid;
using System.Dynamic;
using Syncfusion.XlsIO;

namespace cyvoZa
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Dumps all three runs into one freshly created temp file and stores its path in
        /// tmpFilePath for other code to use later. The file has one legend line carrying the chart
        /// title and all three test descriptions, then a single header row, then for each run a
        /// "Test Run #n" marker line followed by that run's rows.
        /// </summary>
        private void saveTempFile()
        {
            // GetTempFileName creates an empty file with a unique name; opening it with
            // FileMode.Create below truncates it, so reusing the path is harmless.
            tmpFilePath = System.IO.Path.GetTempFileName();
            this.Cursor = Cursors.Wait;
            // Code page 1252 stores the "·" in the "kg·mm2" header as a single byte; the using
            // block flushes and closes the file before the cursor is restored.
            using (StreamWriter sw = new StreamWriter(File.Open(tmpFilePath, FileMode.Create), Encoding.GetEncoding(1252)))
            {
                // The title and each description sit in their own cells after a label cell, so a
                // spreadsheet shows label and value side by side.
                string chartLegends = $"Chart Title: ," + txtChartTitle.Text + ", Test Description: ," + txtlegend1.Text + "," + txtlegend2.Text + "," + txtlegend3.Text;
                sw.WriteLine(chartLegends);
                // unitsBinding is called with indexes 1–8 and 10–15, one per measured column, to
                // append a unit suffix that depends on _currentunits and _tempunits; mAh, Units,
                // Type of Dyno and the trailing columns get no suffix. The 22 header cells line up
                // one-to-one with the 22 property names passed to ToCsv below, with "Kv" matching
                // RPMV.
                string strHeaderLine = "Angular Speed" + unitsBinding(1, _currentunits, _tempunits) + ", Kv" + unitsBinding(2, _currentunits, _tempunits) + ", Linear Speed" + unitsBinding(3, _currentunits, _tempunits) + ", Mechanical Torque" + unitsBinding(4, _currentunits, _tempunits) + ", Electrical Power" + unitsBinding(5, _currentunits, _tempunits) + ", Mechanical Power" + unitsBinding(6, _currentunits, _tempunits) + ", Voltage" + unitsBinding(7, _currentunits, _tempunits) +
                    ", Current" + unitsBinding(8, _currentunits, _tempunits) + ", mAh, Temp. #1" + unitsBinding(10, _currentunits, _tempunits) + ", Temp. #2" + unitsBinding(11, _currentunits, _tempunits) + ", Temp. #3" + unitsBinding(12, _currentunits, _tempunits) + ", Temp. #4" + unitsBinding(13, _currentunits, _tempunits) +
                    ", Units, Type of Dyno, Efficiency" + unitsBinding(14, _currentunits, _tempunits) + ", Time" + unitsBinding(15, _currentunits, _tempunits) + ", Effective Inertia (kg·mm2), Pulse Count, Tranny Ratio, Pulse/Rev, Dummy"; // 1st CSV file Header row
                sw.WriteLine(strHeaderLine);
                SfChartVMMV.chartModel sm = new SfChartVMMV.chartModel();
                // The marker lines separate the three runs, so a reader of this file can tell
                // where each run's rows start even when a run is empty.
                sw.WriteLine("Test Run #1");
                // Each string ToCsv yields is written as one line; the property list fixes the
                // column order and must be kept in step with strHeaderLine if a column is added or
                // moved.
                foreach (string s in ObservableCollectionExtentions.ToCsv(grdTest1.ItemsSource as ObservableCollection<SfChartVMMV.chartModel>, new List<string> { "AngularSpeed", "RPMV", "LinearSpeed", "MechanicalTorque", "ElectricalPower", "MechanicalPower", "Voltage", "Current", "mAh", "Temp1", "Temp2", "Temp3", "Temp4", "Units", "TypeDyno", "Efficiency", "Time", "EffectiveInertia", "PulseCount", "TrannyRatio", "PulseRev", "Dummy" }))
                {
                    sw.WriteLine(s);
                }
                sw.WriteLine("Test Run #2");
                foreach (string s in ObservableCollectionExtentions.ToCsv(grdTest2.ItemsSource as ObservableCollection<SfChartVMMV.chartModel>, new List<string> { "AngularSpeed", "RPMV", "LinearSpeed", "MechanicalTorque", "ElectricalPower", "MechanicalPower", "Voltage", "Current", "mAh", "Temp1", "Temp2", "Temp3", "Temp4", "Units", "TypeDyno", "Efficiency", "Time", "EffectiveInertia", "PulseCount", "TrannyRatio", "PulseRev", "Dummy" }))
                {
                    sw.WriteLine(s);
                }
                sw.WriteLine("Test Run #3");
                foreach (string s in ObservableCollectionExtentions.ToCsv(grdTest3.ItemsSource as ObservableCollection<SfChartVMMV.chartModel>, new List<string> { "AngularSpeed", "RPMV", "LinearSpeed", "MechanicalTorque", "ElectricalPower", "MechanicalPower", "Voltage", "Current", "mAh", "Temp1", "Temp2", "Temp3", "Temp4", "Units", "TypeDyno", "Efficiency", "Time", "EffectiveInertia", "PulseCount", "TrannyRatio", "PulseRev", "Dummy" }))
                {
                    sw.WriteLine(s);
                }
            }
            // Set back only after the using block has closed the file.
            this.Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// Exports only Test Run #1 to a file the user picks, in one of two layouts chosen by the
        /// dialog's file-type filter.
        /// </summary>
        private void cmdExportTest1_Click(object sender, RoutedEventArgs e)
        {
            Microsoft.Win32.SaveFileDialog saveFileDlg = new Microsoft.Win32.SaveFileDialog();
            saveFileDlg.Title = "Export dalraNix Run File";
            // Both filters show *.csv, so the file extension gives no clue to the layout; only
            // FilterIndex, which is 1-based, tells the two apart.
            saveFileDlg.Filter = "Dyno files (*.csv)|*.csv|RC3 files (*.csv)|*.csv";
            // The run's description is offered as the default file name.
            saveFileDlg.FileName = txtlegend1.Text;
            // ShowDialog returns a nullable bool, so comparing with true treats both Cancel and
            // null as no export.
            if (saveFileDlg.ShowDialog() == true)
            {
                this.Cursor = Cursors.Wait;
                var fileName = saveFileDlg.FileName;
                var fileNameShort = saveFileDlg.SafeFileName;
                // Index 1 writes the full layout with a legend line and unit-suffixed headers;
                // index 2 writes the shorter RC3 layout with no legend line. Any other index
                // writes nothing, but the menu headers are still updated below.
                switch (saveFileDlg.FilterIndex)
                {
                    case 1:
                        using (StreamWriter sw = new StreamWriter(File.Open(fileName, FileMode.Create), Encoding.GetEncoding(1252)))
                        {
                            // Unlike the temp file, only this run's own description is written
                            // after the chart title.
                            string chartLegends = $"Chart Title: ," + txtChartTitle.Text + ", Test Description: ," + txtlegend1.Text;
                            sw.WriteLine(chartLegends);
                            // Same 22-column header as the temp file, so files from either path
                            // share one column layout.
                            string strHeaderLine = "Angular Speed" + unitsBinding(1, _currentunits, _tempunits) + ", Kv" + unitsBinding(2, _currentunits, _tempunits) + ", Linear Speed" + unitsBinding(3, _currentunits, _tempunits) + ", Mechanical Torque" + unitsBinding(4, _currentunits, _tempunits) + ", Electrical Power" + unitsBinding(5, _currentunits, _tempunits) + ", Mechanical Power" + unitsBinding(6, _currentunits, _tempunits) + ", Voltage" + unitsBinding(7, _currentunits, _tempunits) +
                                ", Current" + unitsBinding(8, _currentunits, _tempunits) + ", mAh, Temp. #1" + unitsBinding(10, _currentunits, _tempunits) + ", Temp. #2" + unitsBinding(11, _currentunits, _tempunits) + ", Temp. #3" + unitsBinding(12, _currentunits, _tempunits) + ", Temp. #4" + unitsBinding(13, _currentunits, _tempunits) +
                                ", Units, Type of Dyno, Efficiency" + unitsBinding(14, _currentunits, _tempunits) + ", Time" + unitsBinding(15, _currentunits, _tempunits) + ", Effective Inertia (kg·mm2), Pulse Count, Tranny Ratio, Pulse/Rev, Dummy"; // 1st CSV file Header row
                            sw.WriteLine(strHeaderLine);
                            SfChartVMMV.chartModel sm = new SfChartVMMV.chartModel();
                            // The property order matches the 22 header cells above, one row per
                            // data point.
                            foreach (string s in ObservableCollectionExtentions.ToCsv(grdTest1.ItemsSource as ObservableCollection<SfChartVMMV.chartModel>, new List<string> { "AngularSpeed", "RPMV", "LinearSpeed", "MechanicalTorque", "ElectricalPower", "MechanicalPower", "Voltage", "Current", "mAh", "Temp1", "Temp2", "Temp3", "Temp4", "Units", "TypeDyno", "Efficiency", "Time", "EffectiveInertia", "PulseCount", "TrannyRatio", "PulseRev", "Dummy" }))
                                sw.WriteLine(s);
                        }
                        break;
                    // RC3 layout: 17 lowercase, unitless headers in a different order, for example
                    // Kv comes from RPMV, motor_inertia from EffectiveInertia, counts from
                    // PulseCount and flywheel_marker from PulseRev.
                    case 2:
                        using (StreamWriter sw = new StreamWriter(File.Open(fileName, FileMode.Create), Encoding.GetEncoding(1252)))
                        {
                            // These names carry no unit suffix, so this layout does not depend on
                            // _currentunits or _tempunits.
                            string strHeaderLine = "angularspeed, mechanical_torque, mechanical_power, voltage, current, temp1, temp2, electrical_power, units, type, efficiency, time, Kv, motor_inertia, counts, tranny_ratio, flywheel_marker";
                            sw.WriteLine(strHeaderLine);
                            SfChartVMMV.chartModel sm = new SfChartVMMV.chartModel();
                            // The 17 property names line up position by position with the 17
                            // header names; Linear Speed, mAh, Temp3, Temp4 and Dummy are left out
                            // of this layout.
                            foreach (string s in ObservableCollectionExtentions.ToCsv(grdTest1.ItemsSource as ObservableCollection<SfChartVMMV.chartModel>, new List<string> { "AngularSpeed", "MechanicalTorque", "MechanicalPower", "Voltage", "Current", "Temp1", "Temp2", "ElectricalPower", "Units", "TypeDyno", "Efficiency", "Time", "RPMV", "EffectiveInertia", "PulseCount", "TrannyRatio", "PulseRev" }))
                                sw.WriteLine(s);
                        }
                        break;
                }
                // The chosen file name, without its folder, is shown on the run's import and
                // delete menu entries, which share the same text.
                cmdImportTest1.Header = "Test Run #1 - " + fileNameShort;
                cmdDeleteTest1.Header = cmdImportTest1.Header;
            }
            // Runs whether or not the dialog was accepted; the wait cursor is only set once a file
            // was chosen.
            this.Cursor = Cursors.Arrow;
        }
        /// <summary>
        /// Same as the Test Run #1 export, but reads grdTest2, takes its default name and
        /// description from txtlegend2 and relabels the Test Run #2 menu entries.
        /// </summary>
        private void cmdExportTest2_Click(object sender, RoutedEventArgs e)
        {
            Microsoft.Win32.SaveFileDialog saveFileDlg = new Microsoft.Win32.SaveFileDialog();
            saveFileDlg.Title = "Export dalraNix Run File";
            saveFileDlg.Filter = "Dyno files (*.csv)|*.csv|RC3 files (*.csv)|*.csv";
            saveFileDlg.FileName = txtlegend2.Text;
            if (saveFileDlg.ShowDialog() == true)
            {
                this.Cursor = Cursors.Wait;
                var fileName = saveFileDlg.FileName;
                var fileNameShort = saveFileDlg.SafeFileName;
                switch (saveFileDlg.FilterIndex)
                {
                    case 1:
                        using (StreamWriter sw = new StreamWriter(File.Open(fileName, FileMode.Create), Encoding.GetEncoding(1252)))
                        {
                            string chartLegends = $"Chart Title: ," + txtChartTitle.Text + ", Test Description: ," + txtlegend2.Text;
                            sw.WriteLine(chartLegends);
                            string strHeaderLine = "Angular Speed" + unitsBinding(1, _currentunits, _tempunits) + ", Kv" + unitsBinding(2, _currentunits, _tempunits) + ", Linear Speed" + unitsBinding(3, _currentunits, _tempunits) + ", Mechanical Torque" + unitsBinding(4, _currentunits, _tempunits) + ", Electrical Power" + unitsBinding(5, _currentunits, _tempunits) + ", Mechanical Power" + unitsBinding(6, _currentunits, _tempunits) + ", Voltage" + unitsBinding(7, _currentunits, _tempunits) +
                                ", Current" + unitsBinding(8, _currentunits, _tempunits) + ", mAh, Temp. #1" + unitsBinding(10, _currentunits, _tempunits) + ", Temp. #2" + unitsBinding(11, _currentunits, _tempunits) + ", Temp. #3" + unitsBinding(12, _currentunits, _tempunits) + ", Temp. #4" + unitsBinding(13, _currentunits, _tempunits) +
                                ", Units, Type of Dyno, Efficiency" + unitsBinding(14, _currentunits, _tempunits) + ", Time" + unitsBinding(15, _currentunits, _tempunits) + ", Effective Inertia (kg·mm2), Pulse Count, Tranny Ratio, Pulse/Rev, Dummy"; // 1st CSV file Header row
                            sw.WriteLine(strHeaderLine);
                            SfChartVMMV.chartModel sm = new SfChartVMMV.chartModel();
                            foreach (string s in ObservableCollectionExtentions.ToCsv(grdTest2.ItemsSource as ObservableCollection<SfChartVMMV.chartModel>, new List<string> { "AngularSpeed", "RPMV", "LinearSpeed", "MechanicalTorque", "ElectricalPower", "MechanicalPower", "Voltage", "Current", "mAh", "Temp1", "Temp2", "Temp3", "Temp4", "Units", "TypeDyno", "Efficiency", "Time", "EffectiveInertia", "PulseCount", "TrannyRatio", "PulseRev", "Dummy" }))
                                sw.WriteLine(s);
                        }
                        break;
                    case 2:
                        using (StreamWriter sw = new StreamWriter(File.Open(fileName, FileMode.Create), Encoding.GetEncoding(1252)))
                        {
                            string strHeaderLine = "angularspeed, mechanical_torque, mechanical_power, voltage, current, temp1, temp2, electrical_power, units, type, efficiency, time, Kv, motor_inertia, counts, tranny_ratio, flywheel_marker";
                            sw.WriteLine(strHeaderLine);
                            SfChartVMMV.chartModel sm = new SfChartVMMV.chartModel();
                            foreach (string s in ObservableCollectionExtentions.ToCsv(grdTest2.ItemsSource as ObservableCollection<SfChartVMMV.chartModel>, new List<string> { "AngularSpeed", "MechanicalTorque", "MechanicalPower", "Voltage", "Current", "Temp1", "Temp2", "ElectricalPower", "Units", "TypeDyno", "Efficiency", "Time", "RPMV", "EffectiveInertia", "PulseCount", "TrannyRatio", "PulseRev" }))
                                sw.WriteLine(s);
                        }
                        break;
                }
                cmdImportTest2.Header = "Test Run #2 - " + fileNameShort;
                cmdDeleteTest2.Header = cmdImportTest2.Header;
            }
            this.Cursor = Cursors.Arrow;
        }
        /// <summary>
        /// Same as the Test Run #1 export, but for grdTest3, txtlegend3 and the Test Run #3 menu
        /// entries.
        /// </summary>
        private void cmdExportTest3_Click(object sender, RoutedEventArgs e)
        {
            Microsoft.Win32.SaveFileDialog saveFileDlg = new Microsoft.Win32.SaveFileDialog();
            saveFileDlg.Title = "Export dalraNix Run File";
            saveFileDlg.Filter = "Dyno files (*.csv)|*.csv|RC3 files (*.csv)|*.csv";
            saveFileDlg.FileName = txtlegend3.Text;
            if (saveFileDlg.ShowDialog() == true)
            {
                this.Cursor = Cursors.Wait;
                var fileName = saveFileDlg.FileName;
                var fileNameShort = saveFileDlg.SafeFileName;
                switch (saveFileDlg.FilterIndex)
                {
                    case 1:
                        using (StreamWriter sw = new StreamWriter(File.Open(fileName, FileMode.Create), Encoding.GetEncoding(1252)))
                        {
                            string chartLegends = $"Chart Title: ," + txtChartTitle.Text + ", Test Description: ," + txtlegend3.Text;
                            sw.WriteLine(chartLegends);
                            string strHeaderLine = "Angular Speed" + unitsBinding(1, _currentunits, _tempunits) + ", Kv" + unitsBinding(2, _currentunits, _tempunits) + ", Linear Speed" + unitsBinding(3, _currentunits, _tempunits) + ", Mechanical Torque" + unitsBinding(4, _currentunits, _tempunits) + ", Electrical Power" + unitsBinding(5, _currentunits, _tempunits) + ", Mechanical Power" + unitsBinding(6, _currentunits, _tempunits) + ", Voltage" + unitsBinding(7, _currentunits, _tempunits) +
                                ", Current" + unitsBinding(8, _currentunits, _tempunits) + ", mAh, Temp. #1" + unitsBinding(10, _currentunits, _tempunits) + ", Temp. #2" + unitsBinding(11, _currentunits, _tempunits) + ", Temp. #3" + unitsBinding(12, _currentunits, _tempunits) + ", Temp. #4" + unitsBinding(13, _currentunits, _tempunits) +
                                ", Units, Type of Dyno, Efficiency" + unitsBinding(14, _currentunits, _tempunits) + ", Time" + unitsBinding(15, _currentunits, _tempunits) + ", Effective Inertia (kg·mm2), Pulse Count, Tranny Ratio, Pulse/Rev, Dummy"; // 1st CSV file Header row
                            sw.WriteLine(strHeaderLine);
                            SfChartVMMV.chartModel sm = new SfChartVMMV.chartModel();
                            foreach (string s in ObservableCollectionExtentions.ToCsv(grdTest3.ItemsSource as ObservableCollection<SfChartVMMV.chartModel>, new List<string> { "AngularSpeed", "RPMV", "LinearSpeed", "MechanicalTorque", "ElectricalPower", "MechanicalPower", "Voltage", "Current", "mAh", "Temp1", "Temp2", "Temp3", "Temp4", "Units", "TypeDyno", "Efficiency", "Time", "EffectiveInertia", "PulseCount", "TrannyRatio", "PulseRev", "Dummy" }))
                                sw.WriteLine(s);
                        }
                        break;
                    case 2:
                        using (StreamWriter sw = new StreamWriter(File.Open(fileName, FileMode.Create), Encoding.GetEncoding(1252)))
                        {
                            string strHeaderLine = "angularspeed, mechanical_torque, mechanical_power, voltage, current, temp1, temp2, electrical_power, units, type, efficiency, time, Kv, motor_inertia, counts, tranny_ratio, flywheel_marker";
                            sw.WriteLine(strHeaderLine);
                            SfChartVMMV.chartModel sm = new SfChartVMMV.chartModel();
                            foreach (string s in ObservableCollectionExtentions.ToCsv(grdTest3.ItemsSource as ObservableCollection<SfChartVMMV.chartModel>, new List<string> { "AngularSpeed", "MechanicalTorque", "MechanicalPower", "Voltage", "Current", "Temp1", "Temp2", "ElectricalPower", "Units", "TypeDyno", "Efficiency", "Time", "RPMV", "EffectiveInertia", "PulseCount", "TrannyRatio", "PulseRev" }))
                                sw.WriteLine(s);
                        }
                        break;
                }
                cmdImportTest3.Header = "Test Run #3 - " + fileNameShort;
                cmdDeleteTest3.Header = cmdImportTest3.Header;
            }
            this.Cursor = Cursors.Arrow;
        }
        /// <summary>
        /// Refreshes which chart legends are shown and how they are arranged; the per-run delete
        /// handlers below do not call these two methods themselves.
        /// </summary>
        private void cmdDelete_Click(object sender, RoutedEventArgs e)
        {
            LegendShowHide();
            chartLegendOrganize();
        }
        /// <summary>
        /// After a Yes answer, empties Test Run #1 in place, so anything bound to the same
        /// collection sees it change, then resets the run's legend text and menu headers to their
        /// defaults. A No answer changes nothing.
        /// </summary>
        private void cmdDeleteTest1_Click(object sender, RoutedEventArgs e)
        {
            if (System.Windows.MessageBox.Show("Do you like to delete (clear) Test Run #1?", "Delete Test", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
            {
                (grdTest1.ItemsSource as ObservableCollection<SfChartVMMV.chartModel>).Clear();
                // The default description is "T1 " with a trailing space, and this is also the
                // default file name a later export will offer.
                txtlegend1.Text = "T1 ";
                cmdImportTest1.Header = "to Test Run #1";
                cmdExportTest1.Header = "Test Run #1";
                cmdDeleteTest1.Header = cmdExportTest1.Header;
                // Called after clearing so the summary is recomputed over the now-empty run.
                SummaryOnDatagrid();
            }
        }
        /// <summary>
        /// Same as the Test Run #1 delete, for grdTest2, with "T2 " as the reset description.
        /// </summary>
        private void cmdDeleteTest2_Click(object sender, RoutedEventArgs e)
        {
            if (System.Windows.MessageBox.Show("Do you like to delete (clear) Test Run #2?", "Delete Test", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
            {
                (grdTest2.ItemsSource as ObservableCollection<SfChartVMMV.chartModel>).Clear();
                txtlegend2.Text = "T2 ";
                cmdImportTest2.Header = "to Test Run #2";
                cmdExportTest2.Header = "Test Run #2";
                cmdDeleteTest2.Header = cmdExportTest2.Header;
                SummaryOnDatagrid();
            }
        }
        /// <summary>
        /// Same as the Test Run #1 delete, for grdTest3, with "T3 " as the reset description.
        /// </summary>
        private void cmdDeleteTest3_Click(object sender, RoutedEventArgs e)
        {
            if (System.Windows.MessageBox.Show("Do you like to delete (clear) Test Run #3?", "Delete Test", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
            {
                (grdTest3.ItemsSource as ObservableCollection<SfChartVMMV.chartModel>).Clear();
                txtlegend3.Text = "T3 ";
                cmdImportTest3.Header = "to Test Run #3";
                cmdExportTest3.Header = "Test Run #3";
                cmdDeleteTest3.Header = cmdExportTest3.Header;
                SummaryOnDatagrid();
            }
        }
        /// <summary>
        /// Counts the rows of all three runs first, so the user is only asked to confirm when there
        /// is something to lose.
        /// </summary>
        private void cmdDeleteAll_Click(object sender, RoutedEventArgs e)
        {
            int nTest1 = (grdTest1.ItemsSource as ObservableCollection<SfChartVMMV.chartModel>).Count();
            int nTest2 = (grdTest2.ItemsSource as ObservableCollection<SfChartVMMV.chartModel>).Count();
            int nTest3 = (grdTest3.ItemsSource as ObservableCollection<SfChartVMMV.chartModel>).Count();
            // With at least one row, for example 0 + 12 + 0 = 12, the user is asked; if all three
            // runs are empty the else branch clears and resets the headers without asking.
            if (nTest1 + nTest2 + nTest3 > 0)
            {
                if (System.Windows.MessageBox.Show("Would you like to delete all tests?", "Delete All", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                {
                    (grdTest1.ItemsSource as ObservableCollection<SfChartVMMV.chartModel>).Clear();
                    (grdTest2.ItemsSource as ObservableCollection<SfChartVMMV.chartModel>).Clear();
                    (grdTest3.ItemsSource as ObservableCollection<SfChartVMMV.chartModel>).Clear();
                    txtlegend1.Text = "T1 ";
                    txtlegend2.Text = "T2 ";
                    txtlegend3.Text = "T3 ";
                    // Legend texts are reset only on this confirmed path; the unconfirmed path
                    // leaves them as they are.
                    ClearToolBarHeaders();
                }
            }
            else
            {
                (grdTest2.ItemsSource as ObservableCollection<SfChartVMMV.chartModel>).Clear();
                (grdTest2.ItemsSource as ObservableCollection<SfChartVMMV.chartModel>).Clear();
                (grdTest3.ItemsSource as ObservableCollection<SfChartVMMV.chartModel>).Clear();
                ClearToolBarHeaders();
            }
            // Runs on every path, including after a No answer, so the legends and summary always
            // match the grids' current contents.
            LegendShowHide();
            chartLegendOrganize();
            SummaryOnDatagrid();
        }
        /// <summary>
        /// Shuts down the serial link, the data timer and, when it is open, the throttle link
        /// before closing the window.
        /// </summary>
        private void cmdExit_Click(object sender, RoutedEventArgs e)
        {
            // Any exception from the shutdown steps is caught and ignored, so Close below is
            // always reached.
            try
            {
                // The connect and disconnect buttons are swapped back, so the toolbar shows the
                // disconnected state.
                serialPort.Close();
                cmdConnect.Visibility = Visibility.Visible;
                cmdDisconnect.Visibility = Visibility.Collapsed;
                dataTimer.Stop();
                dynoboard_log_disc();
                // cmdConnThrottle being collapsed is taken to mean the throttle link is connected,
                // so only then are TryToDisconnect and pololuTimer.Stop called and the throttle
                // buttons reset.
                if (cmdConnThrottle.Visibility == Visibility.Collapsed)
                {
                    TryToDisconnect();
                    pololuTimer.Stop();
                    cmdConnThrottle.Visibility = Visibility.Visible;
                    cmdDiscThrottle.Visibility = Visibility.Collapsed;
                    btnStop.IsEnabled = false;
                }
            }
            catch (Exception) { }
            // Close raises the window's normal closing sequence.
            Close();
        }

        /// <summary>
        /// Copies the saved settings into the gauge controls and the tire and transmission fields,
        /// reading each value by its string key and converting it from its string form. int.Parse,
        /// bool.Parse and float.Parse throw if a stored value does not parse, and float.Parse
        /// follows the current culture's decimal separator.
        /// </summary>
        private void Load_LiveGaugesSettings()
        {
            // Labels 1 to 8 each set a combo box index, an editable caption text box and the
            // visible caption label from the same pair of settings.
            cmblbl1.SelectedIndex = int.Parse(Properties.Settings.Default["lbl1"].ToString());
            txtlbl1Caption.Text = Properties.Settings.Default["lbl1Caption"].ToString();
            lbl1Caption.Content = Properties.Settings.Default["lbl1Caption"].ToString();
            cmblbl2.SelectedIndex = int.Parse(Properties.Settings.Default["lbl2"].ToString());
            txtlbl2Caption.Text = Properties.Settings.Default["lbl2Caption"].ToString();
            lbl2Caption.Content = Properties.Settings.Default["lbl2Caption"].ToString();
            cmblbl3.SelectedIndex = int.Parse(Properties.Settings.Default["lbl3"].ToString());
            txtlbl3Caption.Text = Properties.Settings.Default["lbl3Caption"].ToString();
            lbl3Caption.Content = Properties.Settings.Default["lbl3Caption"].ToString();
            cmblbl4.SelectedIndex = int.Parse(Properties.Settings.Default["lbl4"].ToString());
            txtlbl4Caption.Text = Properties.Settings.Default["lbl4Caption"].ToString();
            lbl4Caption.Content = Properties.Settings.Default["lbl4Caption"].ToString();
            cmblbl5.SelectedIndex = int.Parse(Properties.Settings.Default["lbl5"].ToString());
            txtlbl5Caption.Text = Properties.Settings.Default["lbl5Caption"].ToString();
            lbl5Caption.Content = Properties.Settings.Default["lbl5Caption"].ToString();
            cmblbl6.SelectedIndex = int.Parse(Properties.Settings.Default["lbl6"].ToString());
            txtlbl6Caption.Text = Properties.Settings.Default["lbl6Caption"].ToString();
            lbl6Caption.Content = Properties.Settings.Default["lbl6Caption"].ToString();
            cmblbl7.SelectedIndex = int.Parse(Properties.Settings.Default["lbl7"].ToString());
            txtlbl7Caption.Text = Properties.Settings.Default["lbl7Caption"].ToString();
            lbl7Caption.Content = Properties.Settings.Default["lbl7Caption"].ToString();
            cmblbl8.SelectedIndex = int.Parse(Properties.Settings.Default["lbl8"].ToString());
            txtlbl8Caption.Text = Properties.Settings.Default["lbl8Caption"].ToString();
            lbl8Caption.Content = Properties.Settings.Default["lbl8Caption"].ToString();
            cmblbl9.SelectedIndex = int.Parse(Properties.Settings.Default["lbl9"].ToString());
            txtlbl9Caption.Text = Properties.Settings.Default["lbl9Caption"].ToString();
            // The ninth caption is shown as the gauge's center label instead of in a lblCaption
            // control.
            gaugeCenterLabel.Content = Properties.Settings.Default["lbl9Caption"].ToString();
            // GaugeRange is stored 1-based, so it is reduced by one to become the combo box index;
            // a stored 1 selects the first item.
            cmbMaxGaugeRange.SelectedIndex = int.Parse(Properties.Settings.Default["GaugeRange"].ToString()) - 1;
            // Selections from the sixth item onward are shown on a scale divided by 1000, and the
            // scale label says so; earlier items are shown unscaled with an empty label.
            if (cmbMaxGaugeRange.SelectedIndex >= 5)
            {
                // The selected item's string form is parsed as the range; for example, an item
                // reading 20000 gives an end value of 20.
                gaugeScale.EndValue = float.Parse(cmbMaxGaugeRange.SelectedItem.ToString()) / 1000;
                // The warning band covers the top 20% of the scale: with an end value of 20 it
                // runs from 16 to 20.
                gaugewaring.StartValue = (gaugeScale.EndValue * 0.80d);
                gaugewaring.EndValue = gaugeScale.EndValue;
                gaugeScaleLabel.Content = "(Scale x1000)";
            }
            else
            {
                // Unscaled ranges use the item value directly; the warning band is still the top
                // 20%, for example 8 to 10 for a range of 10.
                gaugeScale.EndValue = float.Parse(cmbMaxGaugeRange.SelectedItem.ToString());
                gaugewaring.StartValue = (gaugeScale.EndValue * 0.80d);
                gaugewaring.EndValue = gaugeScale.EndValue;
                gaugeScaleLabel.Content = "";
            }
            // The tire diameter is both shown in its text box and parsed into _tirediameter, so
            // other code that reads the field sees the saved value even before the text box is
            // edited.
            txtTireDiam.Text = Properties.Settings.Default["TireDiam"].ToString();
            chkTireonFlywheel.IsChecked = bool.Parse(Properties.Settings.Default["TireonFlywheel"].ToString());
            // The flag is kept both in the check box and in _TireonFlywheel, parsed from the same
            // setting.
            _TireonFlywheel = bool.Parse(Properties.Settings.Default["TireonFlywheel"].ToString());
            _tirediameter = float.Parse(Properties.Settings.Default["TireDiam"].ToString());
            txtTrannyRatio1.Text = Properties.Settings.Default["TrannyRatio1"].ToString();
            txtTrannyRatio2.Text = Properties.Settings.Default["TrannyRatio2"].ToString();
            // The parsed ratios go into _TrannyRatio1 and _TrannyRatio2, while the raw setting
            // strings fill the matching text boxes.
            _TrannyRatio1 = float.Parse(Properties.Settings.Default["TrannyRatio1"].ToString());
            _TrannyRatio2 = float.Parse(Properties.Settings.Default["TrannyRatio2"].ToString());
        }
    }
}
