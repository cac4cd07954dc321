/*
 * Runs the chart and sequence screens of the main window. Chart types come from a '|'-separated
 * file in the roaming application-data folder: addChartTypeList fills the type picker, and
 * loadSeries copies the selected row into the _x, _y1–_y4, label and _stack fields.
 * typeChartRefresh reads those fields to bind, label and show or hide series, then reorganises the
 * three per-test legends. Chart settings go to Properties.Settings and are read back by
 * loadChartSettings and loadTheme. A comma-separated sequence list drives the sequence picker and
 * the grdSequence grid. The start buttons stop any running sequence, record which test (1–3) to
 * log to, and then call SetParamenter.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Data;
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;
using System.Windows.Threading;
using System.Collections;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Reflection;
using System.IO;
using Microsoft.Win32;
using Syncfusion.UI.Xaml.Charts;
using Syncfusion.UI.Xaml.Grid;
using cyvoZa.SfChartVMMV;
using System.Windows.Documents;
using Syncfusion.Pdf;
using Syncfusion.DataSource;
using TeensySharp;
using System.Timers;

namespace cyvoZa
{
    public partial class MainWindow : Window
    {
        //Sfchart lengend orginazing
        private void chartLegendOrganize()
        {
            // Boolean.Parse throws unless the stored setting's text is "True" or "False"
            // (case-insensitive), so a bad setting aborts the whole method.
            bool visible = Boolean.Parse(Properties.Settings.Default["seriesVisibility"].ToString());
            // The legend collection is indexed as 0 for T1, 1 for T2 and 2 for T3. The loop walks
            // a ToList copy because removing items from the ItemsSource while enumerating it
            // directly would throw.
            foreach (LegendItem item in (((ChartLegendCollection)this.chart.Legend)[0].ItemsSource as IList<LegendItem>).ToList())
            {
                // Series labels get "(T1) ", "(T2) " or "(T3) " prefixes in typeChartRefresh.
                // Removing the T2 and T3 entries leaves this legend showing only test 1 series.
                if (item.Label.Contains("T2")) (((ChartLegendCollection)this.chart.Legend)[0].ItemsSource as IList<LegendItem>).Remove(item);
                if (item.Label.Contains("T3")) (((ChartLegendCollection)this.chart.Legend)[0].ItemsSource as IList<LegendItem>).Remove(item);
                // When the visibility setting is off, the legend checkboxes are hidden so series
                // cannot be toggled from the legend.
                if (!visible) item.CheckBoxVisibility = Visibility.Hidden;
            }
            // The middle legend keeps only T2 entries, removing T1 and T3.
            foreach (LegendItem item in (((ChartLegendCollection)this.chart.Legend)[1].ItemsSource as IList<LegendItem>).ToList())
            {
                if (item.Label.Contains("T1")) (((ChartLegendCollection)this.chart.Legend)[1].ItemsSource as IList<LegendItem>).Remove(item);
                if (item.Label.Contains("T3")) (((ChartLegendCollection)this.chart.Legend)[1].ItemsSource as IList<LegendItem>).Remove(item);
                if (!visible) item.CheckBoxVisibility = Visibility.Hidden;
            }
            // The right legend keeps only T3 entries.
            foreach (LegendItem item in (((ChartLegendCollection)this.chart.Legend)[2].ItemsSource as IList<LegendItem>).ToList())
            {
                if (item.Label.Contains("T1")) (((ChartLegendCollection)this.chart.Legend)[2].ItemsSource as IList<LegendItem>).Remove(item);
                if (item.Label.Contains("T2")) (((ChartLegendCollection)this.chart.Legend)[2].ItemsSource as IList<LegendItem>).Remove(item);
                if (!visible) item.CheckBoxVisibility = Visibility.Hidden;
            }
        }

        /// <summary>
        /// Fixes the ranges of three axes: primary Y2 to 0–14, secondary Y1 to 0–4 and secondary Y2
        /// to 0–100. typeChartRefresh calls this last, so these ranges apply whichever quantities
        /// the chart type binds.
        /// </summary>
        private void SeriesMinMaxAxis()
        {
            Pcrv_2_T1Axis.Maximum = 14;
            Scrv_1_T1Axis.Maximum = 4;
            Scrv_2_T1Axis.Maximum = 100;
            Pcrv_2_T1Axis.Minimum = 0;
            Scrv_1_T1Axis.Minimum = 0;
            Scrv_2_T1Axis.Minimum = 0;
        }
        private void LegendShowHide()
        {
            // Direct casts throw if a grid's ItemsSource is not an
            // ObservableCollection<chartModel>. A null source also throws.
            int chartCountTest1 = ((ObservableCollection<chartModel>)this.grdTest1.ItemsSource).Count<chartModel>();
            int chartCountTest2 = ((ObservableCollection<chartModel>)this.grdTest2.ItemsSource).Count<chartModel>();
            int chartCountTest3 = ((ObservableCollection<chartModel>)this.grdTest3.ItemsSource).Count<chartModel>();

            // A test with rows gets its legend and tab shown, import disabled and export enabled.
            // A test with no rows gets the reverse, so import becomes available again once every
            // row is deleted.
            if (chartCountTest1 > 0)
            {
                chartlegend1.Visibility = Visibility.Visible;
                cmdImportTest1.IsEnabled = false;
                cmdExportTest1.IsEnabled = true;
                tabTest1.Visibility = chartlegend1.Visibility;
            }
            else
            {
                chartlegend1.Visibility = Visibility.Hidden;
                cmdImportTest1.IsEnabled = true;
                cmdExportTest1.IsEnabled = false;
                tabTest1.Visibility = chartlegend1.Visibility;
            }
            if (chartCountTest2 > 0)
            {
                chartlegend2.Visibility = Visibility.Visible;
                cmdImportTest2.IsEnabled = false;
                cmdExportTest2.IsEnabled = true;
                tabTest2.Visibility = chartlegend2.Visibility;
            }
            else
            {
                chartlegend2.Visibility = Visibility.Hidden;
                cmdImportTest2.IsEnabled = true;
                cmdExportTest2.IsEnabled = false;
                tabTest2.Visibility = chartlegend2.Visibility;
            }
            if (chartCountTest3 > 0)
            {
                chartlegend3.Visibility = Visibility.Visible;
                cmdImportTest3.IsEnabled = false;
                cmdExportTest3.IsEnabled = true;
                tabTest3.Visibility = chartlegend3.Visibility;
            }
            else
            {
                chartlegend3.Visibility = Visibility.Hidden;
                cmdImportTest3.IsEnabled = true;
                cmdExportTest3.IsEnabled = false;
                tabTest3.Visibility = chartlegend3.Visibility;
            }
        }
        private void addChartTypeList()
        {
            // The file has a .csv extension but fields are split on '|'.
            var path = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\dalraNix\ChartTypes\charttype.csv";
            int i = 0;
            // The items are cleared first so repeated calls do not duplicate entries.
            cmbChartType.Items.Clear();
            try
            {
                using (StreamReader file = new StreamReader(path))
                {
                    string line;
                    while ((line = file.ReadLine()) != null)
                    {
                        string[] data = line.Split('|');

                        if (i > 0)
                        {
                            string name = data[1];
                            cmbChartType.Items.Add(name);
                        }
                        i++;
                    }
                }
            }
            catch { }
            // The first type is selected. loadSeries matches a row whose first field equals the
            // selected index as text, so the ids in the file must run 0, 1, 2… in file order. For
            // example, picking the third entry looks for a row starting "2".
            cmbChartType.SelectedIndex = 0;
        }
        private void loadSeries()
        {
            var path = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\dalraNix\ChartTypes\charttype.csv";

            try
            {
                using (StreamReader file = new StreamReader(path))
                {
                    string line;
                    while ((line = file.ReadLine()) != null)
                    {
                        string[] data = line.Split('|');

                        // Every row is tested. A later row with the same id overwrites earlier
                        // values, and if no row matches, the fields keep their values from the
                        // previous call.
                        if (data[0] == cmbChartType.SelectedIndex.ToString())
                        {
                            // Row layout: id, name, x code, x label, then a code/label pair for
                            // each of y1–y4, and the stack flag in column 12. Each label gets the
                            // suffix that unitsBinding returns for its code and the current unit
                            // settings.
                            _id = Int32.Parse(data[0]);
                            _name = data[1];
                            _x = Int32.Parse(data[2]);
                            _xlabel = data[3] + unitsBinding(_x, _currentunits, _tempunits);
                            _y1 = Int32.Parse(data[4]);
                            _y1label = data[5] + unitsBinding(_y1, _currentunits, _tempunits);
                            _y2 = Int32.Parse(data[6]);
                            _y2label = data[7] + unitsBinding(_y2, _currentunits, _tempunits);
                            _y3 = Int32.Parse(data[8]);
                            _y3label = data[9] + unitsBinding(_y3, _currentunits, _tempunits);
                            _y4 = Int32.Parse(data[10]);
                            _y4label = data[11] + unitsBinding(_y4, _currentunits, _tempunits);
                            _stack = Int32.Parse(data[12]);
                        }
                    }
                }
            }
            catch { }

            try
            {
                // All series are made visible again, so series hidden through legend checkboxes
                // reappear after a refresh. A missing field or bad number in the file ends reading
                // silently in the catch above; fields assigned before the failure keep their new
                // values.
                foreach (ChartSeries item in chart.Series)
                {
                    item.IsSeriesVisible = true;
                }
            }
            catch { }
        }
        private void loadChartSettings()
        {
            // Theme and thickness are stored 1-based, while the combo indexes are 0-based. Stored
            // theme 1 selects index 0, and the save handler adds the 1 back.
            cmbTheme.SelectedIndex = (Int32.Parse(Properties.Settings.Default["WindowsTheme"].ToString())) - 1;
            cmbSeriesThickness.SelectedIndex = (Int32.Parse(Properties.Settings.Default["seriesStrokeThickness"].ToString())) - 1;
            chkSeriesAntiAliasing.IsChecked = Boolean.Parse(Properties.Settings.Default["seriesAntiAliasing"].ToString());
            chkSeriesVisibility.IsChecked = Boolean.Parse(Properties.Settings.Default["seriesVisibility"].ToString());
            chkChartZoomToolBar.IsChecked = Boolean.Parse(Properties.Settings.Default["chartZoomToolbar"].ToString());
            // Anti-aliasing and stroke thickness are applied here only to the Pcrv_1_T1 series.
            Pcrv_1_T1.EnableAntiAliasing = Boolean.Parse(Properties.Settings.Default["seriesAntiAliasing"].ToString());
            Pcrv_1_T1.StrokeThickness = Int32.Parse(Properties.Settings.Default["seriesStrokeThickness"].ToString());
            chartBehavior.EnableZoomingToolBar = Boolean.Parse(Properties.Settings.Default["chartZoomToolbar"].ToString());
            // The area colour is stored as an HTML colour string. ColorTranslator yields a
            // System.Drawing colour, whose channels are copied into the separate WPF Color type.
            System.Drawing.Color convert = ColorTranslator.FromHtml(Properties.Settings.Default["chartAreaColor"].ToString());
            System.Windows.Media.Color mediaColor = System.Windows.Media.Color.FromArgb(convert.A, convert.R, convert.G, convert.B);
            chart.AreaBackground = new SolidColorBrush(mediaColor);
            // The picker is synced to the stored colour, so saving without changes writes the same
            // value back.
            chartColorPicker.Color = mediaColor;
        }
        private void cmdSaveChartSettings_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // These writes reverse the conversions in loadChartSettings; index 0 is stored as
                // 1.
                Properties.Settings.Default["WindowsTheme"] = cmbTheme.SelectedIndex + 1;
                Properties.Settings.Default["seriesStrokeThickness"] = cmbSeriesThickness.SelectedIndex + 1;
                Properties.Settings.Default["seriesAntiAliasing"] = chkSeriesAntiAliasing.IsChecked;
                Properties.Settings.Default["seriesVisibility"] = chkSeriesVisibility.IsChecked;
                Properties.Settings.Default["chartZoomToolbar"] = chkChartZoomToolBar.IsChecked;
                System.Windows.Media.Color mediaColor = chartColorPicker.Color;
                System.Drawing.Color convert = System.Drawing.Color.FromArgb(mediaColor.A, mediaColor.R, mediaColor.G, mediaColor.B);
                // ColorTranslator.ToHtml writes an unnamed colour as #RRGGBB, so the alpha channel
                // is not stored and the colour reloads opaque.
                Properties.Settings.Default["chartAreaColor"] = ColorTranslator.ToHtml(convert);
                // After saving, the settings are re-applied, the legends re-filtered so checkbox
                // visibility follows the new setting, the chart tab selected and the theme
                // reloaded. An exception at any of these steps shows the error box, even when Save
                // itself succeeded.
                Properties.Settings.Default.Save();
                MessageBox.Show("Settings Saved!", "Save", MessageBoxButton.OK, MessageBoxImage.Information);
                loadChartSettings();
                chartLegendOrganize();
                tabChart.IsSelected = true;
                loadTheme();
            }
            catch
            {
                MessageBox.Show("An error has occured trying to save the settings. Please check your settings and try again.", "Saving Error", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        /// <summary>
        /// Changes the chart type, also refreshes the chart by calling this method.
        /// </summary>
        private void typeChartRefresh()
        {
            // loadSeries must run before anything below reads _stack, the codes or the labels,
            // since it is what fills them.
            LegendShowHide();
            loadSeries();

            // With _stack 0, all three row labels read "1". Any other value gives "2", "0" and
            // "2".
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

            //Xaxis scope
            string xaxis = "";
            //Y1 axis scope
            string y1axis = "";
            //Y2 axis scope
            string y2axis = "";
            //Y3 axis scope
            string y3axis = "";
            //Y4 axis scope
            string y4axis = "";

            // axisBinding turns a column code from the chart-type file into the binding path.
            // Every bound series shares the X path.
            xaxis = axisBinding(_x);
            y1axis = axisBinding(_y1);
            //primary chart xaxis and label
            Pcrv_XLabel.Header = _xlabel;
            Pcrv_YLabel.Header = _y1label;
            Pcrv_1_T1.XBindingPath = xaxis;
            Pcrv_1_T1.YBindingPath = y1axis;
            // The "(T1) " / "(T2) " / "(T3) " prefixes are what chartLegendOrganize filters on.
            // Changing them would break the legend split.
            Pcrv_1_T1.Label = "(T1) " + _y1label;
            Pcrv_1_T2.Label = "(T2) " + _y1label;
            Pcrv_1_T3.Label = "(T3) " + _y1label;

            //primary chart yaxis 2 availability and label
            if (_y2 > 0)
            {
                // This branch is reached when _y2 > 0; a code of 0 in the chart-type row marks the
                // axis unused. Only the T1 series gets binding paths and legend visibility set
                // here, while T2 and T3 get only their labels and visibility.
                y2axis = axisBinding(_y2);
                Pcrv_2_T1Axis.Header = _y2label;
                Pcrv_2_T1.XBindingPath = xaxis;
                Pcrv_2_T1.YBindingPath = y2axis;
                Pcrv_2_T1.Label = "(T1) " + _y2label;
                Pcrv_2_T2.Label = "(T2) " + _y2label;
                Pcrv_2_T3.Label = "(T3) " + _y2label;
                Pcrv_2_T1.Visibility = Visibility.Visible;
                Pcrv_2_T2.Visibility = Visibility.Visible;
                Pcrv_2_T3.Visibility = Visibility.Visible;
                Pcrv_2_T1.VisibilityOnLegend = Visibility.Visible;
            }
            else
            {
                // For an unused axis, T1 is bound to the "Dummy" path and all three series are
                // hidden. The axis header keeps whatever text the previous chart type set.
                Pcrv_2_T1.XBindingPath = xaxis;
                Pcrv_2_T1.YBindingPath = "Dummy";
                Pcrv_2_T1.Visibility = Visibility.Hidden;
                Pcrv_2_T2.Visibility = Visibility.Hidden;
                Pcrv_2_T3.Visibility = Visibility.Hidden;
                Pcrv_2_T1.VisibilityOnLegend = Visibility.Hidden;
            }

            //Secondary chart yaxis 1 availability and label
            if (_y3 > 0)
            {
                // The same pattern as the primary Y2 axis, driven by the _y3 code for the first
                // secondary axis.
                y3axis = axisBinding(_y3);
                Scrv_1_T1Axis.Header = _y3label;
                Scrv_1_T1.XBindingPath = xaxis;
                Scrv_1_T1.YBindingPath = y3axis;
                Scrv_1_T1.Label = "(T1) " + _y3label;
                Scrv_1_T2.Label = "(T2) " + _y3label;
                Scrv_1_T3.Label = "(T3) " + _y3label;
                Scrv_1_T1.Visibility = Visibility.Visible;
                Scrv_1_T2.Visibility = Visibility.Visible;
                Scrv_1_T3.Visibility = Visibility.Visible;
                Scrv_1_T1.VisibilityOnLegend = Visibility.Visible;
            }
            else
            {
                Scrv_1_T1.XBindingPath = xaxis;
                Scrv_1_T1.YBindingPath = "Dummy";
                Scrv_1_T1.Visibility = Visibility.Hidden;
                Scrv_1_T2.Visibility = Visibility.Hidden;
                Scrv_1_T3.Visibility = Visibility.Hidden;
                Scrv_1_T1.VisibilityOnLegend = Visibility.Hidden;
            }

            //Secondary chart yaxis 2 availability and label
            if (_y4 > 0)
            {
                // The same pattern again for the second secondary axis, driven by _y4.
                y4axis = axisBinding(_y4);
                Scrv_2_T1Axis.Header = _y4label;
                Scrv_2_T1.XBindingPath = xaxis;
                Scrv_2_T1.YBindingPath = y4axis;
                Scrv_2_T1.Label = "(T1) " + _y4label;
                Scrv_2_T2.Label = "(T2) " + _y4label;
                Scrv_2_T3.Label = "(T3) " + _y4label;
                Scrv_2_T1.Visibility = Visibility.Visible;
                Scrv_2_T2.Visibility = Visibility.Visible;
                Scrv_2_T3.Visibility = Visibility.Visible;
                Scrv_2_T1.VisibilityOnLegend = Visibility.Visible;
            }
            else
            {
                Scrv_2_T1.XBindingPath = xaxis;
                Scrv_2_T1.YBindingPath = "Dummy";
                Scrv_2_T1.Visibility = Visibility.Hidden;
                Scrv_2_T2.Visibility = Visibility.Hidden;
                Scrv_2_T3.Visibility = Visibility.Hidden;
                Scrv_2_T1.VisibilityOnLegend = Visibility.Hidden;
            }

            // The legends are organised after all labels are set, because filtering works on label
            // text.
            chartLegendOrganize();
            SeriesMinMaxAxis();
        }
        private void grdTest1_RecordDeleting(object sender, RecordDeletingEventArgs e)
        {
            // Deleting fires before the rows leave the collection, so this pass still sees the old
            // count. The Deleted handler below refreshes again with the new count.
            LegendShowHide();
            chartLegendOrganize();
        }
        private void grdTest1_RecordDeleted(object sender, RecordDeletedEventArgs e)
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
            // A stored theme other than 1 or 2 leaves the current visual style unchanged. Text
            // that is not a number throws.
            switch (Int32.Parse(Properties.Settings.Default["WindowsTheme"].ToString()))
            {
                case 1:
                    Syncfusion.SfSkinManager.SfSkinManager.SetVisualStyle(this, Syncfusion.SfSkinManager.VisualStyles.Metro);
                    break;
                case 2:
                    Syncfusion.SfSkinManager.SfSkinManager.SetVisualStyle(this, Syncfusion.SfSkinManager.VisualStyles.Blend);
                    break;
            }
        }
        private void chart_LayoutUpdated(object sender, EventArgs e)
        {
            // Runs on every layout pass to place the left and right legends beside the middle one.
            var leftLegend = ((ChartLegendCollection)this.chart.Legend)[0];
            var middlelegend = ((ChartLegendCollection)this.chart.Legend)[1];
            var rightlegend = ((ChartLegendCollection)this.chart.Legend)[2];
            // ArrangeRect is non-public, so it is read by reflection. If the chart library has no
            // such property, propInfo is null and the next line throws.
            var propInfo = middlelegend.GetType().GetProperty("ArrangeRect", BindingFlags.Instance | BindingFlags.NonPublic);
            Rect middleRect = (Rect)propInfo.GetValue(middlelegend);
            leftLegend.OffsetY = middleRect.Top;
            // Worked example: with a middle width of 800 and a left legend 100 wide, the left
            // OffsetX is 400 − 100 − 50 − 10 = 240, and the right one below is 400 + 50 + 10 =
            // 460. Both use the left legend's width.
            leftLegend.OffsetX = middleRect.Width / 2 - leftLegend.ActualWidth - leftLegend.ActualWidth / 2 - 10;

            rightlegend.OffsetY = middleRect.Top;
            rightlegend.OffsetX = middleRect.Width / 2 + leftLegend.ActualWidth / 2 + 10;
        }
        private void cmdStartSequence1_Click(object sender, RoutedEventArgs e)
        {
            // btnStop being enabled is the connected-controller check. StopSequence runs before
            // TestToLog changes, so a running sequence ends before the target test switches. Each
            // of the three start handlers differs only in the number it stores.
            if (btnStop.IsEnabled)
            {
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
            if (btnStop.IsEnabled)
            {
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
            if (btnStop.IsEnabled)
            {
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
            // This also runs when addSequenceList clears and reselects the combo, not only on user
            // picks.
            loadSequence();
        }
        private void addSequenceList()
        {
            // Each row of the list file holds a sequence name and a file name separated by commas;
            // the header row is skipped.
            var path = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\dalraNix\Sequences\sequencelist.csv";
            int i = 0;
            cmbSequenceList.Items.Clear();
            try
            {
                using (StreamReader file = new StreamReader(path))
                {
                    string line;
                    while ((line = file.ReadLine()) != null)
                    {
                        string[] data = line.Split(',');

                        if (i > 0)
                        {
                            string name = data[0];
                            cmbSequenceList.Items.Add(name);
                        }
                        i++;
                    }
                }
            }
            catch { }
            cmbSequenceList.SelectedIndex = 0;
        }
        private void loadSequence()
        {
            ((ObservableCollection<sequenceModel>)this.grdSequence.ItemsSource).Clear();
            // The grid is emptied first, and the list file is then scanned for every row whose
            // first field equals the selected name. Each match appends its file's rows, so
            // duplicate names load more than one file.
            var path = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\dalraNix\Sequences\sequencelist.csv";
            string filePath = "";
            try
            {
                using (StreamReader file = new StreamReader(path))
                {
                    string line;
                    while ((line = file.ReadLine()) != null)
                    {
                        string[] data = line.Split(',');

                        if (data[0] == cmbSequenceList.SelectedItem.ToString())
                        {
                            // Column 1 is a file name relative to the Sequences folder; it is also
                            // shown in the text box.
                            filePath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\dalraNix\Sequences\" + data[1];
                            txtSequenceFileName.Text = data[1];
                            int i = 0;
                            try
                            {
                                using (StreamReader t = new StreamReader(filePath))
                                {
                                    string row;
                                    while ((row = t.ReadLine()) != null)
                                    {
                                        string[] rowData = row.Split(',');

                                        // The sequence file's header is skipped. Each row is
                                        // throttle (a float parsed with the current culture), time
                                        // and log, with time and log kept as text.
                                        if (i > 0)
                                        {
                                            float tempTP = float.Parse(rowData[0]);
                                            string tempTIME = rowData[1];
                                            string tempLOG = rowData[2];
                                            ((ObservableCollection<sequenceModel>)this.grdSequence.ItemsSource).Add(new sequenceModel { SeqThrottle = tempTP, SeqTime = tempTIME, SeqLog = tempLOG });
                                        }
                                        i++;
                                    }
                                }
                            }
                            catch
                            {
                                // A failure in one sequence file shows this message while the
                                // outer scan continues. Rows added before the bad line stay in the
                                // grid.
                                MessageBox.Show("Error Loading Sequence File");
                            }
                        }
                    }
                }
            }
            catch
            {
                // A missing list file, or a failure outside the inner read, ends the scan with
                // this message.
                MessageBox.Show("Error Loading Sequence List");
            }
        }
    }
}
