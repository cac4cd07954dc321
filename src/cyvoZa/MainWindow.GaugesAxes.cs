/*
 * Handles the live-gauge settings and chart-view helpers for the main window.
 * Load_LiveGaugesSettings copies the stored application settings into the nine gauge selectors and
 * captions, the gauge scale, and the tire and gear fields. Save_LiveGaugeSettings writes the
 * controls back, persists them, and then calls the loader so the screen and fields show what was
 * actually stored. axisBinding, unitsBinding and axisMax all use one numbering from 1 to 19,
 * giving a chartModel property name, a unit suffix and that property's largest value in a grid.
 * The remaining handlers toggle the data-grid tabs and keep caption boxes in step with their
 * selectors.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using cyvoZa.SfChartVMMV;

namespace cyvoZa
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Reads each setting as text and parses it with int.Parse, bool.Parse or float.Parse, with
        /// no try here, so a stored value that doesn't parse throws out of this method. For each
        /// slot the selector index is set before the caption text. If that index change raises the
        /// slot's SelectionChanged handler, the handler overwrites the caption box with the item
        /// text, and the stored caption assigned afterwards replaces it again.
        /// </summary>
        void Load_LiveGaugesSettings()
        {
            cmblbl1.SelectedIndex = int.Parse(Properties.Settings.Default["lbl1"].ToString());
            txtlbl1Caption.Text = Properties.Settings.Default["lbl1Caption"].ToString();
            // The same stored caption goes to both the editable text box and the label shown
            // beside the gauge.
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
            // The ninth slot's caption is shown on gaugeCenterLabel rather than on an lbl9Caption
            // label.
            gaugeCenterLabel.Content = Properties.Settings.Default["lbl9Caption"].ToString();

            // GaugeRange is stored one-based while the combo index is zero-based, so a stored 3
            // selects index 2; Save adds the 1 back.
            cmbMaxGaugeRange.SelectedIndex = int.Parse(Properties.Settings.Default["GaugeRange"].ToString()) - 1;

            // Indices 0 to 4 use the selected item's number as the scale end directly. From index
            // 5 up, the number is divided by 1000 and the label notes the x1000 scale. For
            // example, an item reading 20000 gives an end value of 20 and a warning band from 16
            // to 20. The selected item's ToString must be plain numeric text or float.Parse
            // throws.
            if (cmbMaxGaugeRange.SelectedIndex < 5)
            {
                gaugeScale.EndValue = float.Parse(cmbMaxGaugeRange.SelectedItem.ToString());
                // The warning band always covers the top fifth of the scale, so an end value of
                // 5000 gives a band from 4000 to 5000.
                gaugewaring.StartValue = gaugeScale.EndValue * 0.8;
                gaugewaring.EndValue = gaugeScale.EndValue;
                // Clears any earlier "(Scale x1000)" note when switching back to an unscaled
                // range.
                gaugeScaleLabel.Content = "";
            }
            else
            {
                gaugeScale.EndValue = float.Parse(cmbMaxGaugeRange.SelectedItem.ToString()) / 1000;
                gaugewaring.StartValue = gaugeScale.EndValue * 0.8;
                gaugewaring.EndValue = gaugeScale.EndValue;
                gaugeScaleLabel.Content = "(Scale x1000)";
            }


            txtTireDiam.Text = Properties.Settings.Default["TireDiam"].ToString();
            chkTireonFlywheel.IsChecked = bool.Parse(Properties.Settings.Default["TireonFlywheel"].ToString());
            // The private fields keep parsed copies of the tire and gear settings for use outside
            // the controls, and they are refreshed each time this loader runs.
            _TireonFlywheel = bool.Parse(Properties.Settings.Default["TireonFlywheel"].ToString());
            _tirediameter = float.Parse(Properties.Settings.Default["TireDiam"].ToString());

            txtTrannyRatio1.Text = Properties.Settings.Default["TrannyRatio1"].ToString();
            txtTrannyRatio2.Text = Properties.Settings.Default["TrannyRatio2"].ToString();
            // The ratios are stored by Save as floats, so ToString here produces text in the
            // current culture, which float.Parse reads back in that same culture.
            _TrannyRatio1 = float.Parse(Properties.Settings.Default["TrannyRatio1"].ToString());
            _TrannyRatio2 = float.Parse(Properties.Settings.Default["TrannyRatio2"].ToString());


        }

        /// <summary>
        /// Maps a selector's display text to its index. Both "None" and any unrecognised text give
        /// 0. For every value from 1 to 18, the index matches the numbering used by axisBinding,
        /// for example 7 "Linear Speed" to LinearSpeed and 17 "Ambient Temp." to Temp4. This method
        /// never returns 19, which is Time.
        /// </summary>
        int Selected_LiveGaugeItem(string val)
        {
            int idx = 0;
            switch (val)
            {
                case "None": idx = 0; break;
                case "RPM": idx = 1; break;
                case "kV": idx = 2; break;
                case "RPM (1st Gear)": idx = 3; break;
                case "kV (1st Gear)": idx = 4; break;
                case "RPM (2nd Gear)": idx = 5; break;
                case "kV (2nd Gear)": idx = 6; break;
                case "Linear Speed": idx = 7; break;
                case "Torque": idx = 8; break;
                case "Power In": idx = 9; break;
                case "Power Out": idx = 10; break;
                case "Voltage": idx = 11; break;
                case "Current": idx = 12; break;
                case "mAh": idx = 13; break;
                case "Temp. #1": idx = 14; break;
                case "Temp. #2": idx = 15; break;
                case "Temp. #3": idx = 16; break;
                case "Ambient Temp.": idx = 17; break;
                case "Efficiency": idx = 18; break;
            }
            return idx;
        }

        /// <summary>
        /// Assigns every value to Settings.Default in memory and only persists it at the Save call.
        /// If a float.Parse fails partway through, control jumps to the catch. The lbl entries
        /// already assigned stay changed in memory but are not written to disk, and the reload and
        /// tab switch are skipped.
        /// </summary>
        void Save_LiveGaugeSettings()
        {
            try
            {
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


                // Adding 1 reverses the minus 1 applied in Load_LiveGaugesSettings, so the stored
                // value stays one-based.
                Properties.Settings.Default["GaugeRange"] = cmbMaxGaugeRange.SelectedIndex + 1;
                // The three numeric text boxes are parsed before anything is saved. Text such as
                // "abc" or an empty box throws here and the user sees the saving-error message
                // instead.
                Properties.Settings.Default["TireDiam"] = float.Parse(txtTireDiam.Text);
                Properties.Settings.Default["TrannyRatio1"] = float.Parse(txtTrannyRatio1.Text);
                Properties.Settings.Default["TrannyRatio2"] = float.Parse(txtTrannyRatio2.Text);
                bool TireOnFlywheel = false;
                // IsChecked is a nullable bool, so comparing it with true turns both unchecked and
                // indeterminate states into false.
                if (chkTireonFlywheel.IsChecked == true) TireOnFlywheel = true;
                Properties.Settings.Default["TireonFlywheel"] = TireOnFlywheel;
                Properties.Settings.Default.Save();

                MessageBox.Show("Settings Saved!", "Save", MessageBoxButton.OK, MessageBoxImage.Information);
                // Reloading after saving reapplies the gauge range, scale label, captions and
                // private fields from the stored values, and then the live-gauge tab is brought to
                // the front.
                Load_LiveGaugesSettings();
                tabLiveGauges.IsSelected = true;
            }
            catch
            {
                MessageBox.Show("An error has occured trying to save the settings. Please check your settings and try again.", "Saving Error", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        /// <summary>
        /// The button only delegates, so the save logic can also be called without a click.
        /// </summary>
        private void cmdSaveSettings_Click(object sender, RoutedEventArgs e)
        {
            Save_LiveGaugeSettings();
        }

        /// <summary>
        /// Picking a quantity replaces whatever caption the user typed with the item's text.
        /// SelectedItem must be non-null because ToString is called on it directly.
        /// </summary>
        private void cmblbl1_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            txtlbl1Caption.Text = cmblbl1.SelectedItem.ToString();
        }

        /// <summary>
        /// Slots 2 to 9 follow the same pattern as slot 1, each one writing only to its own caption
        /// box.
        /// </summary>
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

        /// <summary>
        /// Slot 9's caption box feeds gaugeCenterLabel the next time settings are loaded.
        /// </summary>
        private void cmblbl9_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            txtlbl9Caption.Text = cmblbl9.SelectedItem.ToString();
        }

        /// <summary>
        /// Each grid's ItemsSource must be an ObservableCollection of chartModel. The as-cast gives
        /// null for anything else, and Count then throws ArgumentNullException.
        /// </summary>
        private void cmdShowDataGrid_Click(object sender, RoutedEventArgs e)
        {
            var d1 = grdTest1.ItemsSource as ObservableCollection<chartModel>;
            var d2 = grdTest2.ItemsSource as ObservableCollection<chartModel>;
            var d3 = grdTest3.ItemsSource as ObservableCollection<chartModel>;
            var t1 = d1.Count();
            var t2 = d2.Count();
            var t3 = d3.Count();
            // The grid panel is shown only when at least one of the three test grids has rows.
            // Otherwise the user gets an information message and nothing else changes.
            if ((t1 + t2 + t3) > 0)
            {
                // The first non-empty test tab is selected in order 1, 2, 3, so if only test 2 and
                // test 3 have data, test 2 opens.
                if (t1 > 0)
                {
                    tabTest1.IsSelected = true;
                }
                else if (t2 > 0)
                {
                    tabTest2.IsSelected = true;
                }
                else if (t3 > 0)
                {
                    tabTest3.IsSelected = true;
                }
                // ChartRowSpan's content switches between "5" here and "7" in the hide handler,
                // which keeps it paired with the grid's visibility.
                ChartRowSpan.Content = "5";
                tabDataGrid.Visibility = System.Windows.Visibility.Visible;
                cmdHideDataGrid.Visibility = System.Windows.Visibility.Visible;
                // Swapping the two buttons means only the action that applies, show or hide, is
                // offered at a time.
                cmdShowDataGrid.Visibility = System.Windows.Visibility.Collapsed;
            }
            else
            {
                MessageBox.Show("No test data available to show. Please open a test file or create one", "No Test Data", MessageBoxButton.OK, MessageBoxImage.Information);
            }
        }

        private void cmdHideDataGrid_Click(object sender, RoutedEventArgs e)
        {
            ChartRowSpan.Content = "7";
            // The grid tab is set to Hidden, which still reserves its layout space, while the
            // button is Collapsed and takes none.
            tabDataGrid.Visibility = System.Windows.Visibility.Hidden;
            cmdHideDataGrid.Visibility = System.Windows.Visibility.Collapsed;
            cmdShowDataGrid.Visibility = System.Windows.Visibility.Visible;
        }

        private void cmbChartType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Any chart-type change goes straight to typeChartRefresh without passing on the event
            // data.
            typeChartRefresh();
        }

        /// <summary>
        /// Returns the chartModel property name for values 1 to 19, and an empty string for 0 or
        /// any other value. unitsBinding and axisMax use the same numbers, so adding or moving a
        /// quantity means changing all three switches together.
        /// </summary>
        private string axisBinding(int val)
        {
            string binding = "";
            switch (val)
            {
                case 1: binding = "RPM"; break;
                case 2: binding = "KV"; break;
                case 3: binding = "RPM_1G"; break;
                case 4: binding = "KV_1G"; break;
                case 5: binding = "RPM_2G"; break;
                case 6: binding = "KV_2G"; break;
                case 7: binding = "LinearSpeed"; break;
                case 8: binding = "Torque"; break;
                case 9: binding = "PowerIn"; break;
                case 10: binding = "PowerOut"; break;
                case 11: binding = "Voltage"; break;
                case 12: binding = "Current"; break;
                case 13: binding = "mAh"; break;
                case 14: binding = "Temp1"; break;
                case 15: binding = "Temp2"; break;
                case 16: binding = "Temp3"; break;
                case 17: binding = "Temp4"; break;
                case 18: binding = "Efficiency"; break;
                case 19: binding = "Time"; break;


            }
            return binding;
        }
        /// <summary>
        /// Returns a unit suffix with a leading space, ready to append to a caption. For example,
        /// unitsBinding(8, 3, 0) gives " (oz·in)". Only linear speed, torque and the two power
        /// values (7 to 10) differ between unit systems 1, 2 and 3. A temp_units of 1 gives °F and
        /// any other value gives °C. A units value outside 1 to 3, or a val outside 1 to 19, gives
        /// an empty string.
        /// </summary>
        private string unitsBinding(int val, int units, int temp_units)
        {
            string binding = "";
            if (units == 1)
            {
                switch (val)
                {
                    case 1: binding = " (rev/min)"; break;
                    case 2: binding = " (kilo volts)"; break;
                    case 3: binding = " (rev/min)"; break;
                    case 4: binding = " (kilo volts)"; break;
                    case 5: binding = " (rev/min)"; break;
                    case 6: binding = " (kilo volts)"; break;
                    case 7: binding = " (km/h)"; break;
                    case 8: binding = " (N·mm)"; break;
                    case 9: binding = " (W)"; break;
                    case 10: binding = " (W)"; break;
                    case 11: binding = " (V)"; break;
                    case 12: binding = " (A)"; break;
                    case 13: binding = " (mAh)"; break;
                    // Values 14 to 17 are the four temperature properties, Temp1 to Temp4, and
                    // each follows temp_units alone.
                    case 14: if (temp_units == 1) binding = " (°F)"; else binding = " (°C)"; break;
                    case 15: if (temp_units == 1) binding = " (°F)"; else binding = " (°C)"; break;
                    case 16: if (temp_units == 1) binding = " (°F)"; else binding = " (°C)"; break;
                    case 17: if (temp_units == 1) binding = " (°F)"; else binding = " (°C)"; break;
                    case 18: binding = " (%)"; break;
                    case 19: binding = " (s)"; break;


                }
            }
            else if (units == 2)
            {
                switch (val)
                {
                    case 1: binding = " (rev/min)"; break;
                    case 2: binding = " (kilo volts)"; break;
                    case 3: binding = " (rev/min)"; break;
                    case 4: binding = " (kilo volts)"; break;
                    case 5: binding = " (rev/min)"; break;
                    case 6: binding = " (kilo volts)"; break;
                    case 7: binding = " (mph)"; break;
                    case 8: binding = " (lb·ft)"; break;
                    case 9: binding = " (hp)"; break;
                    case 10: binding = " (hp)"; break;
                    case 11: binding = " (V)"; break;
                    case 12: binding = " (A)"; break;
                    case 13: binding = " (mAh)"; break;
                    case 14: if (temp_units == 1) binding = " (°F)"; else binding = " (°C)"; break;
                    case 15: if (temp_units == 1) binding = " (°F)"; else binding = " (°C)"; break;
                    case 16: if (temp_units == 1) binding = " (°F)"; else binding = " (°C)"; break;
                    case 17: if (temp_units == 1) binding = " (°F)"; else binding = " (°C)"; break;
                    case 18: binding = " (%)"; break;
                    case 19: binding = " (s)"; break;
                }
            }
            else if (units == 3)
            {
                switch (val)
                {
                    case 1: binding = " (rev/min)"; break;
                    case 2: binding = " (kilo volts)"; break;
                    case 3: binding = " (rev/min)"; break;
                    case 4: binding = " (kilo volts)"; break;
                    case 5: binding = " (rev/min)"; break;
                    case 6: binding = " (kilo volts)"; break;
                    case 7: binding = " (mph)"; break;
                    case 8: binding = " (oz·in)"; break;
                    case 9: binding = " (hp)"; break;
                    case 10: binding = " (hp)"; break;
                    case 11: binding = " (V)"; break;
                    case 12: binding = " (A)"; break;
                    case 13: binding = " (mAh)"; break;
                    case 14: if (temp_units == 1) binding = " (°F)"; else binding = " (°C)"; break;
                    case 15: if (temp_units == 1) binding = " (°F)"; else binding = " (°C)"; break;
                    case 16: if (temp_units == 1) binding = " (°F)"; else binding = " (°C)"; break;
                    case 17: if (temp_units == 1) binding = " (°F)"; else binding = " (°C)"; break;
                    case 18: binding = " (%)"; break;
                    case 19: binding = " (s)"; break;
                }
            }
            return binding;
        }
        /// <summary>
        /// Returns the largest value of the chosen property across every row, cast to int. The cast
        /// drops any fraction, so a peak of 87.6 becomes 87. An unknown val returns 0, and data
        /// that is entirely negative can give a negative result.
        /// </summary>
        private int axisMax(int val, object itemsSource)

        {

            int max = 0;
            //====CODE TO FIND THE MAXIMUM VALUE IN THE DATA GRID
            var data = itemsSource as ObservableCollection<chartModel>;
            // Enumerable.Max throws on an empty sequence of non-nullable numbers. Returning 0
            // first covers both an empty grid and a source that is not an ObservableCollection of
            // chartModel.
            if (data == null || !data.Any()) { return 0; }

            // Each case reads the same property that axisBinding names for that number, so the
            // maximum always matches the bound axis.
            switch (val)
            {
                case 1: max = (int)data.Max(d => d.RPM); break;
                case 2: max = (int)data.Max(d => d.KV); break;
                case 3: max = (int)data.Max(d => d.RPM_1G); break;
                case 4: max = (int)data.Max(d => d.KV_1G); break;
                case 5: max = (int)data.Max(d => d.RPM_2G); break;
                case 6: max = (int)data.Max(d => d.KV_2G); break;
                case 7: max = (int)data.Max(d => d.LinearSpeed); break;
                case 8: max = (int)data.Max(d => d.Torque); break;
                case 9: max = (int)data.Max(d => d.PowerIn); break;
                case 10: max = (int)data.Max(d => d.PowerOut); break;
                case 11: max = (int)data.Max(d => d.Voltage); break;
                case 12: max = (int)data.Max(d => d.Current); break;
                case 13: max = (int)data.Max(d => d.mAh); break;
                case 14: max = (int)data.Max(d => d.Temp1); break;
                case 15: max = (int)data.Max(d => d.Temp2); break;
                case 16: max = (int)data.Max(d => d.Temp3); break;
                case 17: max = (int)data.Max(d => d.Temp4); break;
                case 18: max = (int)data.Max(d => d.Efficiency); break;
                case 19: max = (int)data.Max(d => d.Time); break;
            }



            return max;

        }
    }
}
