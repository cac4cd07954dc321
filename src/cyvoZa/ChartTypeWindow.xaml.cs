/*
 * Lets the user create, edit and delete chart-type definitions stored as pipe-delimited rows in
 * charttype.csv under the user's application-data folder. Each definition is previewed on a chart
 * filled from a comma-separated sample test file. Choosing a type copies its row into the axis
 * combos and label boxes, and typeChartRefresh then snapshots those controls into the underscore
 * fields and rebinds the four series. Record ids must equal combo positions (0, 1, 2 in file
 * order), which appending with the item count and renumbering on delete keep true. A save, cancel
 * or confirmed delete reloads the list from disk and redraws.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using Syncfusion.XlsIO;
using Syncfusion.SfSkinManager;
using cyvoZa.SfChartVMMV;

namespace cyvoZa
{
    /// <summary>
    /// Interaction logic for ChartTypeWindow.xaml
    /// </summary>
    public partial class ChartTypeWindow : Window
    {
        /// <summary>
        /// Snapshot of the selected chart type, taken by loadSeries on every refresh; the int
        /// fields hold combo indices, where 0 means no axis and, for Y2-Y4, hides the series.
        /// </summary>
        public int _id;
        public string _name;
        public int _x;
        public string _xlabel;
        public int _y1;
        public string _y1label;
        public int _y2;
        public string _y2label;
        public int _y3;
        public string _y3label;
        public int _y4;
        public string _y4label;
        public int _stack;
        /// <summary>
        /// True between cmdNew and a successful save or cancel; while it is set cmdSave appends a
        /// row, otherwise it rewrites the matching row.
        /// </summary>
        public bool isNewRecord = false;
        /// <summary>
        /// Handed to the new MainWindow on closing unless it is the empty string.
        /// </summary>
        public string tempFilePath;

        public int _currentunits = 1;
        public int _tempunits = 1;

        public ChartTypeWindow()
        {
            // The skin is applied to the window before InitializeComponent builds its controls.
            loadTheme();

            InitializeComponent();

            //read the default chart parameters from settings

            System.Drawing.Color iTheColorD = System.Drawing.ColorTranslator.FromHtml(Properties.Settings.Default["chartAreaColor"].ToString());
            // The setting is an HTML colour string; it is parsed as a System.Drawing colour and
            // copied channel by channel, alpha included, into a WPF colour for the brush.
            System.Windows.Media.Color iTheColorM = System.Windows.Media.Color.FromArgb(iTheColorD.A, iTheColorD.R, iTheColorD.G, iTheColorD.B);
            chart.AreaBackground = new SolidColorBrush(iTheColorM);

            //chart series section
            Pcrv_1_T1.EnableAntiAliasing = bool.Parse(Properties.Settings.Default["seriesAntiAliasing"].ToString());
            // Only the first primary series takes these settings; bool.Parse or int.Parse throw on
            // a malformed stored value, so the window would fail to construct.
            Pcrv_1_T1.StrokeThickness = int.Parse(Properties.Settings.Default["seriesStrokeThickness"].ToString());
            
        }

        /// <summary>
        /// Maps an axis combo index to a chartModel property name; indices 1-19 follow the
        /// axisItems order. Index 0 ("None") and anything outside 1-19 fall through, so no property
        /// name is set.
        /// </summary>
        private string axisBinding(int val)
        {
            // Stays empty for unmatched indices; typeChartRefresh always applies the X and Y1
            // results, so with "None" selected those series get an empty binding path, while Y2-Y4
            // avoid this by checking for an index above 0.
            string v = "";
            switch (val)
            {
                case 1: { v = "RPM"; break; }
                case 2: { v = "KV"; break; }
                case 3: { v = "RPM_1G"; break; }
                case 4: { v = "KV_1G"; break; }
                case 5: { v = "RPM_2G"; break; }
                case 6: { v = "KV_2G"; break; }
                case 7: { v = "LinearSpeed"; break; }
                case 8: { v = "Torque"; break; }
                case 9: { v = "PowerIn"; break; }
                case 10: { v = "PowerOut"; break; }
                case 11: { v = "Voltage"; break; }
                case 12: { v = "Current"; break; }
                case 13: { v = "mAh"; break; }
                case 14: { v = "Temp1"; break; }
                case 15: { v = "Temp2"; break; }
                case 16: { v = "Temp3"; break; }
                case 17: { v = "Temp4"; break; }
                case 18: { v = "Efficiency"; break; }
                case 19: { v = "Time"; break; }
            }

            return v;
        }

        private void LegendShowHide()
        {
            // Counts the rows imported from the sample file, so the legend shows only when there
            // is data to plot; ItemsSource must be the ObservableCollection<chartModel> that
            // importDynoTest adds to.
            int rc = (grdTest1.ItemsSource as ObservableCollection<chartModel>).Count();
            if (rc > 0)
            {
                chartlegend1.Visibility = System.Windows.Visibility.Visible;
            }
            else
            {
                // Hidden rather than Collapsed, so the legend keeps its layout space while empty.
                chartlegend1.Visibility = System.Windows.Visibility.Hidden;
            }
        }

        private void loadSeries()
        {
            // Throws if the id box is empty or not a number, so txtChartID must be filled before
            // any refresh; selectRecord writes it first for that reason.
            _id = int.Parse(txtChartID.Text);

            _name = cmbChartType.Text;

            // Indices are taken raw; a combo with no selection gives -1, which the refresh treats
            // like 0.
            _x = cmbX.SelectedIndex;
            _xlabel = txtXlbl.Text;
            _y1 = cmbY1.SelectedIndex;
            _y1label = txtY1lbl.Text;
            _y2 = cmbY2.SelectedIndex;
            _y2label = txtY2lbl.Text;
            _y3 = cmbY3.SelectedIndex;
            _y3label = txtY3lbl.Text;
            _y4 = cmbY4.SelectedIndex;
            _y4label = txtY4lbl.Text;
            _stack = cmbStack.SelectedIndex;
        }

        private void typeChartRefresh()
        {
            LegendShowHide();

            loadSeries();

            // Stack index 0 gives primary span 1, secondary row 1 and secondary span 1; any other
            // index gives both axes a span of 2, with the secondary starting at row 0. The numbers
            // are written as text into the label controls.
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

            //primary series setup

            string XBind = "";
            string P1Bind = "";
            string P2Bind = "";
            string S1Bind = "";
            string S2Bind = "";

            // X and Y1 are bound whatever their index and are never hidden here; only Y2-Y4 can be
            // switched off.
            XBind = axisBinding(_x);
           
            P1Bind = axisBinding(_y1);
            
            Pcrv_XLabel.Header = "X Axis (" + _xlabel + ")";
            Pcrv_YLabel.Header = "Y1 Axis (" + _y1label + ")";

            Pcrv_1_T1.XBindingPath = XBind;
            Pcrv_1_T1.YBindingPath = P1Bind;
            Pcrv_1_T1.Label = _y1label;

            // Y2 is drawn only for index 1 or above; index 0 and an unset combo (-1) both hide it.
            if (_y2 > 0)
            { 
                P2Bind = axisBinding(_y2);

                Pcrv_2_T1Axis.Header = "Y2 Axis (" + _y2label + ")";

                Pcrv_2_T1.XBindingPath = XBind;
                Pcrv_2_T1.YBindingPath = P2Bind;
                Pcrv_2_T1.Label = _y2label;
                Pcrv_2_T1.Visibility = System.Windows.Visibility.Visible;
                Pcrv_2_T1.VisibilityOnLegend = System.Windows.Visibility.Visible;
            }
            else
            {
                Pcrv_2_T1.XBindingPath = XBind;
                // A hidden series keeps the current X path and is bound to chartModel's Dummy
                // field, which importDynoTest sets to 0 on every row, so it still has a property
                // to read; it is removed from both the plot and the legend.
                Pcrv_2_T1.YBindingPath = "Dummy";
                Pcrv_2_T1.Visibility = System.Windows.Visibility.Hidden;
                Pcrv_2_T1.VisibilityOnLegend = System.Windows.Visibility.Hidden;
            }

            //secondary series setup

            if (_y3 > 0)
            {
                // Y3 and Y4 follow the Y2 pattern on the secondary axis: a positive index binds
                // and shows the series, and anything else binds it to Dummy and hides it.
                S1Bind = axisBinding(_y3);

                Scrv_1_T1Axis.Header = "Y3 Axis (" + _y3label + ")";

                Scrv_1_T1.XBindingPath = XBind;
                Scrv_1_T1.YBindingPath = S1Bind;
                Scrv_1_T1.Label = _y3label;
                Scrv_1_T1.Visibility = System.Windows.Visibility.Visible;
                Scrv_1_T1.VisibilityOnLegend = System.Windows.Visibility.Visible;
            }
            else
            {
                Scrv_1_T1.XBindingPath = XBind;
                Scrv_1_T1.YBindingPath = "Dummy";
                Scrv_1_T1.Visibility = System.Windows.Visibility.Hidden;
                Scrv_1_T1.VisibilityOnLegend = System.Windows.Visibility.Hidden;
            }

            if (_y4 > 0)
            {
                S2Bind = axisBinding(_y4);

                Scrv_2_T1Axis.Header = "Y4 Axis (" + _y4label + ")";

                Scrv_2_T1.XBindingPath = XBind;
                Scrv_2_T1.YBindingPath = S2Bind;
                Scrv_2_T1.Label = _y4label;
                Scrv_2_T1.Visibility = System.Windows.Visibility.Visible;
                Scrv_2_T1.VisibilityOnLegend = System.Windows.Visibility.Visible;
            }
            else
            {
                Scrv_2_T1.XBindingPath = XBind;
                Scrv_2_T1.YBindingPath = "Dummy";
                Scrv_2_T1.Visibility = System.Windows.Visibility.Hidden;
                Scrv_2_T1.VisibilityOnLegend = System.Windows.Visibility.Hidden;
            }
        }

        private void importDynoTest(string path)
        {
            // The wait cursor is reset on both the success and the failure path below.
            Cursor = Cursors.Wait;
            int count = 0;

            try
            {
                using (var reader = new StreamReader(path))
                {
                    while (true)
                    {
                        string line = reader.ReadLine();
                        if (line == null) break;

                        // Plain comma split with no quote handling; each data row must carry at
                        // least 25 fields in the fixed order read below.
                        var values = line.Split(',');

                        // The first two lines (count 0 and 1) are skipped as headers, so data
                        // starts on the third line; count 0 falls through both branches.
                        if (count == 1)
                        {
                        }
                        else if (count > 1)
                        {

                            // Invariant culture means decimals must use a period, e.g. "1234.5"
                            // parses to 1234.5 whatever the user's locale; a malformed or missing
                            // field throws and ends the import in the catch below.
                            float RPM = float.Parse(values[0], CultureInfo.InvariantCulture);
                            float KV = float.Parse(values[1], CultureInfo.InvariantCulture);
                            float RPM_1G = float.Parse(values[2], CultureInfo.InvariantCulture);
                            float KV_1G = float.Parse(values[3], CultureInfo.InvariantCulture);
                            float RPM_2G = float.Parse(values[4], CultureInfo.InvariantCulture);
                            float KV_2G = float.Parse(values[5], CultureInfo.InvariantCulture);
                            float LinearSpeed = float.Parse(values[6], CultureInfo.InvariantCulture);
                            float Torque = float.Parse(values[7], CultureInfo.InvariantCulture);
                            float PowerIn = float.Parse(values[8], CultureInfo.InvariantCulture);
                            float PowerOut = float.Parse(values[9], CultureInfo.InvariantCulture);
                            float Voltage = float.Parse(values[10], CultureInfo.InvariantCulture);
                            float Current = float.Parse(values[11], CultureInfo.InvariantCulture);
                            float mAh = float.Parse(values[12], CultureInfo.InvariantCulture);
                            float Temp1 = float.Parse(values[13], CultureInfo.InvariantCulture);
                            float Temp2 = float.Parse(values[14], CultureInfo.InvariantCulture);
                            float Temp3 = float.Parse(values[15], CultureInfo.InvariantCulture);
                            float Temp4 = float.Parse(values[16], CultureInfo.InvariantCulture);
                            float Units = float.Parse(values[17], CultureInfo.InvariantCulture);
                            float TypeDyno = float.Parse(values[18], CultureInfo.InvariantCulture);
                            float Efficiency = float.Parse(values[19], CultureInfo.InvariantCulture);
                            float Time = float.Parse(values[20], CultureInfo.InvariantCulture);
                            float Inertia = float.Parse(values[21], CultureInfo.InvariantCulture);
                            float PulseCounts = float.Parse(values[22], CultureInfo.InvariantCulture);
                            float TrannyRatio = float.Parse(values[23], CultureInfo.InvariantCulture);
                            float FlywheelMarkers = float.Parse(values[24], CultureInfo.InvariantCulture);

                            (grdTest1.ItemsSource as ObservableCollection<chartModel>).Add(new chartModel()
                            {
                                #region assign individual values from testing to the chart structure
                                RPM = RPM,
                                KV = KV,
                                RPM_1G = RPM_1G,
                                KV_1G = KV_1G,
                                RPM_2G = RPM_2G,
                                KV_2G = KV_2G,
                                LinearSpeed = LinearSpeed,
                                Torque = Torque,
                                PowerIn = PowerIn,
                                PowerOut = PowerOut,
                                Voltage = Voltage,
                                Current = Current,
                                mAh = mAh,
                                Temp1 = Temp1,
                                Temp2 = Temp2,
                                Temp3 = Temp3,
                                Temp4 = Temp4,
                                Units = Units,
                                TypeDyno = TypeDyno,
                                Efficiency = Efficiency,
                                Time = Time,
                                Inertia = Inertia,
                                PulseCounts = PulseCounts,
                                TrannyRatio = TrannyRatio,
                                FlywheelMarkers = FlywheelMarkers,
                                Dummy = 0
                                #endregion
                            });
                        }
                        // Counts every line, skipped header lines included.
                        count += 1;
                    }
                }

                // Rows are appended to whatever the grid already holds, since the collection is
                // not cleared first, so importing twice duplicates rows; the refresh runs only
                // after a complete read.
                typeChartRefresh();

                Cursor = Cursors.Arrow;
            }
            catch
            {
                // Any failure, including a missing file, is swallowed here; rows added before the
                // bad line stay in the grid and the chart is not refreshed.
                Cursor = Cursors.Arrow;
            }
        }

        public void LoadAllRecords(int selectedIndex)
        {
            // Same fixed path used by selectRecord, save and delete.
            string _confPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\dalraNix\\ChartTypes\\charttype.csv";

            int count = 0;
            // Combo position i ends up as the i-th data row of the file, which is why record ids
            // must run 0, 1, 2 in file order for selectRecord to find them.
            cmbChartType.Items.Clear();

            try
            {
                using (var reader = new StreamReader(_confPath))
                {
                    while (true)
                    {
                        string line = reader.ReadLine();
                        if (line == null) break;

                        // Field 0 is the id, field 1 the chart-type name, and fields 2-12 the axis
                        // indices, labels and stack index, in the order cmdSave_Click writes them.
                        var values = line.Split('|');

                        //if not the header row
                        if (count > 0)
                        {
                            string _type = values[1];
                            cmbChartType.Items.Add(_type);
                        }

                        count += 1;
                    }
                }
            }
            catch
            {

            }
            // A read error, including a missing file, leaves the combo holding whatever was added
            // before it; setting the index afterwards raises cmbChartType_SelectionChanged, which
            // loads and draws that record.
            cmbChartType.SelectedIndex = selectedIndex;
        }

        public void selectRecord()
        {
            // Scans the whole file and fills the editor controls from the row whose id equals the
            // combo's selected index; a non-numeric header id never matches.
            string _confPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\dalraNix\\ChartTypes\\charttype.csv";

            try
            {
                using (var reader = new StreamReader(_confPath))
                {
                    while (true)
                    {
                        string line = reader.ReadLine();
                        if (line == null) break;

                        var values = line.Split('|');

                        //if selected  value matches the charttype csv
                        if(values[0] == cmbChartType.SelectedIndex.ToString())
                        {
                            // The id is written first because each combo assignment below can
                            // raise its SelectionChanged handler, which refreshes the chart and
                            // parses txtChartID.
                            txtChartID.Text = values[0];
                            // Each label is set after its combo, so the stored label replaces the
                            // default text the combo's handler copies into the box. Scanning
                            // continues past a match, so with duplicate ids the last row wins; a
                            // short row throws, and the catch leaves the remaining controls as
                            // they were.
                            cmbX.SelectedIndex = int.Parse(values[2]);
                            txtXlbl.Text = values[3];
                            cmbY1.SelectedIndex = int.Parse(values[4]);
                            txtY1lbl.Text = values[5];
                            cmbY2.SelectedIndex = int.Parse(values[6]);
                            txtY2lbl.Text = values[7];
                            cmbY3.SelectedIndex = int.Parse(values[8]);
                            txtY3lbl.Text = values[9];
                            cmbY4.SelectedIndex = int.Parse(values[10]);
                            txtY4lbl.Text = values[11];
                            cmbStack.SelectedIndex = int.Parse(values[12]);
                        }
                    }
                }
            }
            catch
            {

            }
        }

        private void cmbChartType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The row is loaded into the controls first so the refresh reads the new values.
            selectRecord();
            typeChartRefresh();
        }

        private void cmdSave_Click(object sender, RoutedEventArgs e)
        {
            string _confPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\dalraNix\\ChartTypes\\charttype.csv";

            List<string> csv = new List<string>();

            // New-record mode restores the normal button state right away, before anything is
            // written.
            if (isNewRecord)
            {
                cmdCancel.Visibility = Visibility.Hidden;
                cmdSave.Content = "Update";
                cmdNew.IsEnabled = true;
                cmdDelete.IsEnabled = true;

                // The row is appended only if the file already exists; otherwise nothing is
                // written and isNewRecord stays set.
                if (File.Exists(_confPath))
                {
                    // The new id is the current item count, which is the next free position when
                    // ids run 0..n-1; for example, with three types (ids 0-2) the new row gets id
                    // 3. The name is the combo's current text.
                    string line = cmbChartType.Items.Count + "|" +
                        cmbChartType.Text + "|" +
                        cmbX.SelectedIndex.ToString() + "|" +
                        txtXlbl.Text + "|" +
                        cmbY1.SelectedIndex.ToString() + "|" +
                        txtY1lbl.Text + "|" +
                        cmbY2.SelectedIndex.ToString() + "|" + 
                        txtY2lbl.Text + "|" + 
                        cmbY3.SelectedIndex.ToString() + "|" +
                        txtY3lbl.Text + "|" +
                        cmbY4.SelectedIndex.ToString() + "|" +
                        txtY4lbl.Text + "|" +
                        cmbStack.SelectedIndex.ToString() + 
                        System.Environment.NewLine;
                    File.AppendAllText(_confPath, line);
                    // Keeps the id box in step with the new row so the reload below selects it.
                    txtChartID.Text = cmbChartType.Items.Count.ToString();

                    isNewRecord = false;
                }

            }
            else
            {
                if (File.Exists(_confPath))
                {
                    // The whole file is read into memory and the reader closed before the writer
                    // reopens the same path for overwrite.
                    using (var reader = new StreamReader(_confPath))
                    {
                        string line;
                        while ((line = reader.ReadLine()) != null)
                        {
                            // Lines without a pipe are copied unchanged; only the row whose id
                            // matches txtChartID gets fields 1-12 replaced, and its id field is
                            // kept.
                            if (line.Contains("|"))
                            {
                                string[] fields = line.Split('|');
                                if (fields[0].Equals(txtChartID.Text))
                                {
                                    fields[1] = cmbChartType.Text;
                                    fields[2] = cmbX.SelectedIndex.ToString();
                                    fields[3] = txtXlbl.Text;
                                    fields[4] = cmbY1.SelectedIndex.ToString();
                                    fields[5] = txtY1lbl.Text;
                                    fields[6] = cmbY2.SelectedIndex.ToString();
                                    fields[7] = txtY2lbl.Text;
                                    fields[8] = cmbY3.SelectedIndex.ToString();
                                    fields[9] = txtY3lbl.Text;
                                    fields[10] = cmbY4.SelectedIndex.ToString();
                                    fields[11] = txtY4lbl.Text;
                                    fields[12] = cmbStack.SelectedIndex.ToString();
                                    line = string.Join("|", fields);
                                }
                            }
                            // Every line, changed or not, is kept in order, so the rewrite
                            // preserves the header and the other records.
                            csv.Add(line);
                        }
                    }

                    // false truncates the file instead of appending to it.
                    using (StreamWriter file = new StreamWriter(_confPath, false))
                    {
                        foreach (var row in csv)
                            file.WriteLine(row);
                    }
                }
            }
            // Reselects the saved record by its id, which equals its combo position; the next two
            // calls reload its row and redraw.
            LoadAllRecords(int.Parse(txtChartID.Text));
            selectRecord();
            typeChartRefresh();

        }

        private void cmdDelete_Click(object sender, RoutedEventArgs e)
        {
            // At least one chart type must remain, so deleting the only entry is refused.
            if (cmbChartType.Items.Count == 1)
            {
                System.Windows.MessageBox.Show("Cannot delete the last chart", "Last Chart Type", MessageBoxButton.OK, MessageBoxImage.Warning);
            }
            else
            {
                if (System.Windows.MessageBox.Show("Would you like to delete this chart type?", "Delete Chart Type", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                {
                    // Next id to hand out while renumbering the rows that remain.
                    int count = 0;
                    string _confPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\dalraNix\\ChartTypes\\charttype.csv";
                    List<string> csv = new List<string>();

                    if (File.Exists(_confPath))
                    {
                        
                        using (var reader = new StreamReader(_confPath))
                        {
                            string line;
                            while ((line = reader.ReadLine()) != null)
                            {
                                // Lines without a pipe are dropped from the rewritten file.
                                if (line.Contains("|"))
                                {
                                    string[] fields = line.Split('|');
                                    // The header row is kept as is and does not advance the
                                    // counter.
                                    if (fields[0].Equals("id"))
                                    {
                                        csv.Add(line);
                                    }
                                    else
                                    {
                                        
                                        // Every row except the one being deleted is kept and given
                                        // the next sequential id, so ids again match combo
                                        // positions; e.g. deleting id 1 from ids 0-3 renumbers the
                                        // rows left to 0, 1, 2.
                                        if (!fields[0].Equals(txtChartID.Text))
                                        {
                                            fields[0] = count.ToString();
                                            line = string.Join("|", fields);
                                            csv.Add(line); 
                                            count += 1;
                                        }
                                    }
                                }
                            }
                        }

                        using (System.IO.StreamWriter file = new System.IO.StreamWriter(_confPath, false))
                        {
                            foreach (var row in csv)
                                file.WriteLine(row);
                        }
                    }

                    // After a delete the first chart type is selected.
                    LoadAllRecords(0);
                    selectRecord();
                    typeChartRefresh();
                }
            }
        }

        private void cmbX_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Picking an axis replaces the label box with the selected value's text, discarding
            // any typed label, and that in turn fires txtXlbl_TextChanged; the Y1-Y4 handlers
            // below do the same for their own controls.
            txtXlbl.Text = cmbX.SelectedValue.ToString();
            typeChartRefresh();
        }

        private void cmbY1_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            txtY1lbl.Text = cmbY1.SelectedValue.ToString();
            typeChartRefresh();
        }

        private void cmbY2_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            txtY2lbl.Text = cmbY2.SelectedValue.ToString();
            typeChartRefresh();
        }

        private void cmbY3_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            txtY3lbl.Text = cmbY3.SelectedValue.ToString();
            typeChartRefresh();
        }

        private void cmbY4_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            txtY4lbl.Text = cmbY4.SelectedValue.ToString();
            typeChartRefresh();
        }

        private void cmbStack_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The stack choice only affects layout, so no label is touched.
            typeChartRefresh();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Fills the preview grid from a sample test file in the same folder as the chart-type
            // list; import errors are swallowed inside importDynoTest.
            string _samplePath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\dalraNix\\ChartTypes\\samplechart.csv";
            importDynoTest(_samplePath);
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // A negative saved chart type is reset to 0 and saved before the main window starts.
            if (Properties.Settings.Default.chartType < 0)
            {
                Properties.Settings.Default.chartType = 0;
                Properties.Settings.Default.Save();
            }

            // A fresh MainWindow is created on every close, and the temp file is opened in it
            // unless tempFilePath is the empty string.
            MainWindow window = new MainWindow();
            if (tempFilePath != "") window.OpenTempFile(tempFilePath);
            this.Cursor = Cursors.Arrow;
            window.Show();
        }

        private void cmdCancel_Click(object sender, RoutedEventArgs e)
        {
            isNewRecord = false;
            cmdCancel.Visibility = Visibility.Hidden;
            cmdSave.Content = "Update";
            cmdNew.IsEnabled = true;
            cmdDelete.IsEnabled = true;

            // Moving to index 0 first drops the placeholder name; the list is then reloaded from
            // disk with the first type selected, discarding the unsaved new entry.
            cmbChartType.SelectedIndex = 0;
            LoadAllRecords(0);
            selectRecord();
            typeChartRefresh();
        }

        private void loadTheme()
        {
            // Setting 1 selects Office365 and 2 selects Metro; any other number leaves the default
            // look, and a non-numeric value throws in the constructor.
            switch (int.Parse(Properties.Settings.Default["WindowsTheme"].ToString()))
            {

                case 1:
                    SfSkinManager.SetVisualStyle(this, VisualStyles.Office365);
                    break;
                case 2:
                    SfSkinManager.SetVisualStyle(this, VisualStyles.Metro);
                    break;
            }
        }

        private void txtXlbl_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Keeps the axis header in step as the user types; the other label boxes do the same
            // for their own axes, even while that series is hidden.
            Pcrv_XLabel.Header = "X Axis (" + txtXlbl.Text + ")";
        }

        private void txtY1lbl_TextChanged(object sender, TextChangedEventArgs e)
        {
            Pcrv_YLabel.Header = "Y1 Axis (" + txtY1lbl.Text + ")";
        }

        private void txtY2lbl_TextChanged(object sender, TextChangedEventArgs e)
        {
            Pcrv_2_T1Axis.Header = "Y2 Axis (" + txtY2lbl.Text + ")";
        }

        private void txtY3lbl_TextChanged(object sender, TextChangedEventArgs e)
        {
            Scrv_1_T1Axis.Header = "Y3 Axis (" + txtY3lbl.Text + ")";
        }

        private void txtY4lbl_TextChanged(object sender, TextChangedEventArgs e)
        {
            Scrv_2_T1Axis.Header = "Y4 Axis (" + txtY4lbl.Text + ")";
        }

        private void cmdNew_Click(object sender, RoutedEventArgs e)
        {
            // Puts the form into new-record mode: cancel appears, save reads "Save", and new and
            // delete stay locked until a save or cancel.
            isNewRecord = true;
            cmdCancel.Visibility = Visibility.Visible;
            cmdSave.Content = "Save";
            cmdNew.IsEnabled = false;
            cmdDelete.IsEnabled = false;

            // Placeholder name shown until the user types one; cmdSave_Click stores whatever text
            // the combo holds.
            cmbChartType.Text = "* NEW *";
            // Index 0 clears every axis, so Y2-Y4 are hidden and X and Y1 get empty binding paths;
            // each change runs that combo's SelectionChanged handler and a refresh.
            cmbX.SelectedIndex = 0;
            cmbY1.SelectedIndex = 0;
            cmbY2.SelectedIndex = 0;
            cmbY3.SelectedIndex = 0;
            cmbY4.SelectedIndex = 0;
            // New types start with stack index 1, the layout in which both axes span two rows.
            cmbStack.SelectedIndex = 1;

        }
    }
}
