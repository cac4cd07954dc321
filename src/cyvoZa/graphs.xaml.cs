/*
 * Runs a timed sequence of throttle steps read from the sequence grid, and also handles manual
 * test logging, editing and saving sequences, and a text summary of peak test values.
 * SetParamenter sums the step durations into timeCount, applies the first row and then starts both
 * the tick timer (sequenceTimer) and the stopwatch (sequenceThrottleTimer). Each tick compares the
 * stopwatch with the current row's SeqTime and moves the shared cycle index forward, applying that
 * row through sequenceThrottlePos. Reaching the last row either ends the run through stopCycle
 * when it holds "STOP" or restarts from the first row. The manual test buttons and
 * sequenceThrottlePos share the LogData flag, and the manual buttons also set TestToLog and
 * first_time.
 */
using System;
using System.Collections.ObjectModel;
using System.IO.Ports;
using System.Windows;
using System.Windows.Controls;
using System.Timers;
using cyvoZa.SfChartVMMV;
using System.Windows.Threading;
using Syncfusion.XlsIO;
using Syncfusion.UI.Xaml.Grid.Converter;
using Syncfusion.Data.Extensions;
using Syncfusion.Data;
using TeensySharp;
using System.Linq;
using Syncfusion.UI.Xaml.ScrollAxis;
using System.IO;
using Syncfusion.UI.Xaml.Grid;
using System.Drawing.Imaging;
using Syncfusion.UI.Xaml.Grid.Helpers;

namespace cyvoZa
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Starts a sequence run after the user confirms it. The stopwatch check stops a second
        /// start while a run is already going, and choosing No leaves nothing started except the
        /// zeroed timeCount.
        /// </summary>
        private void SetParamenter()
        {
            // Grid row indexes count the header as row 0, so data record n sits at row index n + 1
            // here and in every lookup below.
            var record = SelectionHelper.GetRecordAtRowIndex(grdSequence, 1); //start at index 1 to skip headers
            var prop = grdSequence.View.GetPropertyAccessProvider();

            //disable only on mouse click
            if (sequenceThrottleTimer.IsRunning == false)
            {
                // timeCount becomes the total duration of the whole run. For example, steps of 5,
                // 10 and STOP give 5 + 10 = 15 seconds, because STOP rows are left out of the sum.
                timeCount = 0.0;

                if (MessageBox.Show("Are you sure ready to set the parameter?", "dalraNix - Load Parameter", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                {
                    for (int i = 0; i < grdSequence.View.Records.Count; i++)
                    {
                        record = SelectionHelper.GetRecordAtRowIndex(grdSequence, i + 1); //start at index 1 to skip headers
                        prop = grdSequence.View.GetPropertyAccessProvider();
                        if (prop.GetValue(record, "SeqTime").ToString() != "STOP")
                        {
                            timeCount = timeCount + Convert.ToDouble(prop.GetValue(record, "SeqTime"));
                        }
                    }

                    // cycle is the zero-based data index of the active step. The tick handler
                    // reads it and moves it forward.
                    cycle = 0;
                    record = SelectionHelper.GetRecordAtRowIndex(grdSequence, 1); //start at index 1 to skip headers
                    // Applies the first step's throttle and logging flag right away, so the first
                    // tick does not have to wait to do it.
                    sequenceThrottlePos(prop.GetValue(record, "SeqThrottle").ToString(), prop.GetValue(record, "SeqLog").ToString());
                    grdSequence.SelectedItems.Clear();
                    grdSequence.SelectedItem = grdSequence.View.Records.ElementAt(0).Data; //start at 0 to select first row
                    // The tick timer has to be enabled and the stopwatch started together. The
                    // tick handler measures each step using only the stopwatch's Elapsed time.
                    sequenceTimer.IsEnabled = true;
                    sequenceThrottleTimer.Start();
                }
            }
        }

        /* Event Sequence Timer*/
        private void sequenceTimer_Tick(object sender, EventArgs e)
        {
            stackTestMode.IsEnabled = false;
            // The label shows the time left in the whole run. timeCount always holds the duration
            // of the current step plus every step after it, because finished steps are subtracted
            // below, and the stopwatch only measures the current step. With steps 5, 10 and STOP,
            // after 3 seconds into step 2 the label shows 10 - 3 = 7 seconds.
            ts = TimeSpan.FromSeconds(timeCount);
            TimeSpan elapsedSpan = sequenceThrottleTimer.Elapsed;
            lblRemaining.Content = "Time Left: " + ts.Subtract(sequenceThrottleTimer.Elapsed).ToString() + "s";
            // Looks up the active step. cycle is a data index, so one is added to skip the header
            // row.
            var record = SelectionHelper.GetRecordAtRowIndex(grdSequence, cycle + 1); //start at index 1 to skip headers
            var prop = grdSequence.View.GetPropertyAccessProvider();
            grdSequence.SelectedItems.Clear();
            // Selects the active row again on every tick, which keeps the highlight on the running
            // step.
            grdSequence.SelectedItem = grdSequence.View.Records.ElementAt(cycle).Data;

            if (cycle < grdSequence.View.Records.Count)
            {
                // A step ends once the stopwatch reaches its SeqTime. The STOP row is never
                // checked here, because reaching the last row is handled as soon as cycle moves to
                // it.
                if (elapsedSpan.TotalSeconds >= Convert.ToDouble(prop.GetValue(record, "SeqTime")))
                {
                    /* Starts the Next Record - When Time Ends*/
                    //cycles to the next cell for next time and throttle
                    cycle++;
                    record = SelectionHelper.GetRecordAtRowIndex(grdSequence, cycle + 1); //start at index 1 to skip headers
                    prop = grdSequence.View.GetPropertyAccessProvider();
                    // Only applies and times the next step if one exists. The throttle is set
                    // before the stopwatch is reset, so the new step's time starts after its
                    // output has been applied.
                    if (cycle < grdSequence.View.Records.Count)
                    {
                        sequenceThrottlePos(prop.GetValue(record, "SeqThrottle").ToString(), prop.GetValue(record, "SeqLog").ToString());
                        sequenceThrottleTimer.Stop();
                        // With no + 1, this row index points at the step that just finished, which
                        // is cycle - 1 as a data index. Its duration is the one taken out of
                        // timeCount. For example, leaving a 5 second step turns 15 into 10.
                        record = SelectionHelper.GetRecordAtRowIndex(grdSequence, cycle);
                        timeCount = timeCount - Convert.ToDouble(prop.GetValue(record, "SeqTime"));
                        sequenceThrottleTimer.Reset();
                        sequenceThrottleTimer.Start();
                    }

                    /* Starts from the top - When it's done*/
                    if (cycle == grdSequence.View.Records.Count - 1)
                    {
                        record = SelectionHelper.GetRecordAtRowIndex(grdSequence, cycle + 1); //start at index 1 to skip headers
                        grdSequence.SelectedItems.Clear();
                        grdSequence.SelectedItem = grdSequence.View.Records.ElementAt(cycle).Data;
                        // A "STOP" marker ends the run. Saved sequences always have one, because
                        // cmdSaveSequence refuses to save without it.
                        if (prop.GetValue(record, "SeqTime").ToString() == "STOP")
                        {
                            stopCycle();
                            sequenceThrottleTimer.Stop();
                            sequenceThrottleTimer.Reset();
                        }
                        else
                        {
                            // Any other last row loops the run. The stopwatch is restarted, the
                            // total is worked out again in the same way as in SetParamenter, and
                            // the first step is applied again.
                            sequenceThrottleTimer.Stop();
                            sequenceThrottleTimer.Reset();
                            sequenceThrottleTimer.Start();
                            timeCount = 0.0;
                            for (int i = 0; i < grdSequence.View.Records.Count; i++)
                            {
                                record = SelectionHelper.GetRecordAtRowIndex(grdSequence, i + 1); //start at index 1 to skip headers
                                if (prop.GetValue(record, "SeqTime").ToString() != "STOP")
                                {
                                    timeCount = timeCount + Convert.ToDouble(prop.GetValue(record, "SeqTime"));
                                }
                            }

                            cycle = 0;
                            record = SelectionHelper.GetRecordAtRowIndex(grdSequence, 1); //start at index 1 to skip headers
                            sequenceThrottlePos(prop.GetValue(record, "SeqThrottle").ToString(), prop.GetValue(record, "SeqLog").ToString());
                            grdSequence.SelectedItems.Clear();
                            grdSequence.SelectedItem = grdSequence.View.Records.ElementAt(0).Data; //start at 0 to select first row
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Ends a run and gives control back to the user. Turning off the tick timer is what stops
        /// any more step changes. The remaining-time label is reset to zero text.
        /// </summary>
        private void stopCycle()
        {
            sequenceTimer.IsEnabled = false;
            sequenceThrottleTimer.Stop();
            stackTestMode.IsEnabled = true;
            tabSequenceTesting.IsEnabled = true;
            lblRemaining.Content = "Time Left: 00:00:00.0000000s";
        }

        /// <summary>
        /// Turns a signed percentage string into a slider position. Zero and positive values go to
        /// Remap with the range 0 to 100 and the PololuNeutral and PololuFullThrottle settings.
        /// Negative values go to Remap with the range -100 to 0 and the PololuFullBrake and
        /// PololuNeutral settings. The stored settings are parsed as floats on every call.
        /// </summary>
        private void sequenceThrottlePos(string val, string logStatus)
        {
            float remapVal = 0;
            // Zero goes through this branch, so 0 is always passed to Remap with the
            // neutral-to-full-throttle settings.
            if (float.Parse(val) >= 0)
            {
                remapVal = Remap(float.Parse(val), 0, 100, float.Parse(Properties.Settings.Default["PololuNeutral"].ToString()), float.Parse(Properties.Settings.Default["PololuFullThrottle"].ToString()));
                sliderThrottle.Value = remapVal;
            }
            else
            {
                remapVal = Remap(float.Parse(val), -100, 0, float.Parse(Properties.Settings.Default["PololuFullBrake"].ToString()), float.Parse(Properties.Settings.Default["PololuNeutral"].ToString()));
                sliderThrottle.Value = remapVal;
            }

            /* Data */
            if (logStatus == "Yes")
                LogData = true;
            else
                LogData = false;
        }

        /// <summary>
        /// Each manual test button disables the sequence tab, zeroes first_time, chooses which test
        /// (1 to 3) gets the logged data through TestToLog, and turns logging on. Only this handler
        /// also zeroes _oldTime.
        /// </summary>
        private void cmdManualTest1_Click(object sender, RoutedEventArgs e)
        {
            tabSequenceTesting.IsEnabled = false;

            //configure data
            _oldTime = 0;
            first_time = 0;
            TestToLog = 1;
            LogData = true;
        }

        private void cmdManualTest2_Click(object sender, RoutedEventArgs e)
        {
            tabSequenceTesting.IsEnabled = false;

            //configure data
            first_time = 0;
            TestToLog = 2;
            LogData = true;
        }

        private void cmdManualTest3_Click(object sender, RoutedEventArgs e)
        {
            tabSequenceTesting.IsEnabled = false;

            //configure
            first_time = 0;
            TestToLog = 3;
            LogData = true;
        }

        /// <summary>
        /// Turns logging off and enables the sequence tab again, which undoes what any of the three
        /// manual test buttons did.
        /// </summary>
        private void btnStopLogginData_Click(object sender, RoutedEventArgs e)
        {
            tabSequenceTesting.IsEnabled = true;

            LogData = false;
        }
        
        /// <summary>
        /// Throws away the edits by reloading the sequences with loadSequence, then shows the
        /// testing tabs again and hides the editor.
        /// </summary>
        private void cmdCancelSequence_Click(object sender, RoutedEventArgs e)
        {
            loadSequence();
            tabSequenceTesting.Visibility = Visibility.Visible;
            tabManualTesting.Visibility = Visibility.Visible;
            tabEditSequence.Visibility = Visibility.Collapsed;
            tabSequenceTesting.IsSelected = true;
        }

        /// <summary>
        /// Opens the editor for the sequence picked in cmbSequenceList. The file name field is
        /// hidden, so only the name is filled in here, and the list of existing sequences is
        /// reloaded.
        /// </summary>
        private void cmdEditSequence_Click(object sender, RoutedEventArgs e)
        {
            tabSequenceTesting.Visibility = Visibility.Collapsed;
            tabManualTesting.Visibility = Visibility.Collapsed;
            tabEditSequence.Visibility = Visibility.Visible;
            tabEditSequence.IsSelected = true;
            // This needs a selected item. Nothing here checks for a null selection before ToString
            // is called.
            txtSequenceName.Text = cmbSequenceList.SelectedItem.ToString();
            txtSequenceFileName.Visibility = Visibility.Hidden;
            lblSequenceFileName.Visibility = Visibility.Hidden;
            
            loadSequenceListforEdit();
        }

        /// <summary>
        /// Rebuilds the list grid from sequencelist.csv under the user's ApplicationData folder.
        /// Each line after the header gives a name in its first field and a path in its second
        /// field.
        /// </summary>
        private void loadSequenceListforEdit()
        {
            (grdSequenceList.ItemsSource as ObservableCollection<sequenceListModel>).Clear();
            int sequenceFileCounter = 0;

            string line;
            string[] csvFields;

            // Any failure is swallowed, such as a missing file or a line with fewer than two
            // fields. The rows added before the failure stay in the list, and the rest of the file
            // is not read.
            try
            {
                //input file path
                using (var sr = new StreamReader(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\dalraNix\\Sequences\\sequencelist.csv"))
                {
                    while ((line = sr.ReadLine()) != null)
                    {
                        csvFields = line.Split(',');
                        //skip first value of header 
                        if (sequenceFileCounter > 0)
                        {
                            var sequencelistValue = csvFields[0];
                            var sequencefileValue = csvFields[1];
                            (grdSequenceList.ItemsSource as ObservableCollection<sequenceListModel>).Add(new sequenceListModel() { SeqName = sequencelistValue, SeqPath = sequencefileValue }); //all read, add all values to table
                        }
                        sequenceFileCounter++;
                    }
                }
            }
            catch { }

        }

        /// <summary>
        /// Opens the editor the same way as edit, but shows the file name field so a new file name
        /// can be typed in. The list of existing sequences is not reloaded.
        /// </summary>
        private void cmdNewSequence_Click(object sender, RoutedEventArgs e)
        {
            tabSequenceTesting.Visibility = Visibility.Collapsed;
            tabManualTesting.Visibility = Visibility.Collapsed;
            tabEditSequence.Visibility = Visibility.Visible;
            tabEditSequence.IsSelected = true;
            txtSequenceName.Text = cmbSequenceList.SelectedItem.ToString();
            txtSequenceFileName.Visibility = Visibility.Visible;
            lblSequenceFileName.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Saves the edited sequence only if its last row's SeqTime is exactly "STOP". The tick
        /// handler depends on this marker to end a run.
        /// </summary>
        private void cmdSaveSequence_Click(object sender, RoutedEventArgs e)
        {
            int seqCount = (grdEditSequence.ItemsSource as ObservableCollection<sequenceModel>).Count;
            if ((grdEditSequence.ItemsSource as ObservableCollection<sequenceModel>)[seqCount - 1].SeqTime != "STOP")
            {
                MessageBox.Show("An error occured trying to save the sequence. Please add 'STOP' in the time column, last row.", "Error on Sequence", MessageBoxButton.OK, MessageBoxImage.Error);
            }
            else
            {
                try
                {
                    // The typed file name is added straight onto the Sequences folder path. Any
                    // extension has to be part of the text the user types.
                    string sequenceFileName = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\dalraNix\\Sequences\\" + txtSequenceFileName.Text;
                    ExcelExportingOptions exportingOptions = new ExcelExportingOptions();
                    exportingOptions.ExcelVersion = ExcelVersion.Excel2013;
                    var excel = grdEditSequence.ExportToExcel(grdEditSequence.View, exportingOptions);
                    IWorkbook workbook = excel.Excel.Workbooks[0];
                    // SaveAs is given a comma separator, so the exported workbook is written as
                    // comma-separated text and not as a workbook file.
                    workbook.SaveAs(sequenceFileName, ",");

                    MessageBox.Show("Sequence Saved!", "Save Sequence", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    //close and refresh load sequence windows
                    loadSequence();
                    tabSequenceTesting.Visibility = Visibility.Visible;
                    tabManualTesting.Visibility = Visibility.Visible;
                    tabEditSequence.Visibility = Visibility.Collapsed;
                    tabSequenceTesting.IsSelected = true;

                }
                catch
                {
                    //if no folder or exception
                    MessageBox.Show("Error saving the sequence. Please try again.", "Error Saving Sequence", MessageBoxButton.OK, MessageBoxImage.Error);
                    //close load sequence windows
                    tabSequenceTesting.Visibility = Visibility.Visible;
                    tabManualTesting.Visibility = Visibility.Visible;
                    tabEditSequence.Visibility = Visibility.Collapsed;
                    tabSequenceTesting.IsSelected = true;

                }
            }
        }

        /// <summary>
        /// Returns outputInfo for the record that exp favours, or an empty string when the source
        /// is not an ObservableCollection&lt;chartModel&gt; or has no items. Aggregate keeps model1
        /// only when exp returns true. With a strict greater-than test, ties go to the later
        /// record. For example, values 3, 5, 5 keep the third record.
        /// </summary>
        string maxFunction(object sfdatagrid, Func<chartModel, chartModel, bool> exp, Func<chartModel, string> outputInfo)
        {
            var chartData = sfdatagrid as ObservableCollection<chartModel>;
            if (chartData == null || !chartData.Any()) return string.Empty;
            var data = chartData.Aggregate((model1, model2) => exp(model1, model2) ? model1 : model2);

            return outputInfo(data);
        }

        /// <summary>
        /// Replaces the text box contents with three blocks, one for each test grid. Each block has
        /// a legend header and then the peak of each quantity. Angular speed is shown with the time
        /// it happened, and every other quantity with the angular speed it happened at. A grid with
        /// no chartModel data gives empty values after the labels.
        /// </summary>
        private void SummaryOnTextBox(TextBox name)
        {
            name.Text = "";
            name.AppendText("--------------------------\r\n");
            name.AppendText($"{ chartlegend1.Header }\r\n");
            name.AppendText("--------------------------\r\n");
            name.AppendText("Angular Speed: " + maxFunction(grdTest1?.ItemsSource, (x,y) => x.AngularSpeed > y.AngularSpeed, x => $"{ x.AngularSpeed }@{ x.Time }s") + "\r\n");
            name.AppendText("Mechanical Torque: " + maxFunction(grdTest1?.ItemsSource, (x, y) => x.MechanicalTorque > y.MechanicalTorque, x => $"{ x.MechanicalTorque }@{ x.AngularSpeed }rev/min") + "\r\n");
            name.AppendText("Mechanical Power: " + maxFunction(grdTest1?.ItemsSource, (x, y) => x.MechanicalPower > y.MechanicalPower, x => $"{ x.MechanicalPower }@{ x.AngularSpeed }rev/min") + "\r\n");
            name.AppendText("Electrical Power: " + maxFunction(grdTest1?.ItemsSource, (x, y) => x.ElectricalPower > y.ElectricalPower, x => $"{ x.ElectricalPower }@{ x.AngularSpeed }rev/min") + "\r\n");
            name.AppendText("Voltage: " + maxFunction(grdTest1?.ItemsSource, (x, y) => x.Voltage > y.Voltage, x => $"{ x.Voltage }@{ x.AngularSpeed }rev/min") + "\r\n");
            name.AppendText("Current: " + maxFunction(grdTest1?.ItemsSource, (x, y) => x.Current > y.Current, x => $"{ x.Current }@{ x.AngularSpeed }rev/min") + "\r\n");
            name.AppendText("Efficiency: " + maxFunction(grdTest1?.ItemsSource, (x, y) => x.Efficiency > y.Efficiency, x => $"{ x.Efficiency }@{ x.AngularSpeed }rev/min") + "\r\n");
            name.AppendText("\r\n");

            name.AppendText("--------------------------\r\n");
            name.AppendText($"{ chartlegend2.Header }\r\n");
            name.AppendText("--------------------------\r\n");
            name.AppendText("Angular Speed: " + maxFunction(grdTest2?.ItemsSource, (x, y) => x.AngularSpeed > y.AngularSpeed, x => $"{ x.AngularSpeed }@{ x.Time }s") + "\r\n");
            name.AppendText("Mechanical Torque: " + maxFunction(grdTest2?.ItemsSource, (x, y) => x.MechanicalTorque > y.MechanicalTorque, x => $"{ x.MechanicalTorque }@{ x.AngularSpeed }rev/min") + "\r\n");
            name.AppendText("Mechanical Power: " + maxFunction(grdTest2?.ItemsSource, (x, y) => x.MechanicalPower > y.MechanicalPower, x => $"{ x.MechanicalPower }@{ x.AngularSpeed }rev/min") + "\r\n");
            name.AppendText("Electrical Power: " + maxFunction(grdTest2?.ItemsSource, (x, y) => x.ElectricalPower > y.ElectricalPower, x => $"{ x.ElectricalPower }@{ x.AngularSpeed }rev/min") + "\r\n");
            name.AppendText("Voltage: " + maxFunction(grdTest2?.ItemsSource, (x, y) => x.Voltage > y.Voltage, x => $"{ x.Voltage }@{ x.AngularSpeed }rev/min") + "\r\n");
            name.AppendText("Current: " + maxFunction(grdTest2?.ItemsSource, (x, y) => x.Current > y.Current, x => $"{ x.Current }@{ x.AngularSpeed }rev/min") + "\r\n");
            name.AppendText("Efficiency: " + maxFunction(grdTest2?.ItemsSource, (x, y) => x.Efficiency > y.Efficiency, x => $"{ x.Efficiency }@{ x.AngularSpeed }rev/min") + "\r\n");
            name.AppendText("\r\n");

            name.AppendText("--------------------------\r\n");
            name.AppendText($"{ chartlegend3.Header }\r\n");
            name.AppendText("--------------------------\r\n");
            name.AppendText("Angular Speed: " + maxFunction(grdTest3?.ItemsSource, (x, y) => x.AngularSpeed > y.AngularSpeed, x => $"{ x.AngularSpeed }@{ x.Time }s") + "\r\n");
            name.AppendText("Mechanical Torque: " + maxFunction(grdTest3?.ItemsSource, (x, y) => x.MechanicalTorque > y.MechanicalTorque, x => $"{ x.MechanicalTorque }@{ x.AngularSpeed }rev/min") + "\r\n");
            name.AppendText("Mechanical Power: " + maxFunction(grdTest3?.ItemsSource, (x, y) => x.MechanicalPower > y.MechanicalPower, x => $"{ x.MechanicalPower }@{ x.AngularSpeed }rev/min") + "\r\n");
            name.AppendText("Electrical Power: " + maxFunction(grdTest3?.ItemsSource, (x, y) => x.ElectricalPower > y.ElectricalPower, x => $"{ x.ElectricalPower }@{ x.AngularSpeed }rev/min") + "\r\n");
            name.AppendText("Voltage: " + maxFunction(grdTest3?.ItemsSource, (x, y) => x.Voltage > y.Voltage, x => $"{ x.Voltage }@{ x.AngularSpeed }rev/min") + "\r\n");
            name.AppendText("Current: " + maxFunction(grdTest3?.ItemsSource, (x, y) => x.Current > y.Current, x => $"{ x.Current }@{ x.AngularSpeed }rev/min") + "\r\n");
            // The last line has no trailing line break, unlike the earlier blocks.
            name.AppendText("Efficiency: " + maxFunction(grdTest3?.ItemsSource, (x, y) => x.Efficiency > y.Efficiency, x => $"{ x.Efficiency }@{ x.AngularSpeed }rev/min"));
        }
    }
}
