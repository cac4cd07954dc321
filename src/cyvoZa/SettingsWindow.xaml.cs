/*
 * Provides a settings window for a dyno board on a USB serial port. It finds the board's COM port
 * through registry device IDs, opens it at 115200 baud and sends "<Settings,100,0>". The
 * comma-separated SETUP reply arrives on the port's thread and is passed to the UI through the
 * Dispatcher, where it fills the combo boxes. Saving writes one "<name,id,value>" line per setting
 * with fixed pauses, sending each combo index plus one to undo the minus one applied on receive.
 * Factory reset snapshots the combos into fields, sends the reset command and polls the status
 * label with a 100 ms timer until the reply arrives, then can replay the snapshot. Firmware update
 * closes the port, runs an external programmer through cmd on a BackgroundWorker, reconnects, and
 * on exit code 0 starts the factory reset.
 */
using System;
using System.Windows;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Reflection;
using System.Windows.Threading;
using Microsoft.Win32;

namespace cyvoZa
{
    /// <summary>
    /// Interaction logic for SettingsWindow.xaml
    /// </summary>
    public partial class SettingsWindow : Window
    {
        /// <summary>
        /// One SerialPort object serves connect, refresh, save, reset and firmware update; it is
        /// closed and reopened rather than replaced.
        /// </summary>
        private readonly SerialPort serialPort = new SerialPort();
        /// <summary>
        /// Read when the window closes through the second branch of Window_Closing: a non-empty
        /// value is handed to the new MainWindow's OpenTempFile.
        /// </summary>
        public string tempFilePath;

        /// <summary>
        /// Lets serialPort_DataReceived queue LineReceived on the UI thread with the received line
        /// as its argument.
        /// </summary>
        private delegate void LineReceivedEvent(string line);
        /// <summary>
        /// While true, LineReceived shows the first field of each incoming line in stsStatus
        /// instead of parsing it as settings. factoryreset sets it, and the timer tick clears it
        /// once the confirmation is seen.
        /// </summary>
        public bool factoryrestore = false;
        /// <summary>
        /// Polls stsStatus during a factory reset. Its interval and handler are set in
        /// Window_Loaded, and it stays off until factoryreset or an incoming line enables it.
        /// </summary>
        DispatcherTimer factoryresetTimer = new DispatcherTimer();
        public int errortries = 0;
        /// <summary>
        /// Runs backgroundWorker_DoWork, which is attached in Window_Loaded. IsBusy is checked
        /// before a new flash is started.
        /// </summary>
        readonly BackgroundWorker backgroundWorker = new BackgroundWorker();
        /// <summary>
        /// Lets the worker hand the programmer's output to finishedProcess on the UI thread.
        /// </summary>
        private delegate void finishedProcessDelegate(string output);
        // Set by the worker: true only when the programmer exited with code 0.
        bool firmwareUpdated = false;

        /// <summary>
        /// Snapshot of the combo SelectedIndex values, taken by prevSettingsSave before a factory
        /// reset and replayed by prevSettingsLoad. An index of -1, meaning nothing was selected, is
        /// later sent as 0.
        /// </summary>
        int cmbtypeofdyno, cmbfrequency, cmbunits, cmbflywheel,
            cmbflywheel2, cmbflywheel_pulley,
            cmbmotor_pulley, cmbflywheel_markers,
            cmbvoltcurrentsensor, cmbvoltadjustment;
        /// <summary>
        /// Kept as raw text and parsed only when it is restored and sent.
        /// </summary>
        string txtmv_to_analog;
        int cmbport1, cmbport2, cmbtempunits, cmbportt1, cmbportt2;

        public SettingsWindow()
        {
            // The window skin is chosen from user settings before the XAML content is built.
            loadTheme();
            InitializeComponent();
        }
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // The timer's 100 ms tick and the worker's handler are wired once per window load. The
            // timer is not started here.
            factoryresetTimer.Interval = new TimeSpan(0, 0, 0, 0, 100);
            factoryresetTimer.Tick += factoryresetTimer_Tick;
            backgroundWorker.DoWork += backgroundWorker_DoWork;
        }
        /// <summary>
        /// Selects which branch Window_Closing takes.
        /// </summary>
        private bool setup_pin_is_off = false;
        /// <summary>
        /// Both branches release the serial port and open a fresh MainWindow. The first also has
        /// the main window connect to the dyno. The second first tells the user to leave setup mode
        /// and then reopens the temp file, if one is set.
        /// </summary>
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (setup_pin_is_off)
            {
                // The port is closed before the main window is created because a COM port can be
                // held by only one open handle at a time, and connectDyno needs it.
                if (cmdDisconnect.IsVisible)//disconnect the dyno
                    disconnectDynoSettings();

                var mainWindow = new MainWindow();
                mainWindow.connectDyno();
                mainWindow.Show();
                Cursor = System.Windows.Input.Cursors.Arrow;
            }
            else
            {
                MessageBox.Show("Change Pin #3 to OFF (DOWN position) and push the reset button AFTER you click OK", "Setup Mode", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                if (cmdDisconnect.IsVisible)//disconnect the dyno
                    disconnectDynoSettings();

                var mainWindow = new MainWindow();
                if (tempFilePath != "") mainWindow.OpenTempFile(tempFilePath);
                mainWindow.Show();
                Cursor = System.Windows.Input.Cursors.Arrow;
            }
        }
        private void cmdConnect_Click(object sender, RoutedEventArgs e)
        {
            connectDynoSettings();
        }
        /// <summary>
        /// Opens the first registry-matched port that is present now, then requests the current
        /// settings. The status labels and buttons follow serialPort.IsOpen, not whether an
        /// exception was caught.
        /// </summary>
        public void connectDynoSettings()
        {
            Cursor = System.Windows.Input.Cursors.Wait;
            try // finds the com port
            {
                // The registry can still list ports for devices that are not plugged in, so a name
                // is opened only if SerialPort.GetPortNames also reports it.
                var ports = ComPortNames("16D0", "0C2B");
                if (ports.Count > 0)
                {
                    // With two matching ports, the second pass sets PortName on an already open
                    // port, which throws. The catch below then runs, but the first port stays open
                    // and is treated as connected.
                    foreach (var port in SerialPort.GetPortNames())
                        if (ports.Contains(port))
                        {
                            serialPort.PortName = port;
                            serialPort.BaudRate = 115200;
                            serialPort.DtrEnable = false;
                            serialPort.Open();
                            // Attached only after Open succeeds, so replies to the request below
                            // reach serialPort_DataReceived.
                            serialPort.DataReceived += serialPort_DataReceived;
                            cmdConnect.Visibility = Visibility.Hidden;
                            cmdDisconnect.Visibility = Visibility.Visible;
                            cmdSave.IsEnabled = true;
                        }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Please check dyno connection");
                cmdSave.IsEnabled = false;
                cmdRefresh.IsEnabled = false;
            }
            Cursor = System.Windows.Input.Cursors.Arrow;

            // A port left open by an earlier connect still counts as connected here.
            if (serialPort.IsOpen)
            {
                Cursor = System.Windows.Input.Cursors.Wait;
                stsDynoConn.Content = "Dyno Status: Connected";
                stsDynoPort.Content = "Port: " + serialPort.PortName;
                cmdSave.IsEnabled = true;
                cmdRefresh.IsEnabled = true;
                try
                {
                    // The board answers with a SETUP line. The 500 ms sleep blocks the UI thread,
                    // and the queued LineReceived call runs only once the dispatcher is free
                    // again.
                    serialPort.WriteLine("<Settings,100,0>");
                    System.Threading.Thread.Sleep(500);
                    Cursor = System.Windows.Input.Cursors.Arrow;
                }
                catch (Exception)
                {
                    Cursor = System.Windows.Input.Cursors.Arrow;
                }
            }
            else
            {
                stsDynoConn.Content = "Dyno Status: Not Connected";
                stsDynoPort.Content = "Port: None";
                stsDynoFirmware.Content = "Dyno Firmware: None";
                cmdSave.IsEnabled = false;
                cmdRefresh.IsEnabled = false;
                cmdConnect.Visibility = Visibility.Visible;
                cmdDisconnect.Visibility = Visibility.Hidden;
                Cursor = System.Windows.Input.Cursors.Arrow;
            }
        }
        /// <summary>
        /// Closes the port, clears every combo to -1 and the mV box to "0.00", and disables save
        /// and refresh. Any exception from Close produces the message in the catch instead.
        /// </summary>
        public void disconnectDynoSettings()
        {
            try
            {
                serialPort.Close();
                cmdConnect.Visibility = Visibility.Visible;
                cmdDisconnect.Visibility = Visibility.Hidden;
                stsDynoConn.Content = "Dyno Status: Not Connected";
                stsDynoPort.Content = "Port: None";
                stsDynoFirmware.Content = "Dyno Firmware Version: None";
                // After this clearing, a later prevSettingsSave would capture -1 for each combo.
                cmbUnits.SelectedIndex = -1;
                cmbFlywheel.SelectedIndex = -1;
                cmbFlywheel2.SelectedIndex = -1;
                cmbTypeofDyno.SelectedIndex = -1;
                cmbFlywheel_Pulley.SelectedIndex = -1;
                cmbMotor_Pulley.SelectedIndex = -1;
                cmbFlywheel_Markers.SelectedIndex = -1;
                cmbVoltCurrentSensor.SelectedIndex = -1;
                cmbVoltAdjustment.SelectedIndex = -1;
                txtMV_to_Analog.Text = "0.00";
                cmbFrequency.SelectedIndex = -1;
                cmbPort1.SelectedIndex = -1;
                cmbPort2.SelectedIndex = -1;
                cmbTempUnits.SelectedIndex = -1;
                cmbTempUnits.SelectedIndex = -1;
                cmbPortT1.SelectedIndex = -1;
                cmbPortT2.SelectedIndex = -1;
                cmdSave.IsEnabled = false;
                cmdRefresh.IsEnabled = false;
                return;
            }
            catch (Exception)
            {
                MessageBox.Show("First Connect and then disconnect");
                return;
            }
        }
        private void cmdDisconnect_Click(object sender, RoutedEventArgs e)
        {
            disconnectDynoSettings();
        }

        /// <summary>
        /// Walks HKLM\SYSTEM\CurrentControlSet\Enum in three levels: an enumerator key, then device
        /// keys whose names match the VID/PID pattern, then each instance key's "Device
        /// Parameters\PortName". For example, "VID_16D0&amp;PID_0C2B" matches because '.' stands
        /// for any single character, and the pattern is anchored only at the start, so longer names
        /// also match. Matching is case-insensitive.
        /// </summary>
        private List<string> ComPortNames(string VID, string PID)
        {
            var pattern = string.Format("^VID_{0}.PID_{1}", VID, PID);
            var _rx = new System.Text.RegularExpressions.Regex(pattern, System.Text.RegularExpressions.RegexOptions.IgnoreCase);

            List<string> comports = new List<string>();
            // An instance key without "Device Parameters" makes rk6 null, and the resulting
            // exception propagates to the caller. Duplicate names are harmless because callers
            // only use Contains.
            var rk1 = Microsoft.Win32.Registry.LocalMachine;
            var rk2 = rk1.OpenSubKey("SYSTEM\\CurrentControlSet\\Enum");
            foreach (var s3 in rk2.GetSubKeyNames())
            {
                var rk3 = rk2.OpenSubKey(s3);
                foreach (var s in rk3.GetSubKeyNames())
                    if (_rx.Match(s).Success)
                    {
                        var rk4 = rk3.OpenSubKey(s);
                        foreach (var s2 in rk4.GetSubKeyNames())
                        {
                            var rk5 = rk4.OpenSubKey(s2);
                            var rk6 = rk5.OpenSubKey("Device Parameters");
                            comports.Add((string)rk6.GetValue("PortName"));
                        }
                    }
            }
            return comports;
        }
        /// <summary>
        /// Runs on the SerialPort's own thread. ReadLine stops at the default "\n", so a "\r" sent
        /// before it stays at the end of the line. Read errors such as a closed port are swallowed.
        /// </summary>
        private void serialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                var line = serialPort.ReadLine();
                // UI controls may only be touched on the UI thread, so the line is queued there
                // rather than handled here.
                Dispatcher.BeginInvoke(new LineReceivedEvent(LineReceived), line);
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// Outside a reset, the reply layout is: data[0] is "SETUP", data[1] is the firmware text,
        /// data[11] is the raw mV text, and the other fields up to data[17] are 1-based option
        /// numbers. For example, data[2] = "2" selects cmbUnits index 1.
        /// </summary>
        private void LineReceived(string line)
        {
            var data = line.Split(',');
            if (factoryrestore)
            {
                // Re-enabled on every line so the tick handler checks each status update the board
                // sends during the reset.
                factoryresetTimer.IsEnabled = true;
                // The "\r" left by ReadLine is stripped so the tick handler sees clean text.
                stsStatus.Content = data[0].Replace("\r", string.Empty);
            }
            else
            {
                try
                {
                    // Any other first field, for example a line sent outside setup mode, closes
                    // the connection and clears the form.
                    if (data[0] != "SETUP")
                    {
                        disconnectDynoSettings();
                    }
                    else
                    {
                        cmdSave.IsEnabled = true;
                        cmdRefresh.IsEnabled = true;
                        cmbUnits.SelectedIndex = int.Parse(data[2]) - 1;
                        cmbFlywheel.SelectedIndex = int.Parse(data[3]) - 1;
                        cmbFlywheel2.SelectedIndex = int.Parse(data[4]) - 1;
                        cmbTypeofDyno.SelectedIndex = int.Parse(data[5]) - 1;
                        cmbFlywheel_Pulley.SelectedIndex = int.Parse(data[6]) - 1;
                        cmbMotor_Pulley.SelectedIndex = int.Parse(data[7]) - 1;
                        cmbFlywheel_Markers.SelectedIndex = int.Parse(data[8]) - 1;
                        cmbVoltCurrentSensor.SelectedIndex = int.Parse(data[9]) - 1;
                        cmbVoltAdjustment.SelectedIndex = int.Parse(data[10]) - 1;
                        txtMV_to_Analog.Text = data[11];
                        cmbFrequency.SelectedIndex = int.Parse(data[12]) - 1;
                        cmbPort1.SelectedIndex = int.Parse(data[13]) - 1;
                        cmbPort2.SelectedIndex = int.Parse(data[14]) - 1;

                        cmbPortT1.SelectedIndex = int.Parse(data[15]) - 1;
                        cmbPortT2.SelectedIndex = int.Parse(data[16]) - 1;
                        // data[17] may end in "\r", which int.Parse accepts as trailing white
                        // space.
                        cmbTempUnits.SelectedIndex = int.Parse(data[17]) - 1;

                        // This label is set last, so it changes only if every field above parsed.
                        stsDynoFirmware.Content = "Dyno Firmware Version: " + data[1];
                    }
                }
                catch
                {
                    try
                    {

                    }
                    catch
                    { }
                }
            }
        }
        /// <summary>
        /// Completes a factory reset once the status text written by LineReceived starts with "D".
        /// Empty status text makes Substring throw, and the empty catch lets the next tick try
        /// again.
        /// </summary>
        private void factoryresetTimer_Tick(object sender, EventArgs e)//receive factory reset confirmation
        {
            try
            {
                string data = stsStatus.Content.ToString();

                if (data.Substring(0, 1) == "D")
                {
                    // Cleared before the settings request below, so the board's SETUP reply is
                    // parsed into the combos instead of being shown in the status label.
                    factoryrestore = false;
                    progressbar.Value = 100;
                    progressbar.Visibility = Visibility.Visible;
                    stsStatus.Content = "";
                    try
                    {
                        // Asks for the post-reset values. The reply is handled when the dispatcher
                        // next runs, for example while the dialogs below are open.
                        serialPort.WriteLine("<Settings,100,0>");
                        System.Threading.Thread.Sleep(100);
                    }
                    catch
                    {
                        MessageBox.Show("Cannot comunicate with the Dyno, please make sure that the dyno electronic board is in 'Setup Mode' (Pin No. 8 = ON/UP)", "Comunication Error", MessageBoxButton.OK, MessageBoxImage.Hand);
                    }
                    // Modal dialogs keep the dispatcher running, so the timer is stopped before
                    // them to keep ticks from completing the reset again.
                    factoryresetTimer.IsEnabled = false;
                    Cursor = System.Windows.Input.Cursors.Arrow;
                    MessageBox.Show("Factory Reset has been completed!", "Factory Reset Completed!", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    progressbar.Visibility = Visibility.Hidden;
                    // On Yes, the snapshot taken in factoryreset is written back to the combos and
                    // sent to the board.
                    if (MessageBox.Show("Would you like to restore your previous dyno settings?", "Restore Settings", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                    {
                        Cursor = System.Windows.Input.Cursors.Wait;
                        prevSettingsLoad();
                        Cursor = System.Windows.Input.Cursors.Arrow;
                    }
                    cmdDisconnect.IsEnabled = true;
                    cmdSave.IsEnabled = true;
                    cmdRefresh.IsEnabled = true;
                    cmdUpdateFirmware.IsEnabled = true;
                }
            }
            catch { };
        }
        private void cmdFactoryReset_Click(object sender, RoutedEventArgs e)
        {
            if (MessageBox.Show("Do you want to perform a factory reset of your dyno?", "Factory Reset", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
            { factoryreset(); }
        }
        /// <summary>
        /// The snapshot is taken before anything is sent, and the flag is raised before the command
        /// is written, so every reply goes to stsStatus. The buttons stay disabled until the tick
        /// handler sees the confirmation. If the write fails, the catch re-enables them.
        /// </summary>
        private void factoryreset()
        {
            try
            {
                Cursor = System.Windows.Input.Cursors.Wait;
                prevSettingsSave();
                factoryrestore = true;
                serialPort.WriteLine("<Settings,999,0>");
                progressbar.Value = 20;
                progressbar.Visibility = Visibility.Visible;
                System.Threading.Thread.Sleep(100);
                factoryresetTimer.IsEnabled = true;
                progressbar.Value = 50;                
                cmdDisconnect.IsEnabled = false;
                cmdSave.IsEnabled = false;
                cmdRefresh.IsEnabled = false;
                cmdUpdateFirmware.IsEnabled = false;

            }
            catch
            {
                MessageBox.Show("An error has occured while trying to perform a factory reset, please make sure that the dyno electronic board is in 'Setup Mode' (Pin No. 8 = ON/UP)","Comunication Error",MessageBoxButton.OK, MessageBoxImage.Hand);
                cmdDisconnect.IsEnabled = true;
                cmdSave.IsEnabled = true;
                cmdRefresh.IsEnabled = true;
                cmdUpdateFirmware.IsEnabled = true;
            }
           
        }
        /// <summary>
        /// Overwritten on every factory reset, so only the most recent pre-reset state can be
        /// restored.
        /// </summary>
        private void prevSettingsSave()
        {
            cmbtypeofdyno = cmbTypeofDyno.SelectedIndex;
            cmbfrequency = cmbFrequency.SelectedIndex;
            cmbunits = cmbUnits.SelectedIndex;
            cmbflywheel = cmbFlywheel.SelectedIndex;
            cmbflywheel2 = cmbFlywheel2.SelectedIndex;
            cmbflywheel_pulley = cmbFlywheel_Pulley.SelectedIndex;
            cmbmotor_pulley = cmbMotor_Pulley.SelectedIndex;
            cmbflywheel_markers = cmbFlywheel_Markers.SelectedIndex;
            cmbvoltcurrentsensor = cmbVoltCurrentSensor.SelectedIndex;
            cmbvoltadjustment = cmbVoltAdjustment.SelectedIndex;
            txtmv_to_analog = txtMV_to_Analog.Text;
            cmbport1 = cmbPort1.SelectedIndex;
            cmbport2 = cmbPort2.SelectedIndex;
            cmbtempunits = cmbTempUnits.SelectedIndex;
            cmbportt1 = cmbPortT1.SelectedIndex;
            cmbportt2 = cmbPortT2.SelectedIndex;

        }
        /// <summary>
        /// Puts the snapshot back into the controls, then sends the same command sequence as
        /// cmdSave_Click, built from those controls. Unlike cmdSave_Click, the mV text is not
        /// validated first.
        /// </summary>
        private void prevSettingsLoad()
        {
            cmbTypeofDyno.SelectedIndex = cmbtypeofdyno;
            cmbFrequency.SelectedIndex = cmbfrequency;
            cmbUnits.SelectedIndex = cmbunits;
            cmbFlywheel.SelectedIndex = cmbflywheel;
            cmbFlywheel2.SelectedIndex = cmbflywheel2;
            cmbFlywheel_Pulley.SelectedIndex = cmbflywheel_pulley;
            cmbMotor_Pulley.SelectedIndex = cmbmotor_pulley;
            cmbFlywheel_Markers.SelectedIndex = cmbflywheel_markers;
            cmbVoltCurrentSensor.SelectedIndex = cmbvoltcurrentsensor;
            cmbVoltAdjustment.SelectedIndex = cmbvoltadjustment;
            txtMV_to_Analog.Text = txtmv_to_analog;
            cmbPort1.SelectedIndex = cmbport1;
            cmbPort2.SelectedIndex = cmbport2;
            cmbTempUnits.SelectedIndex = cmbtempunits;
            cmbPortT1.SelectedIndex = cmbportt1;
            cmbPortT2.SelectedIndex = cmbportt2;
            stsStatus.Content = "Saving";
            progressbar.Value = 50;
            progressbar.Visibility = Visibility.Visible;
            Cursor = System.Windows.Input.Cursors.Wait;
            // Each command is "<name,id,value>", with a fixed numeric id per setting and the value
            // as index plus one. For example, cmbUnits index 2 sends "<units,0,3>".
            serialPort.WriteLine("<units,0," + (cmbUnits.SelectedIndex + 1) + ">");
            System.Threading.Thread.Sleep(100);
            serialPort.WriteLine("<flywheel,1," + (cmbFlywheel.SelectedIndex + 1).ToString() + ">");
            progressbar.Value = 20;
            System.Threading.Thread.Sleep(100);
            // Uses the same name as the line above. The id, 1 versus 14, tells which flywheel
            // combo the value belongs to.
            serialPort.WriteLine("<flywheel,14," + (cmbFlywheel2.SelectedIndex + 1).ToString() + ">");
            progressbar.Value = 20;
            System.Threading.Thread.Sleep(100);
            serialPort.WriteLine("<dyno_mode,2," + (cmbTypeofDyno.SelectedIndex + 1).ToString() + ">");
            progressbar.Value = 30;
            System.Threading.Thread.Sleep(100);
            serialPort.WriteLine("<flywheel_pulley,3," + (cmbFlywheel_Pulley.SelectedIndex + 1).ToString() + ">");
            progressbar.Value = 40;
            System.Threading.Thread.Sleep(100);
            serialPort.WriteLine("<motor_pulley,4," + (cmbMotor_Pulley.SelectedIndex + 1).ToString() + ">");
            progressbar.Value = 50;
            System.Threading.Thread.Sleep(100);
            serialPort.WriteLine("<flywheel_marker,5," + (cmbFlywheel_Markers.SelectedIndex + 1).ToString() + ">");
            progressbar.Value = 60;
            System.Threading.Thread.Sleep(100);
            serialPort.WriteLine("<current_sensor,6," + (cmbVoltCurrentSensor.SelectedIndex + 1).ToString() + ">");
            progressbar.Value = 70;
            System.Threading.Thread.Sleep(100);
            serialPort.WriteLine("<voltage_offset,7," + (cmbVoltAdjustment.SelectedIndex + 1).ToString() + ">");
            progressbar.Value = 80;
            System.Threading.Thread.Sleep(1000);
            // The value is rounded to two decimals, so 1.237 is sent as 1.24. The board sends and
            // reads it with a decimal point, whatever the PC's regional settings.
            var mv_analog = Math.Round(double.Parse(txtMV_to_Analog.Text, CultureInfo.InvariantCulture), 2);
            serialPort.WriteLine("<mv_analog_offset,30," + mv_analog.ToString(CultureInfo.InvariantCulture) + ">");
            progressbar.Value = 80;
            System.Threading.Thread.Sleep(1000);
            serialPort.WriteLine("<frequency,8," + (cmbFrequency.SelectedIndex + 1).ToString() + ">");
            progressbar.Value = 90;
            System.Threading.Thread.Sleep(100);
            stsStatus.Content = "Settings Saved!";
            serialPort.WriteLine("<port1,9," + (cmbPort1.SelectedIndex + 1).ToString() + ">");
            progressbar.Value = 90;
            System.Threading.Thread.Sleep(100);
            serialPort.WriteLine("<port2,10," + (cmbPort2.SelectedIndex + 1).ToString() + ">");
            progressbar.Value = 90;
            System.Threading.Thread.Sleep(100);
            serialPort.WriteLine("<portT1,11," + (cmbPortT1.SelectedIndex + 1).ToString() + ">");
            progressbar.Value = 90;
            System.Threading.Thread.Sleep(100);
            serialPort.WriteLine("<portT2,12," + (cmbPortT2.SelectedIndex + 1).ToString() + ">");
            progressbar.Value = 90;
            System.Threading.Thread.Sleep(100);
            serialPort.WriteLine("<tempUnits,13," + (cmbTempUnits.SelectedIndex + 1).ToString() + ">");
            progressbar.Value = 90;
            System.Threading.Thread.Sleep(100);
            progressbar.Value = 100;
            progressbar.Visibility = Visibility.Hidden;
            Cursor = System.Windows.Input.Cursors.Arrow;
            MessageBox.Show("Previous Settings Restored! Please restart the application.", "Save", MessageBoxButton.OK, MessageBoxImage.Information);
            stsStatus.Content = "";

        }
        /// <summary>
        /// The reply repopulates the combos through LineReceived. Without an open port, WriteLine
        /// throws and the message is shown.
        /// </summary>
        private void cmdRefresh_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                serialPort.WriteLine("<Settings,100,0>");
                System.Threading.Thread.Sleep(100);
            }
            catch
            {
                MessageBox.Show("Cannot comunicate with the Dyno, please make sure that the dyno electronic board is in 'Setup Mode' (Pin No. 8 = ON/UP)", "Comunication Error", MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }
        /// <summary>
        /// Validates two inputs, then writes all settings in a fixed order. The sleeps (fourteen of
        /// 100 ms and two of 1000 ms) block the UI thread for about 3.4 s.
        /// </summary>
        private void cmdSave_Click(object sender, RoutedEventArgs e)
        {
            // Port1 index 1 needs frequency index 0. For example, Port1 = 1 with frequency = 2 is
            // refused. The non-short-circuit & gives the same result for bools.
            if (cmbPort1.SelectedIndex == 1 & cmbFrequency.SelectedIndex != 0)
            {
                MessageBox.Show("Frequency must be 5hz for LCD. Please change frequency to 5hz.", "Frequency Error", MessageBoxButton.OK, MessageBoxImage.Hand);
                cmbFrequency.Focus();
                return;
            }
            double mvValue;
            // Parses with the invariant culture, so "1.5" is accepted and "1,5" is rejected on any
            // PC. The parsed value is reused below, so what was validated is what gets sent.
            if (!double.TryParse(txtMV_to_Analog.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out mvValue))
            {
                MessageBox.Show("Please enter a valid mV to Analog value.", "Save", MessageBoxButton.OK, MessageBoxImage.Hand);
                txtMV_to_Analog.Focus();
                return;
            }
            stsStatus.Content = "Saving";
            progressbar.Value = 50;
            progressbar.Visibility = Visibility.Visible;
            Cursor = System.Windows.Input.Cursors.Wait;
            // Save is enabled only after a connect, so the port is expected to be open.
            serialPort.WriteLine("<units,0," + (cmbUnits.SelectedIndex + 1) + ">");
            System.Threading.Thread.Sleep(100);
            serialPort.WriteLine("<flywheel,1," + (cmbFlywheel.SelectedIndex + 1).ToString() + ">");
            progressbar.Value = 20;
            System.Threading.Thread.Sleep(100);
            serialPort.WriteLine("<flywheel,14," + (cmbFlywheel2.SelectedIndex + 1).ToString() + ">");
            progressbar.Value = 20;
            System.Threading.Thread.Sleep(100);
            serialPort.WriteLine("<dyno_mode,2," + (cmbTypeofDyno.SelectedIndex + 1).ToString() + ">");
            progressbar.Value = 30;
            System.Threading.Thread.Sleep(100);
            serialPort.WriteLine("<flywheel_pulley,3," + (cmbFlywheel_Pulley.SelectedIndex + 1).ToString() + ">");
            progressbar.Value = 40;
            System.Threading.Thread.Sleep(100);
            serialPort.WriteLine("<motor_pulley,4," + (cmbMotor_Pulley.SelectedIndex + 1).ToString() + ">");
            progressbar.Value = 50;
            System.Threading.Thread.Sleep(100);
            serialPort.WriteLine("<flywheel_marker,5," + (cmbFlywheel_Markers.SelectedIndex + 1).ToString() + ">");
            progressbar.Value = 60;
            System.Threading.Thread.Sleep(100);
            serialPort.WriteLine("<current_sensor,6," + (cmbVoltCurrentSensor.SelectedIndex + 1).ToString() + ">");
            progressbar.Value = 70;
            System.Threading.Thread.Sleep(100);
            serialPort.WriteLine("<voltage_offset,7," + (cmbVoltAdjustment.SelectedIndex + 1).ToString() + ">");
            progressbar.Value = 80;
            System.Threading.Thread.Sleep(1000);
            // Math.Round uses banker's rounding at a midpoint, so 0.125 is sent as 0.12.
            var mv_analog = Math.Round(mvValue, 2);
            serialPort.WriteLine("<mv_analog_offset,30," + mv_analog.ToString(CultureInfo.InvariantCulture) + ">");
            progressbar.Value = 80;
            System.Threading.Thread.Sleep(1000);
            serialPort.WriteLine("<frequency,8," + (cmbFrequency.SelectedIndex + 1).ToString() + ">");
            progressbar.Value = 90;
            System.Threading.Thread.Sleep(100);
            stsStatus.Content = "Settings Saved!";
            serialPort.WriteLine("<port1,9," + (cmbPort1.SelectedIndex + 1).ToString() + ">");
            progressbar.Value = 90;
            System.Threading.Thread.Sleep(100);
            serialPort.WriteLine("<port2,10," + (cmbPort2.SelectedIndex + 1).ToString() + ">");
            progressbar.Value = 90;
            System.Threading.Thread.Sleep(100);
            serialPort.WriteLine("<portT1,11," + (cmbPortT1.SelectedIndex + 1).ToString() + ">");
            progressbar.Value = 90;
            System.Threading.Thread.Sleep(100);
            serialPort.WriteLine("<portT2,12," + (cmbPortT2.SelectedIndex + 1).ToString() + ">");
            progressbar.Value = 90;
            System.Threading.Thread.Sleep(100);
            serialPort.WriteLine("<tempUnits,13," + (cmbTempUnits.SelectedIndex + 1).ToString() + ">");
            progressbar.Value = 90;
            System.Threading.Thread.Sleep(100);
            progressbar.Value = 100;
            progressbar.Visibility = Visibility.Hidden;
            Cursor = System.Windows.Input.Cursors.Arrow;
            MessageBox.Show("Settings Saved! Please restart the application.", "Save", MessageBoxButton.OK, MessageBoxImage.Information);
            stsStatus.Content = "";
        }
        /// <summary>
        /// Ignored while a flash is running. After confirmation, the port is opened if needed only
        /// to learn its name for the programmer's -P option, and is then closed so the programmer
        /// can use it.
        /// </summary>
        private void cmdUpdateFirmware_Click(object sender, RoutedEventArgs e)
        {
            if (backgroundWorker.IsBusy) return;
            var ofd = new OpenFileDialog();
            ofd.Title = "Update Firmware";
            ofd.Filter = "DALRANIX Firmware|*.pro";
            if (ofd.ShowDialog() == true)
            {
                var filename = ofd.FileName;

                if (MessageBox.Show("You are about to update the firmware of your DALRANIX's Dyno. DO NOT disconnect the dyno until the firmware update its finished. Click 'OK' to continue with the update.", "Firmware Update", MessageBoxButton.OKCancel, MessageBoxImage.Exclamation) == MessageBoxResult.OK)
                {
                    //firmware update procedure
                    
                    if (!serialPort.IsOpen)
                    {
                        // If no matching port is found, PortName keeps its previous value, which
                        // is SerialPort's default "COM1" on a never-configured port.
                        var ports = ComPortNames("16D0", "0C2B");
                        if (ports.Count > 0)
                        {
                            foreach (var port in SerialPort.GetPortNames())
                                if (ports.Contains(port))
                                {
                                    serialPort.PortName = port;
                                    serialPort.BaudRate = 115200;
                                    serialPort.DtrEnable = false;
                                    serialPort.Open();
                                }
                        }
                    }
                    stsStatus.Content = "Uptating firmware...";
                    // txtBracket supplies the quote character that wraps each path, so paths
                    // containing spaces stay single arguments. The programmer and its config file
                    // are taken from the application's own directory.
                    var quote = txtBracket.Text;
                    var cmd = quote + Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\dalranix.exe" + quote +
                           " -C " + quote + Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\dalranix.conf" + quote +
                           " -cwiring -p atmega2560 -Uflash:w:" + quote + filename + quote + ":i  -D -P " + serialPort.PortName + " -v";
                    Cursor = System.Windows.Input.Cursors.Wait;

                    textBoxOutput.Text = "Working...\r\n";
                    textBoxOutput.Text += "(DO NOT RESET OR TURN OFF UNTIL THIS COMPLETES)\r\n";
                    // Closed before flashing because the programmer opens the same COM port
                    // itself.
                    serialPort.Close();
                    progressbar.Value = 90;
                    progressbar.Visibility = Visibility.Visible;
                    // Flashing runs on a worker thread so the UI stays responsive.
                    backgroundWorker.RunWorkerAsync(cmd); //this calls background backgroundWorker Do Work event
                }
            }
        }
        /// <summary>
        /// Runs on a worker thread. It starts cmd with all three streams redirected, types the
        /// command, and records success from cmd's exit code. If anything throws, output keeps its
        /// default text and firmwareUpdated stays false.
        /// </summary>
        void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            string output = "Nothing was returned. Perhaps the command didn't run at all?";
            // Reset on each run so a success from an earlier flash never counts for this one.
            firmwareUpdated = false;

            try
            {
                var p = new System.Diagnostics.Process();
                // Redirect the output stream of the child p.
                var argument = e.Argument.ToString();
                System.Diagnostics.ProcessStartInfo start = new System.Diagnostics.ProcessStartInfo("cmd");
                start.UseShellExecute = false;
                start.RedirectStandardInput = true;
                start.RedirectStandardOutput = true;
                start.RedirectStandardError = true;
                start.CreateNoWindow = true;
                p.StartInfo = start;
                p.Start();

                // We need to pass in our argument path and name
                var stdin = p.StandardInput;
                var stdout = p.StandardOutput;
                var stderr = p.StandardError;

                stdin.AutoFlush = true;
                stdin.WriteLine(argument);
                // cmd then exits with the programmer's exit code, which tells a failed flash.
                stdin.WriteLine("exit %errorlevel%");
                stdin.Close();
                // Stderr is read in the background while stdout is read to the end, so neither
                // pipe can fill up and block the programmer.
                var errorTask = stderr.ReadToEndAsync();
                output = stdout.ReadToEnd();
                // Stdout comes first and stderr is appended after it, so the two streams are not
                // interleaved by time.
                output = output + errorTask.Result;                                      // Read the Output
                // Called after both pipes are drained so ExitCode is available.
                p.WaitForExit();
                firmwareUpdated = p.ExitCode == 0;
            }
            catch (Exception exception)
            {
                MessageBox.Show("There was a problem executing this command. Check that you have the correct programmer selected and it is connected properly. \r\n\r\n(" + exception.Message + ")", "Error", MessageBoxButton.OK, MessageBoxImage.Error);
            }

            // Execute this in the UI thread
            Dispatcher.BeginInvoke(new finishedProcessDelegate(finishedProcess), output);
        }
        /// <summary>
        /// This reconnects, then, only when the programmer succeeded, reports success and starts
        /// the mandatory factory reset. factoryreset snapshots the combos first, which were just
        /// re-requested from the board.
        /// </summary>
        private void finishedProcess(string output)
        {
            progressbar.Value = 100;
            textBoxOutput.Text = output;
            Cursor = System.Windows.Input.Cursors.Arrow;
            // Reconnecting queues a settings reply. That reply is processed while the message
            // boxes below pump the dispatcher, which is how the combos are refreshed before
            // factoryreset takes its snapshot.
            connectDynoSettings();
            stsStatus.Content = "Firmware update finished!";
            progressbar.Visibility = Visibility.Hidden;
            // On failure the output stays visible and no reset is started.
            if (!firmwareUpdated)
            {
                MessageBox.Show("The firmware update failed. See the programmer's output.", "Update Firmware", MessageBoxButton.OK, MessageBoxImage.Error);
                stsStatus.Content = "";
                return;
            }
            MessageBox.Show("Firmware Update was successfully updated.", "Update Firmware", MessageBoxButton.OK, MessageBoxImage.Exclamation);
            stsStatus.Content = "";
            MessageBox.Show("After every firmware update, a factory reset is required. Factory reset will start now.", "Factory Reset", MessageBoxButton.OK, MessageBoxImage.Information);
            factoryreset();
            }
        /// <summary>
        /// Reads the "WindowsTheme" user setting as an integer: 1 and 2 apply two skin styles, and
        /// 0 or any other number keeps the default look. Non-numeric text throws from int.Parse
        /// inside the constructor.
        /// </summary>
        private void loadTheme()
        {
            var WindowTheme = Properties.Settings.Default["WindowsTheme"].ToString();
            switch (int.Parse(WindowTheme))
            {
                case 0:
                    break;
                case 1:
                    Syncfusion.SfSkinManager.SfSkinManager.SetVisualStyle(this, Syncfusion.SfSkinManager.VisualStyles.VisualStudio2013);
                    break;
                case 2:
                    Syncfusion.SfSkinManager.SfSkinManager.SetVisualStyle(this, Syncfusion.SfSkinManager.VisualStyles.Metro);
                    break;
                default:
                    break;
            }
        }

        private void stsDynoFirmware_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Double-clicking the firmware label reveals the firmware and factory reset buttons.
            // This code never hides them again.
            cmdUpdateFirmware.Visibility = System.Windows.Visibility.Visible;
            cmdFactoryReset.Visibility = System.Windows.Visibility.Visible;
        }
    }
}
