/*
 * Handles the settings and charting parts of the main window: saving the live gauge choices and
 * vehicle values to application settings, copying gauge names into caption boxes, showing or
 * hiding the data grid panel, and turning numeric series codes into chartModel property names,
 * unit suffixes and integer axis bounds. Codes 1 to 14 mean the same series in
 * Selected_LiveGaugeItem, axisBinding, unitsBinding, axisMax and axisMin. The chart helpers add 15
 * for Time, so a code from the string lookup can be passed straight to them. Saving assigns every
 * value in memory first and persists them only at the end. A parse failure therefore stops the run
 * before anything is written to disk.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace cyvoZa
{
    public partial class MainWindow : System.Windows.Window
    {
        #region Public

        /// <summary>
        /// Turns a live gauge display name into its numeric series code by exact, case-sensitive
        /// string match. Any text not listed, including null, falls through the switch and returns
        /// 0, the same as "None". For example "Temp. #3" gives 12, which axisBinding turns into
        /// "Temp3" and unitsBinding into a temperature suffix.
        /// </summary>
        int Selected_LiveGaugeItem(string val)
        {
            // Starting at 0 lets unmatched names share the "None" result without a default branch.
            int result = 0;
            switch (val)
            {
                case "None":
                    result = 0;
                    break;
                case "AngularSpeed":
                    result = 1;
                    break;
                // Code 2 is shown to the user as "Kv", but axisBinding maps the same code to the
                // "RPMV" property and unitsBinding labels it rev/volts.
                case "Kv":
                    result = 2;
                    break;
                // These names include spaces and punctuation ("Linear Speed", "Temp. #1"), so they
                // must match the list text exactly, not the property names.
                case "Linear Speed":
                    result = 3;
                    break;
                case "Mechanical Torque":
                    result = 4;
                    break;
                case "Electrical Power":
                    result = 5;
                    break;
                case "Mechanical Power":
                    result = 6;
                    break;
                case "Voltage":
                    result = 7;
                    break;
                case "Current":
                    result = 8;
                    break;
                case "mAh":
                    result = 9;
                    break;
                case "Temp. #1":
                    result = 10;
                    break;
                case "Temp. #2":
                    result = 11;
                    break;
                case "Temp. #3":
                    result = 12;
                    break;
                case "Temp. #4":
                    result = 13;
                    break;
                case "Efficiency":
                    result = 14;
                    break;
            }

            // 0=none, 1=AngularSpeed, 2=KV, 3=LinearSpeed, 4=MechanicalTorque, 5=ElectricalPower,
            // 6=MechanicalPower, 7=Voltage, 8=Current, 9=mAh, 10=Temp1, 11=Temp2, 12=Temp3, 13=Temp4, 14=Efficiency

            return result;
        }
        #endregion
        #region Save Actions
        /// <summary>
        /// Copies the nine gauge combo selections and captions, the gauge range, the tire and
        /// transmission values and the flywheel flag into Properties.Settings.Default. It persists
        /// them with Save, then calls Load_LiveGaugesSettings and switches to the live gauges tab.
        /// Any exception along the way skips the rest of the block and shows one error box.
        /// </summary>
        void Save_LiveGaugeSettings()
        {
            // The try covers the float.Parse calls. Text that is empty or not a number in the
            // current culture throws, and control jumps to the catch before Save runs.
            try
            {
                // The combo's SelectedIndex is stored, not its text, so the stored value depends
                // on the order of the combo's items. With nothing selected the index is -1.
                Properties.Settings.Default["lbl1"] = cmblbl1.SelectedIndex;
                Properties.Settings.Default["lbl1Caption"] = txtlbl1Caption.Text;

                Properties.Settings.Default["lbl2"] = cmblbl2.SelectedIndex;
                Properties.Settings.Default["lbl2Caption"] = txtlbl2Caption.Text;

                Properties.Settings.Default["lbl3"] = cmblbl3.SelectedIndex;
                Properties.Settings.Default["lbl3Caption"] = txtlbl3Caption.Text;

                Properties.Settings.Default["lbl4"] = cmblbl4.SelectedIndex;
                Properties.Settings.Default["lbl4Caption"] = txtlbl4Caption.Text;

                Properties.Settings.Default["lbl5"] = cmblbl5.SelectedIndex;
                Properties.Settings.Default["lbl5Caption"] = txtlbl5Caption.Text;

                Properties.Settings.Default["lbl6"] = cmblbl6.SelectedIndex;
                Properties.Settings.Default["lbl6Caption"] = txtlbl6Caption.Text;

                Properties.Settings.Default["lbl7"] = cmblbl7.SelectedIndex;
                Properties.Settings.Default["lbl7Caption"] = txtlbl7Caption.Text;

                Properties.Settings.Default["lbl8"] = cmblbl8.SelectedIndex;
                Properties.Settings.Default["lbl8Caption"] = txtlbl8Caption.Text;

                Properties.Settings.Default["lbl9"] = cmblbl9.SelectedIndex;
                Properties.Settings.Default["lbl9Caption"] = txtlbl9Caption.Text;

                // The range is stored one-based: the first entry (index 0) saves 1, and the third
                // (index 2) saves 3. An empty selection (-1) saves 0.
                Properties.Settings.Default["GaugeRange"] = (cmbMaxGaugeRange.SelectedIndex) + 1;
                // Settings keys set above this line are already changed in memory when a parse
                // fails here, but they are only written to disk by the Save call further down.
                Properties.Settings.Default["TireDiam"] = float.Parse(txtTireDiam.Text);
                Properties.Settings.Default["TrannyRatio1"] = float.Parse(txtTrannyRatio1.Text);
                Properties.Settings.Default["TrannyRatio2"] = float.Parse(txtTrannyRatio2.Text);

                // IsChecked is a nullable bool, so comparing with true sends both unchecked
                // (false) and indeterminate (null) to false.
                bool ToF = false;
                if (chkTireonFlywheel.IsChecked == true)
                    ToF = true;

                Properties.Settings.Default["TireonFlywheel"] = ToF;
                // Save persists every value assigned above in one call. The confirmation and
                // reload only happen after it returns without throwing.
                Properties.Settings.Default.Save();
                MessageBox.Show("Settings Saved!", "Save", MessageBoxButton.OK, MessageBoxImage.Asterisk);

                // Runs only after a successful save, so it reads the values just stored.
                Load_LiveGaugesSettings();
                tabLiveGauges.IsSelected = true;
            }
            catch
            {
                // One message covers every failure in the try block, whether a bad number or an
                // error from Save, and it does not say which field caused it.
                MessageBox.Show("An error has occured trying to save the settings. Please check your settings and try again.", "Saving Error", MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }
        #endregion

        #region Button Click Events

        /// <summary>
        /// The save button's only job is to start the full save sequence.
        /// </summary>
        private void cmdSaveSettings_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            Save_LiveGaugeSettings();
        }
        #endregion

        #region SelectionChanged Events

        /// <summary>
        /// Each of these nine handlers copies the chosen item's ToString text into the matching
        /// caption box. Changing a gauge therefore replaces any caption typed for that slot, and
        /// the save stores that text as the caption.
        /// </summary>
        private void cmblbl1_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            txtlbl1Caption.Text = cmblbl1.SelectedItem.ToString();
        }

        private void cmblbl2_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            txtlbl2Caption.Text = cmblbl2.SelectedItem.ToString();
        }

        private void cmblbl3_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            txtlbl3Caption.Text = cmblbl3.SelectedItem.ToString();
        }

        private void cmblbl4_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            txtlbl4Caption.Text = cmblbl4.SelectedItem.ToString();
        }

        private void cmblbl5_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            txtlbl5Caption.Text = cmblbl5.SelectedItem.ToString();
        }

        private void cmblbl6_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            txtlbl6Caption.Text = cmblbl6.SelectedItem.ToString();
        }

        private void cmblbl7_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            txtlbl7Caption.Text = cmblbl7.SelectedItem.ToString();
        }
        private void cmblbl8_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            txtlbl8Caption.Text = cmblbl8.SelectedItem.ToString();
        }
        private void cmblbl9_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            txtlbl9Caption.Text = cmblbl9.SelectedItem.ToString();
        }
        #endregion

        #region Charting

        /// <summary>
        /// Shows the data grid panel only if at least one of the three test grids has rows. It
        /// selects the first non-empty tab in the order Test1, Test2, Test3. For example, counts of
        /// 0, 4 and 2 select tabTest2.
        /// </summary>
        private void cmdShowDataGrid_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // The ItemsSource of each grid is read as an ObservableCollection of chartModel to
            // count its rows. These counts decide both whether the panel opens and which tab is
            // chosen.
            int Test1Count = (grdTest1.ItemsSource as ObservableCollection<SfChartVMMV.chartModel>).Count<SfChartVMMV.chartModel>();
            int Test2Count = (grdTest2.ItemsSource as ObservableCollection<SfChartVMMV.chartModel>).Count<SfChartVMMV.chartModel>();
            int Test3Count = (grdTest3.ItemsSource as ObservableCollection<SfChartVMMV.chartModel>).Count<SfChartVMMV.chartModel>();

            if ((Test1Count + Test2Count + Test3Count) > 0)
            {
                if (Test1Count > 0)
                    tabTest1.IsSelected = true;
                else if (Test2Count > 0)
                    tabTest2.IsSelected = true;
                else if (Test3Count > 0)
                    tabTest3.IsSelected = true;

                // Sets the label content to "5" while the grid is shown. The hide handler puts
                // back "7", so the two handlers must keep these values paired.
                ChartRowSpan.Content = "5";
                tabDataGrid.Visibility = Visibility.Visible;
                cmdHideDataGrid.Visibility = Visibility.Visible;
                // The show and hide buttons swap visibility, so only one of them can be clicked at
                // a time.
                cmdShowDataGrid.Visibility = Visibility.Collapsed;
            }
            else
            {
                MessageBox.Show("No test data available to show. Please open a test file or create one", "No Test Data", MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }
        }

        /// <summary>
        /// Reverses cmdShowDataGrid_Click: the content goes back to "7", the data grid tab is
        /// hidden and the buttons swap back. No row counts are checked here.
        /// </summary>
        private void cmdHideDataGrid_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            ChartRowSpan.Content = "7";
            // Hidden, unlike Collapsed, keeps the tab's layout space reserved while it is not
            // drawn.
            tabDataGrid.Visibility = Visibility.Hidden;
            cmdHideDataGrid.Visibility = Visibility.Collapsed;
            cmdShowDataGrid.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Each change of chart type simply calls typeChartRefresh.
        /// </summary>
        private void cmbChartType_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            typeChartRefresh();
        }

        /// <summary>
        /// Turns a series code into the chartModel property name it binds to. These names match the
        /// properties read by axisMax and axisMin. Code 0 and any code outside 1 to 15 give an
        /// empty string.
        /// </summary>
        private string axisBinding(int val)
        {
            string result = "";

            switch (val)
            {
                case 1:
                    result = "AngularSpeed";
                    break;
                // The gauge list calls code 2 "Kv", but the property bound here is RPMV.
                case 2:
                    result = "RPMV";
                    break;
                case 3:
                    result = "LinearSpeed";
                    break;
                case 4:
                    result = "MechanicalTorque";
                    break;
                case 5:
                    result = "ElectricalPower";
                    break;
                case 6:
                    result = "MechanicalPower";
                    break;
                case 7:
                    result = "Voltage";
                    break;
                case 8:
                    result = "Current";
                    break;
                case 9:
                    result = "mAh";
                    break;
                case 10:
                    result = "Temp1";
                    break;
                case 11:
                    result = "Temp2";
                    break;
                case 12:
                    result = "Temp3";
                    break;
                case 13:
                    result = "Temp4";
                    break;
                case 14:
                    result = "Efficiency";
                    break;
                // Code 15 (Time) exists only for the chart axes. Selected_LiveGaugeItem never
                // returns it.
                case 15:
                    result = "Time";
                    break;
                default:
                    break;
            }

            return result;
        }

        /// <summary>
        /// Builds the unit suffix for a series code. Each suffix starts with a space so it can be
        /// added straight after an axis title. units picks one of three systems (1, 2 or 3); any
        /// other value returns "". temp_units only affects codes 10 to 13. For example,
        /// unitsBinding(4, 3, 0) gives " (oz·in)" and unitsBinding(11, 2, 1) gives " (°F)".
        /// </summary>
        private string unitsBinding(int val, int units, int temp_units)
        {
            string result = "";

            // System 1 uses km/h for linear speed, N·mm for torque and W for both power codes.
            if (units == 1)
            {
                switch (val)
                {
                    case 1:
                        result = " (rev/min)";
                        break;
                    case 2:
                        result = " (rev/volts)";
                        break;
                    case 3:
                        result = " (km/h)";
                        break;
                    case 4:
                        result = " (N·mm)";
                        break;
                    case 5:
                        result = " (W)";
                        break;
                    case 6:
                        result = " (W)";
                        break;
                    case 7:
                        result = " (V)";
                        break;
                    case 8:
                        result = " (A)";
                        break;
                    case 9:
                        result = " (mAh)";
                        break;
                    case 10:
                        // Only temp_units equal to 1 gives Fahrenheit. Every other value,
                        // including 0, gives Celsius. The same test is repeated for each
                        // temperature code in all three systems.
                        if (temp_units == 1)
                            result = " (°F)";
                        else
                            result = " (°C)";
                        break;
                    case 11:
                        if (temp_units == 1)
                            result = " (°F)";
                        else
                            result = " (°C)";
                        break;
                    case 12:
                        if (temp_units == 1)
                            result = " (°F)";
                        else
                            result = " (°C)";
                        break;
                    case 13:
                        if (temp_units == 1)
                            result = " (°F)";
                        else
                            result = " (°C)";
                        break;
                    case 14:
                        result = " (%)";
                        break;
                    case 15:
                        result = " (s)";
                        break;
                    default:
                        break;
                }
            }
            else if (units == 2)
            {
                // System 2 changes speed to mph, torque to lb·ft and power to hp. Rotation,
                // electrical, charge, efficiency and time suffixes stay as in system 1.
                switch (val)
                {
                    case 1:
                        result = " (rev/min)";
                        break;
                    case 2:
                        result = " (rev/volts)";
                        break;
                    case 3:
                        result = " (mph)";
                        break;
                    // This torque unit is the only one that differs between systems 2 and 3.
                    case 4:
                        result = " (lb·ft)";
                        break;
                    case 5:
                        result = " (hp)";
                        break;
                    case 6:
                        result = " (hp)";
                        break;
                    case 7:
                        result = " (V)";
                        break;
                    case 8:
                        result = " (A)";
                        break;
                    case 9:
                        result = " (mAh)";
                        break;
                    case 10:
                        if (temp_units == 1)
                            result = " (°F)";
                        else
                            result = " (°C)";
                        break;
                    case 11:
                        if (temp_units == 1)
                            result = " (°F)";
                        else
                            result = " (°C)";
                        break;
                    case 12:
                        if (temp_units == 1)
                            result = " (°F)";
                        else
                            result = " (°C)";
                        break;
                    case 13:
                        if (temp_units == 1)
                            result = " (°F)";
                        else
                            result = " (°C)";
                        break;
                    case 14:
                        result = " (%)";
                        break;
                    case 15:
                        result = " (s)";
                        break;
                    default:
                        break;
                }
            }
            else if (units == 3)
            {
                // System 3 matches system 2 except that torque is shown in oz·in.
                switch (val)
                {
                    case 1:
                        result = " (rev/min)";
                        break;
                    case 2:
                        result = " (rev/volts)";
                        break;
                    case 3:
                        result = " (mph)";
                        break;
                    case 4:
                        result = " (oz·in)";
                        break;
                    case 5:
                        result = " (hp)";
                        break;
                    case 6:
                        result = " (hp)";
                        break;
                    case 7:
                        result = " (V)";
                        break;
                    case 8:
                        result = " (A)";
                        break;
                    case 9:
                        result = " (mAh)";
                        break;
                    case 10:
                        if (temp_units == 1)
                            result = " (°F)";
                        else
                            result = " (°C)";
                        break;
                    case 11:
                        if (temp_units == 1)
                            result = " (°F)";
                        else
                            result = " (°C)";
                        break;
                    case 12:
                        if (temp_units == 1)
                            result = " (°F)";
                        else
                            result = " (°C)";
                        break;
                    case 13:
                        if (temp_units == 1)
                            result = " (°F)";
                        else
                            result = " (°C)";
                        break;
                    case 14:
                        result = " (%)";
                        break;
                    case 15:
                        result = " (s)";
                        break;
                    default:
                        break;
                }
            }

            // Unknown codes in a known system, and unknown systems, both reach this point with the
            // empty string.
            return result;
        }
        /// <summary>
        /// Returns the largest value of the chosen series, cast to int, or 0 when there is nothing
        /// to measure. The cast drops any fractional part, so a maximum of 99.6 gives 99. A result
        /// of 0 can mean an empty source, an unknown code or a real maximum of 0.
        /// </summary>
        private int axisMax(int val, object sfdatagrid)
        {
            int ret = 0;

            // The type check comes first, and || stops at it, so null or a different collection
            // type returns 0 before the list cast runs. Checking for an empty list matters because
            // Max over an empty sequence of numbers throws InvalidOperationException.
            if (!(sfdatagrid is ObservableCollection<SfChartVMMV.chartModel>) || ((IList<SfChartVMMV.chartModel>)sfdatagrid).Count() == 0)
            {
                return ret = 0;
            }
            else
            {
                // Each case reads the same property that axisBinding names for that code. Codes
                // outside 1 to 15 leave ret at 0.
                switch (val)
                {
                    case 1:
                        // Max goes through every row in the collection each time it is called.
                        ret = (int)((ObservableCollection<SfChartVMMV.chartModel>)sfdatagrid).Max(d => d.AngularSpeed);
                        break;
                    case 2:
                        ret = (int)((ObservableCollection<SfChartVMMV.chartModel>)sfdatagrid).Max(d => d.RPMV);
                        break;
                    case 3:
                        ret = (int)((ObservableCollection<SfChartVMMV.chartModel>)sfdatagrid).Max(d => d.LinearSpeed);
                        break;
                    case 4:
                        ret = (int)((ObservableCollection<SfChartVMMV.chartModel>)sfdatagrid).Max(d => d.MechanicalTorque);
                        break;
                    case 5:
                        ret = (int)((ObservableCollection<SfChartVMMV.chartModel>)sfdatagrid).Max(d => d.ElectricalPower);
                        break;
                    case 6:
                        ret = (int)((ObservableCollection<SfChartVMMV.chartModel>)sfdatagrid).Max(d => d.MechanicalPower);
                        break;
                    case 7:
                        ret = (int)((ObservableCollection<SfChartVMMV.chartModel>)sfdatagrid).Max(d => d.Voltage);
                        break;
                    case 8:
                        ret = (int)((ObservableCollection<SfChartVMMV.chartModel>)sfdatagrid).Max(d => d.Current);
                        break;
                    case 9:
                        ret = (int)((ObservableCollection<SfChartVMMV.chartModel>)sfdatagrid).Max(d => d.mAh);
                        break;
                    case 10:
                        ret = (int)((ObservableCollection<SfChartVMMV.chartModel>)sfdatagrid).Max(d => d.Temp1);
                        break;
                    case 11:
                        ret = (int)((ObservableCollection<SfChartVMMV.chartModel>)sfdatagrid).Max(d => d.Temp2);
                        break;
                    case 12:
                        ret = (int)((ObservableCollection<SfChartVMMV.chartModel>)sfdatagrid).Max(d => d.Temp3);
                        break;
                    case 13:
                        ret = (int)((ObservableCollection<SfChartVMMV.chartModel>)sfdatagrid).Max(d => d.Temp4);
                        break;
                    case 14:
                        ret = (int)((ObservableCollection<SfChartVMMV.chartModel>)sfdatagrid).Max(d => d.Efficiency);
                        break;
                    case 15:
                        ret = (int)((ObservableCollection<SfChartVMMV.chartModel>)sfdatagrid).Max(d => d.Time);
                        break;
                    default:
                        break;
                }

                // Reached only for a non-empty collection. The value is the truncated maximum or 0
                // for an unrecognised code.
                return ret;
            }
        }

        /// <summary>
        /// Mirrors axisMax but takes Min. Dropping the fraction moves negative minimums up toward
        /// zero: -2.5 becomes -2, while 3.8 becomes 3.
        /// </summary>
        private int axisMin(int val, object sfdatagrid)
        {
            int ret = 0;

            // Same guard as axisMax: null, a different type or an empty collection returns 0, so
            // Min is never called on an empty sequence.
            if (!(sfdatagrid is ObservableCollection<SfChartVMMV.chartModel>) || ((IList<SfChartVMMV.chartModel>)sfdatagrid).Count() == 0)
            {
                return ret = 0;
            }
            else
            {

                switch (val)
                {
                    case 1:
                        // The codes and properties match axisMax case by case, so a min and max
                        // pair always describes the same series.
                        ret = (int)((ObservableCollection<SfChartVMMV.chartModel>)sfdatagrid).Min(d => d.AngularSpeed);
                        break;
                    case 2:
                        ret = (int)((ObservableCollection<SfChartVMMV.chartModel>)sfdatagrid).Min(d => d.RPMV);
                        break;
                    case 3:
                        ret = (int)((ObservableCollection<SfChartVMMV.chartModel>)sfdatagrid).Min(d => d.LinearSpeed);
                        break;
                    case 4:
                        ret = (int)((ObservableCollection<SfChartVMMV.chartModel>)sfdatagrid).Min(d => d.MechanicalTorque);
                        break;
                    case 5:
                        ret = (int)((ObservableCollection<SfChartVMMV.chartModel>)sfdatagrid).Min(d => d.ElectricalPower);
                        break;
                    case 6:
                        ret = (int)((ObservableCollection<SfChartVMMV.chartModel>)sfdatagrid).Min(d => d.MechanicalPower);
                        break;
                    case 7:
                        ret = (int)((ObservableCollection<SfChartVMMV.chartModel>)sfdatagrid).Min(d => d.Voltage);
                        break;
                    case 8:
                        ret = (int)((ObservableCollection<SfChartVMMV.chartModel>)sfdatagrid).Min(d => d.Current);
                        break;
                    case 9:
                        ret = (int)((ObservableCollection<SfChartVMMV.chartModel>)sfdatagrid).Min(d => d.mAh);
                        break;
                    case 10:
                        ret = (int)((ObservableCollection<SfChartVMMV.chartModel>)sfdatagrid).Min(d => d.Temp1);
                        break;
                    case 11:
                        ret = (int)((ObservableCollection<SfChartVMMV.chartModel>)sfdatagrid).Min(d => d.Temp2);
                        break;
                    case 12:
                        ret = (int)((ObservableCollection<SfChartVMMV.chartModel>)sfdatagrid).Min(d => d.Temp3);
                        break;
                    case 13:
                        ret = (int)((ObservableCollection<SfChartVMMV.chartModel>)sfdatagrid).Min(d => d.Temp4);
                        break;
                    case 14:
                        ret = (int)((ObservableCollection<SfChartVMMV.chartModel>)sfdatagrid).Min(d => d.Efficiency);
                        break;
                    case 15:
                        ret = (int)((ObservableCollection<SfChartVMMV.chartModel>)sfdatagrid).Min(d => d.Time);
                        break;
                    default:
                        break;
                }

                // Gives the truncated minimum, or 0 when the code is outside 1 to 15.
                return ret;
            }
        }

        #endregion
    }
}
