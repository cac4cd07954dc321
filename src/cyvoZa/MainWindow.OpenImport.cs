/*
 * Loads saved dyno runs into the three test grids and sends throttle calibration targets to
 * channel 0 of the Pololu Usc device. A .tst file fills all three grids in one pass, with marker
 * rows choosing the grid. A .csv run fills the one grid picked from the menu and accepts either a
 * 25-column layout or an older one whose first header cell is "rpm". Both loaders append to the
 * grids' ObservableCollection sources, which cmdNew and cmdOpen clear. Both end with
 * typeChartRefresh and SummaryOnDatagrid, even after an error. ToCsv builds comma-joined lines by
 * reflection.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Win32;
using System.Windows.Threading;
using System.IO;
using System.Globalization;
using Syncfusion.UI.Xaml.Grid;
using Pololu.Usc;
using System.Windows.Input;
using Syncfusion.UI.Xaml.Gauges;
using Syncfusion.SfSkinManager;
using Syncfusion.Windows.Shared;
using Syncfusion.Pdf;

namespace cyvoZa
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Runs on every selection change of the throttle tab control but acts only when the
        /// calibration tab is the one selected. Accepting the disclaimer keeps the user on
        /// calibration. Declining sends them back to the main throttle tab with the stored settings
        /// reloaded.
        /// </summary>
        private void tabControlThrottle_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The branch below moves the selection away from calibration. The SelectionChanged
            // raised by that move finds this check false, so the disclaimer is not shown a second
            // time.
            if (tabThCalibration.IsSelected)
            {
                if (MessageBox.Show("Disclaimer: For your safety, and the safety of your equipment, always power off the vehicle, motor or engine before performing the throttle calibration. " +
                    "By selecting 'YES', you agree that the vehicle, motor or engine it's powered off.", "Throttle Calibration", MessageBoxButton.YesNo, MessageBoxImage.Exclamation) == MessageBoxResult.Yes)
                {
                    // Disabling tabTh holds the user on the calibration tab until
                    // cmdCancelTHSettings_Click enables it again.
                    tabTh.IsEnabled = false;
                    tabThCalibration.IsSelected = true;
                }
                else
                {
                    // Reloading the stored throttle settings discards any slider values left from
                    // an earlier visit, before the tab is switched back.
                    LoadThrottleSettings();
                    tabTh.IsEnabled = true;
                    tabThCalibration.IsSelected = false;
                    tabTh.IsSelected = true;
                    // Focus moves into the sequence grid on the main throttle tab, away from the
                    // tab headers.
                    grdSequence.Focus();
                }
            }
        }
        /// <summary>
        /// All three calibration sliders send their value to the same output, channel 0, so
        /// whichever slider moved last sets the target. btnStop being enabled stands for a
        /// connected device here, as cmdCancelTHSettings_Click also treats it. While btnStop is
        /// disabled, moving a slider only changes the slider.
        /// </summary>
        private void sliderNeutral_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (btnStop.IsEnabled == true)
            {
                // The slider's double value is narrowed to float by formatting it and parsing it
                // back. This round-trips because ToString and float.Parse both use the current
                // culture.
                float setvalue = float.Parse(sliderNeutral.Value.ToString());
                // PWMtoPololu converts the slider value into the unit setTarget takes.
                // Convert.ToUInt16 throws OverflowException if that result is below 0 or above
                // 65535.
                usc.setTarget(0, Convert.ToUInt16(PWMtoPololu(setvalue)));
            }
        }
        /// <summary>
        /// Same path as the neutral slider: it sends only while btnStop is enabled, and always to
        /// channel 0.
        /// </summary>
        private void sliderFullThrottle_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (btnStop.IsEnabled == true)
            {
                float setvalue = float.Parse(sliderFullThrottle.Value.ToString());
                usc.setTarget(0, Convert.ToUInt16(PWMtoPololu(setvalue)));
            }
        }

        /// <summary>
        /// Same path again; the brake value replaces whatever target the other two sliders last set
        /// on channel 0.
        /// </summary>
        private void sliderFullBrake_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (btnStop.IsEnabled == true)
            {
                float setvalue = float.Parse(sliderFullBrake.Value.ToString());
                usc.setTarget(0, Convert.ToUInt16(PWMtoPololu(setvalue)));
            }
        }

        /// <summary>
        /// Leaving calibration without saving. Settings are reloaded before the tabs are switched,
        /// so the calibration tab closes with the stored values rather than the slider values.
        /// The sliders are reset with btnStop disabled so their handlers send nothing, and a
        /// connected board is then returned to the saved neutral target.
        /// </summary>
        private void cmdCancelTHSettings_Click(object sender, RoutedEventArgs e)
        {
            // The connection state is captured first because btnStop doubles as the flag the
            // slider handlers check. It is put back exactly as it was, enabled or not.
            bool connected = btnStop.IsEnabled;
            btnStop.IsEnabled = false;
            // The finally restores btnStop even if LoadThrottleSettings throws, so a failed reload
            // cannot leave the sliders cut off from the device.
            try
            {
                LoadThrottleSettings();
            }
            finally
            {
                btnStop.IsEnabled = connected;
            }
            if (connected)
            {
                // The neutral value is read back from the saved settings, not from sliderNeutral.
                // It is formatted with ToString, parsed in the current culture, and sent to
                // channel 0 through the same PWMtoPololu conversion the sliders use.
                usc.setTarget(0, Convert.ToUInt16(PWMtoPololu(float.Parse(Properties.Settings.Default["PololuNeutral"].ToString()))));
            }
            // Calibration is deselected before tabTh is selected. The SelectionChanged this raises
            // finds calibration not selected, so tabControlThrottle_SelectionChanged does nothing
            // and no disclaimer appears.
            tabThCalibration.IsSelected = false;
            // Re-enables the tab that was disabled when the disclaimer was accepted, before
            // selecting it again.
            tabTh.IsEnabled = true;
            tabTh.IsSelected = true;
            chart.Focus();
        }

        /// <summary>
        /// Returns the dyno status panel to its not-connected texts and zeroes the eight readout
        /// labels and the gauge. It reads no state and only sets UI properties, so calling it more
        /// than once gives the same result.
        /// </summary>
        private void dynoboard_log_disc()
        {
            // Status panel
            stsDynoConn.Content = "Status: Not Connected";
            stsDynoPort.Content = "Port: None";
            stsTypeDyno.Content = "Type of Dyno: None";
            stsUnits.Content = "Units: None";
            stsDynoFirmware.Content = "Dyno Firmware Version: None";
            stsDynoFreq.Content = "Frequency: None";

            lbl1.Content = "0";
            lbl2.Content = "0";
            lbl3.Content = "0";
            lbl4.Content = "0";
            lbl5.Content = "0";
            lbl6.Content = "0";
            lbl7.Content = "0";
            lbl8.Content = "0";

            // The gauge pointer and its centre text are reset together so the needle and the
            // number both show 0.
            pointer.EndValue = 0;
            gaugeCenterValue.Content = "0";
        }

        /// <summary>
        /// Empties all three test grids. A confirmation is asked only when at least one grid holds
        /// a row; with all three empty the grids are cleared without asking. The legend and summary
        /// refresh at the end runs whether or not anything was cleared.
        /// </summary>
        private void cmdNew_Click(object sender, RoutedEventArgs e)
        {
            // Erase all previous data.  Provide a prompt upon deletion
            var varDynoDataTest1 = grdTest1.ItemsSource as ObservableCollection<SfChartVMMV.chartModel>;
            // ItemsSource must be an ObservableCollection of chartModel; otherwise the as-cast
            // gives null and Count throws ArgumentNullException before any prompt. Example: counts
            // of 0, 5 and 0 sum to 5, so the prompt is shown.
            int intTest1Cnt = varDynoDataTest1.Count();

            var varDynoDataTest2 = grdTest2.ItemsSource as ObservableCollection<SfChartVMMV.chartModel>;
            int intTest2Cnt = varDynoDataTest2.Count();

            var varDynoDataTest3 = grdTest3.ItemsSource as ObservableCollection<SfChartVMMV.chartModel>;
            int intTest3Cnt = varDynoDataTest3.Count();

            if (intTest1Cnt + intTest2Cnt + intTest3Cnt > 0)
            {
                if (MessageBox.Show("Would you like to clear all tests?", "New Tests", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                {
                    (grdTest1.ItemsSource as ObservableCollection<SfChartVMMV.chartModel>).Clear();
                    (grdTest2.ItemsSource as ObservableCollection<SfChartVMMV.chartModel>).Clear();
                    (grdTest3.ItemsSource as ObservableCollection<SfChartVMMV.chartModel>).Clear();
                    // Legend texts go back to their default labels, each with a trailing space.
                    // These are the same values cmdOpen uses after clearing.
                    txtlegend1.Text = "T1 ";
                    txtlegend2.Text = "T2 ";
                    txtlegend3.Text = "T3 ";
                    // Menu headers lose the file names importDynoTest put into them, and the chart
                    // title is emptied.
                    ClearToolBarHeaders();
                }
            }
            else
            {
                (grdTest2.ItemsSource as ObservableCollection<SfChartVMMV.chartModel>).Clear();
                (grdTest2.ItemsSource as ObservableCollection<SfChartVMMV.chartModel>).Clear();
                (grdTest3.ItemsSource as ObservableCollection<SfChartVMMV.chartModel>).Clear();
                txtlegend1.Text = "T1 ";
                txtlegend2.Text = "T2 ";
                txtlegend3.Text = "T3 ";
                ClearToolBarHeaders();
            }
            // These three calls run after either branch, and also after the user answers No. The
            // legend layout and summary therefore reflect whatever the grids now hold.
            LegendShowHide();
            chartLegendOrganize();
            SummaryOnDatagrid();
        }

        /// <summary>
        /// Restores the import and delete menu headers of the three runs to their default texts and
        /// empties the chart title. This undoes what importDynoTest and openDynoTest write there.
        /// cmdNew and cmdOpen call it after clearing the grids.
        /// </summary>
        private void ClearToolBarHeaders()
        {
            cmdImportTest1.Header = "to Test Run #1";
            cmdDeleteTest1.Header = "Test Run #1";
            cmdImportTest2.Header = "to Test Run #2";
            cmdDeleteTest2.Header = "Test Run #2";
            cmdImportTest3.Header = "to Test Run #3";
            cmdDeleteTest3.Header = "Test Run #3";
            txtChartTitle.Text = "";
        }

        /// <summary>
        /// Replaces all test records with the contents of a chosen .tst file. The dialog is shown
        /// first; existing rows are counted only after a file is picked, and the user is asked to
        /// confirm only if any exist. Answering No leaves every grid untouched and reads nothing.
        /// </summary>
        private void cmdOpen_Click(object sender, RoutedEventArgs e)
        {
            // These legend calls run before the dialog, against the grids as they are now. After
            // loading, openDynoTest itself refreshes the chart and summary.
            LegendShowHide();
            chartLegendOrganize();
            OpenFileDialog OPDLG = new OpenFileDialog();
            // Set title and filter for file extension
            OPDLG.Title = "Open dalraNix Test File";
            OPDLG.Filter = "dalraNix Test |*.tst";

            // Process open file dialog box results 
            Nullable<bool> result = OPDLG.ShowDialog();
            // ShowDialog returns a nullable bool; a cancelled dialog gives false, so nothing below
            // runs.
            if (result == true)
            {
                // First delete all test records and prompt user if there's records to delete
                var varDynoDataTest1 = grdTest1.ItemsSource as ObservableCollection<SfChartVMMV.chartModel>;
                int intTest1Cnt = varDynoDataTest1.Count();

                var varDynoDataTest2 = grdTest2.ItemsSource as ObservableCollection<SfChartVMMV.chartModel>;
                int intTest2Cnt = varDynoDataTest2.Count();

                var varDynoDataTest3 = grdTest3.ItemsSource as ObservableCollection<SfChartVMMV.chartModel>;
                int intTest3Cnt = varDynoDataTest3.Count();

                // With all three grids already empty there is nothing to confirm, so the file is
                // loaded at once without resetting legends or headers. Row 0 of the file sets the
                // title and legends in any case.
                if (intTest1Cnt + intTest2Cnt + intTest3Cnt > 0)
                {
                    // Clearing happens only on Yes. openDynoTest appends rows and never clears the
                    // grids itself, so without this step old and new records would be mixed.
                    if (MessageBox.Show("All existing test records will be replaced by the selected file. Would you like to continue?", "Replace Test File", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                    {
                        (grdTest1.ItemsSource as ObservableCollection<SfChartVMMV.chartModel>).Clear();
                        (grdTest2.ItemsSource as ObservableCollection<SfChartVMMV.chartModel>).Clear();
                        (grdTest3.ItemsSource as ObservableCollection<SfChartVMMV.chartModel>).Clear();
                        txtlegend1.Text = "T1 ";
                        txtlegend2.Text = "T2 ";
                        txtlegend3.Text = "T3 ";
                        ClearToolBarHeaders();
                    }
                    else
                        return;
                }
                // SafeFileName is the name without its folder and FileName is the full path;
                // openDynoTest opens the full path.
                string fileName = OPDLG.SafeFileName;
                string filePath = OPDLG.FileName;
                openDynoTest(filePath, fileName);
            }
        }

        /// <summary>
        /// Loads a file in the .tst layout from a given path, with no dialog and no confirmation.
        /// openDynoTest never clears the grids, so rows are added to whatever the grids already
        /// hold. The title and legends are overwritten from the file's first row.
        /// </summary>
        public void OpenTempFile(string tempFilePath)
        {
            openDynoTest(tempFilePath, "");
        }

        /// <summary>
        /// Layout expected: row 0 holds the chart title in column 1 and the three legends in
        /// columns 3 to 5; row 1 is the column header; each later row is either a "Test Run #n"
        /// marker or 25 numeric columns. The marker selects the grid that receives the numeric rows
        /// that follow it. Any exception (short row, bad number, unreadable file) ends the load
        /// with a message. Rows added before the error stay in the grids, and the chart and summary
        /// are refreshed to show them.
        /// </summary>
        private void openDynoTest(string path, string fileName)
        {
            // The load runs synchronously on the calling thread. The wait cursor stays until one
            // of the two Arrow resets below, on success or in the catch.
            this.Cursor = System.Windows.Input.Cursors.Wait;
            // test_num starts at 0, a value no case of the switch below handles. Numeric rows
            // before the first "Test Run #n" marker are still parsed, so a bad number there ends
            // the load, but they are added to no grid.
            int intRowCnt = 0, test_num = 0;
            try
            {
                // The using block closes the file whether the loop ends normally or an exception
                // jumps to the catch.
                using (StreamReader sr = new StreamReader(path))
                {
                    // The 25 locals are declared once per file and reassigned for each numeric
                    // row; every one is set before the switch reads it.
                    float intRPM, floatKV, floatRPM_1G, floatKV_1G, floatRPM_2G, floatKV_2G, floatLinearSpeed, floatTorque, floatPowerIn, floatPowerOut, floatVoltage, floatCurrent;
                    float floatmAh, floatTemp1, floatTemp2, floatTemp3, floatTemp4, floatUnits, floatTypeDyno, floatEfficiency, floatTime, floatInertia, floatPulses, floatTrannyRatio, floatFlywheelMarkers;
                    // An empty file skips the loop entirely. Nothing is set, and the chart and
                    // summary are refreshed over the unchanged grids.
                    while (!sr.EndOfStream)
                    {
                        string line = sr.ReadLine();

                        // split out the data to be entered in the datagrid

                        string[] values = line.Split(',');

                        if (intRowCnt == 0)
                        {
                            // Row 0 needs at least six cells, or indexing throws and ends the
                            // load. Cells are split on every comma with no quoting, so each cell's
                            // position depends on the earlier cells containing no comma.
                            txtChartTitle.Text = values[1];
                            txtlegend1.Text = values[3];
                            txtlegend2.Text = values[4];
                            txtlegend3.Text = values[5];
                        }

                        else if (intRowCnt == 1)
                        {
                            // The header row sets the temperature unit from one character: the one
                            // at index 12, the 13th, of the 14th header cell. "F" gives _tempunits
                            // 1 and any other character gives 2. A cell of 12 characters or fewer
                            // makes Substring throw, which ends the load before any data row.
                            if (values[13].Substring(12, 1) == "F")
                                _tempunits = 1;
                            else
                                _tempunits = 2;
                        }

                        else if (intRowCnt > 1)
                        {
                            // Marker rows are matched on the exact text of the first cell and
                            // switch the target grid for all rows until the next marker. Trace:
                            // rows 0 and 1 are title and header, row 2 "Test Run #1" sets test_num
                            // 1, and rows 3 to 9 go to grdTest1. Then row 10 "Test Run #2" sends
                            // rows 11 onward to grdTest2. A marker may repeat, and its grid then
                            // receives more rows.
                            if (values[0] == "Test Run #1")
                            {
                                test_num = 1;
                            }
                            else if (values[0] == "Test Run #2")
                            {
                                test_num = 2;
                            }
                            else if (values[0] == "Test Run #3")
                            {
                                test_num = 3;
                            }
                            else
                            {
                                // Numbers are read with a decimal point, as ToCsv writes them,
                                // whatever the PC's regional settings.
                                intRPM = float.Parse(values[0], CultureInfo.InvariantCulture);
                                // Cells after index 24 are ignored. The cell order matches the
                                // model fields in the initializers below, from index 0 for RPM to
                                // index 24 for FlywheelMarkers.
                                floatKV = float.Parse(values[1], CultureInfo.InvariantCulture);
                                floatRPM_1G = float.Parse(values[2], CultureInfo.InvariantCulture);
                                floatKV_1G = float.Parse(values[3], CultureInfo.InvariantCulture);
                                floatRPM_2G = float.Parse(values[4], CultureInfo.InvariantCulture);
                                floatKV_2G = float.Parse(values[5], CultureInfo.InvariantCulture);
                                floatLinearSpeed = float.Parse(values[6], CultureInfo.InvariantCulture);
                                floatTorque = float.Parse(values[7], CultureInfo.InvariantCulture);
                                floatPowerIn = float.Parse(values[8], CultureInfo.InvariantCulture);
                                floatPowerOut = float.Parse(values[9], CultureInfo.InvariantCulture);
                                floatVoltage = float.Parse(values[10], CultureInfo.InvariantCulture);
                                floatCurrent = float.Parse(values[11], CultureInfo.InvariantCulture);
                                floatmAh = float.Parse(values[12], CultureInfo.InvariantCulture);
                                floatTemp1 = float.Parse(values[13], CultureInfo.InvariantCulture);
                                floatTemp2 = float.Parse(values[14], CultureInfo.InvariantCulture);
                                floatTemp3 = float.Parse(values[15], CultureInfo.InvariantCulture);
                                floatTemp4 = float.Parse(values[16], CultureInfo.InvariantCulture);
                                floatUnits = float.Parse(values[17], CultureInfo.InvariantCulture);
                                floatTypeDyno = float.Parse(values[18], CultureInfo.InvariantCulture);
                                floatEfficiency = float.Parse(values[19], CultureInfo.InvariantCulture);
                                floatTime = float.Parse(values[20], CultureInfo.InvariantCulture);
                                floatInertia = float.Parse(values[21], CultureInfo.InvariantCulture);
                                floatPulses = float.Parse(values[22], CultureInfo.InvariantCulture);
                                floatTrannyRatio = float.Parse(values[23], CultureInfo.InvariantCulture);
                                floatFlywheelMarkers = float.Parse(values[24], CultureInfo.InvariantCulture);

                                // The three cases differ only in the target grid. Each Add raises
                                // the ObservableCollection's change notification for the bound
                                // grid.
                                switch (test_num)
                                {
                                    case 1:
                                        (grdTest1.ItemsSource as ObservableCollection<SfChartVMMV.chartModel>).Add(new SfChartVMMV.chartModel()
                                        {
                                            RPM = intRPM,
                                            KV = floatKV,
                                            RPM_1G = floatRPM_1G,
                                            KV_1G = floatKV_1G,
                                            RPM_2G = floatRPM_2G,
                                            KV_2G = floatKV_2G,
                                            LinearSpeed = floatLinearSpeed,
                                            Torque = floatTorque,
                                            PowerIn = floatPowerIn,
                                            PowerOut = floatPowerOut,
                                            Voltage = floatVoltage,
                                            Current = floatCurrent,
                                            mAh = floatmAh,
                                            Temp1 = floatTemp1,
                                            Temp2 = floatTemp2,
                                            Temp3 = floatTemp3,
                                            Temp4 = floatTemp4,
                                            Units = floatUnits,
                                            TypeDyno = floatTypeDyno,
                                            Efficiency = floatEfficiency,
                                            Time = floatTime,
                                            Inertia = floatInertia,
                                            PulseCounts = floatPulses,
                                            TrannyRatio = floatTrannyRatio,
                                            FlywheelMarkers = floatFlywheelMarkers,
                                            Dummy = 0.00f
                                        });
                                        // _currentunits is overwritten by every added row, so
                                        // after the load it holds the units of the last row added
                                        // in any grid. Convert.ToInt16 rounds the float to the
                                        // nearest integer, ties to even: 1.0 gives 1 and 2.5 gives
                                        // 2.
                                        _currentunits = Convert.ToInt16(floatUnits);
                                        break;

                                    case 2:
                                        (grdTest2.ItemsSource as ObservableCollection<SfChartVMMV.chartModel>).Add(new SfChartVMMV.chartModel()
                                        {
                                            RPM = intRPM,
                                            KV = floatKV,
                                            RPM_1G = floatRPM_1G,
                                            KV_1G = floatKV_1G,
                                            RPM_2G = floatRPM_2G,
                                            KV_2G = floatKV_2G,
                                            LinearSpeed = floatLinearSpeed,
                                            Torque = floatTorque,
                                            PowerIn = floatPowerIn,
                                            PowerOut = floatPowerOut,
                                            Voltage = floatVoltage,
                                            Current = floatCurrent,
                                            mAh = floatmAh,
                                            Temp1 = floatTemp1,
                                            Temp2 = floatTemp2,
                                            Temp3 = floatTemp3,
                                            Temp4 = floatTemp4,
                                            Units = floatUnits,
                                            TypeDyno = floatTypeDyno,
                                            Efficiency = floatEfficiency,
                                            Time = floatTime,
                                            Inertia = floatInertia,
                                            PulseCounts = floatPulses,
                                            TrannyRatio = floatTrannyRatio,
                                            FlywheelMarkers = floatFlywheelMarkers,
                                            Dummy = 0.00f
                                        });
                                        _currentunits = Convert.ToInt16(floatUnits);
                                        break;

                                    case 3:
                                        (grdTest3.ItemsSource as ObservableCollection<SfChartVMMV.chartModel>).Add(new SfChartVMMV.chartModel()
                                        {
                                            RPM = intRPM,
                                            KV = floatKV,
                                            RPM_1G = floatRPM_1G,
                                            KV_1G = floatKV_1G,
                                            RPM_2G = floatRPM_2G,
                                            KV_2G = floatKV_2G,
                                            LinearSpeed = floatLinearSpeed,
                                            Torque = floatTorque,
                                            PowerIn = floatPowerIn,
                                            PowerOut = floatPowerOut,
                                            Voltage = floatVoltage,
                                            Current = floatCurrent,
                                            mAh = floatmAh,
                                            Temp1 = floatTemp1,
                                            Temp2 = floatTemp2,
                                            Temp3 = floatTemp3,
                                            Temp4 = floatTemp4,
                                            Units = floatUnits,
                                            TypeDyno = floatTypeDyno,
                                            Efficiency = floatEfficiency,
                                            Time = floatTime,
                                            Inertia = floatInertia,
                                            PulseCounts = floatPulses,
                                            TrannyRatio = floatTrannyRatio,
                                            FlywheelMarkers = floatFlywheelMarkers,
                                            Dummy = 0.00f
                                        });
                                        _currentunits = Convert.ToInt16(floatUnits);
                                        break;
                                }
                            }
                        }
                        // Every line is counted, markers and data alike, so only rows 0 and 1 are
                        // treated as title and header.
                        intRowCnt++;
                    }
                }

                // Runs only after the whole file is read without error; the catch below resets
                // the cursor, reports the error and refreshes the chart and summary.
                typeChartRefresh();
                SummaryOnDatagrid();
                // The cursor goes back to the arrow only after the chart and summary are
                // refreshed, so the wait cursor covers the whole load.
                this.Cursor = System.Windows.Input.Cursors.Arrow;
            }
            catch (Exception ex)
            {
                // The cursor is reset before the message box so the dialog is not shown under a
                // wait cursor.
                this.Cursor = System.Windows.Input.Cursors.Arrow;
                MessageBox.Show("The test file could not be fully read: " + ex.Message, "Open Test File", MessageBoxButton.OK, MessageBoxImage.Error);
                // Refreshing after an error shows the rows that were added before it.
                typeChartRefresh();
                SummaryOnDatagrid();
            }
        }

        /// <summary>
        /// Only refreshes legend visibility and order; choosing and reading a file happens in the
        /// three per-run import handlers.
        /// </summary>
        private void cmdImport_Click(object sender, RoutedEventArgs e)
        {
            LegendShowHide();
            chartLegendOrganize();
        }

        /// <summary>
        /// Imports a .csv run into Test Run #1. Rows are appended to grdTest1 without clearing it,
        /// so importing the same file twice doubles the run's rows. Cancelling the dialog does
        /// nothing.
        /// </summary>
        private void cmdImportTest1_Click(object sender, RoutedEventArgs e)
        {
            OpenFileDialog OPDLG = new OpenFileDialog();
            // Set title and filter for file extension
            OPDLG.Title = "Import dalraNix Run File";
            // Only .csv files are listed; the chosen file may be in either layout importDynoTest
            // accepts.
            OPDLG.Filter = "dalraNix Run|*.csv";
            // Process open file dialog box results 
            Nullable<bool> result = OPDLG.ShowDialog();
            if (result == true)
            {
                // SafeFileName, the name without its folders, becomes part of the run's menu
                // headers once a data row is added.
                string fileName = OPDLG.SafeFileName;
                string filePath = OPDLG.FileName;
                importDynoTest(filePath, 1, fileName);
            }
        }

        /// <summary>
        /// Same as the run 1 import, targeting grdTest2 and the run 2 headers.
        /// </summary>
        private void cmdImportTest2_Click(object sender, RoutedEventArgs e)
        {
            OpenFileDialog OPDLG = new OpenFileDialog();
            // Set title and filter for file extension
            OPDLG.Title = "Import dalraNix Run File";
            OPDLG.Filter = "dalraNix Run|*.csv";
            // Process open file dialog box results 
            Nullable<bool> result = OPDLG.ShowDialog();
            if (result == true)
            {
                string fileName = OPDLG.SafeFileName;
                string filePath = OPDLG.FileName;
                importDynoTest(filePath, 2, fileName);
            }
        }

        /// <summary>
        /// Same as the run 1 import, targeting grdTest3 and the run 3 headers.
        /// </summary>
        private void cmdImportTest3_Click(object sender, RoutedEventArgs e)
        {
            OpenFileDialog OPDLG = new OpenFileDialog();
            // Set title and filter for file extension
            OPDLG.Title = "Import dalraNix Run File";
            OPDLG.Filter = "dalraNix Run|*.csv";
            // Process open file dialog box results 
            Nullable<bool> result = OPDLG.ShowDialog();
            if (result == true)
            {
                string fileName = OPDLG.SafeFileName;
                string filePath = OPDLG.FileName;
                importDynoTest(filePath, 3, fileName);
            }
        }

        /// <summary>
        /// Appends one run file to the grid chosen by test_num, 1 to 3; any other number parses
        /// every row but adds none and changes no header. Row 0 decides the layout. A first cell of
        /// exactly "rpm" marks the older layout, whose row 0 is a header and whose data starts at
        /// row 1. Anything else marks the newer layout: title and legend in row 0, a header in row
        /// 1, and 25-column data from row 2. Errors end the import with a message, keeping the rows
        /// added so far.
        /// </summary>
        private void importDynoTest(string path, int test_num, string fileName)
        {
            // As in openDynoTest, the import runs synchronously and the wait cursor lasts until
            // one of the Arrow resets.
            this.Cursor = System.Windows.Input.Cursors.Wait;

            // intRowCnt counts every line read, so the row numbers tested below are zero-based
            // positions in the file.
            int intRowCnt = 0;
            try
            {
                using (StreamReader sr = new StreamReader(path))
                {
                    while (!sr.EndOfStream)
                    {
                        string line = sr.ReadLine();

                        // split out the data to be entered in the datagrid

                        string[] values = line.Split(',');

                        if (intRowCnt == 0)
                        {
                            // The comparison is exact and case-sensitive, so "RPM" or " rpm"
                            // selects the newer layout. importOldData is a field, not a local, so
                            // its value outlives this call; it is set afresh on row 0 of each
                            // non-empty file.
                            if (values[0] != "rpm")
                            {
                                importOldData = false;
                                switch (test_num)
                                {
                                    case 1:
                                        // In the newer layout, row 0 needs at least four cells.
                                        // The chart title is shared by all runs, so each import
                                        // overwrites it, while only the legend of the chosen run
                                        // changes.
                                        txtChartTitle.Text = values[1];
                                        txtlegend1.Text = values[3];
                                        break;

                                    case 2:
                                        txtChartTitle.Text = values[1];
                                        txtlegend2.Text = values[3];
                                        break;

                                    case 3:
                                        txtChartTitle.Text = values[1];
                                        txtlegend3.Text = values[3];
                                        break;
                                }
                            }
                            else
                            {
                                // Row 0 of the older layout is its header and is not parsed; the
                                // row-number check below skips it.
                                importOldData = true;
                            }
                        }

                        // Row 0 of the newer layout also reaches the else branch below. There
                        // neither the row-1 test nor the later-row test matches, so it adds
                        // nothing.
                        if (importOldData)
                        {
                            // This path never sets _tempunits, so it keeps whatever value an
                            // earlier open or import left.
                            if (intRowCnt > 0)
                            {
                                // Older-layout column map, by index: 0 RPM, 1 Torque, 2 PowerOut,
                                // 3 Voltage, 4 Current, 5 Temp1, 6 Temp2, 7 PowerIn, 8 Units, 9
                                // TypeDyno, 10 Efficiency, 11 Time, 12 KV, 13 Inertia, 14
                                // PulseCounts, 15 TrannyRatio, 16 FlywheelMarkers. A data row
                                // therefore needs at least 17 cells, and cells after index 16 are
                                // ignored.
                                float floatMotorRPM, floatKV, floatRPM_1G, floatKV_1G, floatRPM_2G, floatKV_2G;
                                float floatLinearSpeed, floatTorque, floatPowerIn, floatPowerOut, floatVoltage, floatCurrent, floatmAh, floatTemp1, floatTemp2, floatTemp3;

                                // The older layout is read by fixed column index, and several
                                // model fields receive 0 because that layout has no matching
                                // column. Each local is named after the model field it fills.
                                floatMotorRPM = float.Parse(values[0], CultureInfo.InvariantCulture);
                                floatKV = float.Parse(values[12], CultureInfo.InvariantCulture);
                                floatRPM_1G = 0.0f;
                                floatKV_1G = 0.0f;
                                floatRPM_2G = 0.0f;
                                floatKV_2G = 0.0f;
                                floatLinearSpeed = 0.0f;
                                floatTorque = float.Parse(values[1], CultureInfo.InvariantCulture);
                                floatPowerIn = float.Parse(values[7], CultureInfo.InvariantCulture);
                                floatPowerOut = float.Parse(values[2], CultureInfo.InvariantCulture);
                                floatVoltage = float.Parse(values[3], CultureInfo.InvariantCulture);
                                floatCurrent = float.Parse(values[4], CultureInfo.InvariantCulture);
                                floatmAh = 0.0f;
                                floatTemp1 = float.Parse(values[5], CultureInfo.InvariantCulture);
                                floatTemp2 = float.Parse(values[6], CultureInfo.InvariantCulture);
                                floatTemp3 = 0.0f;
                                float floatUnits = float.Parse(values[8], CultureInfo.InvariantCulture);
                                float floatDynoType = float.Parse(values[9], CultureInfo.InvariantCulture);
                                float floatEff = float.Parse(values[10], CultureInfo.InvariantCulture);
                                float floatRunTime = float.Parse(values[11], CultureInfo.InvariantCulture);
                                float floatInertia = float.Parse(values[13], CultureInfo.InvariantCulture);
                                float floatPulseCounts = float.Parse(values[14], CultureInfo.InvariantCulture);
                                float floatTrannyRatio = float.Parse(values[15], CultureInfo.InvariantCulture);
                                float floatFlywheelMarkers = float.Parse(values[16], CultureInfo.InvariantCulture);

                                // Temp4 is also given 0 in the initializers below, alongside the
                                // zeroed locals.
                                switch (test_num)
                                {
                                    case 1:
                                        (grdTest1.ItemsSource as ObservableCollection<SfChartVMMV.chartModel>).Add(new SfChartVMMV.chartModel()
                                        {
                                            RPM = floatMotorRPM,
                                            KV = floatKV,
                                            RPM_1G = floatRPM_1G,
                                            KV_1G = floatKV_1G,
                                            RPM_2G = floatRPM_2G,
                                            KV_2G = floatKV_2G,
                                            LinearSpeed = floatLinearSpeed,
                                            Torque = floatTorque,
                                            PowerIn = floatPowerIn,
                                            PowerOut = floatPowerOut,
                                            Voltage = floatVoltage,
                                            Current = floatCurrent,
                                            mAh = floatmAh,
                                            Temp1 = floatTemp1,
                                            Temp2 = floatTemp2,
                                            Temp3 = floatTemp3,
                                            Temp4 = 0.0f,
                                            Units = floatUnits,
                                            TypeDyno = floatDynoType,
                                            Efficiency = floatEff,
                                            Time = floatRunTime,
                                            Inertia = floatInertia,
                                            PulseCounts = floatPulseCounts,
                                            TrannyRatio = floatTrannyRatio,
                                            FlywheelMarkers = floatFlywheelMarkers,
                                            Dummy = 0.00f
                                        });
                                        // As in openDynoTest, _currentunits ends up with the units
                                        // of the last row added.
                                        _currentunits = Convert.ToInt16(floatUnits);
                                        // The headers are rewritten with the same text on every
                                        // data row, so they change only if at least one row is
                                        // added. A file with a header but no data leaves them as
                                        // they were. Example: importing run7.csv into run 1 puts
                                        // "Test Run #1 - run7.csv" on both the import and the
                                        // delete menu item.
                                        cmdImportTest1.Header = "Test Run #1 - " + fileName;
                                        cmdDeleteTest1.Header = cmdImportTest1.Header;
                                        break;

                                    case 2:
                                        (grdTest2.ItemsSource as ObservableCollection<SfChartVMMV.chartModel>).Add(new SfChartVMMV.chartModel()
                                        {
                                            RPM = floatMotorRPM,
                                            KV = floatKV,
                                            RPM_1G = floatRPM_1G,
                                            KV_1G = floatKV_1G,
                                            RPM_2G = floatRPM_2G,
                                            KV_2G = floatKV_2G,
                                            LinearSpeed = floatLinearSpeed,
                                            Torque = floatTorque,
                                            PowerIn = floatPowerIn,
                                            PowerOut = floatPowerOut,
                                            Voltage = floatVoltage,
                                            Current = floatCurrent,
                                            mAh = floatmAh,
                                            Temp1 = floatTemp1,
                                            Temp2 = floatTemp2,
                                            Temp3 = floatTemp3,
                                            Temp4 = 0.0f,
                                            Units = floatUnits,
                                            TypeDyno = floatDynoType,
                                            Efficiency = floatEff,
                                            Time = floatRunTime,
                                            Inertia = floatInertia,
                                            PulseCounts = floatPulseCounts,
                                            TrannyRatio = floatTrannyRatio,
                                            FlywheelMarkers = floatFlywheelMarkers,
                                            Dummy = 0.00f

                                        });
                                        _currentunits = Convert.ToInt16(floatUnits);
                                        cmdImportTest2.Header = "Test Run #2 - " + fileName;
                                        cmdDeleteTest2.Header = cmdImportTest2.Header;
                                        break;

                                    case 3:
                                        (grdTest3.ItemsSource as ObservableCollection<SfChartVMMV.chartModel>).Add(new SfChartVMMV.chartModel()
                                        {
                                            RPM = floatMotorRPM,
                                            KV = floatKV,
                                            RPM_1G = floatRPM_1G,
                                            KV_1G = floatKV_1G,
                                            RPM_2G = floatRPM_2G,
                                            KV_2G = floatKV_2G,
                                            LinearSpeed = floatLinearSpeed,
                                            Torque = floatTorque,
                                            PowerIn = floatPowerIn,
                                            PowerOut = floatPowerOut,
                                            Voltage = floatVoltage,
                                            Current = floatCurrent,
                                            mAh = floatmAh,
                                            Temp1 = floatTemp1,
                                            Temp2 = floatTemp2,
                                            Temp3 = floatTemp3,
                                            Temp4 = 0.0f,
                                            Units = floatUnits,
                                            TypeDyno = floatDynoType,
                                            Efficiency = floatEff,
                                            Time = floatRunTime,
                                            Inertia = floatInertia,
                                            PulseCounts = floatPulseCounts,
                                            TrannyRatio = floatTrannyRatio,
                                            FlywheelMarkers = floatFlywheelMarkers,
                                            Dummy = 0.00f
                                        });
                                        _currentunits = Convert.ToInt16(floatUnits);
                                        cmdImportTest3.Header = "Test Run #3 - " + fileName;
                                        cmdDeleteTest3.Header = cmdImportTest3.Header;
                                        break;
                                }
                            }
                        }
                        else
                        {
                            // Row 1 of the newer layout follows the same temperature-unit rule as
                            // openDynoTest: the character at index 12 of the 14th cell.
                            if (intRowCnt == 1)
                            {
                                if (values[13].Substring(12, 1) == "F")
                                    _tempunits = 1;
                                else
                                    _tempunits = 2;
                            }
                            else if (intRowCnt > 1)
                            {
                                // Rows from 2 on use the same 25-column order as openDynoTest's
                                // numeric rows. There is no marker handling here, so a "Test Run
                                // #n" row fails to parse and ends the import.
                                float intRPM, floatKV, floatRPM_1G, floatKV_1G, floatRPM_2G, floatKV_2G, floatLinearSpeed, floatTorque, floatPowerIn, floatPowerOut, floatVoltage, floatCurrent;
                                float floatmAh, floatTemp1, floatTemp2, floatTemp3, floatTemp4, floatUnits, floatTypeDyno, floatEfficiency, floatTime, floatInertia, floatPulses, floatTrannyRatio, floatFlywheelMarkers;

                                intRPM = float.Parse(values[0], CultureInfo.InvariantCulture);
                                floatKV = float.Parse(values[1], CultureInfo.InvariantCulture);
                                floatRPM_1G = float.Parse(values[2], CultureInfo.InvariantCulture);
                                floatKV_1G = float.Parse(values[3], CultureInfo.InvariantCulture);
                                floatRPM_2G = float.Parse(values[4], CultureInfo.InvariantCulture);
                                floatKV_2G = float.Parse(values[5], CultureInfo.InvariantCulture);
                                floatLinearSpeed = float.Parse(values[6], CultureInfo.InvariantCulture);
                                floatTorque = float.Parse(values[7], CultureInfo.InvariantCulture);
                                floatPowerIn = float.Parse(values[8], CultureInfo.InvariantCulture);
                                floatPowerOut = float.Parse(values[9], CultureInfo.InvariantCulture);
                                floatVoltage = float.Parse(values[10], CultureInfo.InvariantCulture);
                                floatCurrent = float.Parse(values[11], CultureInfo.InvariantCulture);
                                floatmAh = float.Parse(values[12], CultureInfo.InvariantCulture);
                                floatTemp1 = float.Parse(values[13], CultureInfo.InvariantCulture);
                                floatTemp2 = float.Parse(values[14], CultureInfo.InvariantCulture);
                                floatTemp3 = float.Parse(values[15], CultureInfo.InvariantCulture);
                                floatTemp4 = float.Parse(values[16], CultureInfo.InvariantCulture);
                                floatUnits = float.Parse(values[17], CultureInfo.InvariantCulture);
                                floatTypeDyno = float.Parse(values[18], CultureInfo.InvariantCulture);
                                floatEfficiency = float.Parse(values[19], CultureInfo.InvariantCulture);
                                floatTime = float.Parse(values[20], CultureInfo.InvariantCulture);
                                floatInertia = float.Parse(values[21], CultureInfo.InvariantCulture);
                                floatPulses = float.Parse(values[22], CultureInfo.InvariantCulture);
                                floatTrannyRatio = float.Parse(values[23], CultureInfo.InvariantCulture);
                                floatFlywheelMarkers = float.Parse(values[24], CultureInfo.InvariantCulture);

                                // Each case writes to its own grid and renames that run's two menu
                                // headers; the columns and conversions are identical across cases.
                                switch (test_num)
                                {
                                    case 1:
                                        (grdTest1.ItemsSource as ObservableCollection<SfChartVMMV.chartModel>).Add(new SfChartVMMV.chartModel()
                                        {
                                            RPM = intRPM,
                                            KV = floatKV,
                                            RPM_1G = floatRPM_1G,
                                            KV_1G = floatKV_1G,
                                            RPM_2G = floatRPM_2G,
                                            KV_2G = floatKV_2G,
                                            LinearSpeed = floatLinearSpeed,
                                            Torque = floatTorque,
                                            PowerIn = floatPowerIn,
                                            PowerOut = floatPowerOut,
                                            Voltage = floatVoltage,
                                            Current = floatCurrent,
                                            mAh = floatmAh,
                                            Temp1 = floatTemp1,
                                            Temp2 = floatTemp2,
                                            Temp3 = floatTemp3,
                                            Temp4 = floatTemp4,
                                            Units = floatUnits,
                                            TypeDyno = floatTypeDyno,
                                            Efficiency = floatEfficiency,
                                            Time = floatTime,
                                            Inertia = floatInertia,
                                            PulseCounts = floatPulses,
                                            TrannyRatio = floatTrannyRatio,
                                            FlywheelMarkers = floatFlywheelMarkers,
                                            Dummy = 0.00f
                                        });
                                        _currentunits = Convert.ToInt16(floatUnits);
                                        cmdImportTest1.Header = "Test Run #1 - " + fileName;
                                        cmdDeleteTest1.Header = cmdImportTest1.Header;
                                        break;

                                    case 2:
                                        (grdTest2.ItemsSource as ObservableCollection<SfChartVMMV.chartModel>).Add(new SfChartVMMV.chartModel()
                                        {
                                            RPM = intRPM,
                                            KV = floatKV,
                                            RPM_1G = floatRPM_1G,
                                            KV_1G = floatKV_1G,
                                            RPM_2G = floatRPM_2G,
                                            KV_2G = floatKV_2G,
                                            LinearSpeed = floatLinearSpeed,
                                            Torque = floatTorque,
                                            PowerIn = floatPowerIn,
                                            PowerOut = floatPowerOut,
                                            Voltage = floatVoltage,
                                            Current = floatCurrent,
                                            mAh = floatmAh,
                                            Temp1 = floatTemp1,
                                            Temp2 = floatTemp2,
                                            Temp3 = floatTemp3,
                                            Temp4 = floatTemp4,
                                            Units = floatUnits,
                                            TypeDyno = floatTypeDyno,
                                            Efficiency = floatEfficiency,
                                            Time = floatTime,
                                            Inertia = floatInertia,
                                            PulseCounts = floatPulses,
                                            TrannyRatio = floatTrannyRatio,
                                            FlywheelMarkers = floatFlywheelMarkers,
                                            Dummy = 0.00f
                                        });
                                        _currentunits = Convert.ToInt16(floatUnits);
                                        cmdImportTest2.Header = "Test Run #2 - " + fileName;
                                        cmdDeleteTest2.Header = cmdImportTest2.Header;
                                        break;

                                    case 3:
                                        (grdTest3.ItemsSource as ObservableCollection<SfChartVMMV.chartModel>).Add(new SfChartVMMV.chartModel()
                                        {
                                            RPM = intRPM,
                                            KV = floatKV,
                                            RPM_1G = floatRPM_1G,
                                            KV_1G = floatKV_1G,
                                            RPM_2G = floatRPM_2G,
                                            KV_2G = floatKV_2G,
                                            LinearSpeed = floatLinearSpeed,
                                            Torque = floatTorque,
                                            PowerIn = floatPowerIn,
                                            PowerOut = floatPowerOut,
                                            Voltage = floatVoltage,
                                            Current = floatCurrent,
                                            mAh = floatmAh,
                                            Temp1 = floatTemp1,
                                            Temp2 = floatTemp2,
                                            Temp3 = floatTemp3,
                                            Temp4 = floatTemp4,
                                            Units = floatUnits,
                                            TypeDyno = floatTypeDyno,
                                            Efficiency = floatEfficiency,
                                            Time = floatTime,
                                            Inertia = floatInertia,
                                            PulseCounts = floatPulses,
                                            TrannyRatio = floatTrannyRatio,
                                            FlywheelMarkers = floatFlywheelMarkers,
                                            Dummy = 0.00f
                                        });
                                        _currentunits = Convert.ToInt16(floatUnits);
                                        cmdImportTest3.Header = "Test Run #3 - " + fileName;
                                        cmdDeleteTest3.Header = cmdImportTest3.Header;
                                        break;
                                }
                            }
                        }
                        // Every line is counted so that rows 0 and 1 keep their special meaning in
                        // the newer layout.
                        intRowCnt++;
                    }
                }

                // Reached only when the whole file was read; the catch below repeats the refresh
                // for a partial import.
                typeChartRefresh();
                SummaryOnDatagrid();
                this.Cursor = System.Windows.Input.Cursors.Arrow;
            }
            catch (Exception ex)
            {
                // The cursor is reset before the message box, and the refresh after it shows any
                // rows added before the error.
                this.Cursor = System.Windows.Input.Cursors.Arrow;
                MessageBox.Show("The run file could not be fully imported: " + ex.Message, "Import Run File", MessageBoxButton.OK, MessageBoxImage.Error);
                typeChartRefresh();
                SummaryOnDatagrid();
            }
        }

        /// <summary>
        /// Turns each element of list into one comma-joined line, in list order. As an iterator, it
        /// runs nothing until the caller enumerates it, and reruns on each new enumeration. Without
        /// orderBy, the columns are all public fields of T followed by all public properties of T;
        /// with orderBy, they are the named properties only. Values are joined as they are, with no
        /// quoting.
        /// </summary>
        public static IEnumerable<string> ToCsv<T>(IEnumerable<T> list, List<string> orderBy = null)
        {
            // Fields and properties are looked up on T, the static type, once per enumeration. The
            // .NET reflection APIs do not guarantee the order in which members are returned, so
            // the column order in this branch is whatever they return.
            FieldInfo[] fields = typeof(T).GetFields();
            PropertyInfo[] properties = typeof(T).GetProperties();

            foreach (T @object in list)
            {
                if (orderBy == null)
                {
                    yield return String.Join(",", fields.Select(x => (x.GetValue(@object) ?? string.Empty).ToString())
                                                .Concat(properties.Select(p => (p.GetValue(@object, null) ?? string.Empty).ToString())).ToArray());
                }
                else
                {
                    // With orderBy, the columns follow the given names, and numbers are written with
                    // a decimal point whatever the PC's regional settings. A name with no matching
                    // public property gives null, which is written as an empty cell. The property is
                    // looked up on the runtime type, so properties that exist only on a derived type
                    // are also found.
                    yield return String.Join(",", orderBy.Select(x => Convert.ToString(@object.GetType().GetProperty(x)?.GetValue(@object), CultureInfo.InvariantCulture)));
                }
            }
        }

    }
}
