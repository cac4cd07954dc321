/*
 * Scales and labels the chart for up to three loaded tests and stores the chart preferences.
 * Presets come from a pipe-separated charttype.csv under the user's application data folder: they
 * fill the chart-type combobox and the window's axis fields. The secondary axes are then sized to
 * fit every test's data. The shared legend items are split among three per-test legends, and each
 * test's legend, tab and import/export buttons are shown or hidden by whether its grid has rows.
 * addChartTypeList has to fill cmbChartType before loadSeries matches rows by the selected index,
 * and loadSeries sets the _y2, _y3 and _y4 codes that SeriesMinMaxAxis reads. Preferences live in
 * Properties.Settings: loadChartSettings applies them, and cmdSaveChartSettings_Click writes the
 * controls back and reapplies them.
 */
using Syncfusion.UI.Xaml.Charts;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace cyvoZa
{
    public partial class MainWindow : Window
    {
        #region Axis Handling
        /// <summary>
        /// Returns the smallest value of one chartModel column across a test's rows, with val
        /// picking the column. A null source, a source of another type or an empty collection gives
        /// 0. A val outside 1 to 19 also gives 0, because min starts at 0 and no case matches. When
        /// the column is fractional, the cast to int truncates toward zero: values 1200.7 and 950.3
        /// give 950, and a minimum of -3.7 gives -3.
        /// </summary>
        private int axisMin(int val, object itemsSource)
        {
            int min = 0;
            // The as-cast yields null instead of throwing when the grid is bound to anything else,
            // and the check below turns that into 0.
            var list = itemsSource as System.Collections.ObjectModel.ObservableCollection<SfChartVMMV.chartModel>;
            if (list == null || !list.Any())
            {
                return 0;
            }
            // Codes run 1 RPM, 2 KV, 3 RPM_1G, 4 KV_1G, 5 RPM_2G, 6 KV_2G, 7 LinearSpeed, 8
            // Torque, 9 PowerIn, 10 PowerOut, 11 Voltage, 12 Current, 13 mAh, 14 to 17 Temp1 to
            // Temp4, 18 Efficiency, 19 Time. These are the same codes SeriesMinMaxAxis passes in
            // from _y2, _y3 and _y4.
            switch (val)
            {
                case 1:
                    min = (int)list.Min(d => d.RPM);
                    break;
                case 2:
                    min = (int)list.Min(d => d.KV);
                    break;
                case 3:
                    min = (int)list.Min(d => d.RPM_1G);
                    break;
                case 4:
                    min = (int)list.Min(d => d.KV_1G);
                    break;
                case 5:
                    min = (int)list.Min(d => d.RPM_2G);
                    break;
                case 6:
                    min = (int)list.Min(d => d.KV_2G);
                    break;
                case 7:
                    min = (int)list.Min(d => d.LinearSpeed);
                    break;
                case 8:
                    min = (int)list.Min(d => d.Torque);
                    break;
                case 9:
                    min = (int)list.Min(d => d.PowerIn);
                    break;
                case 10:
                    min = (int)list.Min(d => d.PowerOut);
                    break;
                case 11:
                    min = (int)list.Min(d => d.Voltage);
                    break;
                case 12:
                    min = (int)list.Min(d => d.Current);
                    break;
                case 13:
                    min = (int)list.Min(d => d.mAh);
                    break;
                case 14:
                    min = (int)list.Min(d => d.Temp1);
                    break;
                case 15:
                    min = (int)list.Min(d => d.Temp2);
                    break;
                case 16:
                    min = (int)list.Min(d => d.Temp3);
                    break;
                case 17:
                    min = (int)list.Min(d => d.Temp4);
                    break;
                case 18:
                    min = (int)list.Min(d => d.Efficiency);
                    break;
                case 19:
                    min = (int)list.Min(d => d.Time);
                    break;
            }
            return min;
        }

        /// <summary>
        /// Splits the chart's legend entries so each of the three legends in chart.Legend lists
        /// only its own test's series, judged by label text. Legend 0 drops labels containing T2 or
        /// T3, legend 1 drops T1 or T3, and legend 2 drops T1 or T2. When the seriesVisibility
        /// setting is false, each item's check box is also collapsed. The legend collection must
        /// hold at least three legends whose ItemsSource is an IList&lt;LegendItem&gt;.
        /// </summary>
        private void chartLegendOrganize()
        {
            // The setting is stored as an object, so it is turned into text and parsed. Text other
            // than True or False, in any letter case, makes bool.Parse throw.
            bool showCheckBoxes = bool.Parse(Properties.Settings.Default["seriesVisibility"].ToString());

            //legend of test 1 keeps only the T1 entries
            IList<LegendItem> test1Items = (chart.Legend as ChartLegendCollection)[0].ItemsSource as IList<LegendItem>;
            // Looping over a ToList copy lets items be removed from test1Items without altering
            // the collection being enumerated, which would throw. A label such as "Voltage T2" is
            // removed here; the check box line still runs for it, but it is no longer in the
            // legend.
            foreach (LegendItem item in test1Items.ToList())
            {
                if (item.Label.Contains("T2")) test1Items.Remove(item);
                if (item.Label.Contains("T3")) test1Items.Remove(item);
                if (!showCheckBoxes) item.CheckBoxVisibility = Visibility.Collapsed;
            }

            //legend of test 2 keeps only the T2 entries
            IList<LegendItem> test2Items = (chart.Legend as ChartLegendCollection)[1].ItemsSource as IList<LegendItem>;
            // Same pass for the second legend, keeping only labels without T1 or T3.
            foreach (LegendItem item in test2Items.ToList())
            {
                if (item.Label.Contains("T1")) test2Items.Remove(item);
                if (item.Label.Contains("T3")) test2Items.Remove(item);
                if (!showCheckBoxes) item.CheckBoxVisibility = Visibility.Collapsed;
            }

            //legend of test 3 keeps only the T3 entries
            IList<LegendItem> test3Items = (chart.Legend as ChartLegendCollection)[2].ItemsSource as IList<LegendItem>;
            // Same pass for the third legend, keeping only labels without T1 or T2.
            foreach (LegendItem item in test3Items.ToList())
            {
                if (item.Label.Contains("T1")) test3Items.Remove(item);
                if (item.Label.Contains("T2")) test3Items.Remove(item);
                if (!showCheckBoxes) item.CheckBoxVisibility = Visibility.Collapsed;
            }
        }

        #region new Y1, Y2, Y3, and Y4 min/max handling
        /// <summary>
        /// Gives the Y2, Y3 and Y4 axes one shared range across all three tests so their curves sit
        /// on the same scale. Each axis goes through the same steps: take each test's maximum and
        /// minimum of the column coded in _y2, _y3 or _y4; pick the largest maximum and the
        /// smallest minimum; pad them; write them to that axis's T1, T2 and T3 instances. An axis
        /// code of 0 skips that axis and leaves its range unchanged. The Y1 axis is not set here.
        /// </summary>
        private void SeriesMinMaxAxis()
        {
            #region Series Span Handler
            if (_y2 != 0)
            {
                //Testing the Min and Max Values of the Y2 axis
                int Max_1 = axisMax(_y2, grdTest1?.ItemsSource);
                // The null-conditional passes null when a grid is null, which axisMin turns into
                // 0, so an unloaded test adds 0 to the minimum candidates.
                int Max_2 = axisMax(_y2, grdTest2?.ItemsSource);
                int Max_3 = axisMax(_y2, grdTest3?.ItemsSource);

                int Min_1 = axisMin(_y2, grdTest1?.ItemsSource);
                int Min_2 = axisMin(_y2, grdTest2?.ItemsSource);
                int Min_3 = axisMin(_y2, grdTest3?.ItemsSource);

                // With programDebug on, these boxes show each test's extreme values for this axis
                // code before the span is chosen.
                if (programDebug)
                {
                    MessageBox.Show("Axis #" + _y2.ToString() + "\r\nT1 Max:" + Max_1.ToString() + "\r\nT2 Max:" + Max_2.ToString() + "\r\nT3 Max:" + Max_3.ToString() + "\r\n");
                }
                if (programDebug)
                {
                    MessageBox.Show("Axis #" + _y2.ToString() + "\r\nT1 Min:" + Min_1.ToString() + "\r\nT2 Min:" + Min_2.ToString() + "\r\nT3 Min:" + Min_3.ToString() + "\r\n");
                }
                #region FIND THE MAX Y2VA FROM ALL TESTS
                // The three checks are not exclusive. With ties, more than one matches, but each
                // assigns the same value, so the result is always the largest of the three (in
                // debug mode, several "is Max" boxes appear). Example: maxima 850, 1200 and 40
                // pick 1200 from T2.
                float SpanY2_Max = 0;
                if (Max_1 >= Max_2 && Max_1 >= Max_3)
                {
                    SpanY2_Max = Max_1;
                    if (programDebug)
                    {
                        MessageBox.Show("T1 is Max");
                    }
                }
                if (Max_2 >= Max_1 && Max_2 >= Max_3)
                {
                    SpanY2_Max = Max_2;
                    if (programDebug)
                    {
                        MessageBox.Show("T2 is Max");
                    }
                }
                if (Max_3 >= Max_1 && Max_3 >= Max_2)
                {
                    SpanY2_Max = Max_3;
                    if (programDebug)
                    {
                        MessageBox.Show("T3 is Max");
                    }
                }
                #endregion
                #region CALCULATE THE MAXIMUM VALUE TAKING INTO ACCOUNT THE DECIMAL PLACE
                // Padding grows with magnitude so the top point stays inside the axis: 1200
                // becomes 2200, 450 becomes 550, 45 becomes 55 and 5 becomes 15. Anything below 1,
                // including 0 and negatives, gets 0.5 added, so when all tests are empty the axis
                // runs from 0 to 0.5 instead of having zero width.
                if (SpanY2_Max >= 1000)
                {
                    SpanY2_Max += 1000;
                }
                else
                {
                    if (SpanY2_Max >= 100)
                        SpanY2_Max += 100;
                    else if (SpanY2_Max >= 10)
                        SpanY2_Max += 10;
                    else if (SpanY2_Max >= 1)
                        SpanY2_Max += 10;
                    else
                        SpanY2_Max += 0.5f;
                }
                #endregion
                // The same maximum goes to all three per-test instances of this axis so the tests
                // share one scale.
                Pcrv_2_T1Axis.Maximum = SpanY2_Max;
                Pcrv_2_T2Axis.Maximum = SpanY2_Max;
                Pcrv_2_T3Axis.Maximum = SpanY2_Max;
                #region FIND THE MIN Y2VA FROM ALL TESTS
                int SpanY2_Min = 0;
                // As with the maximum, ties assign the same value, so this yields the smallest of
                // the three minima; for example, -23, 4 and 0 pick -23 from T1.
                if (Min_1 <= Min_2 && Min_1 <= Min_3)
                {
                    SpanY2_Min = Min_1;
                    if (programDebug)
                    {
                        MessageBox.Show("T1 is Min");
                    }
                }
                if (Min_2 <= Min_1 && Min_2 <= Min_3)
                {
                    SpanY2_Min = Min_2;
                    if (programDebug)
                    {
                        MessageBox.Show("T2 is Min");
                    }
                }
                if (Min_3 <= Min_1 && Min_3 <= Min_2)
                {
                    SpanY2_Min = Min_3;
                    if (programDebug)
                    {
                        MessageBox.Show("T3 is Min");
                    }
                }
                #endregion
                #region CALCULATE THE MINIMUM VALUE TAKING INTO ACCOUNT THE DECIMAL PLACE
                // Only a negative minimum is kept, moved 10 further down (-23 becomes -33). Any
                // minimum of 0 or above is replaced by 0, so this axis always starts at or below
                // zero.
                if (SpanY2_Min < 0)
                {
                    SpanY2_Min = SpanY2_Min - 10;
                }
                else
                {
                    SpanY2_Min = 0;
                }
                #endregion
                // Written to all three test instances so their lower bounds line up.
                Pcrv_2_T1Axis.Minimum = SpanY2_Min;
                Pcrv_2_T2Axis.Minimum = SpanY2_Min;
                Pcrv_2_T3Axis.Minimum = SpanY2_Min;
            }
            // Y3 follows the Y2 steps with the _y3 column code, but its span is an int and its
            // padding has no fractional step.
            if (_y3 != 0)
            {
                //Testing the Min and Max Values of the Y3 axis
                int Max_1 = axisMax(_y3, grdTest1?.ItemsSource);
                int Max_2 = axisMax(_y3, grdTest2?.ItemsSource);
                int Max_3 = axisMax(_y3, grdTest3?.ItemsSource);

                int Min_1 = axisMin(_y3, grdTest1?.ItemsSource);
                int Min_2 = axisMin(_y3, grdTest2?.ItemsSource);
                int Min_3 = axisMin(_y3, grdTest3?.ItemsSource);

                if (programDebug)
                {
                    MessageBox.Show("Axis #" + _y3.ToString() + "\r\nT1 Max:" + Max_1.ToString() + "\r\nT2 Max:" + Max_2.ToString() + "\r\nT3 Max:" + Max_3.ToString() + "\r\n");
                }
                if (programDebug)
                {
                    MessageBox.Show("Axis #" + _y3.ToString() + "\r\nT1 Min:" + Min_1.ToString() + "\r\nT2 Min:" + Min_2.ToString() + "\r\nT3 Min:" + Min_3.ToString() + "\r\n");
                }
                #region FIND MAX OF Y3VA FROM ALL TEST
                // Picks the largest of the three per-test maxima, with ties resolving to the same
                // value.
                int SpanY3_Max = 0;
                if (Max_1 >= Max_2 && Max_1 >= Max_3)
                {
                    SpanY3_Max = Max_1;
                    if (programDebug)
                    {
                        MessageBox.Show("T1 is Max");
                    }
                }
                if (Max_2 >= Max_1 && Max_2 >= Max_3)
                {
                    SpanY3_Max = Max_2;
                    if (programDebug)
                    {
                        MessageBox.Show("T2 is Max");
                    }
                }
                if (Max_3 >= Max_1 && Max_3 >= Max_2)
                {
                    SpanY3_Max = Max_3;
                    if (programDebug)
                    {
                        MessageBox.Show("T3 is Max");
                    }
                }
                #endregion
                #region CALCULATE THE MAXIMUM VALUE TAKING INTO ACCOUNT THE DECIMAL PLACE
                // Here everything below 100 gets 10 added, including 0 and negatives: a maximum of
                // 0 gives 10, -5 gives 5, 300 gives 400 and 1500 gives 2500.
                if (SpanY3_Max >= 1000)
                {
                    SpanY3_Max += 1000;
                }
                else
                {
                    if (SpanY3_Max >= 100)
                        SpanY3_Max += 100;
                    else
                        SpanY3_Max += 10;
                }
                #endregion
                // The same padded maximum is shared by the T1, T2 and T3 instances of this axis.
                Scrv_1_T1Axis.Maximum = SpanY3_Max;
                Scrv_1_T2Axis.Maximum = SpanY3_Max;
                Scrv_1_T3Axis.Maximum = SpanY3_Max;
                #region FIND MIN OF Y3VA FROM ALL TEST
                // Picks the smallest of the three per-test minima; an empty test contributes 0.
                int SpanY3_Min = 0;
                if (Min_1 <= Min_2 && Min_1 <= Min_3)
                {
                    SpanY3_Min = Min_1;
                    if (programDebug)
                    {
                        MessageBox.Show("T1 is Min");
                    }
                }
                if (Min_2 <= Min_1 && Min_2 <= Min_3)
                {
                    SpanY3_Min = Min_2;
                    if (programDebug)
                    {
                        MessageBox.Show("T2 is Min");
                    }
                }
                if (Min_3 <= Min_1 && Min_3 <= Min_2)
                {
                    SpanY3_Min = Min_3;
                    if (programDebug)
                    {
                        MessageBox.Show("T3 is Min");
                    }
                }
                #endregion
                #region CALCULATE THE MINIMUM VALUE TAKING INTO ACCOUNT THE DECIMAL PLACE
                // A negative minimum is lowered by 10 (-8 becomes -18); anything else becomes 0.
                if (SpanY3_Min < 0)
                {
                    SpanY3_Min = SpanY3_Min - 10;
                }
                else
                {
                    SpanY3_Min = 0;
                }
                #endregion
                // Written to all three test instances so their lower bounds line up.
                Scrv_1_T1Axis.Minimum = SpanY3_Min;
                Scrv_1_T2Axis.Minimum = SpanY3_Min;
                Scrv_1_T3Axis.Minimum = SpanY3_Min;
            }

            // Y4 repeats the Y3 steps for the column coded in _y4 and writes to the Scrv_2 axes.
            if (_y4 != 0)
            {
                //Testing the Min and Max Values of the Y4 axis
                int Max_1 = axisMax(_y4, grdTest1?.ItemsSource);
                int Max_2 = axisMax(_y4, grdTest2?.ItemsSource);
                int Max_3 = axisMax(_y4, grdTest3?.ItemsSource);

                int Min_1 = axisMin(_y4, grdTest1?.ItemsSource);
                int Min_2 = axisMin(_y4, grdTest2?.ItemsSource);
                int Min_3 = axisMin(_y4, grdTest3?.ItemsSource);

                if (programDebug)
                {
                    MessageBox.Show("Axis #" + _y4.ToString() + "\r\nT1 Max:" + Max_1.ToString() + "\r\nT2 Max:" + Max_2.ToString() + "\r\nT3 Max:" + Max_3.ToString() + "\r\n");
                }
                if (programDebug)
                {
                    MessageBox.Show("Axis #" + _y4.ToString() + "\r\nT1 Min:" + Min_1.ToString() + "\r\nT2 Min:" + Min_2.ToString() + "\r\nT3 Min:" + Min_3.ToString() + "\r\n");
                }

                #region FIND MAX OF Y4VA FROM ALL TEST
                // Largest of the three per-test maxima; ties give the same value.
                int SpanY4_Max = 0;
                if (Max_1 >= Max_2 && Max_1 >= Max_3)
                {
                    SpanY4_Max = Max_1;
                    if (programDebug)
                    {
                        MessageBox.Show("T1 is Max");
                    }
                }
                if (Max_2 >= Max_1 && Max_2 >= Max_3)
                {
                    SpanY4_Max = Max_2;
                    if (programDebug)
                    {
                        MessageBox.Show("T2 is Max");
                    }
                }
                if (Max_3 >= Max_1 && Max_3 >= Max_2)
                {
                    SpanY4_Max = Max_3;
                    if (programDebug)
                    {
                        MessageBox.Show("T3 is Max");
                    }
                }
                #endregion
                #region CALCULATE THE MAXIMUM VALUE TAKING INTO ACCOUNT THE DECIMAL PLACE
                // The same padding as Y3: below 100 adds 10, 100 to 999 adds 100, and 1000 or more
                // adds 1000 (750 becomes 850).
                if (SpanY4_Max >= 1000)
                {
                    SpanY4_Max += 1000;
                }
                else
                {
                    if (SpanY4_Max >= 100)
                        SpanY4_Max += 100;
                    else
                        SpanY4_Max += 10;
                }
                #endregion
                // One maximum for all three test instances of this axis.
                Scrv_2_T1Axis.Maximum = SpanY4_Max;
                Scrv_2_T2Axis.Maximum = SpanY4_Max;
                Scrv_2_T3Axis.Maximum = SpanY4_Max;
                #region FIND MIN OF Y4VA FROM ALL TEST
                // Smallest of the three per-test minima.
                int SpanY4_Min = 0;
                if (Min_1 <= Min_2 && Min_1 <= Min_3)
                {
                    SpanY4_Min = Min_1;
                    if (programDebug)
                    {
                        MessageBox.Show("T1 is Min");
                    }
                }
                if (Min_2 <= Min_1 && Min_2 <= Min_3)
                {
                    SpanY4_Min = Min_2;
                    if (programDebug)
                    {
                        MessageBox.Show("T2 is Min");
                    }
                }
                if (Min_3 <= Min_1 && Min_3 <= Min_2)
                {
                    SpanY4_Min = Min_3;
                    if (programDebug)
                    {
                        MessageBox.Show("T3 is Min");
                    }
                }
                #endregion
                #region CALCULATE THE MINIMUM VALUE TAKING INTO ACCOUNT THE DECIMAL PLACE
                // A negative minimum is lowered by 10; zero or positive becomes 0, so this axis
                // also never starts above zero.
                if (SpanY4_Min < 0)
                {
                    SpanY4_Min = SpanY4_Min - 10;
                }
                else
                {
                    SpanY4_Min = 0;
                }
                #endregion
                // One minimum for all three test instances of this axis.
                Scrv_2_T1Axis.Minimum = SpanY4_Min;
                Scrv_2_T2Axis.Minimum = SpanY4_Min;
                Scrv_2_T3Axis.Minimum = SpanY4_Min;
            }
            #endregion
        }
        #endregion
        /// <summary>
        /// Reflects whether each test holds data. A grid with at least one row shows its chart
        /// legend and tab, disables import and enables export; an empty grid collapses the legend
        /// and tab, enables import and disables export. Each grid's ItemsSource must be the
        /// chartModel ObservableCollection, since the cast gives null for anything else and Count
        /// cannot run on null.
        /// </summary>
        private void LegendShowHide()
        {
            int counttest1 = (grdTest1.ItemsSource as System.Collections.ObjectModel.ObservableCollection<SfChartVMMV.chartModel>).Count();
            int counttest2 = (grdTest2.ItemsSource as System.Collections.ObjectModel.ObservableCollection<SfChartVMMV.chartModel>).Count();
            int counttest3 = (grdTest3.ItemsSource as System.Collections.ObjectModel.ObservableCollection<SfChartVMMV.chartModel>).Count();
            if (counttest1 > 0)
            {
                chartlegend1.Visibility = Visibility.Visible;
                // Import is enabled only while the test is empty and export only while it has
                // rows, so the two buttons are never enabled together.
                cmdImportTest1.IsEnabled = false;
                cmdExportTest1.IsEnabled = true;
                // Tab visibility is copied from the legend so the two always match.
                tabTest1.Visibility = chartlegend1.Visibility;
            }
            else
            {
                chartlegend1.Visibility = Visibility.Collapsed;
                cmdImportTest1.IsEnabled = true;
                cmdExportTest1.IsEnabled = false;
                tabTest1.Visibility = chartlegend1.Visibility;                
            }

            if (counttest2 > 0)
            {
                chartlegend2.Visibility = Visibility.Visible;
                cmdImportTest2.IsEnabled = false;
                cmdExportTest2.IsEnabled = true;
                tabTest2.Visibility = chartlegend2.Visibility;
            }
            else
            {
                chartlegend2.Visibility = Visibility.Collapsed;
                cmdImportTest2.IsEnabled = true;
                cmdExportTest2.IsEnabled = false;
                tabTest2.Visibility = chartlegend2.Visibility;
            }

            if (counttest3 > 0)
            {
                chartlegend3.Visibility = Visibility.Visible;
                cmdImportTest3.IsEnabled = false;
                cmdExportTest3.IsEnabled = true;
                tabTest3.Visibility = chartlegend3.Visibility;
            }
            else
            {
                chartlegend3.Visibility = Visibility.Collapsed;
                cmdImportTest3.IsEnabled = true;
                cmdExportTest3.IsEnabled = false;
                tabTest3.Visibility = chartlegend3.Visibility;
            }
        }
        /// <summary>
        /// Refills cmbChartType with the preset names from charttype.csv: the first line is skipped
        /// as a header, and each later line contributes its second pipe-separated field. For
        /// example, a line "2|Power curve|..." adds "Power curve". Combobox positions therefore
        /// follow file order, which loadSeries relies on when it compares SelectedIndex with each
        /// row's first field.
        /// </summary>
        private void addChartTypeList()
        {
            //open the chart selection .csv file and get the series presets
            string fileLocationPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\dalraNix\\ChartTypes\\charttype.csv";
            int lineCount = 0;
            //reset cmbChartType
            cmbChartType.Items.Clear();
            // A missing or unreadable file, or a data line with no pipe (presetData[1] then
            // throws), is caught silently. Names added before the failure stay in the list.
            try
            {
                using (StreamReader reader = new StreamReader(fileLocationPath))
                {
                    while (true)
                    {
                        //read and load the line from the .csv file
                        string line = reader.ReadLine();
                        // ReadLine returns null at end of file, the loop's only normal exit.
                        if (line == null) { break; }

                        //parse the lines of text from the file to organize them and load the chart selection presets
                        string[] presetData = line.Split('|');
                        // lineCount is 0 only for the first line, so the header is split but never
                        // added.
                        if (lineCount > 0)
                        {
                            //load the name
                            string _chartTypeName = presetData[1];
                            //adding the item to the combobox
                            cmbChartType.Items.Add(_chartTypeName);
                        }
                        lineCount++;
                    }
                }
            }
            catch { /*there is no if statement since the combobox is empty*/}
            // Selects the first preset once loading ends, whether or not reading succeeded.
            cmbChartType.SelectedIndex = 0;
        }        
        /// <summary>
        /// Loads the preset whose first field equals cmbChartType.SelectedIndex into the window's
        /// chart fields, reading fields 0 to 12 in order: id, name, X code and label, Y1 to Y4
        /// codes and labels, and the stack value. Each label gets the unitsBinding text for its
        /// code and the current unit settings appended. Then every series on the chart is made
        /// visible.
        /// </summary>
        private void loadSeries()
        {
            //open the .csv file and get the series preset
            string fileLocationPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\dalraNix\\ChartTypes\\charttype.csv";
            try
            {
                using (StreamReader reader = new StreamReader(fileLocationPath))
                {
                    while (true)
                    {
                        //read and load the line from the .csv file
                        string line = reader.ReadLine();
                        if (line == null) { break; }
                        //parse the lines of text from the file to organize them and load the chart selection presets
                        string[] presetData = line.Split('|');
                        //read and convert the saved index data to reload the programs memory for chart axes
                        if (presetData[0] == cmbChartType.SelectedIndex.ToString())
                        {
                            // If a field fails to parse, or a row has fewer than 13 fields, the
                            // catch below ends the load. Fields already assigned from that row
                            // keep their new values, while the rest keep the previous preset's.
                            _id = int.Parse(presetData[0]);
                            _name = presetData[1];
                            _x = int.Parse(presetData[2]);
                            _xlabel = presetData[3] + unitsBinding(_x, _currentunits, _tempunits);
                            _y1 = int.Parse(presetData[4]);
                            _y1label = presetData[5] + unitsBinding(_y1, _currentunits, _tempunits);
                            _y2 = int.Parse(presetData[6]);
                            _y2label = presetData[7] + unitsBinding(_y2, _currentunits, _tempunits);
                            _y3 = int.Parse(presetData[8]);
                            _y3label = presetData[9] + unitsBinding(_y3, _currentunits, _tempunits);
                            _y4 = int.Parse(presetData[10]);
                            _y4label = presetData[11] + unitsBinding(_y4, _currentunits, _tempunits);
                            _stack = int.Parse(presetData[12]);
                        }
                    }
                }
            }
            catch { /*there is no if statement since the combobox is empty*/}

            //show all the series on the chart
            try
            {
                // Every series is switched back on so anything hidden earlier shows again when a
                // preset loads; errors in this loop are ignored.
                foreach (ChartSeries tempS in chart.Series)
                {
                    tempS.IsSeriesVisible = true;
                }
            }
            catch { }
        }
        
       /// <summary>
       /// Copies the saved chart preferences into both the settings controls and the chart. Theme
       /// and stroke thickness are stored 1-based but shown as 0-based combobox indexes, so a
       /// stored 3 selects index 2. The boolean options are parsed from text, and anti-aliasing and
       /// stroke thickness are applied to Pcrv_1_T1. A setting that does not parse throws out of
       /// this method.
       /// </summary>
       private void loadChartSettings()
        {
            cmbTheme.SelectedIndex = int.Parse(Properties.Settings.Default["WindowsTheme"].ToString()) - 1;
            cmbSeriesThickness.SelectedIndex = int.Parse(Properties.Settings.Default["seriesStrokeThickness"].ToString()) - 1;
            chkSeriesAntiAliasing.IsChecked = bool.Parse(Properties.Settings.Default["seriesAntiAliasing"].ToString());
            chkSeriesVisibility.IsChecked = bool.Parse(Properties.Settings.Default["seriesVisibility"].ToString());
            chkChartZoomToolBar.IsChecked = bool.Parse(Properties.Settings.Default["chartZoomToolbar"].ToString());
            Pcrv_1_T1.EnableAntiAliasing = bool.Parse(Properties.Settings.Default["seriesAntiAliasing"].ToString());
            Pcrv_1_T1.StrokeThickness = int.Parse(Properties.Settings.Default["seriesStrokeThickness"].ToString());
            chartBehavior.EnableZoomingToolBar = bool.Parse(Properties.Settings.Default["chartZoomToolbar"].ToString());            

            // ColorTranslator.FromHtml reads forms such as #RRGGBB or a known color name into a
            // System.Drawing color. Its channels are then copied one by one into a WPF color,
            // which feeds both the chart's area brush and the color picker.
            System.Drawing.Color chartAreaClr = System.Drawing.ColorTranslator.FromHtml(Properties.Settings.Default["chartAreaColor"].ToString());
            System.Windows.Media.Color clr = System.Windows.Media.Color.FromArgb(chartAreaClr.A, chartAreaClr.R, chartAreaClr.G, chartAreaClr.B);
            chart.AreaBackground = new System.Windows.Media.SolidColorBrush(clr);
            chartColorPicker.Color = clr;
        }
        /// <summary>
        /// Writes each settings control back to Properties.Settings in the form loadChartSettings
        /// reads: combobox indexes plus one, check box states, and the picker color converted to a
        /// System.Drawing color and stored as HTML text. After saving, it reapplies the settings,
        /// rebuilds the legends, switches to the chart tab and reloads the theme. An exception in
        /// any of these steps shows the error box, even if it happens after a successful save.
        /// </summary>
        private void cmdSaveChartSettings_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Adding 1 reverses the minus 1 in loadChartSettings: combobox index 0 is stored
                // as 1.
                Properties.Settings.Default["WindowsTheme"] = (cmbTheme.SelectedIndex + 1);
                Properties.Settings.Default["seriesStrokeThickness"] = (cmbSeriesThickness.SelectedIndex + 1);
                Properties.Settings.Default["seriesAntiAliasing"] = chkSeriesAntiAliasing.IsChecked;
                Properties.Settings.Default["seriesVisibility"] = chkSeriesVisibility.IsChecked;
                Properties.Settings.Default["chartZoomToolbar"] = chkChartZoomToolBar.IsChecked;
                System.Windows.Media.Color _clr = chartColorPicker.Color;
                // The WPF color is rebuilt channel by channel because ColorTranslator works on
                // System.Drawing colors.
                System.Drawing.Color clr = System.Drawing.Color.FromArgb(_clr.A, _clr.R, _clr.G, _clr.B);
                Properties.Settings.Default["chartAreaColor"] = System.Drawing.ColorTranslator.ToHtml(clr);
                Properties.Settings.Default.Save();
                MessageBox.Show("Settings Saved!", "Save", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                // Reapplies from the saved settings rather than from the controls, so the chart
                // shows what was stored.
                loadChartSettings();
                // chartLegendOrganize rereads seriesVisibility, so it must run after the save for
                // the new check box choice to take effect.
                chartLegendOrganize();
                tabChart.IsSelected = true;
                loadTheme();
            }
            catch
            {
                MessageBox.Show("An error has occured trying to save the settings. Please check your settings and try again.", "Saving Error", MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }
        #endregion
    }
}
