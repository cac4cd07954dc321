/*
 * Loads throttle sequences from CSV files, runs them on a timer, and rebinds the chart of logged
 * data. sequencelist.csv under the roaming AppData folder maps each sequence name to a
 * per-sequence CSV. Each row of that CSV holds a throttle percentage, a duration in seconds or a
 * STOP or LOOP marker, and a YES/NO logging flag; loadSequence puts these rows into grdSequence. A
 * start button calls SetParamenter, which totals the durations into timeCount, applies row one and
 * starts sequenceThrottleTimer and sequenceTimer. sequenceTimer_Tick then advances cycle each time
 * the stopwatch passes the current row's time, and the final row decides whether to stop, loop or
 * restart. The state shared across these methods is cycle, timeCount, sequenceThrottleTimer,
 * LogData and TestToLog.
 */
namespace cyvoZa
{
    using Pololu.UsbWrapper;
    using Syncfusion.Data;
    using Syncfusion.UI.Xaml.Charts;
    using Syncfusion.UI.Xaml.Grid;
    using Syncfusion.UI.Xaml.Grid.Helpers;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.IO;
    using System.IO.Ports;
    using System.Linq;
    using System.Reflection;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Threading;
    using System.Xml.Serialization;
    
    public partial class MainWindow
    {
        private void typeChartRefresh()
        {
            // The legend and the series list are refreshed before any binding path changes, so the
            // later legend layout and axis range steps see the current series set.
            LegendShowHide();
            loadSeries();

            // A nonzero _stack gives the primary and secondary axes a span of two with the
            // secondary in row 0; zero puts each in a one-row span with the secondary in row 1.
            // The values are written as text into the Content of these controls.
            if (_stack == 0)
            {
                PAxisRowSpan.Content = "1";
                SAxisRow.Content = "1";
                SAxisRowSpan.Content = "1";
            }
            else
            {
                PAxisRowSpan.Content = "2";
                SAxisRow.Content = "0";
                SAxisRowSpan.Content = "2";
            }

            string binding_X = "";
            string binding_Y1 = "";
            string binding_Y2 = "";
            string binding_Y3 = "";
            string binding_Y4 = "";

            // axisBinding turns the selected axis index into the property path each series binds
            // to; X is shared by every visible series.
            binding_X = axisBinding(_x);
            binding_Y1 = axisBinding(_y1);

            Pcrv_XLabel.Header = _xlabel;
            Pcrv_YLabel.Header = _y1label;
            // Only the T1 series of each group gets binding paths here; T2 and T3 get just their
            // legend labels.
            Pcrv_1_T1.XBindingPath = binding_X;
            Pcrv_1_T1.YBindingPath = binding_Y1;
            Pcrv_1_T1.Label = "(T1) " + _y1label;
            Pcrv_1_T2.Label = "(T2) " + _y1label;
            Pcrv_1_T3.Label = "(T3) " + _y1label;

            // Y2, Y3 and Y4 are optional: a value of 0 or less hides all three series of that
            // group and their legend entry.
            if (_y2 > 0)
            {
                binding_Y2 = axisBinding(_y2);
                Pcrv_2_T1Axis.Header = _y2label;
                Pcrv_2_T1.XBindingPath = binding_X;
                Pcrv_2_T1.YBindingPath = binding_Y2;
                Pcrv_2_T1.Label = "(T1) " + _y2label;
                Pcrv_2_T2.Label = "(T2) " + _y2label;
                Pcrv_2_T3.Label = "(T3) " + _y2label;
                Pcrv_2_T1.Visibility = System.Windows.Visibility.Visible;
                Pcrv_2_T2.Visibility = System.Windows.Visibility.Visible;
                Pcrv_2_T3.Visibility = System.Windows.Visibility.Visible;
                Pcrv_2_T1.VisibilityOnLegend = System.Windows.Visibility.Visible;
            }
            else
            {
                // A hidden series is still given the X path and the "Dummy" Y path, so it keeps a
                // binding while collapsed.
                Pcrv_2_T1.XBindingPath = binding_X;
                Pcrv_2_T1.YBindingPath = "Dummy";
                Pcrv_2_T1.Visibility = System.Windows.Visibility.Collapsed;
                Pcrv_2_T2.Visibility = System.Windows.Visibility.Collapsed;
                Pcrv_2_T3.Visibility = System.Windows.Visibility.Collapsed;
                Pcrv_2_T1.VisibilityOnLegend = System.Windows.Visibility.Collapsed;
            }

            if (_y3 > 0)
            {
                binding_Y3 = axisBinding(_y3);
                Scrv_1_T1Axis.Header = _y3label;
                Scrv_1_T1.XBindingPath = binding_X;
                Scrv_1_T1.YBindingPath = binding_Y3;
                Scrv_1_T1.Label = "(T1) " + _y3label;
                Scrv_1_T2.Label = "(T2) " + _y3label;
                Scrv_1_T3.Label = "(T3) " + _y3label;
                Scrv_1_T1.Visibility = System.Windows.Visibility.Visible;
                Scrv_1_T2.Visibility = System.Windows.Visibility.Visible;
                Scrv_1_T3.Visibility = System.Windows.Visibility.Visible;
                Scrv_1_T1.VisibilityOnLegend = System.Windows.Visibility.Visible;
            }
            else
            {
                Scrv_1_T1.XBindingPath = binding_X;
                Scrv_1_T1.YBindingPath = "Dummy";
                Scrv_1_T1.Visibility = System.Windows.Visibility.Collapsed;
                Scrv_1_T2.Visibility = System.Windows.Visibility.Collapsed;
                Scrv_1_T3.Visibility = System.Windows.Visibility.Collapsed;
                Scrv_1_T1.VisibilityOnLegend = System.Windows.Visibility.Collapsed;
            }
            
            if (_y4 > 0)
            {
                binding_Y4 = axisBinding(_y4);
                Scrv_2_T1Axis.Header = _y4label;
                Scrv_2_T1.XBindingPath = binding_X;
                Scrv_2_T1.YBindingPath = binding_Y4;
                Scrv_2_T1.Label = "(T1) " + _y4label;
                Scrv_2_T2.Label = "(T2) " + _y4label;
                Scrv_2_T3.Label = "(T3) " + _y4label;
                Scrv_2_T1.Visibility = System.Windows.Visibility.Visible;
                Scrv_2_T2.Visibility = System.Windows.Visibility.Visible;
                Scrv_2_T3.Visibility = System.Windows.Visibility.Visible;
                Scrv_2_T1.VisibilityOnLegend = System.Windows.Visibility.Visible;
            }
            else
            {
                Scrv_2_T1.XBindingPath = binding_X;
                Scrv_2_T1.YBindingPath = "Dummy";
                Scrv_2_T1.Visibility = System.Windows.Visibility.Collapsed;
                Scrv_2_T2.Visibility = System.Windows.Visibility.Collapsed;
                Scrv_2_T3.Visibility = System.Windows.Visibility.Collapsed;
                Scrv_2_T1.VisibilityOnLegend = System.Windows.Visibility.Collapsed;
            }
            // Legend placement and axis min/max run last, after every series has its final binding
            // and visibility.
            chartLegendOrganize();
            SeriesMinMaxAxis();
        }
        
        /// <summary>
        /// Deleting a record changes what the legend should show, so it is recomputed both before
        /// and after the delete.
        /// </summary>
        private void grdTest1_RecordDeleting(object sender, Syncfusion.UI.Xaml.Grid.RecordDeletingEventArgs e)
        {
            LegendShowHide();
            chartLegendOrganize();
        }

        private void grdTest1_RecordDeleted(object sender, Syncfusion.UI.Xaml.Grid.RecordDeletedEventArgs e)
        {
            LegendShowHide();
            chartLegendOrganize();
        }

        private void cmdRefreshChart_Click(object sender, RoutedEventArgs e)
        {
            typeChartRefresh();
        }

        private void loadTheme()
        {
            // The WindowsTheme setting must parse as an integer or int.Parse throws. 1 selects
            // Office2016Colorful and 2 selects Metro; any other number leaves the visual style
            // unset.
            switch (int.Parse(Properties.Settings.Default["WindowsTheme"].ToString()))
            {
                case 1:
                    Syncfusion.SfSkinManager.SfSkinManager.SetVisualStyle(this, Syncfusion.SfSkinManager.VisualStyles.Office2016Colorful);
                    break;

                case 2:
                    Syncfusion.SfSkinManager.SfSkinManager.SetVisualStyle(this, Syncfusion.SfSkinManager.VisualStyles.Metro);
                    break;
            }
        }

        /// <summary>
        /// Runs on every layout pass. It places legends 0 and 2 on either side of legend 1, using
        /// legend 1's non-public ArrangeRect read through reflection.
        /// </summary>
        private void chart_LayoutUpdated(object sender, EventArgs e)
        {
            var legend = chart.Legend as ChartLegendCollection;
            ChartLegend legend_R = legend[0];
            ChartLegend legend_Center = legend[1];
            ChartLegend legend_L = legend[2];

            PropertyInfo pInfo = legend_Center.GetType().GetProperty("ArrangeRect", BindingFlags.NonPublic | BindingFlags.Instance);
            var ArrangeRect = (Rect)pInfo.GetValue(legend_Center);

            // Both side legends share the centre legend's top. Example: ArrangeRect width 800 and
            // legend 0 ActualWidth 100 give legend 0 an OffsetX of 400 - 100 - 50 - 10 = 240, and
            // legend 2 an OffsetX of 400 + 50 + 10 = 460. Legend 2's offset is also based on
            // legend 0's width.
            legend_R.OffsetY = ArrangeRect.Top;
            legend_R.OffsetX = (ArrangeRect.Width / 2) - (legend_R.ActualWidth) - (legend_R.ActualWidth / 2) - 10;
            legend_L.OffsetY = ArrangeRect.Top;
            legend_L.OffsetX = (ArrangeRect.Width / 2) + (legend_R.ActualWidth / 2) + 10;
            
        }

        private void cmdStartSequence1_Click(object sender, RoutedEventArgs e)
        {
            // An enabled btnStop is taken to mean the throttle controller is connected; otherwise
            // the user gets an error and nothing starts.
            if (btnStop.IsEnabled == true)
            {
                // Any running sequence is stopped first, and TestToLog is set before SetParamenter
                // so the run's data is tagged as test 1.
                StopSequence();
                TestToLog = 1;
                SetParamenter();
            }
            else
            {
                MessageBox.Show("Throttle controller needs to be connected before starting a sequence", "Throttle Controller Not Connected", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        private void cmdStartSequence2_Click(object sender, RoutedEventArgs e)
        {
            if (btnStop.IsEnabled == true)
            {
                // Same flow as sequence 1, with TestToLog set to 2.
                StopSequence();
                TestToLog = 2;
                SetParamenter();
            }
            else
            {
                MessageBox.Show("Throttle controller needs to be connected before starting a sequence", "Throttle Controller Not Connected", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        private void cmdStartSequence3_Click(object sender, RoutedEventArgs e)
        {
            if (btnStop.IsEnabled == true)
            {
                // Same flow as sequence 1, with TestToLog set to 3.
                StopSequence();
                TestToLog = 3;
                SetParamenter();
            }
            else
            {
                MessageBox.Show("Throttle controller needs to be connected before starting a sequence", "Throttle Controller Not Connected", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }        

        private void cmbSequenceList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Each new selection reloads that sequence's rows from disk into grdSequence.
            loadSequence();            
        }

        private void addSequenceList()
        {
            // The first line of sequencelist.csv is a header and is skipped, so currLine > 0 marks
            // a data row; column 0 is the name shown in the combo box.
            string csv_file_path_Sequences = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\dalraNix\\Sequences\\sequencelist.csv";
            int currLine = 0;
            cmbSequenceList.Items.Clear();

            try
            {
                using (var reader_load_data = new StreamReader(csv_file_path_Sequences))
                {
                    while (!reader_load_data.EndOfStream)
                    {
                        var line_load_data = reader_load_data.ReadLine();
                        var values = line_load_data.Split(',');

                        if (currLine > 0)
                        {
                            string seqName = values[0];
                            cmbSequenceList.Items.Add(seqName);
                        }
                        currLine++;
                    }
                }
            }
            catch
            {
            }
            // Any read error is swallowed and leaves the combo box with whatever names were added
            // so far. Setting index 0 raises SelectionChanged, which loads that sequence.
            cmbSequenceList.SelectedIndex = 0;
        }
        /// <summary>
        /// Clears grdSequence, then scans sequencelist.csv (header line included) for every row
        /// whose first column equals the selected name. Column 1 gives that sequence's file name
        /// under the same Sequences folder.
        /// </summary>
        private void loadSequence()
        {
            (grdSequence.ItemsSource as ObservableCollection<SfChartVMMV.sequenceModel>).Clear();

            string csv_file_path_Sequences = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\dalraNix\\Sequences\\sequencelist.csv";
            string sequenceFile = "";

            try
            {
                using (var reader_load_data = new StreamReader(csv_file_path_Sequences))
                {
                    while (!reader_load_data.EndOfStream)
                    {
                        var line_load_data = reader_load_data.ReadLine();
                        var values = line_load_data.Split(',');
                        if (values[0] == cmbSequenceList.SelectedItem.ToString())
                        {                            
                            sequenceFile = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\dalraNix\\Sequences\\" + values[1];
                            // If several list rows share the selected name, each matching file is
                            // read in turn and all their rows are appended to the grid.
                            txtSequenceFileName.Text = values[1];
                            try
                            {
                                using (var reader_loadSequence = new StreamReader(@sequenceFile))
                                {
                                    int currLine = 0;
                                    while (!reader_loadSequence.EndOfStream)
                                    {
                                        var line_loadSequence = reader_loadSequence.ReadLine();
                                        var values_loadSequence = line_loadSequence.Split(',');
                                        // The sequence file's first line is a header. Each later
                                        // row needs three columns: a throttle value that
                                        // float.Parse must accept, a time kept as text so STOP and
                                        // LOOP survive, and the log flag.
                                        if (currLine > 0)
                                        {
                                            float thr = float.Parse(values_loadSequence[0]);
                                            string time = values_loadSequence[1];
                                            string log = values_loadSequence[2];

                                            (grdSequence.ItemsSource as ObservableCollection<SfChartVMMV.sequenceModel>).Add(new SfChartVMMV.sequenceModel { SeqThrottle = thr, SeqTime = time, SeqLog = log });
                                        }
                                        currLine++;
                                    }
                                }
                            }
                            catch
                            {
                                // A bad sequence file shows this message, but rows added before
                                // the failing line stay in the grid.
                                MessageBox.Show("Error Loading Sequence File");
                            }
                        }
                    }
                }
            }
            catch
            {
                // Failures reading the list file, such as a missing file or a null selection, end
                // up here.
                MessageBox.Show("Error Loading Sequence List");
            }
        }

        /// <summary>
        /// Starts a run only if the stopwatch is idle and the user confirms. It totals all numeric
        /// SeqTime values into timeCount, e.g. rows 5, 10, STOP give 15 seconds, then applies the
        /// first row and starts both timers.
        /// </summary>
        private void SetParamenter()
        {           
            var rowData = SelectionHelper.GetRecordAtRowIndex(grdSequence, 1);
            var provider = grdSequence.View.GetPropertyAccessProvider();
            if (sequenceThrottleTimer.IsRunning == false)
            {
                timeCount = 0.0;
                if (MessageBox.Show("Are you sure ready to set the parameter?", "DALRANIX - Load Parameter", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                {
                    for (int i = 0; i < grdSequence.View.Records.Count; i++)
                    {
                        rowData = SelectionHelper.GetRecordAtRowIndex(grdSequence, (i + 1));
                        provider = grdSequence.View.GetPropertyAccessProvider();

                        if (provider.GetValue(rowData, "SeqTime").ToString() == "STOP")
                        {

                        }
                        else if (provider.GetValue(rowData, "SeqTime").ToString() == "LOOP")
                        {
                        }
                        else
                        {
                            timeCount += Convert.ToDouble(provider.GetValue(rowData, "SeqTime"));
                        }
                    }
                    // cycle is the zero-based record now running; row one's throttle and log flag
                    // take effect immediately, before the first tick.
                    cycle = 0;
                    rowData = SelectionHelper.GetRecordAtRowIndex(grdSequence, 1);
                    sequenceThrottlePos(provider.GetValue(rowData, "SeqThrottle").ToString(), provider.GetValue(rowData, "SeqLog").ToString());
                    grdSequence.SelectedItems.Clear();
                    grdSequence.SelectedItem = grdSequence.View.Records.ElementAt(0).Data;
                    // Enabling sequenceTimer starts the ticks that drive sequenceTimer_Tick, and
                    // the stopwatch measures time spent in the current row.
                    sequenceTimer.IsEnabled = true;

                    sequenceThrottleTimer.Start();
                }
            }

        }

        /// <summary>
        /// Same as SetParamenter but without the confirmation prompt, so a LOOP row can restart the
        /// pass on its own.
        /// </summary>
        private void SetParamenter_Loop()
        {
            var rowData = SelectionHelper.GetRecordAtRowIndex(grdSequence, 1);
            var provider = grdSequence.View.GetPropertyAccessProvider();

            if (sequenceThrottleTimer.IsRunning == false)
            {                
                timeCount = 0.0;
                for (int i = 0; i < grdSequence.View.Records.Count; i++)
                {
                    rowData = SelectionHelper.GetRecordAtRowIndex(grdSequence, (i + 1));
                    provider = grdSequence.View.GetPropertyAccessProvider();

                    if (provider.GetValue(rowData, "SeqTime").ToString() == "STOP" || provider.GetValue(rowData, "SeqTime").ToString() == "LOOP")
                    {

                    }
                    else
                    {
                        timeCount += Convert.ToDouble(provider.GetValue(rowData, "SeqTime"));
                    }
                }
                cycle = 0;
                rowData = SelectionHelper.GetRecordAtRowIndex(grdSequence, 1);
                sequenceThrottlePos(provider.GetValue(rowData, "SeqThrottle").ToString(), provider.GetValue(rowData, "SeqLog").ToString());
                grdSequence.SelectedItems.Clear();
                grdSequence.SelectedItem = grdSequence.View.Records.ElementAt(0).Data;
                sequenceTimer.IsEnabled = true;
                sequenceThrottleTimer.Start();
            }

        }

        /// <summary>
        /// Runs on each sequenceTimer tick. It updates the countdown, keeps the current record
        /// selected, and moves to the next row once the stopwatch reaches the current row's
        /// SeqTime.
        /// </summary>
        private void sequenceTimer_Tick(object sender, EventArgs e)
        {
            stackTestMode.IsEnabled = false;
            // The countdown is timeCount minus the current row's elapsed time. Example: rows 5, 10
            // start with timeCount 15; 3 s into row one it shows 00:12. After row one ends,
            // timeCount drops to 10, and 4 s into row two it shows 00:06.
            ts = TimeSpan.FromSeconds(timeCount);
            TimeSpan elapsed = sequenceThrottleTimer.Elapsed;
            lblRemaining.Content = "Time Left: " + ts.Subtract(sequenceThrottleTimer.Elapsed).ToString(@"mm\:ss") + "s";            
            var rowData = SelectionHelper.GetRecordAtRowIndex(grdSequence, cycle + 1);
            var provider = grdSequence.View.GetPropertyAccessProvider();
            grdSequence.SelectedItems.Clear();
            grdSequence.SelectedItem = grdSequence.View.Records.ElementAt(cycle).Data;
            if (cycle < grdSequence.View.Records.Count)
            {
                if (elapsed.TotalSeconds >= Convert.ToDouble(provider.GetValue(rowData, "SeqTime")))
                {                    
                    cycle = cycle + 1;
                    rowData = SelectionHelper.GetRecordAtRowIndex(grdSequence, cycle + 1);
                    provider = grdSequence.View.GetPropertyAccessProvider();                    
                    if (cycle < grdSequence.View.Records.Count)
                    {
                        // The next row's throttle and log flag are applied at once. Then the
                        // stopwatch restarts from zero for that row, and the finished row's
                        // duration is removed from timeCount.
                        sequenceThrottlePos(provider.GetValue(rowData, "SeqThrottle").ToString(), provider.GetValue(rowData, "SeqLog").ToString());
                        sequenceThrottleTimer.Stop();
                        // After the increment, row index cycle is the row that just finished, so
                        // its time is what gets subtracted.
                        rowData = SelectionHelper.GetRecordAtRowIndex(grdSequence, cycle);
                        timeCount -= Convert.ToDouble(provider.GetValue(rowData, "SeqTime"));
                        sequenceThrottleTimer.Reset();
                        sequenceThrottleTimer.Start();
                    }
                    else
                    {
                        // A single-row sequence steps past its only row; go back to it so the
                        // last-row handling below restarts the pass.
                        cycle = 0;
                    }
                                        
                    // The step just entered is the last record, so its SeqTime decides what
                    // happens next: STOP ends the run, LOOP starts a fresh logged run, and a
                    // number restarts the pass from the first row.
                    if (cycle == grdSequence.View.Records.Count - 1)
                    {
                        rowData = SelectionHelper.GetRecordAtRowIndex(grdSequence, cycle + 1);                        
                        grdSequence.SelectedItems.Clear();
                        grdSequence.SelectedItem = grdSequence.View.Records.ElementAt(cycle).Data;
                        if (provider.GetValue(rowData, "SeqTime").ToString() == "STOP")
                        {
                            stopCycle();
                            sequenceThrottleTimer.Stop();
                            sequenceThrottleTimer.Reset();
                        }
                        else if(provider.GetValue(rowData, "SeqTime").ToString() == "LOOP"){
                            // LOOP clears the logged chart data, writes a summary, stops the
                            // current sequence and restarts through SetParamenter_Loop. That call
                            // can start because the stopwatch was just reset. Each restarted pass
                            // is logged as test 1, whichever button began the run.
                            stopCycle();
                            sequenceThrottleTimer.Stop();
                            sequenceThrottleTimer.Reset();
                            (grdTest1.ItemsSource as ObservableCollection<SfChartVMMV.chartModel>).Clear();
                            SummaryOnDatagrid();
                            StopSequence();
                            TestToLog = 1;
                            SetParamenter_Loop();
                        }
                        else
                        {                            
                            // A numeric last row restarts in place without clearing data: the
                            // stopwatch restarts, timeCount is recomputed from all numeric rows,
                            // and row one is applied again.
                            sequenceThrottleTimer.Stop();
                            sequenceThrottleTimer.Reset();                            
                            sequenceThrottleTimer.Start();
                            timeCount = 0.0;
                            for (int i = 0; i < grdSequence.View.Records.Count; i++)
                            {
                                rowData = SelectionHelper.GetRecordAtRowIndex(grdSequence, (i + 1));

                                if (provider.GetValue(rowData, "SeqTime").ToString() == "STOP" || provider.GetValue(rowData, "SeqTime").ToString() == "LOOP")
                                {

                                }
                                else
                                {
                                    timeCount += Convert.ToDouble(provider.GetValue(rowData, "SeqTime"));
                                }
                            }
                            cycle = 0;
                            rowData = SelectionHelper.GetRecordAtRowIndex(grdSequence, 1);
                            sequenceThrottlePos(provider.GetValue(rowData, "SeqThrottle").ToString(), provider.GetValue(rowData, "SeqLog").ToString());
                            grdSequence.SelectedItems.Clear();
                            grdSequence.SelectedItem = grdSequence.View.Records.ElementAt(0).Data;

                        }                       
                    }
                }
            }
        }

        /// <summary>
        /// Ends a run: disabling sequenceTimer stops further ticks, the stopwatch halts, the mode
        /// and sequence controls become usable again, and the countdown shows zero.
        /// </summary>
        private void stopCycle()
        {
            sequenceTimer.IsEnabled = false;
            sequenceThrottleTimer.Stop();
            stackTestMode.IsEnabled = true;
            tabSequenceTesting.IsEnabled = true;
            lblRemaining.Content = "Time Left: 00:00s";
        }

        /// <summary>
        /// Converts a row's throttle percentage into a slider position using calibration values
        /// from settings, and sets LogData from the row's log flag.
        /// </summary>
        private void sequenceThrottlePos(string val,string logStatus)
        {
            float pos = 0;

            // Values of 0 and above go through Remap with the range 0..100 and the PololuNeutral
            // to PololuFullThrottle settings. Negative values use -100..0 and PololuFullBrake to
            // PololuNeutral, so 0 lands on the neutral setting in the first case and the top of
            // the brake range in the second.
            if (float.Parse(val) >= 0)
            {
                pos = Remap(float.Parse(val), 0, 100, float.Parse(Properties.Settings.Default["PololuNeutral"].ToString()), float.Parse(Properties.Settings.Default["PololuFullThrottle"].ToString()));
                sliderThrottle.Value = pos;
            }
            else
            {
                pos = Remap(float.Parse(val), -100, 0, float.Parse(Properties.Settings.Default["PololuFullBrake"].ToString()), float.Parse(Properties.Settings.Default["PololuNeutral"].ToString()));
                sliderThrottle.Value = pos;
            }

            // The flag is compared in upper case, so "yes" or "Yes" turns logging on; any other
            // text, blank included, turns it off.
            string logState = logStatus;
            logState = logState.ToUpper();
            if (logState == "YES")
                LogData = true;
            else
                LogData = false;
        }        
        
        /// <summary>
        /// Manual logging: the sequence tab is locked while logging runs, first_time is zeroed, and
        /// TestToLog picks the test number. Test 1 also zeroes _oldTime; tests 2 and 3 leave it as
        /// it is.
        /// </summary>
        private void cmdManualTest1_Click(object sender, RoutedEventArgs e)
        {
            tabSequenceTesting.IsEnabled = false;            
            _oldTime = 0;
            first_time = 0;
            TestToLog = 1;
            LogData = true;
        }

        private void cmdManualTest2_Click(object sender, RoutedEventArgs e)
        {
            tabSequenceTesting.IsEnabled = false;
            first_time = 0;
            TestToLog = 2;
            LogData = true;
        }
       
        private void cmdManualTest3_Click(object sender, RoutedEventArgs e)
        {
            tabSequenceTesting.IsEnabled = false;
            first_time = 0;
            TestToLog = 3;
            LogData = true;
        }

        /// <summary>
        /// Stops manual logging and unlocks the sequence tab.
        /// </summary>
        private void btnStopLogginData_Click(object sender, RoutedEventArgs e)
        {           
            tabSequenceTesting.IsEnabled = true;
            LogData = false;
        }

        /// <summary>
        /// Reloading from disk throws away any unsaved edits in grdSequence before returning to the
        /// testing tabs.
        /// </summary>
        private void cmdCancelSequence_Click(object sender, RoutedEventArgs e)
        {
            loadSequence();
            tabSequenceTesting.Visibility = System.Windows.Visibility.Visible;
            tabManualTesting.Visibility = System.Windows.Visibility.Visible;
            tabEditSequence.Visibility = System.Windows.Visibility.Collapsed;
            tabSequenceTesting.IsSelected = true;
        }

        /// <summary>
        /// Switches to the editor for the selected sequence. The file name fields stay hidden, so
        /// the existing file name from loadSequence is kept.
        /// </summary>
        private void cmdEditSequence_Click(object sender, RoutedEventArgs e)
        {
            tabSequenceTesting.Visibility = System.Windows.Visibility.Collapsed;
            tabManualTesting.Visibility = System.Windows.Visibility.Collapsed;
            tabEditSequence.Visibility = System.Windows.Visibility.Visible;
            tabEditSequence.IsSelected = true;

            // Throws if nothing is selected in the combo box.
            txtSequenceName.Text = cmbSequenceList.SelectedItem.ToString();
            txtSequenceFileName.Visibility = System.Windows.Visibility.Hidden;
            lblSequenceFileName.Visibility = System.Windows.Visibility.Hidden;

            loadSequenceListforEdit();
        }

        /// <summary>
        /// Fills grdSequenceList with every name/path pair from sequencelist.csv, skipping the
        /// header. Read errors are swallowed and can leave the grid partly filled or empty.
        /// </summary>
        private void loadSequenceListforEdit()
        {
            (grdSequenceList.ItemsSource as ObservableCollection<SfChartVMMV.sequenceListModel>).Clear();

            int currLine = 0;
            try
            {
                using (var reader_loadSequenceList = new StreamReader(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\dalraNix\\Sequences\\sequencelist.csv"))
                {
                    while (!reader_loadSequenceList.EndOfStream)
                    {
                        var line_loadSequenceList = reader_loadSequenceList.ReadLine();
                        var values_loadSequenceList = line_loadSequenceList.Split(',');
                        if (currLine > 0)
                        {
                            string seqName = values_loadSequenceList[0];
                            string seqPath = values_loadSequenceList[1];

                            (grdSequenceList.ItemsSource as ObservableCollection<SfChartVMMV.sequenceListModel>).Add(new SfChartVMMV.sequenceListModel { SeqName = seqName, SeqPath = seqPath });
                        }
                        currLine++;
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Opens the editor for a new sequence with the file name fields visible. The name is still
        /// prefilled from the current selection, and the sequence list grid is not reloaded.
        /// </summary>
        private void cmdNewSequence_Click(object sender, RoutedEventArgs e)
        {
            tabSequenceTesting.Visibility = System.Windows.Visibility.Collapsed;
            tabManualTesting.Visibility = System.Windows.Visibility.Collapsed;
            tabEditSequence.Visibility = System.Windows.Visibility.Visible;
            tabEditSequence.IsSelected = true;

            txtSequenceName.Text = cmbSequenceList.SelectedItem.ToString();
            txtSequenceFileName.Visibility = System.Windows.Visibility.Visible;
            lblSequenceFileName.Visibility = System.Windows.Visibility.Visible;
        }
    }
}
