/*
 * Turns each comma-separated line from the dyno's serial link into label, center-gauge and
 * status-bar updates. It also handles the SETUP, EEPROM and EEPROM_DONE control lines, and starts
 * a firmware flash through a background cmd process when the reported firmware is below the
 * minimum. A timer drains the shared queueData queue, hands every queued line to LineReceived
 * while LogData is on, and passes only the newest line to ProcessGaugesData. The second half runs
 * the Pololu servo board that moves the throttle: a polling timer opens the board by its saved
 * serial number, checks it on each tick and drops it on any error, while slider and button
 * handlers send targets through usc. The usc field is null while no board is open, and
 * btnStop.IsEnabled serves as the sign that targets may be sent. Throttle endpoints, speed and
 * acceleration live in the application settings and reach the board only on the next connect.
 */
namespace cyvoZa
{
    using System;
    using System.Collections.Generic;
    using System.IO.Ports;
    using System.Windows;
    using System.Windows.Controls;
    using System.Threading;
    using System.Windows.Threading;
    using System.IO;
    using System.Reflection;
    using System.Windows.Media;
    using System.Windows.Shapes;
    using System.Diagnostics;
    using System.Globalization;
    using Syncfusion.Pdf;
    using Syncfusion.Pdf.Graphics;
    using Syncfusion.XlsIO;
    using cyvoZa.Properties;
    using Syncfusion.Data;
    using System.Windows.Input;
    using Syncfusion.Windows.PdfViewer;
    using System.Printing;
    using Microsoft.Win32;
    using System.Collections.ObjectModel;

	using System.Linq;
    using System.Windows.Markup;
	using System.Collections.Concurrent;
    using System.Timers;

    using Pololu.Usc;

    public partial class MainWindow : Window
    {

        /// <summary>
        /// Reloads the ratio and tire settings on every call, so a setting saved elsewhere applies
        /// from the next line without reconnecting. Fields are read by fixed position: 0 is rounded
        /// and feeds the ratio gauges, 8 gives units, 9 the dyno mode (1 is motor dyno), 10 feeds
        /// the pulley gauges, 11 may be recomputed, 15 is the firmware version, 17 the divisor for
        /// the frequency readout and 24 the temperature units. Parse and index errors inside the
        /// try blocks end processing of that line silently.
        /// </summary>
        private void ProcessGaugesData(string line)
        {
            //Load Settings
            _TrannyRatio1 = float.Parse(Properties.Settings.Default["TrannyRatio1"].ToString());
            // These parses run before the try below, so a malformed setting throws out to the
            // caller instead of being swallowed; the float settings are parsed with the current
            // culture and bool.Parse accepts only True or False text, ignoring case.
            _TrannyRatio2 = float.Parse(Properties.Settings.Default["TrannyRatio2"].ToString());
            _TireonFlywheel = bool.Parse(Properties.Settings.Default["TireonFlywheel"].ToString());
            _tirediameter = float.Parse(Properties.Settings.Default["TireDiam"].ToString());

            // The New button and the legend checkboxes follow LogData before the empty-line check,
            // so they are updated even when no data is processed.
            if (LogData)
            {
                cmdNew.IsEnabled = false;
                //While recording, hide the checkboxes on the live data legend
                chartlegend1.CheckBoxVisibility = Visibility.Collapsed;
            }
            else
            {
                cmdNew.IsEnabled = true;
                //If we are not recording, show the checkboxes on the live data legend
                chartlegend1.CheckBoxVisibility = Visibility.Visible; // allow check in live
            }

            // Empty or null input stops here, after the UI toggles but before any parsing.
            if (string.IsNullOrEmpty(line)) return;

            // Every NAN text becomes 0 so the float parses below do not throw; the replace is
            // case-sensitive and also changes NAN inside a longer field.
            line = line.Replace("NAN", "0");
            // Split keeps empty entries, so a trailing comma adds an empty last field; all indexes
            // below rely on the device's fixed field order.
            string[] data = line.Split(',');

            // The outer catch swallows everything, including the IndexOutOfRangeException from a
            // data line with fewer than 16 fields when the firmware check reads field 15.
            try
            {
                // SETUP hands control to SettingsWindow: test data is saved to a temp file only
                // when the three grids hold any rows, the dyno is disconnected if connected, the
                // settings window connects and shows, and this window closes.
                if (data[0] == "SETUP")
                {
                    // The as-casts expect each grid's ItemsSource to be this collection type; if
                    // one is not, Count() gets null, throws, and the outer catch abandons the
                    // SETUP handling before anything is shown.
                    int count1 = (grdTest1.ItemsSource as ObservableCollection<SfChartVMMV.chartModel>).Count();
                    int count2 = (grdTest2.ItemsSource as ObservableCollection<SfChartVMMV.chartModel>).Count();
                    int count3 = (grdTest3.ItemsSource as ObservableCollection<SfChartVMMV.chartModel>).Count();

                    SettingsWindow window = new SettingsWindow();

                    if (count1 + count2+ count3 > 0)
                    {
                        // The temp path is handed over only when a file was written, so with empty
                        // grids tempFilePath keeps its default.
                        saveTempFile();
                        window.tempFilePath = tmpFilePath;
                    }

                    // The visibility of the Disconnect button is used as the connected flag.
                    if (cmdDisconnect.IsVisible == true)
                        disconnectDyno();

                    window.connectDynoSettings();
                    window.Show();
                    this.Close();
                }
                else if (data[0] == "EEPROM")
                {
                    //Show message when updating eeprom
                    lblfirmwareupdate.Visibility = Visibility.Visible;
                    // EEPROM starts a wait state shown by the label and the cursor; the
                    // EEPROM_DONE branch below restores both, so the two lines are expected as a
                    // pair.
                    this.Cursor = Cursors.Wait;
                    lblfirmwareupdate.Content = "Updating Settings...";

                }
                else if (data[0] == "EEPROM_DONE")
                {
                    // Undoes the cursor and label set by the EEPROM branch, after the user
                    // confirms the message.
                    this.Cursor = Cursors.Arrow;
                    MessageBox.Show("Firmware Update Complete!", "Firmware Update", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    lblfirmwareupdate.Visibility = Visibility.Hidden;
                    lblfirmwareupdate.Content = "";
                }
                else if (float.Parse(data[15], CultureInfo.InvariantCulture) < minFirmwareVersion)
                {
                    // Reached for any line that is not a control word and whose field 15, parsed
                    // with the invariant culture, is below minFirmwareVersion. For example, with
                    // field 15 at 1.5 and a higher minimum, the raw version text is shown, the
                    // dyno is disconnected, and the user is asked whether to flash now.
                    MessageBox.Show(data[15]);
                    // The dyno is disconnected whatever the answer, so declining leaves it
                    // disconnected.
                    disconnectDyno();

                    if (MessageBox.Show("A firmware update required before using this software. Your current firmware is v" + data[15] + " and the minimum required is v1.92. Would you like to update the firmware now?", "Firmware Update Required", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                    {
                        lblfirmwareupdate.Visibility = Visibility.Visible;
                        lblfirmwareupdate.Content = "DONOT DISCONNECT DYNO\nUpdating Firmware...";
                        // updateFirmware returns at once; the flash runs on backgroundWorker and
                        // finishedProcess reconnects when it ends.
                        updateFirmware();
                    }




                }
                else
                {

                    // This inner try guards only the gauge update; an error here skips the
                    // remaining labels, the center gauge and the status bar for this line, while
                    // labels already set keep their new values.
                    try
                    {
                        // Data[0] recieved needs to be rounded off
                        float roundtest = float.Parse(data[0], CultureInfo.InvariantCulture);
                        // Field 0 is written back as a whole number, for example 1234.6 becomes
                        // 1235; with no decimal part the current-culture text still parses with
                        // the invariant culture further down.
                        data[0] = Math.Round(roundtest, 0).ToString();

                        // Each lbl setting holds a gauge-list choice; the mapping returns either a
                        // field index from 0 to 25 or one of the markers 26 to 29 that stand for a
                        // computed ratio value. lbl9 selects the center gauge.
                        int label1 = LiveGaugeList_to_DynoData(int.Parse(Properties.Settings.Default["lbl1"].ToString())); // converts AXD_M_5121 to data array index
                        int label2 = LiveGaugeList_to_DynoData(int.Parse(Properties.Settings.Default["lbl2"].ToString())); // converts AXD_M_5121 to data array index
                        int label3 = LiveGaugeList_to_DynoData(int.Parse(Properties.Settings.Default["lbl3"].ToString())); // converts AXD_M_5121 to data array index
                        int label4 = LiveGaugeList_to_DynoData(int.Parse(Properties.Settings.Default["lbl4"].ToString())); // converts AXD_M_5121 to data array index
                        int label5 = LiveGaugeList_to_DynoData(int.Parse(Properties.Settings.Default["lbl5"].ToString())); // converts AXD_M_5121 to data array index
                        int label6 = LiveGaugeList_to_DynoData(int.Parse(Properties.Settings.Default["lbl6"].ToString())); // converts AXD_M_5121 to data array index
                        int label7 = LiveGaugeList_to_DynoData(int.Parse(Properties.Settings.Default["lbl7"].ToString())); // converts AXD_M_5121 to data array index
                        int label8 = LiveGaugeList_to_DynoData(int.Parse(Properties.Settings.Default["lbl8"].ToString())); // converts AXD_M_5121 to data array index
                        int centerGauge = LiveGaugeList_to_DynoData(int.Parse(Properties.Settings.Default["lbl9"].ToString())); // converts AXD_M_5121 to data array index



                        //Data[0] = Car hp, for flywheel
                        //Data[11]= wheelhp, Convert forum HP
                        //Data[9] = DynoMode
                        //Data[13] = Wheelspeed
                        //Data[10]= Tire MPH


                        if (_TireonFlywheel == true)
                        {
                            // With the tire on the flywheel, field 11 is replaced by field 0 times
                            // a constant times half the tire diameter, using a different constant
                            // in motor dyno mode. For example, field 0 at 1000, diameter 10 and a
                            // mode other than 1 give 1000 × 0.014891184 × 10 / 2 ≈ 74.456. Any
                            // gauge mapped to field 11 then shows this value.
                            if (float.Parse(data[9], CultureInfo.InvariantCulture) == 1) //motor Dyno
                            {
                                data[11] = ((float.Parse(data[0], CultureInfo.InvariantCulture) * 0.00037322208000000004 * _tirediameter) / 2).ToString(CultureInfo.InvariantCulture);
                            }
                            else
                            {
                                data[11] = ((float.Parse(data[0], CultureInfo.InvariantCulture) * 0.014891184 * _tirediameter) / 2).ToString(CultureInfo.InvariantCulture);
                            }
                        }

                        // Markers 26 to 29 show field 0 or field 10 times the first or second
                        // ratio, and 0.00 in motor dyno mode. For example, label1 at 27 with field
                        // 10 at 40 and _TrannyRatio1 at 2.5 shows 100. The caption is not changed
                        // for these markers.
                        if (label1 >= 26)  //label 1 pot, pulley, tranny, or center gauge
                        {
                            if (float.Parse(data[9], CultureInfo.InvariantCulture) == 1) //motor Dyno
                            {
                                lbl1.Content = "0.00";
                            }
                            else
                            {

                                if (label1 == 26) //1st Tranny
                                {
                                    lbl1.Content = (float.Parse(data[0], CultureInfo.InvariantCulture) * _TrannyRatio1).ToString();
                                }
                                else if (label1 == 27) //1st Pulley
                                {
                                    lbl1.Content = (float.Parse(data[10], CultureInfo.InvariantCulture) * _TrannyRatio1).ToString();
                                }

                                // This pair is separate from the one above, but the marker values
                                // exclude each other, so at most one branch writes the label.
                                if (label1 == 28) //2nd Tranny
                                {
                                    lbl1.Content = (float.Parse(data[0], CultureInfo.InvariantCulture) * _TrannyRatio2).ToString();
                                }
                                else if (label1 == 29) //2nd Pulley
                                {
                                    lbl1.Content = (float.Parse(data[10], CultureInfo.InvariantCulture) * _TrannyRatio2).ToString();
                                }
                            }
                        }
                        else
                        {
                            // Field values are shown as received text after the NAN replacement;
                            // label1 at 25 (No Gauge) shows field 25, and a line without a 26th
                            // field throws here and ends the update.
                            lbl1.Content = data[label1];

                            // The units suffix uses _currentunits and _tempunits, which are
                            // assigned only at the end of this method, so captions reflect the
                            // units from the previous line.
                            lbl1Caption.Content = Properties.Settings.Default["lbl1Caption"].ToString() + " " + unitsBinding(int.Parse(Properties.Settings.Default["lbl1"].ToString()), _currentunits, _tempunits);
                        }

                        // Labels 2 to 8 repeat the label 1 logic, each with its own control and
                        // its own lbl and caption settings keys.
                        if (label2 >= 26)  //label 2 pot, pulley, tranny, or center gauge
                        {
                            if (float.Parse(data[9], CultureInfo.InvariantCulture) == 1) //motor Dyno
                            {
                                lbl2.Content = "0.00";
                            }
                            else
                            {
                                if (label2 == 26)
                                {
                                    lbl2.Content = (float.Parse(data[0], CultureInfo.InvariantCulture) * _TrannyRatio1).ToString();
                                }
                                else if (label2 == 27)
                                {
                                    lbl2.Content = (float.Parse(data[10], CultureInfo.InvariantCulture) * _TrannyRatio1).ToString();
                                }

                                if (label2 == 28) //2nd Tranny
                                {
                                    lbl2.Content = (float.Parse(data[0], CultureInfo.InvariantCulture) * _TrannyRatio2).ToString();
                                }
                                else if (label2 == 29) //2nd Pulley
                                {
                                    lbl2.Content = (float.Parse(data[10], CultureInfo.InvariantCulture) * _TrannyRatio2).ToString();
                                }
                            }
                        }
                        else
                        {
                            lbl2.Content = data[label2];
                            lbl2Caption.Content = Properties.Settings.Default["lbl2Caption"].ToString() + " " + unitsBinding(int.Parse(Properties.Settings.Default["lbl2"].ToString()), _currentunits, _tempunits);
                        }

                        if (label3 >= 26)  //label 3 pot, pulley, tranny, or center gauge
                        {
                            if (float.Parse(data[9], CultureInfo.InvariantCulture) == 1) //motor Dyno
                            {
                                lbl3.Content = "0.00";
                            }
                            else
                            {
                                if (label3 == 26)
                                {
                                    lbl3.Content = (float.Parse(data[0], CultureInfo.InvariantCulture) * _TrannyRatio1).ToString();
                                }
                                else if (label3 == 27)
                                {
                                    lbl3.Content = (float.Parse(data[10], CultureInfo.InvariantCulture) * _TrannyRatio1).ToString();
                                }

                                if (label3 == 28) //2nd Tranny
                                {
                                    lbl3.Content = (float.Parse(data[0], CultureInfo.InvariantCulture) * _TrannyRatio2).ToString();
                                }
                                else if (label3 == 29) //2nd Pulley
                                {
                                    lbl3.Content = (float.Parse(data[10], CultureInfo.InvariantCulture) * _TrannyRatio2).ToString();
                                }
                            }
                        }
                        else
                        {
                            lbl3.Content = data[label3];

                            lbl3Caption.Content = Properties.Settings.Default["lbl3Caption"].ToString() + " " + unitsBinding(int.Parse(Properties.Settings.Default["lbl3"].ToString()), _currentunits, _tempunits);
                        }

                        if (label4 >= 26)  //label 4 pot, pulley, tranny, or center gauge
                        {
                            if (float.Parse(data[9], CultureInfo.InvariantCulture) == 1) //motor Dyno
                            {
                                lbl4.Content = "0.00";
                            }
                            else
                            {
                                if (label4 == 26)
                                {
                                    lbl4.Content = (float.Parse(data[0], CultureInfo.InvariantCulture) * _TrannyRatio1).ToString();
                                }
                                else if (label4 == 27)
                                {
                                    lbl4.Content = (float.Parse(data[10], CultureInfo.InvariantCulture) * _TrannyRatio1).ToString();
                                }

                                if (label4 == 28) //2nd Tranny
                                {
                                    lbl4.Content = (float.Parse(data[0], CultureInfo.InvariantCulture) * _TrannyRatio2).ToString();
                                }
                                else if (label4 == 29) //2nd Pulley
                                {
                                    lbl4.Content = (float.Parse(data[10], CultureInfo.InvariantCulture) * _TrannyRatio2).ToString();
                                }
                            }
                        }
                        else
                        {
                            lbl4.Content = data[label4];

                            lbl4Caption.Content = Properties.Settings.Default["lbl4Caption"].ToString() + " " + unitsBinding(int.Parse(Properties.Settings.Default["lbl4"].ToString()), _currentunits, _tempunits);
                        }

                        if (label5 >= 26)  //label 5 pot, pulley, tranny, or center gauge
                        {
                            if (float.Parse(data[9], CultureInfo.InvariantCulture) == 1) //motor Dyno
                            {
                                lbl5.Content = "0.00";
                            }
                            else
                            {
                                if (label5 == 26)
                                {
                                    lbl5.Content = (float.Parse(data[0], CultureInfo.InvariantCulture) * _TrannyRatio1).ToString();
                                }
                                else if (label5 == 27)
                                {
                                    lbl5.Content = (float.Parse(data[10], CultureInfo.InvariantCulture) * _TrannyRatio1).ToString();
                                }

                                if (label5 == 28) //2nd Tranny
                                {
                                    lbl5.Content = (float.Parse(data[0], CultureInfo.InvariantCulture) * _TrannyRatio2).ToString();
                                }
                                else if (label5 == 29) //2nd Pulley
                                {
                                    lbl5.Content = (float.Parse(data[10], CultureInfo.InvariantCulture) * _TrannyRatio2).ToString();
                                }
                            }
                        }
                        else
                        {
                            lbl5.Content = data[label5];

                            lbl5Caption.Content = Properties.Settings.Default["lbl5Caption"].ToString() + " " + unitsBinding(int.Parse(Properties.Settings.Default["lbl5"].ToString()), _currentunits, _tempunits);
                        }

                        if (label6 >= 26)  //label 6 pot, pulley, tranny, or center gauge
                        {
                            if (float.Parse(data[9], CultureInfo.InvariantCulture) == 1) //motor Dyno
                            {
                                lbl6.Content = "0.00";
                            }
                            else
                            {
                                if (label6 == 26)
                                {
                                    lbl6.Content = (float.Parse(data[0], CultureInfo.InvariantCulture) * _TrannyRatio1).ToString();
                                }
                                else if (label6 == 27)
                                {
                                    lbl6.Content = (float.Parse(data[10], CultureInfo.InvariantCulture) * _TrannyRatio1).ToString();
                                }

                                if (label6 == 28) //2nd Tranny
                                {
                                    lbl6.Content = (float.Parse(data[0], CultureInfo.InvariantCulture) * _TrannyRatio2).ToString();
                                }
                                else if (label6 == 29) //2nd Pulley
                                {
                                    lbl6.Content = (float.Parse(data[10], CultureInfo.InvariantCulture) * _TrannyRatio2).ToString();
                                }
                            }
                        }
                        else
                        {
                            lbl6.Content = data[label6];

                            lbl6Caption.Content = Properties.Settings.Default["lbl6Caption"].ToString() + " " + unitsBinding(int.Parse(Properties.Settings.Default["lbl6"].ToString()), _currentunits, _tempunits);
                        }

                        if (label7 >= 26)  //label 7 pot, pulley, tranny, or center gauge
                        {
                            if (float.Parse(data[9], CultureInfo.InvariantCulture) == 1) //motor Dyno
                            {
                                lbl7.Content = "0.00";
                            }
                            else
                            {
                                if (label7 == 26)
                                {
                                    lbl7.Content = (float.Parse(data[0], CultureInfo.InvariantCulture) * _TrannyRatio1).ToString();
                                }
                                else if (label7 == 27)
                                {
                                    lbl7.Content = (float.Parse(data[10], CultureInfo.InvariantCulture) * _TrannyRatio1).ToString();
                                }

                                if (label7 == 28) //2nd Tranny
                                {
                                    lbl7.Content = (float.Parse(data[0], CultureInfo.InvariantCulture) * _TrannyRatio2).ToString();
                                }
                                else if (label7 == 29) //2nd Pulley
                                {
                                    lbl7.Content = (float.Parse(data[10], CultureInfo.InvariantCulture) * _TrannyRatio2).ToString();
                                }
                            }
                        }
                        else
                        {
                            lbl7.Content = data[label7];

                            lbl7Caption.Content = Properties.Settings.Default["lbl7Caption"].ToString() + " " + unitsBinding(int.Parse(Properties.Settings.Default["lbl7"].ToString()), _currentunits, _tempunits);
                        }

                        if (label8 >= 26)  //label 8 pot, pulley, tranny, or center gauge
                        {
                            if (float.Parse(data[9], CultureInfo.InvariantCulture) == 1) //motor Dyno
                            {
                                lbl8.Content = "0.00";
                            }
                            else
                            {
                                if (label8 == 26)
                                {
                                    lbl8.Content = (float.Parse(data[0], CultureInfo.InvariantCulture) * _TrannyRatio1).ToString();
                                }
                                else if (label8 == 27)
                                {
                                    lbl8.Content = (float.Parse(data[10], CultureInfo.InvariantCulture) * _TrannyRatio1).ToString();
                                }

                                if (label8 == 28) //2nd Tranny
                                {
                                    lbl8.Content = (float.Parse(data[0], CultureInfo.InvariantCulture) * _TrannyRatio2).ToString();
                                }
                                else if (label8 == 29) //2nd Pulley
                                {
                                    lbl8.Content = (float.Parse(data[10], CultureInfo.InvariantCulture) * _TrannyRatio2).ToString();
                                }
                            }
                        }
                        else
                        {
                            lbl8.Content = data[label8];

                            lbl8Caption.Content = Properties.Settings.Default["lbl8Caption"].ToString() + " " + unitsBinding(int.Parse(Properties.Settings.Default["lbl8"].ToString()), _currentunits, _tempunits);
                        }

                        // The center gauge also drives the needle: pointer.EndValue takes the same
                        // number as the text, and in motor dyno mode both are zero.
                        if (centerGauge >= 26)  //center gauge Grabbing Pot, pulley, or tranny values and not data, so they can be AutoRanged
                        {
                            if (float.Parse(data[9], CultureInfo.InvariantCulture) == 1) //motor Dyno
                            {
                                gaugeCenterValue.Content = "0.00";
                                pointer.EndValue = 0;
                            }
                            else
                            {

                                if (centerGauge == 26) //1st Tranny
                                {
                                    gaugeCenterValue.Content = (float.Parse(data[0], CultureInfo.InvariantCulture) * _TrannyRatio1).ToString();
                                }
                                else if (centerGauge == 27) //1st Pulley
                                {
                                    gaugeCenterValue.Content = (float.Parse(data[10], CultureInfo.InvariantCulture) * _TrannyRatio1).ToString();
                                }

                                if (centerGauge == 28) //2nd Tranny
                                {
                                    gaugeCenterValue.Content = (float.Parse(data[0], CultureInfo.InvariantCulture) * _TrannyRatio2).ToString();
                                }
                                else if (centerGauge == 29) //2nd Pulley
                                {
                                    gaugeCenterValue.Content = (float.Parse(data[10], CultureInfo.InvariantCulture) * _TrannyRatio2).ToString();
                                }


                                // Range choices at index 5 and above scale the needle down by
                                // 1000, so 6500 in the text moves the needle to 6.5. The text was
                                // written with the current culture, so it is parsed back with the
                                // current culture.
                                if (cmbMaxGaugeRange.SelectedIndex >= 5)//Fix for rpm
                                    pointer.EndValue = (float.Parse(gaugeCenterValue.Content.ToString()) / 1000d);
                                else
                                    pointer.EndValue = (float.Parse(gaugeCenterValue.Content.ToString()));
                            }
                        }
                        else
                        {
                            // For field-backed choices the needle reads the field with the
                            // invariant culture, while the text shows the raw field.
                            if (cmbMaxGaugeRange.SelectedIndex >= 5)//Fix for rpm
                                pointer.EndValue = (float.Parse(data[centerGauge], CultureInfo.InvariantCulture) / 1000d);
                            else
                                pointer.EndValue = (float.Parse(data[centerGauge], CultureInfo.InvariantCulture));

                            gaugeCenterValue.Content = data[centerGauge];

                            gaugeCenterLabel.Content = Properties.Settings.Default["lbl9Caption"].ToString() + " " + unitsBinding(int.Parse(Properties.Settings.Default["lbl9"].ToString()), _currentunits, _tempunits);


                        }



                        //Connection Status Bar
                        stsDynoConn.Content = "Status: Connected";
                        // Reaching the status bar means every gauge step above succeeded, so the
                        // Testing tab is enabled from the first fully parsed data line.
                        stsDynoPort.Content = "Port: " + serialPort.PortName;
                        tabTesting.IsEnabled = true;

                        // Field 8 selects the units text, 1 for metric and 2 for English, and
                        // other values keep the previous text; Convert.ToInt16 rejects decimal
                        // text such as 1.0, and the inner catch absorbs that.
                        switch (Convert.ToInt16(data[8]))
                        {
                            case 1:
                                stsUnits.Content = "Units: Metric";
                                break;
                            case 2:
                                stsUnits.Content = "Units: English";
                                break;
                            default:
                                break;
                        }
                        // Codes 2 and 4 both read as 2WD chassis and 3 and 5 as 4WD chassis;
                        // unknown codes keep the earlier text.
                        switch (Convert.ToInt16(data[9]))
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
                            default:
                                break;
                        }
                        stsDynoFirmware.Content = "Firmware: v" + data[15];
                        // Integer division gives the rate, for example 2000 in field 17 gives
                        // 500Hz and 3000 gives 333Hz; a zero throws, so the units below are not
                        // updated for that line.
                        stsDynoFreq.Content = "Frequency: " + Convert.ToString(1000000 / Convert.ToInt32(data[17])) + "Hz";

                        // Assigned last, so the captions built above pick these values up from the
                        // next line on.
                        _currentunits = Convert.ToInt16(data[8]);
                        _tempunits = Convert.ToInt16(data[24]);

                    }
                    catch
                    {


                    }


                }
            }
            catch
            {
            }
        }



        /// <summary>
        /// Builds one command line that runs the flasher executable and config file found beside
        /// the running assembly, writing the firmware file named by FW_name over the dyno's serial
        /// port. The quote character comes from txtBracket.Text, and FW_name is appended directly
        /// to the directory, so it must start with a path separator. The port is closed before the
        /// worker starts so this program is not holding it during the flash; finishedProcess
        /// reopens the link through connectDyno.
        /// </summary>
        public void updateFirmware()
        {
            String firmwarePath = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + FW_name;
            String quote = txtBracket.Text;
            String cmd = quote + System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + "\\dalranix.exe" + quote + " -C " + quote + System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + "\\dalranix.conf" + quote + " -cwiring -p atmega2560 -Uflash:w:" + quote + firmwarePath + quote +":i  -D -P " + serialPort.PortName + " -v";
            this.Cursor = Cursors.Wait;

            textBoxOutput.Text = "Working...\r\n";
            textBoxOutput.Text += "(DO NOT RESET OR TURN OFF UNTIL THIS COMPLETES)\r\n";
            serialPort.Close();

            //Call the background worker for updating the firmware, it calls the finishedProcess method when the update is complete
            backgroundWorker.RunWorkerAsync(cmd);

        }

        /// <summary>
        /// Runs on the worker thread: starts a hidden cmd with all three streams redirected, types
        /// the command into its input, then collects everything it prints. finishString keeps its
        /// default text only when starting or reading fails.
        /// </summary>
        private void backgroundWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            String finishString = "Nothing was returned. Perhaps the command didn't run at all?";

            try
            {
                Process process = new Process();
                System.IO.StreamReader outputReader, errorReader;
                System.IO.StreamWriter inputWriter;
                String cmdArg = (String)e.Argument;

                ProcessStartInfo procStartInfo = new ProcessStartInfo("cmd");
                procStartInfo.UseShellExecute = false;
                procStartInfo.RedirectStandardInput = true;
                procStartInfo.RedirectStandardOutput = true;
                procStartInfo.RedirectStandardError = true;
                procStartInfo.CreateNoWindow = true;
                process.StartInfo = procStartInfo;
                process.Start();

                inputWriter = process.StandardInput;
                outputReader = process.StandardOutput;
                errorReader = process.StandardError;

                inputWriter.AutoFlush = true;
                inputWriter.WriteLine(cmdArg);
                // Closing standard input ends the cmd session after the one command, which lets
                // ReadToEnd below reach the end of the output.
                inputWriter.Close();

                // Standard error is read in the background while standard output is read to the
                // end, and both are joined into the one text shown to the user. The output also
                // includes cmd's own echo.
                var errorTask = errorReader.ReadToEndAsync();
                // Reading standard error at the same time keeps the child from stalling when one
                // pipe buffer fills while the other is being read to its end.
                finishString = outputReader.ReadToEnd();
                finishString += errorTask.Result;
            }
            catch (Exception ex)
            {
                // The error box is shown from the worker thread, and the default finishString is
                // still passed on below, so finishedProcess always runs.
                MessageBox.Show("There was a problem executing this command. Check that you have the correct programmer selected and it is connected properly. \r\n\r\n(" + ex.Message + ")", "Error", MessageBoxButton.OK, MessageBoxImage.Hand);
            }

            //Update text box and buttons when update is complete
            this.Dispatcher.BeginInvoke(new finishedProcessDelegate(finishedProcess), finishString);
        }

        /// <summary>
        /// Runs on the UI thread through Dispatcher.BeginInvoke, because the controls belong to
        /// that thread; it replaces the progress text with the flasher output, clears the wait
        /// state, then reconnects to the dyno whether or not the flash succeeded.
        /// </summary>
        private void finishedProcess(string output)
        {


            textBoxOutput.Text = output;
            this.Cursor = Cursors.Arrow;

            lblfirmwareupdate.Visibility = Visibility.Hidden;
            lblfirmwareupdate.Content = "";
            connectDyno();
        }

        /// <summary>
        /// Maps a gauge-list choice from the settings to a position in the split data line, for
        /// example 8 gives 1 and 2 gives 10. Choices 3 to 6 return the markers 26 to 29, which
        /// ProcessGaugesData computes from ratios instead of reading a field, and 0 returns 25. Any
        /// value not listed, such as 20 or -1, falls through with 0, the same as choice 1.
        /// </summary>
        private int LiveGaugeList_to_DynoData(int val)
        {
            int converted = 0;
            switch (val)
            {
                case 0: //No Gauge
                    converted = 25;//Nothing
                    break;
                case 1: //Flywheel Vehicle Speed
                    converted = 0;
                    break;
                case 2: //Torque
                    converted = 10;
                    break;
                case 3: //First Tranny
                    converted = 26;
                    break;
                case 4: //First Pulley
                    converted = 27;
                    break;
                case 5: // Second Tranny
                    converted = 28;
                    break;
                case 6: // Second Pulley
                    converted = 29;
                    break;
                case 7: // Trac Eff Wheel HP
                    converted = 11;
                    break;
                case 8: // Flywheel RPM
                    converted = 1;
                    break;
                case 9: // Flywheel Engine HP
                    converted = 7;
                    break;
                case 10: // Exhaust Temp
                    converted = 2;
                    break;
                case 11: // Air/Fuel
                    converted = 3;
                    break;
                case 12: // Fuel Pressure
                    converted = 4;
                    break;
                case 13: // Oil Pressure
                    converted = 13;
                    break;
                case 14: // Boost
                    converted = 5;
                    break;
                case 15: // Oil Temp
                    converted = 6;
                    break;
                case 16: // Engine Potentiometer 1
                    converted = 22;
                    break;
                case 17: //  Engine Potentiometer 2
                    converted = 23;
                    break;
                case 18: // Battery
                    converted = 12;
                    break;
                case 19: // Air Pressure
                    converted = 14;
                    break;
            }

            return converted;
        }
        /// <summary>
        /// Drains the queue once per tick: every line goes to LineReceived while LogData is on, but
        /// the gauges see only the newest line, so the display rate follows the timer rather than
        /// the serial rate.
        /// </summary>
        private void DataTimer_Tick(object sender, EventArgs e)
        {
            //Process Data if Data is detected
            string[] sData = null;
            // Copying and clearing under one lock keeps a line added between ToArray and Clear
            // from being dropped, as long as writers lock queueData too.
            lock (queueData)
            {
                sData = queueData.ToArray();
                queueData.Clear();
            }

            // ToArray always returns an array, so the length check is what skips ticks with no new
            // lines.
            if (sData == null || sData.Length == 0)
                return;

            if (LogData) LineReceived(sData); //Write log file once a second, takes a long time

            //Just do the latest data and display it on the dyno gauges.
            ProcessGaugesData(sData[sData.Length - 1]);

        }


        /// <summary>
        /// Pololu Board
        /// </summary>
        /// 

        private void PololuTimer_Tick(object sender, EventArgs e)
        {

            //Check if connection is lost
            if (usc == null)
            {
                // With no open board, each tick shows the disconnected state and tries to reopen
                // the board with PololuSerialNumber; if none matches, usc stays null and the next
                // tick tries again, and any exception is logged with usc reset for a later retry.
                PololuLog("Throttle Board: Not Connected");
                PololuDisconnect();

                try
                {
                    TryToReconnect();
                }
                catch (Exception ex)
                {
                    PololuLog(ex);
                    PololuLog("Throttle Board: Failed connecting to " + PololuSerialNumber);

                    PololuDisconnect();
                    usc = null; //try again later if user does not disconnect

                }

            }
            else
            {
                try
                {
                    // Reading the board variables serves as the liveness check; if it throws, the
                    // board is treated as gone and usc is cleared so the null branch reconnects on
                    // the next tick. The connected button states are reapplied on every good tick.
                    DisplayPosition();
                    cmdConnThrottle.Visibility = Visibility.Collapsed;
                    cmdDiscThrottle.Visibility = Visibility.Visible;
                    btnStop.IsEnabled = true;
                }
                catch (Exception ex)
                {
                    PololuLog(ex);
                    PololuLog("Throttle Board: Not Connected");
                    PololuDisconnect();
                    usc = null;
                }


            }
        }

        private void PololuLog(Exception e)
        {
            // Only the message text reaches the status bar.
            PololuLog(e.Message);
        }

        /// <summary>
        /// Each call overwrites the status text, so only the last message of a sequence stays
        /// visible.
        /// </summary>
        private void PololuLog(string text)
        {
            //Visual Indicator loading status
            stsThrottleConn.Content = text;
        }

        /// <summary>
        /// Only switches the buttons to the disconnected state; it neither closes the board nor
        /// changes usc.
        /// </summary>
        private void PololuDisconnect()
        {

            cmdConnThrottle.Visibility = Visibility.Visible;
            cmdDiscThrottle.Visibility = Visibility.Collapsed;
            btnStop.IsEnabled = false;
        }

        /// <summary>
        /// Opens the first listed device whose serial number matches PololuSerialNumber, sends
        /// channel 0 to the saved neutral and applies speed and acceleration from the text boxes.
        /// With no match it returns with usc still null. A non-numeric speed or acceleration throws
        /// after usc is set, and the timer's catch then drops the board.
        /// </summary>
        private void TryToReconnect()
        {
            foreach (Pololu.UsbWrapper.DeviceListItem d in Pololu.Usc.Usc.getConnectedDevices())
            {
                if (d.serialNumber == PololuSerialNumber)
                {
                    usc = new Pololu.Usc.Usc(d);
                    PololuLog("Throttle Board: Connected to #" + PololuSerialNumber + ".");

                    cmdConnThrottle.Visibility = Visibility.Collapsed;
                    cmdDiscThrottle.Visibility = Visibility.Visible;
                    btnStop.IsEnabled = true;

                    float throttleval = float.Parse(Settings.Default["PololuNeutral"].ToString());

                    // Channel 0 is the only channel used here; the neutral value is scaled by
                    // PWMtoPololu, so 1500 becomes 6000.
                    usc.setTarget(0, Convert.ToUInt16(PWMtoPololu(throttleval)));
                    usc.setSpeed(0, Convert.ToUInt16(txtPololuSpeed.Text));
                    usc.setAcceleration(0, Convert.ToUInt16(txtPololuAcceleration.Text));

                    return;
                }


            }


        }

        /// <summary>
        /// Sends the neutral target before disposing so the servo is left at neutral; whatever
        /// happens, the finally block clears usc and ends with the Disconnected message, which
        /// replaces any failure message shown before it.
        /// </summary>
        private void TryToDisconnect()
        {
            if (usc == null)
            {
                PololuLog("Throttle Board: Connecting stopped.");
                PololuDisconnect();
            }
            else
            {
                try
                {
                    try
                    {
                        PololuLog("Throttle Board: Disconnecting...");
                        float throttleneutral = float.Parse(Settings.Default["PololuNeutral"].ToString());

                        usc.setTarget(0, Convert.ToUInt16(PWMtoPololu(throttleneutral)));
                        sliderThrottle.Value = throttleneutral;

                        //Change buttons and close serial port, and dispose object
                        PololuDisconnect();
                        usc.Dispose();

                    }
                    catch (Exception e)
                    {
                        PololuLog(e);
                        PololuLog("Throttle Board: Failed to disconnect cleanly.");

                        PololuDisconnect();
                    }
                }
                finally
                {
                    usc = null;
                    PololuLog("Throttle Board: Disconnected from #" + PololuSerialNumber + ".");
                    PololuDisconnect();
                }

            }
        }

        private void DisplayPosition()
        {
            ServoStatus[] servoStatuses;
            // Fetches the servo status; a failure throws to PololuTimer_Tick, which treats it as a
            // lost board.
            usc.getVariables(out servoStatuses);
        }

        private void cmdConnThrottle_Click(object sender, RoutedEventArgs e)
        {
            connectPololu();

        }

        /// <summary>
        /// Loads speed and acceleration into the text boxes that TryToReconnect reads, takes the
        /// serial number of the first connected device, and starts the polling timer, which is what
        /// actually opens the board. With no device listed, PololuSerialNumber keeps its earlier
        /// value.
        /// </summary>
        private void connectPololu()
        {
            //Load Speed and Acceleration Settings for board
            txtPololuSpeed.Text = Settings.Default["PololuSpeed"].ToString();
            txtPololuAcceleration.Text = Settings.Default["PololuAcceleration"].ToString();



            PololuLog("Throttle Board: Connecting...");

            List<Pololu.UsbWrapper.DeviceListItem> connected = Pololu.Usc.Usc.getConnectedDevices();

            if (connected.Count > 0)
            {
                // Only the first device is taken when several are connected.
                PololuSerialNumber = connected[0].serialNumber;
            }


            //Timer checks the board connection
            pololuTimer.Start();


            // The buttons show as connected before the board is actually opened. btnStop.IsEnabled
            // is what lets the slider send targets, so it waits for TryToReconnect to open the board.
            cmdConnThrottle.Visibility = Visibility.Collapsed;
            cmdDiscThrottle.Visibility = Visibility.Visible;
            btnStop.IsEnabled = usc != null;
        }

        private void cmdDiscThrottle_Click(object sender, RoutedEventArgs e)
        {
            disconnectPololu();

        }

        /// <summary>
        /// Disconnects first and then stops the timer so later ticks do not reopen the board; the
        /// buttons end in the disconnected state either way.
        /// </summary>
        private void disconnectPololu()
        {
            TryToDisconnect();
            pololuTimer.Stop();

            cmdConnThrottle.Visibility = Visibility.Visible;
            cmdDiscThrottle.Visibility = Visibility.Collapsed;
            btnStop.IsEnabled = false;
        }

        /// <summary>
        /// Linear mapping: (from − fromMin) / (fromMax − fromMin) scaled onto toMin..toMax. For
        /// example 1750 between 1500 and 2000 maps to 50 on 0..100, and 1250 maps to −50, because
        /// values outside the source range are not clamped. Equal fromMin and fromMax divide by
        /// zero, which in float math gives an infinite or NaN result.
        /// </summary>
        static float Remap(float from, float fromMin, float fromMax, float toMin, float toMax)
        {
            var fromAbs = from - fromMin;
            var fromMaxAbs = fromMax - fromMin;

            var normal = fromAbs / fromMaxAbs;

            var toMaxAbs = toMax - toMin;
            var toAbs = toMaxAbs * normal;

            var to = toAbs + toMin;

            return to;
        }

        /// <summary>
        /// Multiplies a slider value by 4 for setTarget, so 2000 becomes 8000; Convert.ToUInt16 on
        /// the result rounds to the nearest integer and throws for negatives or values above 65535.
        /// </summary>
        static float PWMtoPololu(float val)
        {

            float temp = val * 4;

            return temp;
        }

        /// <summary>
        /// btnStop.IsEnabled stands for an open board here, so moving the slider while disconnected
        /// changes nothing. Code that sets sliderThrottle.Value also lands here and sends the
        /// target again. The percentage runs from neutral to full throttle, so positions below
        /// neutral show negative percentages.
        /// </summary>
        private void sliderThrottle_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (btnStop.IsEnabled == true)
            {
                lblThrottlePerc.Content = Remap(float.Parse(sliderThrottle.Value.ToString()), float.Parse(Properties.Settings.Default["PololuNeutral"].ToString()), float.Parse(Properties.Settings.Default["PololuFullThrottle"].ToString()), 0, 100) + "%";


                // The double is turned into a float through its text, using the current culture
                // both ways.
                float throttleval = float.Parse(sliderThrottle.Value.ToString());

                usc.setTarget(0, Convert.ToUInt16(PWMtoPololu(throttleval)));
            }


        }

        private void btnStop_Click(object sender, RoutedEventArgs e)
        {
            StopSequence();
        }

        /// <summary>
        /// Stops the cycle, resets the throttle stopwatch, returns channel 0 to the saved neutral
        /// and turns LogData off so DataTimer_Tick stops passing lines to LineReceived. It calls
        /// usc directly, so an open board is expected.
        /// </summary>
        private void StopSequence()
        {
            stopCycle();


            //Reset Stopwatch
            sequenceThrottleTimer.Stop();
            sequenceThrottleTimer.Reset();

            //Go back to the neutral position
            float neutralBrake = float.Parse(Properties.Settings.Default["PololuNeutral"].ToString());
            usc.setTarget(0, Convert.ToUInt16(PWMtoPololu(neutralBrake)));
            sliderThrottle.Value = neutralBrake;

            LogData = false;
            first_time = 0;
        }

        /// <summary>
        /// Stores the calibration slider positions as whole numbers plus the parsed speed and
        /// acceleration, then saves. Values are assigned one at a time, so a bad speed or
        /// acceleration text leaves the earlier keys changed in memory but unsaved while the catch
        /// shows the error.
        /// </summary>
        private void cmdSaveTHSettings_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                //Save Throttle Switch Settings
                Properties.Settings.Default["PololuNeutral"] = (int)sliderNeutral.Value;
                Properties.Settings.Default["PololuFullThrottle"] = (int)sliderFullThrottle.Value;
                Properties.Settings.Default["PololuFullBrake"] = (int)sliderFullBrake.Value;
                Properties.Settings.Default["PololuSpeed"] = Int32.Parse(txtPololuSpeed.Text);
                Properties.Settings.Default["PololuAcceleration"] = Int32.Parse(txtPololuAcceleration.Text);
                //Need to be Saved when the cable is re-connected and written to the board

                Properties.Settings.Default.Save();

                MessageBox.Show("Settings Saved! You must Re-Connect the Throttle to load the new settings", "Save", MessageBoxButton.OK, MessageBoxImage.Information);


                //This will disconnect the board so the software will send the new speed and acceleration
                disconnectPololu();
                // Disconnecting clears the board so the next connect sends the new speed and
                // acceleration, and reloading applies the new slider range at once.
                LoadThrottleSettings();


                //Go back to Throttle Config Tab
                tabThCalibration.IsSelected = false;
                tabTh.IsSelected = true;
                tabTh.IsEnabled = true;
                chart.Focus(); //Removing focus from the button so the keyboard arrow will not modify the settings value

            }
            catch
            {
                MessageBox.Show("An error has occured trying to save the settings. Please check your settings and try again.", "Saving Error", MessageBoxButton.OK, MessageBoxImage.Error);
            }




        }

        /// <summary>
        /// The calibration buttons send a fixed value straight to the board and copy it into the
        /// matching calibration slider; nothing is stored until cmdSaveTHSettings_Click. Here 1500
        /// becomes a target of 6000. sliderThrottle.Value is coerced into its current
        /// Minimum..Maximum, so it may not show the fixed value, while the calibration slider keeps
        /// it.
        /// </summary>
        private void btnNeutral_Click(object sender, RoutedEventArgs e)
        {
            //Set throttle to neutral
            float neutralBrake = 1500;
            usc.setTarget(0, Convert.ToUInt16(PWMtoPololu(neutralBrake)));
            sliderThrottle.Value = neutralBrake;
            sliderNeutral.Value = neutralBrake;

        }

        private void btnFullThrottle_Click(object sender, RoutedEventArgs e)
        {
            // Full throttle sends 2000, a target of 8000.
            float fullthrottle = 2000;
            usc.setTarget(0, Convert.ToUInt16(PWMtoPololu(fullthrottle)));
            sliderThrottle.Value = fullthrottle;
            sliderFullThrottle.Value = fullthrottle;

        }

        private void btnFullBrake_Click(object sender, RoutedEventArgs e)
        {
            // Full brake sends 992, a target of 3968.
            float fullbrake = 992;
            usc.setTarget(0, Convert.ToUInt16(PWMtoPololu(fullbrake)));
            sliderThrottle.Value = fullbrake;
            sliderFullBrake.Value = fullbrake;
        }

        /// <summary>
        /// Sets the throttle slider range from full brake to full throttle and parks it at neutral,
        /// mirrors the three values into the calibration sliders, and redraws the percentage. Both
        /// limits are set before Value, so neutral is coerced only against the new range.
        /// </summary>
        private void LoadThrottleSettings()
        {
            sliderThrottle.Maximum = (float.Parse(Settings.Default["PololuFullThrottle"].ToString()));
            sliderThrottle.Minimum = (float.Parse(Settings.Default["PololuFullBrake"].ToString()));
            sliderThrottle.Value = (float.Parse(Settings.Default["PololuNeutral"].ToString()));
            sliderNeutral.Value = (float.Parse(Settings.Default["PololuNeutral"].ToString()));
            sliderFullThrottle.Value = (float.Parse(Settings.Default["PololuFullThrottle"].ToString()));
            sliderFullBrake.Value = (float.Parse(Settings.Default["PololuFullBrake"].ToString()));
            // Remapping the neutral position onto 0..100 gives 0%, unless the range coerced the
            // slider away from neutral.
            lblThrottlePerc.Content = Remap(float.Parse(sliderThrottle.Value.ToString()), float.Parse(Settings.Default["PololuNeutral"].ToString()), float.Parse(Settings.Default["PololuFullThrottle"].ToString()), 0, 100 ) + "%";
            txtPololuSpeed.Text = Settings.Default["PololuSpeed"].ToString();
            txtPololuAcceleration.Text = Settings.Default["PololuAcceleration"].ToString();
        }
    }
}
