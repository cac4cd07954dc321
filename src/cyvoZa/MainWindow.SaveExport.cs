/*
 * Writes the three test-run grids (grdTest1, grdTest2, grdTest3) to disk, exports a single run in
 * one of two CSV layouts, clears runs, and closes the window. Every writer builds lines from the
 * same sources: the chart title and legend text boxes, a header whose unit suffixes come from
 * unitsBinding with _currentunits and _tempunits, and row lines produced by ToCsv from a grid's
 * ObservableCollection of chartModel. Saving and exporting also rename the import and delete menu
 * headers, and deleting sets them back to their default captions. Clearing a run empties its bound
 * collection and then refreshes the summary and, for delete-all, the legend.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using System.Linq;
using System.IO;
using System.Text;
using System.Windows.Input;
using System.Collections.ObjectModel;
using Microsoft.Win32;
using Syncfusion.UI.Xaml.Grid;
using cyvoZa.SfChartVMMV;


namespace cyvoZa
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        #region Event-related procedures

        /// <summary>
        /// Saves all three runs into one file chosen by the user: a title line, a shared column
        /// header, and then one "Test Run #n" marker line followed by that run's rows for each of
        /// runs 1 to 3.
        /// </summary>
        private void cmdSave_Click(object sender, RoutedEventArgs e)
        {
            // The suggested file name comes from the chart title text, and the filter offers only
            // the .tst extension.
            var dialog = new SaveFileDialog
            {
                Title = "Save dalraNix Test File",
                Filter = "dalraNix Test |*.tst",
                FileName = txtChartTitle.Text
            };

            // ShowDialog returns a nullable bool that is true only when the user confirms a file
            // name, so a cancelled dialog writes nothing and goes straight to resetting the
            // cursor.
            if (dialog.ShowDialog() == true)
            {
                this.Cursor = Cursors.Wait;

                string filename = dialog.FileName;
                string filSafename = dialog.SafeFileName;
                // FileMode.Create overwrites an existing file or creates a new one. Windows-1252
                // stores the "·" in the inertia label as a single byte. The using block disposes
                // the writer, which flushes and closes the file before the cursor is reset.
                using (var writer = new StreamWriter(File.Open(filename, FileMode.Create), Encoding.GetEncoding("Windows-1252")))
                {
                    // Label cells and value cells alternate: "Chart Title: ", then the title, then
                    // "Test Description: ", then the three legend texts as three separate cells.
                    writer.WriteLine("Chart Title: ," + txtChartTitle.Text + ", Test Description: ," + txtlegend1.Text + "," + txtlegend2.Text + "," + txtlegend3.Text);
                    // Each measured quantity's label gets a suffix from unitsBinding, called with
                    // a different number per label and with the current unit and temperature-unit
                    // fields. mAh, Units, Type of Dyno, Inertia, Pulse Counts, Tranny Ratio,
                    // FlywheelMarkers and Dummy get no suffix.
                    writer.WriteLine("RPM (Main), kV (Main), RPM (1st Gear), kV (1st Gear), RPM (2nd Gear), kV (2nd Gear), Speed" + unitsBinding(7, _currentunits, _tempunits) + ", Torque" + unitsBinding(8, _currentunits, _tempunits) + ", Power In" + unitsBinding(9, _currentunits, _tempunits) + ", Power Out" + unitsBinding(10, _currentunits, _tempunits) + ", Voltage" + unitsBinding(11, _currentunits, _tempunits) + ", Current" + unitsBinding(12, _currentunits, _tempunits) + ", mAh, Temp. #1" + unitsBinding(14, _currentunits, _tempunits) + ", Temp. #2" + unitsBinding(15, _currentunits, _tempunits) + ", Temp. #3" + unitsBinding(16, _currentunits, _tempunits) + ", Ambient Temp." + unitsBinding(17, _currentunits, _tempunits) + ", Units, Type of Dyno, Efficiency" + unitsBinding(18, _currentunits, _tempunits) + ", Time" + unitsBinding(19, _currentunits, _tempunits) + ", Inertia (kg·mm2), Pulse Counts, Tranny Ratio, FlywheelMarkers, Dummy");


                    // These marker lines are the only separators between runs in the file, so any
                    // code that reads this format back has to split on them.
                    writer.WriteLine("Test Run #1");
                    // The 26 property names match the 26 header labels in order, with Temp4 under
                    // "Ambient Temp.". Each string that ToCsv yields is written as one line.
                    foreach (var item in ToCsv<chartModel>(grdTest1.ItemsSource as ObservableCollection<SfChartVMMV.chartModel>, new List<string> { "RPM", "KV", "RPM_1G", "KV_1G", "RPM_2G", "KV_2G", "LinearSpeed", "Torque", "PowerIn", "PowerOut", "Voltage", "Current", "mAh", "Temp1", "Temp2", "Temp3", "Temp4", "Units", "TypeDyno", "Efficiency", "Time", "Inertia", "PulseCounts", "TrannyRatio", "FlywheelMarkers", "Dummy" }))
                    {
                        writer.WriteLine(item);
                    }

                    // Same property list as run #1, applied to the second grid's collection.
                    writer.WriteLine("Test Run #2");
                    foreach (var item in ToCsv<chartModel>(grdTest2.ItemsSource as ObservableCollection<SfChartVMMV.chartModel>, new List<string> { "RPM", "KV", "RPM_1G", "KV_1G", "RPM_2G", "KV_2G", "LinearSpeed", "Torque", "PowerIn", "PowerOut", "Voltage", "Current", "mAh", "Temp1", "Temp2", "Temp3", "Temp4", "Units", "TypeDyno", "Efficiency", "Time", "Inertia", "PulseCounts", "TrannyRatio", "FlywheelMarkers", "Dummy" }))
                    {
                        writer.WriteLine(item);
                    }

                    // Third and last section; after it the using block closes the file.
                    writer.WriteLine("Test Run #3");
                    foreach (var item in ToCsv<chartModel>(grdTest3.ItemsSource as ObservableCollection<SfChartVMMV.chartModel>, new List<string> { "RPM", "KV", "RPM_1G", "KV_1G", "RPM_2G", "KV_2G", "LinearSpeed", "Torque", "PowerIn", "PowerOut", "Voltage", "Current", "mAh", "Temp1", "Temp2", "Temp3", "Temp4", "Units", "TypeDyno", "Efficiency", "Time", "Inertia", "PulseCounts", "TrannyRatio", "FlywheelMarkers", "Dummy" }))
                    {
                        writer.WriteLine(item);
                    }
                }
            }

            // Reached on both the confirmed and the cancelled path, so the wait cursor set above
            // never outlives this handler when it returns normally.
            this.Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// Writes the same three-run layout as cmdSave_Click, but to a new temporary file with no
        /// dialog. The path stays in the tmpFilePath field after the method returns.
        /// </summary>
        private void saveTempFile()
        {
            // Path.GetTempFileName creates a zero-byte file with a unique name and returns its
            // full path, so every call replaces the previous value of tmpFilePath with a new file.
            tmpFilePath = Path.GetTempFileName();

            this.Cursor = Cursors.Wait;

            // FileMode.Create truncates the empty temp file that was just created and writes it
            // from the start.
            using (var writer = new StreamWriter(File.Open(tmpFilePath, FileMode.Create), Encoding.GetEncoding("Windows-1252")))
            {
                // Identical title line to the save handler, with all three legend texts.
                writer.WriteLine("Chart Title: ," + txtChartTitle.Text + ", Test Description: ," + txtlegend1.Text + "," + txtlegend2.Text + "," + txtlegend3.Text);
                writer.WriteLine("RPM (Main), kV (Main), RPM (1st Gear), kV (1st Gear), RPM (2nd Gear), kV (2nd Gear), Speed" + unitsBinding(7, _currentunits, _tempunits) + ", Torque" + unitsBinding(8, _currentunits, _tempunits) + ", Power In" + unitsBinding(9, _currentunits, _tempunits) + ", Power Out" + unitsBinding(10, _currentunits, _tempunits) + ", Voltage" + unitsBinding(11, _currentunits, _tempunits) + ", Current" + unitsBinding(12, _currentunits, _tempunits) + ", mAh, Temp. #1" + unitsBinding(14, _currentunits, _tempunits) + ", Temp. #2" + unitsBinding(15, _currentunits, _tempunits) + ", Temp. #3" + unitsBinding(16, _currentunits, _tempunits) + ", Ambient Temp." + unitsBinding(17, _currentunits, _tempunits) + ", Units, Type of Dyno, Efficiency" + unitsBinding(18, _currentunits, _tempunits) + ", Time" + unitsBinding(19, _currentunits, _tempunits) + ", Inertia (kg·mm2), Pulse Counts, Tranny Ratio, FlywheelMarkers, Dummy");


                // Run sections use the same markers and property order as the .tst save, so the
                // two outputs share one layout.
                writer.WriteLine("Test Run #1");
                foreach (var item in ToCsv<chartModel>(grdTest1.ItemsSource as ObservableCollection<SfChartVMMV.chartModel>, new List<string> { "RPM", "KV", "RPM_1G", "KV_1G", "RPM_2G", "KV_2G", "LinearSpeed", "Torque", "PowerIn", "PowerOut", "Voltage", "Current", "mAh", "Temp1", "Temp2", "Temp3", "Temp4", "Units", "TypeDyno", "Efficiency", "Time", "Inertia", "PulseCounts", "TrannyRatio", "FlywheelMarkers", "Dummy" }))
                {
                    writer.WriteLine(item);
                }

                writer.WriteLine("Test Run #2");
                foreach (var item in ToCsv<chartModel>(grdTest2.ItemsSource as ObservableCollection<SfChartVMMV.chartModel>, new List<string> { "RPM", "KV", "RPM_1G", "KV_1G", "RPM_2G", "KV_2G", "LinearSpeed", "Torque", "PowerIn", "PowerOut", "Voltage", "Current", "mAh", "Temp1", "Temp2", "Temp3", "Temp4", "Units", "TypeDyno", "Efficiency", "Time", "Inertia", "PulseCounts", "TrannyRatio", "FlywheelMarkers", "Dummy" }))
                {
                    writer.WriteLine(item);
                }

                writer.WriteLine("Test Run #3");
                foreach (var item in ToCsv<chartModel>(grdTest3.ItemsSource as ObservableCollection<SfChartVMMV.chartModel>, new List<string> { "RPM", "KV", "RPM_1G", "KV_1G", "RPM_2G", "KV_2G", "LinearSpeed", "Torque", "PowerIn", "PowerOut", "Voltage", "Current", "mAh", "Temp1", "Temp2", "Temp3", "Temp4", "Units", "TypeDyno", "Efficiency", "Time", "Inertia", "PulseCounts", "TrannyRatio", "FlywheelMarkers", "Dummy" }))
                {
                    writer.WriteLine(item);
                }
            }

            // Restores the normal cursor once the writer has been disposed.
            this.Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// Exports run #1 alone. The filter entry the user picks decides the layout: the full dyno
        /// layout or the shorter RC3 layout.
        /// </summary>
        private void cmdExportTest1_Click(object sender, RoutedEventArgs e)
        {
            // Both filter entries use *.csv, so the chosen entry, reported through FilterIndex, is
            // the only thing that tells the two formats apart. The suggested name is the first
            // legend text.
            SaveFileDialog dialog = new SaveFileDialog
            {
                Title = "Export dalraNix Run File",
                Filter = "Dyno files (*.csv)|*.csv|RC3 files (*.csv)|*.csv",
                FileName = txtlegend1.Text
            };

            if (dialog.ShowDialog() == true)
            {
                this.Cursor = Cursors.Wait;

                string filename = dialog.FileName;
                string filSafename = dialog.SafeFileName;
                // FilterIndex is 1-based, so 1 is "Dyno files" and 2 is "RC3 files", in the order
                // they appear in the filter string.
                switch (dialog.FilterIndex)
                {
                    // Dyno layout: a title line, the 26-column header, and the rows, with no "Test
                    // Run" marker because the file holds only one run.
                    case 1:
                        using (var writer = new StreamWriter(File.Open(filename, FileMode.Create), Encoding.GetEncoding("Windows-1252")))
                        {
                            // Unlike the three-run save, only this run's legend text follows "Test
                            // Description: ".
                            writer.WriteLine("Chart Title: ," + txtChartTitle.Text + ", Test Description: ," + txtlegend1.Text);
                            writer.WriteLine("RPM (Main), kV (Main), RPM (1st Gear), kV (1st Gear), RPM (2nd Gear), kV (2nd Gear), Speed" + unitsBinding(7, _currentunits, _tempunits) + ", Torque" + unitsBinding(8, _currentunits, _tempunits) + ", Power In" + unitsBinding(9, _currentunits, _tempunits) + ", Power Out" + unitsBinding(10, _currentunits, _tempunits) + ", Voltage" + unitsBinding(11, _currentunits, _tempunits) + ", Current" + unitsBinding(12, _currentunits, _tempunits) + ", mAh, Temp. #1" + unitsBinding(14, _currentunits, _tempunits) + ", Temp. #2" + unitsBinding(15, _currentunits, _tempunits) + ", Temp. #3" + unitsBinding(16, _currentunits, _tempunits) + ", Ambient Temp." + unitsBinding(17, _currentunits, _tempunits) + ", Units, Type of Dyno, Efficiency" + unitsBinding(18, _currentunits, _tempunits) + ", Time" + unitsBinding(19, _currentunits, _tempunits) + ", Inertia (kg·mm2), Pulse Counts, Tranny Ratio, FlywheelMarkers, Dummy");
                            // Same 26 property names, in the same order as the header.
                            foreach (var item in ToCsv<chartModel>(grdTest1.ItemsSource as ObservableCollection<SfChartVMMV.chartModel>, new List<string> { "RPM", "KV", "RPM_1G", "KV_1G", "RPM_2G", "KV_2G", "LinearSpeed", "Torque", "PowerIn", "PowerOut", "Voltage", "Current", "mAh", "Temp1", "Temp2", "Temp3", "Temp4", "Units", "TypeDyno", "Efficiency", "Time", "Inertia", "PulseCounts", "TrannyRatio", "FlywheelMarkers", "Dummy" }))
                            {
                                writer.WriteLine(item);
                            }
                        }
                        break;
                    // RC3 layout: no title line, and a fixed lower-case header without unit
                    // suffixes.
                    case 2:
                        using (var writer = new StreamWriter(File.Open(filename, FileMode.Create), Encoding.GetEncoding("Windows-1252")))
                        {
                            // The 17 header names pair in order with the 17 property names below.
                            // For example, the eighth header "power_in" is the eighth property
                            // "PowerIn", and "kV" lands thirteenth.
                            writer.WriteLine("rpm, torque, power_out, voltage, current, temp1, temp2, power_in, units, type, efficiency, time, kV, motor_inertia, counts, tranny_ratio, flywheel_marker");
                            // Gear columns, LinearSpeed, mAh, Temp3, Temp4 and Dummy are left out
                            // of this layout.
                            foreach (var item in ToCsv<chartModel>(grdTest1.ItemsSource as ObservableCollection<SfChartVMMV.chartModel>, new List<string> { "RPM", "Torque", "PowerOut", "Voltage", "Current", "Temp1", "Temp2", "PowerIn", "Units", "TypeDyno", "Efficiency", "Time", "KV", "Inertia", "PulseCounts", "TrannyRatio", "FlywheelMarkers" }))
                            {
                                writer.WriteLine(item);
                            }
                        }
                        break;
                }
                // Runs after either case, so the menu captions show the exported file name
                // whatever the format. SafeFileName is the name without its folder.
                cmdImportTest1.Header = "Test Run #1 - " + filSafename;
                // The delete item copies the import item's caption so both menus name the same
                // file.
                cmdDeleteTest1.Header = cmdImportTest1.Header;
            }

            this.Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// Same flow as the run #1 export, reading grdTest2 and txtlegend2 and renaming the run #2
        /// menu items.
        /// </summary>
        private void cmdExportTest2_Click(object sender, RoutedEventArgs e)
        {
            SaveFileDialog dialog = new SaveFileDialog
            {
                Title = "Export dalraNix Run File",
                Filter = "Dyno files (*.csv)|*.csv|RC3 files (*.csv)|*.csv",
                FileName = txtlegend2.Text
            };

            // Cancelling skips the write and the header changes, and only the cursor reset below
            // runs.
            if (dialog.ShowDialog() == true)
            {
                this.Cursor = Cursors.Wait;

                string filename = dialog.FileName;
                string filSafename = dialog.SafeFileName;
                // FilterIndex 1 selects the dyno layout and 2 selects the RC3 layout, as in the
                // run #1 export.
                switch (dialog.FilterIndex)
                {
                    case 1:
                        using (var writer = new StreamWriter(File.Open(filename, FileMode.Create), Encoding.GetEncoding("Windows-1252")))
                        {
                            writer.WriteLine("Chart Title: ," + txtChartTitle.Text + ", Test Description: ," + txtlegend2.Text);
                            writer.WriteLine("RPM (Main), kV (Main), RPM (1st Gear), kV (1st Gear), RPM (2nd Gear), kV (2nd Gear), Speed" + unitsBinding(7, _currentunits, _tempunits) + ", Torque" + unitsBinding(8, _currentunits, _tempunits) + ", Power In" + unitsBinding(9, _currentunits, _tempunits) + ", Power Out" + unitsBinding(10, _currentunits, _tempunits) + ", Voltage" + unitsBinding(11, _currentunits, _tempunits) + ", Current" + unitsBinding(12, _currentunits, _tempunits) + ", mAh, Temp. #1" + unitsBinding(14, _currentunits, _tempunits) + ", Temp. #2" + unitsBinding(15, _currentunits, _tempunits) + ", Temp. #3" + unitsBinding(16, _currentunits, _tempunits) + ", Ambient Temp." + unitsBinding(17, _currentunits, _tempunits) + ", Units, Type of Dyno, Efficiency" + unitsBinding(18, _currentunits, _tempunits) + ", Time" + unitsBinding(19, _currentunits, _tempunits) + ", Inertia (kg·mm2), Pulse Counts, Tranny Ratio, FlywheelMarkers, Dummy");
                            foreach (var item in ToCsv<chartModel>(grdTest2.ItemsSource as ObservableCollection<SfChartVMMV.chartModel>, new List<string> { "RPM", "KV", "RPM_1G", "KV_1G", "RPM_2G", "KV_2G", "LinearSpeed", "Torque", "PowerIn", "PowerOut", "Voltage", "Current", "mAh", "Temp1", "Temp2", "Temp3", "Temp4", "Units", "TypeDyno", "Efficiency", "Time", "Inertia", "PulseCounts", "TrannyRatio", "FlywheelMarkers", "Dummy" }))
                            {
                                writer.WriteLine(item);
                            }
                        }
                        break;
                    case 2:
                        using (var writer = new StreamWriter(File.Open(filename, FileMode.Create), Encoding.GetEncoding("Windows-1252")))
                        {
                            writer.WriteLine("rpm, torque, power_out, voltage, current, temp1, temp2, power_in, units, type, efficiency, time, kV, motor_inertia, counts, tranny_ratio, flywheel_marker");
                            foreach (var item in ToCsv<chartModel>(grdTest2.ItemsSource as ObservableCollection<SfChartVMMV.chartModel>, new List<string> { "RPM", "Torque", "PowerOut", "Voltage", "Current", "Temp1", "Temp2", "PowerIn", "Units", "TypeDyno", "Efficiency", "Time", "KV", "Inertia", "PulseCounts", "TrannyRatio", "FlywheelMarkers" }))
                            {
                                writer.WriteLine(item);
                            }
                        }
                        break;
                }
                cmdImportTest2.Header = "Test Run #2 - " + filSafename;
                cmdDeleteTest2.Header = cmdImportTest2.Header;
            }

            this.Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// Same flow as the run #1 export, reading grdTest3 and txtlegend3 and renaming the run #3
        /// menu items.
        /// </summary>
        private void cmdExportTest3_Click(object sender, RoutedEventArgs e)
        {
            SaveFileDialog dialog = new SaveFileDialog
            {
                Title = "Export dalraNix Run File",
                Filter = "Dyno files (*.csv)|*.csv|RC3 files (*.csv)|*.csv",
                FileName = txtlegend3.Text
            };

            if (dialog.ShowDialog() == true)
            {
                this.Cursor = Cursors.Wait;

                string filename = dialog.FileName;
                string filSafename = dialog.SafeFileName;
                // The FilterIndex cases and their column lists are the same as in the run #1
                // export.
                switch (dialog.FilterIndex)
                {
                    case 1:
                        using (var writer = new StreamWriter(File.Open(filename, FileMode.Create), Encoding.GetEncoding("Windows-1252")))
                        {
                            writer.WriteLine("Chart Title: ," + txtChartTitle.Text + ", Test Description: ," + txtlegend3.Text);
                            writer.WriteLine("RPM (Main), kV (Main), RPM (1st Gear), kV (1st Gear), RPM (2nd Gear), kV (2nd Gear), Speed" + unitsBinding(7, _currentunits, _tempunits) + ", Torque" + unitsBinding(8, _currentunits, _tempunits) + ", Power In" + unitsBinding(9, _currentunits, _tempunits) + ", Power Out" + unitsBinding(10, _currentunits, _tempunits) + ", Voltage" + unitsBinding(11, _currentunits, _tempunits) + ", Current" + unitsBinding(12, _currentunits, _tempunits) + ", mAh, Temp. #1" + unitsBinding(14, _currentunits, _tempunits) + ", Temp. #2" + unitsBinding(15, _currentunits, _tempunits) + ", Temp. #3" + unitsBinding(16, _currentunits, _tempunits) + ", Ambient Temp." + unitsBinding(17, _currentunits, _tempunits) + ", Units, Type of Dyno, Efficiency" + unitsBinding(18, _currentunits, _tempunits) + ", Time" + unitsBinding(19, _currentunits, _tempunits) + ", Inertia (kg·mm2), Pulse Counts, Tranny Ratio, FlywheelMarkers, Dummy");
                            foreach (var item in ToCsv<chartModel>(grdTest3.ItemsSource as ObservableCollection<SfChartVMMV.chartModel>, new List<string> { "RPM", "KV", "RPM_1G", "KV_1G", "RPM_2G", "KV_2G", "LinearSpeed", "Torque", "PowerIn", "PowerOut", "Voltage", "Current", "mAh", "Temp1", "Temp2", "Temp3", "Temp4", "Units", "TypeDyno", "Efficiency", "Time", "Inertia", "PulseCounts", "TrannyRatio", "FlywheelMarkers", "Dummy" }))
                            {
                                writer.WriteLine(item);
                            }
                        }
                        break;
                    case 2:
                        using (var writer = new StreamWriter(File.Open(filename, FileMode.Create), Encoding.GetEncoding("Windows-1252")))
                        {
                            writer.WriteLine("rpm, torque, power_out, voltage, current, temp1, temp2, power_in, units, type, efficiency, time, kV, motor_inertia, counts, tranny_ratio, flywheel_marker");
                            foreach (var item in ToCsv<chartModel>(grdTest3.ItemsSource as ObservableCollection<SfChartVMMV.chartModel>, new List<string> { "RPM", "Torque", "PowerOut", "Voltage", "Current", "Temp1", "Temp2", "PowerIn", "Units", "TypeDyno", "Efficiency", "Time", "KV", "Inertia", "PulseCounts", "TrannyRatio", "FlywheelMarkers" }))
                            {
                                writer.WriteLine(item);
                            }
                        }
                        break;
                }
                // Captions change only after the file has been written by either case.
                cmdImportTest3.Header = "Test Run #3 - " + filSafename;
                cmdDeleteTest3.Header = cmdImportTest3.Header;
            }

            this.Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// Clears no data. It only re-runs the legend visibility and layout routines, in that
        /// order.
        /// </summary>
        private void cmdDelete_Click(object sender, RoutedEventArgs e)
        {
            LegendShowHide();
            chartLegendOrganize();
         }

        /// <summary>
        /// Empties run #1 after a Yes/No confirmation and puts its text and menu captions back to
        /// their defaults.
        /// </summary>
        private void cmdDeleteTest1_Click(object sender, RoutedEventArgs e)
        {
            // Any answer other than Yes leaves the grid, legend and captions unchanged.
            MessageBoxResult result = System.Windows.MessageBox.Show("Do you like to delete (clear) Test Run #1?", "Delete Test", MessageBoxButton.YesNo, MessageBoxImage.Question);
            if (result == MessageBoxResult.Yes)
            {
                (grdTest1.ItemsSource as ObservableCollection<SfChartVMMV.chartModel>).Clear();
                // The default legend keeps its trailing space, as the other runs' defaults do.
                txtlegend1.Text = "T1 ";
                // Resets the import caption, and the export and delete captions take the plain run
                // name.
                cmdImportTest1.Header = "to Test Run #1";
                cmdExportTest1.Header = "Test Run #1";
                cmdDeleteTest1.Header = cmdExportTest1.Header;
                // Recomputes the grid summary once the collection is empty.
                SummaryOnDatagrid();
            }

        }
        /// <summary>
        /// Same confirm-and-clear sequence for run #2, with default legend "T2 ".
        /// </summary>
        private void cmdDeleteTest2_Click(object sender, RoutedEventArgs e)
        {
            MessageBoxResult result = System.Windows.MessageBox.Show("Do you like to delete (clear) Test Run #2?", "Delete Test", MessageBoxButton.YesNo, MessageBoxImage.Question);
            if (result == MessageBoxResult.Yes)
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
        /// Same confirm-and-clear sequence for run #3, with default legend "T3 ".
        /// </summary>
        private void cmdDeleteTest3_Click(object sender, RoutedEventArgs e)
        {
            MessageBoxResult result = System.Windows.MessageBox.Show("Do you like to delete (clear) Test Run #3?", "Delete Test", MessageBoxButton.YesNo, MessageBoxImage.Question);
            if (result == MessageBoxResult.Yes)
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
        /// Clears all runs. A confirmation appears only when at least one run holds rows, and the
        /// legend and summary are refreshed in every case.
        /// </summary>
        private void cmdDeleteAll_Click(object sender, RoutedEventArgs e)
        {
            // Adds up the row counts of the three bound collections. For example, 0 + 12 + 0 is
            // greater than 0, so the prompt is shown.
            if ((grdTest1.ItemsSource as ObservableCollection<SfChartVMMV.chartModel>).Count() + (grdTest2.ItemsSource as ObservableCollection<SfChartVMMV.chartModel>).Count() + (grdTest3.ItemsSource as ObservableCollection<SfChartVMMV.chartModel>).Count() > 0)
            {
                // On No, nothing is cleared, but the legend and summary refresh below still runs.
                MessageBoxResult result = System.Windows.MessageBox.Show("Would you like to delete all tests?", "Delete All", MessageBoxButton.YesNo, MessageBoxImage.Question);
                if (result == MessageBoxResult.Yes)
                {
                    (grdTest1.ItemsSource as ObservableCollection<SfChartVMMV.chartModel>).Clear();
                    (grdTest2.ItemsSource as ObservableCollection<SfChartVMMV.chartModel>).Clear();
                    (grdTest3.ItemsSource as ObservableCollection<SfChartVMMV.chartModel>).Clear();
                    // Legend texts go back to their defaults only on the confirmed path.
                    txtlegend1.Text = "T1 ";
                    txtlegend2.Text = "T2 ";
                    txtlegend3.Text = "T3 ";
                    // ClearToolBarHeaders resets the menu captions for all runs in one call, where
                    // the single-run deletes set each caption themselves.
                    ClearToolBarHeaders();
                }
            }
            else
            {
                (grdTest2.ItemsSource as ObservableCollection<SfChartVMMV.chartModel>).Clear();
                (grdTest2.ItemsSource as ObservableCollection<SfChartVMMV.chartModel>).Clear();
                (grdTest3.ItemsSource as ObservableCollection<SfChartVMMV.chartModel>).Clear();
                // With no rows in any run, the collections are cleared and the captions reset
                // without a prompt, and the legend texts are left as they are.
                ClearToolBarHeaders();
            }
            // Legend visibility, then legend layout, then the summary, run after either branch.
            LegendShowHide();
            chartLegendOrganize();
            SummaryOnDatagrid();
        }

        /// <summary>
        /// Closes the serial link, stops polling and the throttle link if it is active, and then
        /// closes the window.
        /// </summary>
        private void cmdExit_Click(object sender, RoutedEventArgs e)
        {
            // Any exception in the shutdown steps is swallowed, so the window still closes, but
            // the steps after the one that threw are skipped.
            try
            {
                // The port is closed first, so if this throws, the timers and button states below
                // are not touched.
                serialPort.Close();
                // Shows the connect button again and hides disconnect, so the UI matches the
                // closed port.
                cmdConnect.Visibility = Visibility.Visible;
                cmdDisconnect.Visibility = Visibility.Collapsed;
                dataTimer.Stop();
                // Called after the data timer stops, so no further timer tick runs while the board
                // log is disconnected.
                dynoboard_log_disc();
                // A collapsed connect-throttle button is the state in which the throttle is
                // connected, since the steps below set it visible again after disconnecting.
                if (cmdConnThrottle.Visibility == Visibility.Collapsed)
                {
                    // Disconnects before stopping pololuTimer and then swaps the throttle buttons
                    // back to the disconnected state.
                    TryToDisconnect();
                    pololuTimer.Stop();
                    cmdConnThrottle.Visibility = Visibility.Visible;
                    cmdDiscThrottle.Visibility = Visibility.Collapsed;

                    // Disables the stop button, since the throttle link is now closed.
                    btnStop.IsEnabled = false;
                }
            }
            catch (Exception)
            {
                //do nothing
            }

            // Runs outside the try block, so the window closes whether or not shutdown succeeded.
            this.Close();
        }

        #endregion

    }
}
