/*
 * Turns comma-separated lines from the dyno board into gauge readings and status text, and drives
 * channel 0 of a Pololu USC servo controller as a throttle. Lines collect in queueData.
 * DataTimer_Tick drains them, hands them all to logging while LogData is set, and passes only the
 * newest line to ProcessGaugesData. ProcessGaugesData uses LiveGaugeList_to_DynoData to turn each
 * configured gauge slot into a field index. For the throttle, connectPololu records a serial
 * number and starts pololuTimer, whose tick connects and then keeps checking the board through the
 * shared usc field, which is null while no board is open. btnStop.IsEnabled serves as the "board
 * connected" flag that every throttle slider handler checks before it sends a target.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.IO.Ports;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading;
using System.Windows.Threading;
using Microsoft.Win32;
using Pololu.UsbWrapper;
using Pololu.Usc;
using Syncfusion.UI.Xaml.Grid.Converter;
using Syncfusion.OfficeChart;
using Syncfusion.Pdf;
using Syncfusion.Pdf.Graphics;
using Syncfusion.Windows.PdfViewer;
using Syncfusion.XlsIO;
using System.Linq;
using Syncfusion.UI.Xaml.Grid;

namespace cyvoZa
{
    public partial class MainWindow : Window
    {
        #region Variables
        /// <summary>
        /// Renders one data line. The ratio, flywheel and tire settings are parsed again on every
        /// call, and the command and legend state follow LogData, so both steps run even when the
        /// line is empty. A line whose field 15 is "SETUP" hands control to the settings window.
        /// Any other line fills the nine gauge slots and the status bar. All failures are
        /// swallowed, so a bad field stops the update partway: labels written before it show new
        /// values and later ones keep the previous line's values.
        /// </summary>
        private void ProcessGaugesData(string line)  {
            _TrannyRatio1 = float.Parse(cyvoZa.Properties.Settings.Default["TrannyRatio1"].ToString());
            _TrannyRatio2 = float.Parse(cyvoZa.Properties.Settings.Default["TrannyRatio2"].ToString());
            _TireonFlywheel = bool.Parse(cyvoZa.Properties.Settings.Default["TireonFlywheel"].ToString());
            _tirediameter = float.Parse(cyvoZa.Properties.Settings.Default["TireDiam"].ToString());
            
            // While logging is running, starting a new test is blocked and the chart legend
            // checkboxes are hidden, so the plotted series can't be toggled mid-run.
            if (LogData) {
                cmdNew.IsEnabled = false;
                chartlegend1.CheckBoxVisibility = Visibility.Hidden;
            }
            else
            {
                cmdNew.IsEnabled = true;
                chartlegend1.CheckBoxVisibility = Visibility.Visible;
            }


                // This return comes after the settings reads and button toggles above, so an empty
                // line still refreshes them.
                if (string.IsNullOrEmpty(line)) 
                return;
            

            // Any "NAN" is replaced with "0" before splitting, so a field that reads NAN parses as
            // zero and doesn't throw in float.Parse. The replacement is not limited to whole
            // fields.
            line = line.Replace("NAN", "0");
            // Fields are positional: 0 and 10 feed the derived ratio values, 8 holds the unit
            // system, 9 the dyno type, 11 can be overwritten below, 15 holds the firmware text or
            // the SETUP marker, 17 the period used for the frequency, and 24 the temperature
            // units.
            string[] str = line.Split(',');
            

            try
            {
                // A line with fewer than 16 fields makes this index throw. The outer catch then
                // drops the whole line with nothing updated.
                if (str[15] == "SETUP")
                {
                    // Rows still in any of the three test grids are written to a temporary file,
                    // and its path is passed to the settings window so that window can pick the
                    // data up.
                    int test1Count = (grdTest1.ItemsSource as ObservableCollection<SfChartVMMV.chartModel>).Count();
                    int test2Count = (grdTest2.ItemsSource as ObservableCollection<SfChartVMMV.chartModel>).Count();
                    int test3Count = (grdTest3.ItemsSource as ObservableCollection<SfChartVMMV.chartModel>).Count();

                    SettingsWindow openSettings = new SettingsWindow();

                    if ((test1Count + test2Count + test3Count) > 0)
                    {
                        saveTempFile();
                        openSettings.tempFilePath = tmpFilePath;
                    }

                    // The dyno port is released only if it looks connected, judged by the
                    // disconnect button's visibility, before the settings window connects on its
                    // own.
                    if (cmdDisconnect.IsVisible)
                        disconnectDyno();
                    openSettings.connectDynoSettings();
                    openSettings.Show();
                    this.Close();
                }
                else
                {
                    // Everything below runs under a second catch, so a bad numeric field abandons
                    // the rest of this line but doesn't affect the next one.
                    try
                    {
                        // Field 0 is rounded to a whole number and written back as text, and every
                        // later use of str[0] reads the rounded value. For example, "1234.6"
                        // becomes "1235". Math.Round uses banker's rounding, so "2.5" becomes "2".
                        float num = float.Parse(str[0].ToString());
                        str[0] = Math.Round(num, 0).ToString();

                        // Each slot setting holds a position in the live-gauge list, not a field
                        // number. The mapping turns it into the index into str. For example, a
                        // setting of 2 reads field 10.
                        int lbl1_val = LiveGaugeList_to_DynoData(Int32.Parse(cyvoZa.Properties.Settings.Default["lbl1"].ToString()));
                        int lbl2_val = LiveGaugeList_to_DynoData(Int32.Parse(cyvoZa.Properties.Settings.Default["lbl2"].ToString()));
                        int lbl3_val = LiveGaugeList_to_DynoData(Int32.Parse(cyvoZa.Properties.Settings.Default["lbl3"].ToString()));
                        int lbl4_val = LiveGaugeList_to_DynoData(Int32.Parse(cyvoZa.Properties.Settings.Default["lbl4"].ToString()));
                        int lbl5_val = LiveGaugeList_to_DynoData(Int32.Parse(cyvoZa.Properties.Settings.Default["lbl5"].ToString()));
                        int lbl6_val = LiveGaugeList_to_DynoData(Int32.Parse(cyvoZa.Properties.Settings.Default["lbl6"].ToString()));
                        int lbl7_val = LiveGaugeList_to_DynoData(Int32.Parse(cyvoZa.Properties.Settings.Default["lbl7"].ToString()));
                        int lbl8_val = LiveGaugeList_to_DynoData(Int32.Parse(cyvoZa.Properties.Settings.Default["lbl8"].ToString()));
                        int lbl9_val = LiveGaugeList_to_DynoData(Int32.Parse(cyvoZa.Properties.Settings.Default["lbl9"].ToString()));

                        // With the flywheel option on, field 11 is replaced by a value computed
                        // from the rounded field 0 and half the tire diameter. The multiplier is
                        // chosen by whether field 9 is 1. For a field 0 of 1000 and a diameter of
                        // 2, the result is 1000 times that multiplier.
                        if (_TireonFlywheel)
                        {
                            if (float.Parse(str[9]) == 1)
                            {
                                str[11] = (float.Parse(str[0]) * 0.00037322208000000004 * _tirediameter / 2).ToString();
                            }
                            else
                            { str[11] = (float.Parse(str[0]) * 0.014891184 * _tirediameter / 2).ToString(); }
                        }   

                        // Indexes 26 to 29 are treated as derived values rather than fields. 26
                        // and 27 scale field 0 or field 10 by the first ratio, and 28 and 29 do
                        // the same with the second ratio. When field 9 is 1, which the status
                        // switch below shows as a motor dyno, the slot shows "0.00" instead. The
                        // caption is not refreshed on this path.
                        if (lbl1_val >= 26)
                        {
                            if (float.Parse(str[9]) == 1)
                            {
                                lbl1.Content = "0.00";
                            }
                            else
                            {
                                if (lbl1_val == 26)
                                {
                                    lbl1.Content = (float.Parse(str[0]) * _TrannyRatio1).ToString();
                                }
                                else if (lbl1_val == 27)
                                {
                                    lbl1.Content = (float.Parse(str[10]) * _TrannyRatio1).ToString();
                                }


                                if (lbl1_val == 28)
                                {
                                    lbl1.Content = (float.Parse(str[0]) * _TrannyRatio2).ToString();
                                }
                                else if (lbl1_val == 29)
                                {
                                    lbl1.Content = (float.Parse(str[10]) * _TrannyRatio2).ToString();
                                }
                            }
                        }
                        else
                        {
                            // A plain field is shown as received. The caption is rebuilt every
                            // line from the slot's caption setting plus unitsBinding, which uses
                            // the unit codes stored from the previous line because _currentunits
                            // and _tempunits are only updated at the end of this block.
                            lbl1.Content = str[lbl1_val];
                            lbl1Caption.Content = cyvoZa.Properties.Settings.Default["lbl1Caption"].ToString() + " " + unitsBinding(int.Parse(cyvoZa.Properties.Settings.Default["lbl1"].ToString()), _currentunits, _tempunits);
                             
                        }

                        
                        // Slots 2 through 8 repeat slot 1's rules exactly, each reading its own
                        // setting and writing its own label and caption.
                        if (lbl2_val >= 26)
                        {
                            if (float.Parse(str[9]) == 1)
                            {
                                lbl2.Content = "0.00";
                            }
                            else
                            {

                                if (lbl2_val == 26)
                                {
                                    lbl2.Content = (float.Parse(str[0]) * _TrannyRatio1).ToString();
                                }
                                else if (lbl2_val == 27)
                                {
                                    lbl2.Content = (float.Parse(str[10]) * _TrannyRatio1).ToString();
                                }


                                if (lbl2_val == 28)
                                {
                                    lbl2.Content = (float.Parse(str[0]) * _TrannyRatio2).ToString();
                                }
                                else if (lbl2_val == 29)
                                {
                                    lbl2.Content = (float.Parse(str[10]) * _TrannyRatio2).ToString();
                                }
                            }
                        }
                        else
                        {
                            lbl2.Content = str[lbl2_val];
                            lbl2Caption.Content = cyvoZa.Properties.Settings.Default["lbl2Caption"].ToString() + " " + unitsBinding(int.Parse(cyvoZa.Properties.Settings.Default["lbl2"].ToString()), _currentunits, _tempunits);
                        }

                        if (lbl3_val >= 26)
                        {
                            if (float.Parse(str[9]) == 1)
                            {
                                lbl3.Content = "0.00";
                            }
                            else
                            {

                                if (lbl3_val == 26)
                                {
                                    lbl3.Content = (float.Parse(str[0]) * _TrannyRatio1).ToString();
                                }
                                else if (lbl3_val == 27)
                                {
                                    lbl3.Content = (float.Parse(str[10]) * _TrannyRatio1).ToString();
                                }


                                if (lbl3_val == 28)
                                {
                                    lbl3.Content = (float.Parse(str[0]) * _TrannyRatio2).ToString();
                                }
                                else if (lbl3_val == 29)
                                {
                                    lbl3.Content = (float.Parse(str[10]) * _TrannyRatio2).ToString();
                                }
                            }
                        }
                        else
                        {
                            lbl3.Content = str[lbl3_val];
                            lbl3Caption.Content = cyvoZa.Properties.Settings.Default["lbl3Caption"].ToString() + " " + unitsBinding(int.Parse(cyvoZa.Properties.Settings.Default["lbl3"].ToString()), _currentunits, _tempunits);
                        }

                        if (lbl4_val >= 26)
                        {
                            if (float.Parse(str[9]) == 1)
                            {
                                lbl4.Content = "0.00";
                            }
                            else
                            {


                                if (lbl4_val == 26)
                                {
                                    lbl4.Content = (float.Parse(str[0]) * _TrannyRatio1).ToString();
                                }
                                else if (lbl4_val == 27)
                                {
                                    lbl4.Content = (float.Parse(str[10]) * _TrannyRatio1).ToString();
                                }


                                if (lbl4_val == 28)
                                {
                                    lbl4.Content = (float.Parse(str[0]) * _TrannyRatio2).ToString();
                                }
                                else if (lbl4_val == 29)
                                {
                                    lbl4.Content = (float.Parse(str[10]) * _TrannyRatio2).ToString();
                                }
                            }
                        }
                        else
                        {
                            lbl4.Content = str[lbl4_val];
                            lbl4Caption.Content = cyvoZa.Properties.Settings.Default["lbl4Caption"].ToString() + " " + unitsBinding(int.Parse(cyvoZa.Properties.Settings.Default["lbl4"].ToString()), _currentunits, _tempunits);
                        }

                        if (lbl5_val >= 26)
                        {
                            if (float.Parse(str[9]) == 1)
                            {
                                lbl5.Content = "0.00";
                            }
                            else
                            {


                                if (lbl5_val == 26)
                                {
                                    lbl5.Content = (float.Parse(str[0]) * _TrannyRatio1).ToString();
                                }
                                else if (lbl5_val == 27)
                                {
                                    lbl5.Content = (float.Parse(str[10]) * _TrannyRatio1).ToString();
                                }


                                if (lbl5_val == 28)
                                {
                                    lbl5.Content = (float.Parse(str[0]) * _TrannyRatio2).ToString();
                                }
                                else if (lbl5_val == 29)
                                {
                                    lbl5.Content = (float.Parse(str[10]) * _TrannyRatio2).ToString();
                                }
                            }
                        }
                        else
                        {
                            lbl5.Content = str[lbl5_val];
                            lbl5Caption.Content = cyvoZa.Properties.Settings.Default["lbl5Caption"].ToString() + " " + unitsBinding(int.Parse(cyvoZa.Properties.Settings.Default["lbl5"].ToString()), _currentunits, _tempunits);
                        }

                        if (lbl6_val >= 26)
                        {
                            if (float.Parse(str[9]) == 1)
                            {
                                lbl6.Content = "0.00";
                            }
                            else
                            {
                                if (lbl6_val == 26)
                                {
                                    lbl6.Content = (float.Parse(str[0]) * _TrannyRatio1).ToString();
                                }
                                else if (lbl6_val == 27)
                                {
                                    lbl6.Content = (float.Parse(str[10]) * _TrannyRatio1).ToString();
                                }


                                if (lbl6_val == 28)
                                {
                                    lbl6.Content = (float.Parse(str[0]) * _TrannyRatio2).ToString();
                                }
                                else if (lbl6_val == 29)
                                {
                                    lbl6.Content = (float.Parse(str[10]) * _TrannyRatio2).ToString();
                                }
                            }
                        }
                        else
                        {
                            lbl6.Content = str[lbl6_val];
                            lbl6Caption.Content = cyvoZa.Properties.Settings.Default["lbl6Caption"].ToString() + " " + unitsBinding(int.Parse(cyvoZa.Properties.Settings.Default["lbl6"].ToString()), _currentunits, _tempunits);
                        }

                        if (lbl7_val >= 26)
                        {
                            if (float.Parse(str[9]) == 1)
                            {
                                lbl7.Content = "0.00";
                            }
                            else
                            {


                                if (lbl7_val == 26)
                                {
                                    lbl7.Content = (float.Parse(str[0]) * _TrannyRatio1).ToString();
                                }
                                else if (lbl7_val == 27)
                                {
                                    lbl7.Content = (float.Parse(str[10]) * _TrannyRatio1).ToString();
                                }


                                if (lbl7_val == 28)
                                {
                                    lbl7.Content = (float.Parse(str[0]) * _TrannyRatio2).ToString();
                                }
                                else if (lbl7_val == 29)
                                {
                                    lbl7.Content = (float.Parse(str[10]) * _TrannyRatio2).ToString();
                                }
                            }
                        }
                        else
                        {
                            lbl7.Content = str[lbl7_val];
                            lbl7Caption.Content = cyvoZa.Properties.Settings.Default["lbl7Caption"].ToString() + " " + unitsBinding(int.Parse(cyvoZa.Properties.Settings.Default["lbl7"].ToString()), _currentunits, _tempunits);
                        }

                        if (lbl8_val >= 26)
                        {
                            if (float.Parse(str[9]) == 1)
                            {
                                lbl8.Content = "0.00";
                            }
                            else
                            {


                                if (lbl8_val == 26)
                                {
                                    lbl8.Content = (float.Parse(str[0]) * _TrannyRatio1).ToString();
                                }
                                else if (lbl8_val == 27)
                                {
                                    lbl8.Content = (float.Parse(str[10]) * _TrannyRatio1).ToString();
                                }


                                if (lbl8_val == 28)
                                {
                                    lbl8.Content = (float.Parse(str[0]) * _TrannyRatio2).ToString();
                                }
                                else if (lbl8_val == 29)
                                {
                                    lbl8.Content = (float.Parse(str[10]) * _TrannyRatio2).ToString();
                                }
                            }
                        }
                        else
                        {
                            lbl8.Content = str[lbl8_val];
                            lbl8Caption.Content = cyvoZa.Properties.Settings.Default["lbl8Caption"].ToString() + " " + unitsBinding(int.Parse(cyvoZa.Properties.Settings.Default["lbl8"].ToString()), _currentunits, _tempunits);
                        }

                        // Slot 9 drives the round gauge: gaugeCenterValue shows the text and
                        // pointer.EndValue moves the needle. The motor-dyno case sets both to
                        // zero.
                        if (lbl9_val >= 26)
                        {
                            if (float.Parse(str[9]) == 1)
                            {
                                gaugeCenterValue.Content = "0.00";
                                pointer.EndValue = 0;
                            }
                            else
                            {


                                if (lbl9_val == 26)
                                {
                                    gaugeCenterValue.Content = (float.Parse(str[0]) * _TrannyRatio1).ToString();
                                }
                                else if (lbl9_val == 27)
                                {
                                    gaugeCenterValue.Content = (float.Parse(str[10]) * _TrannyRatio1).ToString();
                                }


                                if (lbl9_val == 28)
                                {
                                    gaugeCenterValue.Content = (float.Parse(str[0]) * _TrannyRatio2).ToString();
                                }
                                else if (lbl9_val == 29)
                                {
                                    gaugeCenterValue.Content = (float.Parse(str[10]) * _TrannyRatio2).ToString();
                                }

                                // On the derived path the needle value is parsed back from the
                                // text just placed in the centre label. If neither ratio index
                                // matched, that label still holds the previous line's text.
                                if (cmbMaxGaugeRange.SelectedIndex >= 5) { pointer.EndValue = float.Parse(gaugeCenterValue.Content.ToString()) / 1000d; }
                                else { pointer.EndValue = float.Parse(gaugeCenterValue.Content.ToString()); }
                            }
                        }
                        else
                        {
                            // For range choices at index 5 and above, the needle value is divided
                            // by 1000 while the centre label keeps the full number. For example,
                            // 7500 puts the needle at 7.5 but the label reads "7500".
                            if (cmbMaxGaugeRange.SelectedIndex >= 5) { pointer.EndValue = float.Parse(str[lbl9_val]) / 1000d; }
                            else { pointer.EndValue = float.Parse(str[lbl9_val]); }

                            gaugeCenterValue.Content = str[lbl9_val];
                            gaugeCenterLabel.Content = cyvoZa.Properties.Settings.Default["lbl9Caption"].ToString() + " " + unitsBinding(int.Parse(cyvoZa.Properties.Settings.Default["lbl9"].ToString()), _currentunits, _tempunits);
                        }

                        // These status fields are written only after all nine slots succeed, so a
                        // line that fails in the gauges above leaves the status bar as it was.
                        stsDynoConn.Content = "Status: Connected";
                        stsDynoPort.Content = "Port: " + serialPort.PortName;
                        tabTesting.IsEnabled = true;

                        // Unit codes 2 and 3 both show Imperial. Any other code leaves the
                        // previous text in place, and the same holds for unknown dyno types below.
                        switch (Convert.ToInt16(str[8]))
                        {
                            case 1:
                                stsUnits.Content = "Units: SI";
                                break;
                            case 2:
                                stsUnits.Content = "Units: Imperial";
                                break;
                            case 3:
                                stsUnits.Content = "Units: Imperial";
                                break;
                        }

                        switch (Convert.ToInt16(str[9]))
                        {
                            case 1:
                                stsTypeDyno.Content = "Type of Dyno: Motor Dyno";
                                break;
                            case 2:
                                stsTypeDyno.Content = "Type of Dyno: 2WD Chassis Dyno";
                                break;
                            case 3:
                                stsTypeDyno.Content = "Type of Dyno: 4WD Chassis Dyno";
                                break;
                            case 4:
                                stsTypeDyno.Content = "Type of Dyno: 2WD Chassis Dyno";
                                break;
                            case 5:
                                stsTypeDyno.Content = "Type of Dyno: 4WD Chassis Dyno";
                                break;
                            case 6:
                                stsTypeDyno.Content = "Type of Dyno: 1/24 Slot Car Dyno";
                                break;
                            case 7:
                                stsTypeDyno.Content = "Type of Dyno: 1/32 Slot Car Dyno";
                                break;
                        }

                        stsDynoFirmware.Content = "Firmware: v" + str[15];
                        // The frequency is 1000000 divided by field 17 using integer division. A
                        // period of 2000 gives "500Hz" and 3000 gives "333Hz". A zero throws
                        // before the two unit fields below are stored.
                        stsDynoFreq.Content = "Frequency: " + (Convert.ToString(1000000 / Convert.ToInt32(str[17]))) + "Hz";
                        // Both unit codes are stored last. The captions built while processing the
                        // next line use them.
                        _currentunits = Convert.ToInt16(str[8]);
                        _tempunits = Convert.ToInt16(str[24]);

                    }
                    catch { }
                }
            }
            catch { }
           
 
            
        }
        /// <summary>
        /// Translates a live-gauge list position (0 to 15) into a field index of the data line. For
        /// example, 0 gives 25, 1 gives 0, and 15 gives 14. A position outside 0 to 15 falls
        /// through to 0 and so reads field 0. The results stay between 0 and 25.
        /// </summary>
        private int LiveGaugeList_to_DynoData(int val) {
            int ret = 0;
            switch (val) {
                case 0:
                    ret = 25;
                    break;
                case 1:
                    ret = 0;
                    break;
                case 2:
                    ret = 10;
                    break;
                case 3:
                    ret = 11;
                    break;
                case 4:
                    ret = 1;
                    break;
                case 5:
                    ret = 7;
                    break;
                case 6:
                    ret = 2;
                    break;
                case 7:
                    ret = 3;
                    break;
                case 8:
                    ret = 4;
                    break;
                case 9:
                    ret = 13;
                    break;
                case 10:
                    ret = 5;
                    break;
                case 11:
                    ret = 6;
                    break;
                case 12:
                    ret = 22;
                    break;
                case 13:
                    ret = 23;
                    break;
                case 14:
                    ret = 12;
                    break;
                case 15:
                    ret = 14;
                    break;
            }
            return ret;
        }
        /// <summary>
        /// Drains every line received since the last tick. Logging sees all of them in arrival
        /// order, but the gauges render only the last one, so display work stays at one line per
        /// tick however many lines arrived.
        /// </summary>
        private void DataTimer_Tick(object sender, EventArgs e) {
            string[] dataToProcess = null;
            // The copy and the clear happen under one lock, so as long as writers lock queueData
            // too, a line added during the drain lands wholly in this batch or the next and is not
            // lost between ToArray and Clear.
            lock (queueData) {
                dataToProcess = queueData.ToArray();
                queueData.Clear();
            }

            // A tick with nothing queued returns here, leaving the gauges and the LogData-driven
            // button state unchanged.
            if (dataToProcess == null || dataToProcess.Length == 0)
                return;

            if (LogData)
                LineReceived(dataToProcess);

            ProcessGaugesData(dataToProcess.Last());
        }
        #endregion
        #region pololuCODE
        /// <summary>
        /// Acts as the throttle board's connection watchdog. While usc is null, each tick resets
        /// the buttons and tries to open the board matching PololuSerialNumber. Once usc is set,
        /// each tick reads from the board, and an exception there sends it back to the null state
        /// so the next tick tries again.
        /// </summary>
        private void PololuTimer_Tick(object sender, EventArgs e) {
            if (usc == null) {
                PololuLog("Throttle Board: Not Connected");
                PololuDisconnect();
                // Any exception during the reconnect attempt, including one thrown after usc was
                // assigned, is reported and usc is cleared, so a half-configured board is not
                // kept.
                try {
                    TryToReconnect();
                }
                catch (System.Exception exTryReconnect) {
                    PololuLog(exTryReconnect);
                    PololuLog("Throttle Board: Failed connecting to " + PololuSerialNumber);
                    PololuDisconnect();
                    this.usc = null;
                }
                return;
            }
            try {
                // Reaching the next lines means the board answered, so the controls are put back
                // into their connected state on every successful tick.
                DisplayPosition();
                cmdConnThrottle.Visibility = Visibility.Hidden;
                cmdDiscThrottle.Visibility = Visibility.Visible;
                btnStop.IsEnabled = true;
 
            }
            catch (Exception exTimerTick) {
                PololuLog(exTimerTick);
                PololuLog("Throttle Board: Not Connected");
                this.PololuDisconnect();
                this.usc = null;
 
            }

        }
        /// <summary>
        /// Only the exception message reaches the status bar.
        /// </summary>
        private void PololuLog(Exception e) {
            PololuLog(e.Message);
        }
        /// <summary>
        /// Every throttle status message overwrites the same label, so only the most recent one is
        /// visible.
        /// </summary>
        private void PololuLog(string text) {
            stsThrottleConn.Content = text;
        }
        /// <summary>
        /// Resets the throttle buttons to the disconnected look and disables btnStop. Because
        /// btnStop.IsEnabled gates the slider handlers, this also stops them from sending targets.
        /// </summary>
        private void PololuDisconnect() {
            cmdConnThrottle.Visibility = Visibility.Visible;
            cmdDiscThrottle.Visibility = Visibility.Hidden;
            btnStop.IsEnabled = false;
        }
        /// <summary>
        /// Opens the first listed device whose serial number equals PololuSerialNumber and
        /// configures channel 0 from it. If no device matches, usc stays null and the next watchdog
        /// tick tries again.
        /// </summary>
        private void TryToReconnect() {
            foreach (DeviceListItem dev in Pololu.Usc.Usc.getConnectedDevices()) {
                if (dev.serialNumber == PololuSerialNumber) {
                    usc = new Pololu.Usc.Usc(dev);
                    PololuLog("Throttle Board: Connected to #" + PololuSerialNumber + ".");
                    cmdConnThrottle.Visibility = Visibility.Hidden;
                    cmdDiscThrottle.Visibility = Visibility.Visible;
                    btnStop.IsEnabled = true;
                    // The first target sent is the saved neutral value times four. For example, a
                    // neutral of 1500 sends 6000.
                    float num = float.Parse(Properties.Settings.Default["PololuNeutral"].ToString());
                    usc.setTarget(0, Convert.ToUInt16(PWMtoPololu(num)));
                    // Speed and acceleration come from the text boxes, which connectPololu filled
                    // from settings. Text that is not a number between 0 and 65535 throws here,
                    // and the watchdog tick's catch then clears usc.
                    usc.setSpeed(0, Convert.ToUInt16(txtPololuSpeed.Text));
                    usc.setAcceleration(0, Convert.ToUInt16(txtPololuAcceleration.Text));
                    return;
                }
            }
        }
        /// <summary>
        /// Sends the board back to the saved neutral target before closing it. Whatever happens,
        /// the finally block clears usc and leaves the disconnected status text, replacing any
        /// failure message written by the catch.
        /// </summary>
        private void TryToDisconnect() {
            if (usc == null) {
                PololuLog("Throttle Board: Connecting stopped.");
                PololuDisconnect();
                return;
            }
            try {
                PololuLog("Throttle Board: Disconnecting...");
                float _val = float.Parse(Properties.Settings.Default["PololuNeutral"].ToString());
                this.usc.setTarget(0, Convert.ToUInt16(PWMtoPololu(_val)));
                // btnStop is still enabled at this point, so moving the slider also fires its
                // handler, which sends the same neutral target a second time.
                this.sliderThrottle.Value = _val;
                PololuDisconnect();
                // PololuDisconnect runs before Dispose so the slider handlers are gated off before
                // the device is released.
                usc.Dispose();
            }
            catch (Exception exTryDisc) {
                PololuLog(exTryDisc);
                PololuLog("Throttle Board: Failed to disconnect cleanly.");
                PololuDisconnect();
            }
            finally {
                this.usc = null;
                PololuLog("Throttle Board: Disconnected from #" + PololuSerialNumber + ".");
                PololuDisconnect();
            }
        }
        /// <summary>
        /// Reads the servo statuses from channel 0's controller. What the watchdog uses from this
        /// call is whether it throws, since a lost board makes getVariables fail.
        /// </summary>
        private void DisplayPosition() {
            ServoStatus[] servoStatuses;
            usc.getVariables(out servoStatuses);
        }
        private void cmdConnThrottle_Click(object sender, RoutedEventArgs e) {
            connectPololu();
        }
        /// <summary>
        /// Does not open the board itself. It picks the first connected device's serial number, if
        /// there is one, and starts the watchdog timer, which opens the device on its next tick.
        /// With no device present, the serial number from an earlier connection is kept.
        /// </summary>
        private void connectPololu() {
            txtPololuSpeed.Text = Properties.Settings.Default["PololuSpeed"].ToString();
            txtPololuAcceleration.Text = Properties.Settings.Default["PololuAcceleration"].ToString();
            PololuLog("Throttle Board: Connecting...");

            List<Pololu.UsbWrapper.DeviceListItem> connected = Pololu.Usc.Usc.getConnectedDevices();

            if (connected.Count > 0)
            {
                PololuSerialNumber = connected[0].serialNumber;
            }
            
            // The buttons switch to the connected look right away, before any tick has opened the
            // board. The tick's disconnect path switches them back if no device is found.
            pololuTimer.Start();
            cmdConnThrottle.Visibility = Visibility.Hidden;
            cmdDiscThrottle.Visibility = Visibility.Visible;
            btnStop.IsEnabled = true;
 
        }
        private void cmdDiscThrottle_Click(object sender, RoutedEventArgs e) {
            disconnectPololu();
        }
        /// <summary>
        /// The board is set to neutral and closed first, and then the timer is stopped so no later
        /// tick reopens it.
        /// </summary>
        private void disconnectPololu() {
            TryToDisconnect();
            pololuTimer.Stop();
            cmdConnThrottle.Visibility = Visibility.Visible;
            cmdDiscThrottle.Visibility = Visibility.Hidden;
            btnStop.IsEnabled = false;
        }
        /// <summary>
        /// Maps a value linearly from one range to another. With 1750 in the range 1500 to 2000
        /// mapped to 0 to 100, the result is 50. Values outside the input range are not clamped: a
        /// brake value of 992 with the same ranges gives -101.6. Equal range ends divide by zero,
        /// which for floats yields infinity or NaN rather than an exception.
        /// </summary>
        static float Remap(float from, float fromMin, float fromMax, float toMin, float toMax) {
            var fromAbs = from - fromMin;
            var fromMaxAbs = fromMax - fromMin;

            var normal = fromAbs / fromMaxAbs;

            var toMaxAbs = toMax - toMin;
            var toAbs = toMaxAbs * normal;

            var to = toAbs + toMin;

            return to;
        }
        /// <summary>
        /// The controller target is four times the slider value, so 1500 becomes 6000. Callers pass
        /// the result to Convert.ToUInt16, which rounds it and throws for negative values or
        /// results above 65535.
        /// </summary>
        static float PWMtoPololu(float val) {
            float target = val * 4;
            return target;
        }
        /// <summary>
        /// While a board is connected, each move updates the throttle percentage, measured from
        /// neutral (0%) to full throttle (100%), and sends the new target at once. Values below
        /// neutral show as negative percentages.
        /// </summary>
        private void sliderThrottle_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e) {
            if (btnStop.IsEnabled) {
                lblThrottlePerc.Content = Remap(
                float.Parse(sliderThrottle.Value.ToString()),
                float.Parse(Properties.Settings.Default["PololuNeutral"].ToString()),
                float.Parse(Properties.Settings.Default["PololuFullThrottle"].ToString()),
                0, 100).ToString() + "%";
                float value = float.Parse(sliderThrottle.Value.ToString());
                usc.setTarget(0, Convert.ToUInt16(PWMtoPololu(value)));
            }
        }

        private void btnStop_Click(object sender, RoutedEventArgs e) {
            StopSequence();
        }
        /// <summary>
        /// Stops the test cycle and the sequence timer, then returns the throttle to the saved
        /// neutral value. The slider assignment fires sliderThrottle_ValueChanged, which sends the
        /// same target again while btnStop is enabled.
        /// </summary>
        private void StopSequence() {
            stopCycle();
            // Stop the Sequence Timer
            sequenceThrottleTimer.Stop();
            sequenceThrottleTimer.Reset();

            // Set the throttle back to the Initial SETTING
            float value = float.Parse(Properties.Settings.Default["PololuNeutral"].ToString());
            // This call uses usc directly with no null check.
            usc.setTarget(0, Convert.ToUInt16(PWMtoPololu(value)));
            sliderThrottle.Value = value;

            // Reset the Variables
            LogData = false;
            // Clearing LogData ends logging on the next data tick, and resetting first_time
            // returns the cycle to its starting state.
            first_time = 0;
        }
        /// <summary>
        /// Slider values are truncated to whole numbers when stored. If one of the text boxes fails
        /// int.Parse, the catch runs before Save, so the values assigned so far exist only in
        /// memory and are not saved.
        /// </summary>
        private void cmdSaveTHSettings_Click(object sender, RoutedEventArgs e) {
            try {
                Properties.Settings.Default["PololuNeutral"] = (int)sliderNeutral.Value;
                Properties.Settings.Default["PololuFullThrottle"] = (int)sliderFullThrottle.Value;
                Properties.Settings.Default["PololuFullBrake"] = (int)sliderFullBrake.Value;
                Properties.Settings.Default["PololuSpeed"] = int.Parse(txtPololuSpeed.Text);
                Properties.Settings.Default["PololuAcceleration"] = int.Parse(txtPololuAcceleration.Text);

                Properties.Settings.Default.Save();

                MessageBox.Show(
                "Settings Saved! You must Re-Connect the Throttle to load the new settings",
                "Save",
                MessageBoxButton.OK,
                MessageBoxImage.Asterisk);

                // The board is disconnected before the settings are reloaded, so the slider
                // changes made by LoadThrottleSettings find btnStop disabled and send nothing to
                // the controller.
                disconnectPololu();
                LoadThrottleSettings();
                tabThCalibration.IsSelected = false;
                tabTh.IsSelected = true;
                tabTh.IsEnabled = true;
                chart.Focus();
            }
            catch {
                MessageBox.Show(
                "An error has occured trying to save the settings. Please check your settings and try again.",
                "Saving Error",
                MessageBoxButton.OK,
                MessageBoxImage.Hand);
            }
        }
        /// <summary>
        /// Sends the fixed value 1500 (target 6000) and copies it into both the live slider and the
        /// neutral calibration slider, which is the value that Save stores. Each slider assignment
        /// can also fire that slider's handler, which sends its own value again while btnStop is
        /// enabled.
        /// </summary>
        private void btnNeutral_Click(object sender, RoutedEventArgs e) {
            float value = 1500;
            usc.setTarget(0, Convert.ToUInt16(PWMtoPololu(value)));
            sliderThrottle.Value = value;
            sliderNeutral.Value = value;

        }
        /// <summary>
        /// Same pattern as btnNeutral_Click with the fixed value 2000 (target 8000), stored through
        /// the full-throttle slider.
        /// </summary>
        private void btnFullThrottle_Click(object sender, RoutedEventArgs e) {
            float value = 2000;
            usc.setTarget(0, Convert.ToUInt16(PWMtoPololu(value)));
            sliderThrottle.Value = value;
            sliderFullThrottle.Value = value;
        }
        /// <summary>
        /// Same pattern with the fixed value 992 (target 3968), stored through the full-brake
        /// slider.
        /// </summary>
        private void btnFullBrake_Click(object sender, RoutedEventArgs e) {
            float value = 992;
            usc.setTarget(0, Convert.ToUInt16(PWMtoPololu(value)));
            sliderThrottle.Value = value;
            sliderFullBrake.Value = value;
        }
        /// <summary>
        /// Restores every throttle control from settings. The live slider's maximum and minimum are
        /// set before its value so that the neutral value is coerced into the saved range.
        /// Afterwards the percentage label reads "0%", because the slider sits at neutral.
        /// </summary>
        private void LoadThrottleSettings() {
            sliderThrottle.Maximum = float.Parse(Properties.Settings.Default["PololuFullThrottle"].ToString());
            sliderThrottle.Minimum = float.Parse(Properties.Settings.Default["PololuFullBrake"].ToString());
            sliderThrottle.Value = float.Parse(Properties.Settings.Default["PololuNeutral"].ToString());

            sliderNeutral.Value = float.Parse(Properties.Settings.Default["PololuNeutral"].ToString());
            sliderFullThrottle.Value = float.Parse(Properties.Settings.Default["PololuFullThrottle"].ToString());
            sliderFullBrake.Value = float.Parse(Properties.Settings.Default["PololuFullBrake"].ToString());

            // The percentage is recomputed here because ValueChanged only fires when the value
            // actually changes, so it may not have run during the assignments above.
            lblThrottlePerc.Content = Remap(
                float.Parse(sliderThrottle.Value.ToString()),
                float.Parse(Properties.Settings.Default["PololuNeutral"].ToString()),
                float.Parse(Properties.Settings.Default["PololuFullThrottle"].ToString()),
                0, 100).ToString() + "%";

            txtPololuSpeed.Text = Properties.Settings.Default["PololuSpeed"].ToString();
            txtPololuAcceleration.Text = Properties.Settings.Default["PololuAcceleration"].ToString();
        }
        /// <summary>
        /// Selecting the calibration tab asks for confirmation first. Declining reloads the saved
        /// settings and returns to the main throttle tab. The IsSelected changes made here run this
        /// handler again, but by then the calibration tab is no longer selected, so the prompt does
        /// not repeat.
        /// </summary>
        private void tabControlThrottle_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            if (tabThCalibration.IsSelected) {
                if (MessageBox.Show(
                "Disclaimer: For your safety, and the safety of your equipment, always power off the vehicle, motor or engine before performing the throttle calibration. By selecting 'YES', you agree that the vehicle, motor or engine it's powered off.",
                "Throttle Calibration",
                MessageBoxButton.YesNo,
                MessageBoxImage.Warning) == MessageBoxResult.Yes) {
                    // While calibrating, the main throttle tab is disabled so the live slider
                    // can't be used at the same time.
                    tabTh.IsEnabled = false;
                    tabThCalibration.IsSelected = true;
                }
                else {
                    LoadThrottleSettings();
                    tabTh.IsEnabled = true;
                    tabThCalibration.IsSelected = false;
                    tabTh.IsSelected = true;
                    grdSequence.Focus();
                }
            }
        }
        /// <summary>
        /// Each calibration slider sends its value live while connected, so the operator can watch
        /// the actuator's position as the slider moves.
        /// </summary>
        private void sliderNeutral_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e) {
            if (btnStop.IsEnabled) {
                float value = float.Parse(sliderNeutral.Value.ToString());
                usc.setTarget(0, Convert.ToUInt16(PWMtoPololu(value)));
            }
        }
        private void sliderFullThrottle_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e) {
            if (btnStop.IsEnabled) {
                float value = float.Parse(sliderFullThrottle.Value.ToString());
                usc.setTarget(0, Convert.ToUInt16(PWMtoPololu(value)));
            }
        }
        private void sliderFullBrake_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e) {
            if (btnStop.IsEnabled) {
                float value = float.Parse(sliderFullBrake.Value.ToString());
                usc.setTarget(0, Convert.ToUInt16(PWMtoPololu(value)));
            }
        }
        private void cmdCancelTHSettings_Click(object sender, RoutedEventArgs e) {
            // The sliders are reset with btnStop disabled so their handlers send nothing, and the
            // board is then returned to the saved neutral target.
            bool connected = btnStop.IsEnabled;
            btnStop.IsEnabled = false;
            // The finally block restores btnStop even if reloading the settings throws, so the
            // connected state is not lost.
            try {
                LoadThrottleSettings();
            }
            finally {
                btnStop.IsEnabled = connected;
            }
            // The neutral target is sent only when a board is open. The null check covers the case
            // where btnStop is enabled before the watchdog has opened a device.
            if (connected && usc != null) {
                float neutral = float.Parse(Properties.Settings.Default["PololuNeutral"].ToString());
                usc.setTarget(0, Convert.ToUInt16(PWMtoPololu(neutral)));
            }
            tabThCalibration.IsSelected = false;
            tabTh.IsEnabled = true;
            tabTh.IsSelected = true;
            chart.Focus();
        }
        /// <summary>
        /// Puts the dyno status bar and gauge slots 1 to 8, plus the centre gauge and needle, back
        /// to their idle values. Captions and the chart are left unchanged.
        /// </summary>
        private void dynoboard_log_disc() {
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
            pointer.EndValue = 0;
            gaugeCenterValue.Content = "0";

        }
        #endregion
    }
}
