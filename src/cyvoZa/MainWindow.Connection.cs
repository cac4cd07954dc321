/*
 * Connects to a dyno control board over a serial port and turns its comma-separated text lines
 * into chart rows. connectDyno finds the board's COM port by scanning the registry for a USB
 * vendor and product id. It opens the port, and serialPort_DataReceived then pushes each line into
 * queueData under a lock, on the serial event thread. LineReceived splits those lines, derives
 * elapsed time, torque, power, efficiency and speed, and appends a chartModel to one of three
 * grids chosen by TestToLog. Window_Loaded sets up the timers and restores settings;
 * Window_Closing disconnects and saves window and chart state.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using Microsoft.Win32;
using Syncfusion.Data;
using Syncfusion.SfSkinManager;
using Syncfusion.UI.Xaml.Charts;
using Syncfusion.UI.Xaml.Gauges;
using Syncfusion.UI.Xaml.Grid;
using Syncfusion.UI.Xaml.Grid.Converter;
using Syncfusion.Windows.Shared;
using Syncfusion.XlsIO;
using Pololu.Usc;
using LabelSticker;
using LabelSticker.ViewModels;
using cyvoZa.SfChartVMMV;



namespace cyvoZa
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {

        private LabelSticker.ViewModels.LabelPrintingViewModel vm;
        private LabelSticker.DbClass db;

        public string tmpFilePath;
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

        private bool programDebug = false;

        private string strsql = "";

        // NEW VARIABLES
        private double timeCount; //for stopwatch
        private TimeSpan ts; //for stopwatch
        /// <summary>
        /// Ticks every 200 ms; it is started only by connectDyno after a port opens and stopped by
        /// disconnectDyno.
        /// </summary>
        private DispatcherTimer dataTimer = new DispatcherTimer();
        /// <summary>
        /// Ticks every 100 ms; disconnectDyno stops it only when the throttle link is connected.
        /// </summary>
        private DispatcherTimer pololuTimer = new DispatcherTimer();
        private DispatcherTimer sequenceTimer = new DispatcherTimer();
        /// <summary>
        /// Gear ratios that multiply rpm and kv into the RPM_1G/KV_1G and RPM_2G/KV_2G columns,
        /// except for dyno type 1; at their default of 0 those columns are 0.
        /// </summary>
        public float _TrannyRatio1 = 0;
        public float _TrannyRatio2 = 0;
        /// <summary>
        /// When true, LineReceived ignores field 11 and recomputes linear speed from rpm and half
        /// of _tirediameter.
        /// </summary>
        public bool _TireonFlywheel = false;
        public float _tirediameter = 0;
        /// <summary>
        /// Raw field-14 timestamp of the first logged line, which is the origin for _time. Zero
        /// means the next logged line starts a new time base. It is reset to zero whenever a line
        /// arrives while LogData is false.
        /// </summary>
        public float first_time = 0;
        /// <summary>
        /// Seconds since first_time, from a microsecond difference divided by 1,000,000.
        /// </summary>
        public float _time = 0;
        /// <summary>
        /// Raw timestamp and computed time of the previous line. They keep _time moving forward
        /// when the board's timestamp restarts or goes backwards.
        /// </summary>
        public float _oldTimestamp = 0;
        public float _oldTime = 0;
        /// <summary>
        /// Units code 1 means metric; temperature code 1 is Fahrenheit and 2 Celsius.
        /// </summary>
        public int _currentunits = 1; //1=Metric
        public int _tempunits = 1; //1=F //2=C
        /// <summary>
        /// Gates LineReceived: only while true are rows built and added; otherwise lines only reset
        /// the time origin.
        /// </summary>
        public bool LogData = false;
        /// <summary>
        /// Selects grid 1, 2 or 3 for new rows; any other value matches no case, so the parsed row
        /// is not added anywhere.
        /// </summary>
        public int TestToLog = 1;
        public bool overflowed = false;

        public float minFirmwareVersion = (float)1.92;
        public string FW_name = "\\MINIPROFW_1.92.hex";

        /// <summary>
        /// Its DoWork handler is attached in Window_Loaded.
        /// </summary>
        private readonly BackgroundWorker backgroundWorker = new BackgroundWorker();

        /// <summary>
        /// One SerialPort instance is reused for every connect and disconnect.
        /// </summary>
        private SerialPort serialPort = new SerialPort();
        /// <summary>
        /// Shared between the serial event thread and the code that consumes lines; every access
        /// must lock on queueData itself.
        /// </summary>
        private Queue<string> queueData = new Queue<string>();

        //Pololu
        private Usc usc = null;
        public string PololuSerialNumber = "";
        //Pololu

        private bool importOldData = false;
        private Stopwatch sequenceThrottleTimer = new Stopwatch();
        private int cycle = 0;
        public int cycling = 0;

        /// <summary>
        /// Creates the database object and the label view model, and runs loadTheme, all before
        /// InitializeComponent builds the XAML controls.
        /// </summary>
        public MainWindow()
        {
            db = new LabelSticker.DbClass();
            vm = new LabelSticker.ViewModels.LabelPrintingViewModel(db);

            loadTheme();
            InitializeComponent();

        }

        /// <summary>
        /// Sets intervals and handlers for the three timers but starts none of them. It also loads
        /// throttle, gauge, chart and sequence settings. The label toolbar is shown only when the
        /// per-user dalraNix Database folder exists under application data.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            string databaseFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\dalraNix\Database";

            if (Directory.Exists(databaseFolder))
            {
                cmdLabelToolbar.Visibility = Visibility.Visible;
            }
            if (cyvoZa.Properties.Settings.Default.windowMaximised == true) { this.WindowState = WindowState.Maximized; }

            dataTimer.Interval = new TimeSpan(0, 0, 0, 0, 200);//0.2 Seconds
            dataTimer.Tick += DataTimer_Tick;

            //Pololu
            pololuTimer.Interval = new TimeSpan(0, 0, 0, 0, 100);//0.1 Seconds
            pololuTimer.Tick += PololuTimer_Tick;
            //Pololu

            sequenceTimer.Interval = new TimeSpan(0, 0, 0, 0, 1);
            sequenceTimer.Tick += sequenceTimer_Tick;

            LoadThrottleSettings();
            Load_LiveGaugesSettings();



            addChartTypeList();
            typeChartRefresh();
            loadChartSettings();



            // Restored after addChartTypeList and the chart setup calls, so the saved index refers
            // to the populated list.
            cmbChartType.SelectedIndex = cyvoZa.Properties.Settings.Default.chartType;

            addSequenceList();

            this.backgroundWorker.DoWork += new DoWorkEventHandler(backgroundWorker_DoWork);
        }

        /// <summary>
        /// The disconnect button is visible only while connected, so disconnectDyno runs only then.
        /// Minimized and any other non-normal state are saved as not maximised, so the next start
        /// opens in a normal window. The selected chart type is saved along with it.
        /// </summary>
        private void Window_Closing(object sender, CancelEventArgs e)
        {
            if (cmdDisconnect.IsVisible == true)
            {
                disconnectDyno();
            }

            if (WindowState == WindowState.Maximized)
            {
                cyvoZa.Properties.Settings.Default.windowMaximised = true;

            }
            else if (WindowState == WindowState.Normal)
            {
                cyvoZa.Properties.Settings.Default.windowMaximised = false;

            }
            else
            {
                cyvoZa.Properties.Settings.Default.windowMaximised = false;
            }

            cyvoZa.Properties.Settings.Default.chartType = cmbChartType.SelectedIndex;
            cyvoZa.Properties.Settings.Default.Save();

        }

        private void cmdConnect_Click(object sender, RoutedEventArgs e)
        {
            connectDyno();
        }
        /// <summary>
        /// Uses a wait cursor, which is restored after success or failure. Any exception, such as a
        /// busy port or a missing registry key, ends in a single message box. If no registered port
        /// matches, nothing changes and no message is shown.
        /// </summary>
        public void connectDyno()
        {
            this.Cursor = Cursors.Wait;
            try
            {
                // Registry COM names for USB devices with vendor id 16D0 and product id 0C2B;
                // these can include devices that are not plugged in.
                var comList = ComPortNames("16D0", "0C2B");

                if (comList.Count > 0)
                {
                    // Crossing the registry list with the ports present now skips stale registry
                    // entries.
                    string[] ports = SerialPort.GetPortNames();
                    foreach (var port in ports)
                    {
                        if (comList.Contains(port))
                        {
                            serialPort.PortName = port;
                            serialPort.BaudRate = 115200;
                            serialPort.DtrEnable = false; //don't reset Arduino control board
                            serialPort.Open();
                            // The line handler is attached after Open succeeds.
                            serialPort.DataReceived += serialPort_DataReceived;







                            cmdConnect.Visibility = Visibility.Collapsed;
                            cmdDisconnect.Visibility = Visibility.Visible;

                            dataTimer.Start();
                        }
                    }
                }

            }
            catch (Exception)
            {
                MessageBox.Show("Please check dyno connection");
            }

            this.Cursor = Cursors.Arrow;
        }

        private void cmdDisconnect_Click(object sender, RoutedEventArgs e)
        {
            disconnectDyno();
        }
        /// <summary>
        /// Closes the port, swaps the connect and disconnect buttons, stops dataTimer, calls
        /// dynoboard_log_disc and disables the testing tab. Any exception skips the remaining steps
        /// and shows a message.
        /// </summary>
        public void disconnectDyno()
        {
            try
            {
                serialPort.Close();

                cmdConnect.Visibility = Visibility.Visible;
                cmdDisconnect.Visibility = Visibility.Collapsed;

                dataTimer.Stop();
            

                dynoboard_log_disc();

                tabTesting.IsEnabled = false;



                // A collapsed throttle-connect button means the throttle controller is connected,
                // so its link, its timer and its buttons are torn down here too, and the stop
                // button is disabled.
                if(cmdConnThrottle.Visibility == Visibility.Collapsed)
                {
                    TryToDisconnect();
                    pololuTimer.Stop();
                    cmdConnThrottle.Visibility = Visibility.Visible;
                    cmdDiscThrottle.Visibility = Visibility.Collapsed;
                    btnStop.IsEnabled = false;

                }
            }
            catch (Exception)
            {
                MessageBox.Show("First Connect and then disconnect");
            }
        }
        // transform com name
        private List<string> ComPortNames(String VID, String PID)
        {
            String pattern = String.Format("^VID_{0}.PID_{1}", VID, PID);
            Regex _rx = new Regex(pattern, RegexOptions.IgnoreCase);
            List<string> comports = new List<string>();
            RegistryKey rk1 = Registry.LocalMachine,
                        rk2, rk3, rk4;
            rk2 = rk1.OpenSubKey("SYSTEM\\CurrentControlSet\\Enum");
            foreach (String s3 in rk2.GetSubKeyNames())
            {
                rk3 = rk2.OpenSubKey(s3);
                foreach (String s in rk3.GetSubKeyNames())
                {
                    if (_rx.Match(s).Success)
                    {
                        rk4 = rk3.OpenSubKey(s);
                        foreach (String s2 in rk4.GetSubKeyNames())
                        {
                            RegistryKey rk5 = rk4.OpenSubKey(s2);
                            RegistryKey rk6 = rk5.OpenSubKey("Device Parameters");
                            comports.Add((string)rk6.GetValue("PortName"));
                        }
                    }
                }
            }
            return comports;
        }
        //
        // COM port event
        private void serialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                string line = serialPort.ReadLine();

                Task.Run(() =>
                {
                    lock (queueData)
                        queueData.Enqueue(line);
                });
            }
            catch { }
        }
        //
        // process each line
        private void LineReceived(string[] data)
        {

            foreach (string lineData in data)
            {
                try
                {
                    string[] ddata = lineData.Split(',');

                    if (LogData)
                    {
                        double speedFactor;

                        // The first logged line sets the time origin, so its time is 0. It also
                        // uses a different speed factor from the lines that follow.
                        if (first_time == 0)
                        {
                            first_time = float.Parse(ddata[14], CultureInfo.InvariantCulture);

                            _time = 0;

                            speedFactor = 0.00024570453600000004;
                        }
                        else
                        {
                            // For example, with first_time 1,000,000 and field 14 at 3,500,000,
                            // _time is 2.5 s.
                            _time = (float.Parse(ddata[14], CultureInfo.InvariantCulture) - first_time) / 1000000;

                            // A negative time means the timestamp fell below the origin. The
                            // origin is rebased to this line, and time advances by the field-17
                            // sample period. For example, _oldTime 10 s and a period of 200,000
                            // give 10.2 s. Later lines then compute times below _oldTime and take
                            // the next branch.
                            if (_time < 0)
                            {
                                first_time = float.Parse(ddata[14], CultureInfo.InvariantCulture);
                                float samplePeriod = float.Parse(ddata[17], CultureInfo.InvariantCulture);
                                _time = _oldTime + (samplePeriod / 1000000);
                            }
                            else if (_time < _oldTime)
                            {
                                float secondsElapsed = (float.Parse(ddata[14], CultureInfo.InvariantCulture) - _oldTimestamp) / 1000000;
                                _time = _oldTime + secondsElapsed;
                            }

                            speedFactor = 0.014891184;
                        }   

                        float rpm = float.Parse(ddata[0], CultureInfo.InvariantCulture); //_rpm
                        float torque;
                        float power;
                        float voltage = float.Parse(ddata[3], CultureInfo.InvariantCulture);
                        float current = float.Parse(ddata[4], CultureInfo.InvariantCulture);
                        float dynotemp1 = float.Parse(ddata[5], CultureInfo.InvariantCulture);
                        float dynotemp2 = float.Parse(ddata[6], CultureInfo.InvariantCulture);
                        float dynotemp3 = float.Parse(ddata[22], CultureInfo.InvariantCulture);
                        float dynotemp4 = float.Parse(ddata[23], CultureInfo.InvariantCulture);
                        float tempUnits = float.Parse(ddata[24], CultureInfo.InvariantCulture);
                        float powerIn = float.Parse(ddata[7], CultureInfo.InvariantCulture);

                        float defaultunits = float.Parse(ddata[8], CultureInfo.InvariantCulture);
                        float _typeDyno = float.Parse(ddata[9], CultureInfo.InvariantCulture);
                        float kv = float.Parse(ddata[10], CultureInfo.InvariantCulture);
                        float _linearSpeed;
                        float _efic;
                        float _mAh = float.Parse(ddata[13], CultureInfo.InvariantCulture);
                        float _field15 = float.Parse(ddata[15], CultureInfo.InvariantCulture);
                        float _inertia = float.Parse(ddata[16], CultureInfo.InvariantCulture);
                        float _field17 = float.Parse(ddata[17], CultureInfo.InvariantCulture);
                        float _pulseCounts = float.Parse(ddata[18], CultureInfo.InvariantCulture);
                        float _tranratio = float.Parse(ddata[19], CultureInfo.InvariantCulture);
                        float _flyWheelMarker = float.Parse(ddata[20], CultureInfo.InvariantCulture);
                        float _field21 = float.Parse(ddata[21], CultureInfo.InvariantCulture);
                        float _firstGearRpm = 0;
                        float _firstGearKv = 0;

                        float _secondGearRpm = 0;
                        float _secondGearKv = 0;


                        

                        // With calibration on, power is field 2 plus the magnitude of
                        // powerloss(rpm). Torque is then derived from P = T·ω with ω = 2π·rpm/60.
                        // For example, 1.0 power at 6000 rpm gives 1000 / 628.32 ≈ 1.59. Zero rpm
                        // or zero power in yields 0 instead of dividing by zero.
                        if (chkApplyCalibration.IsChecked == true)
                        {
                            power = (float)Math.Abs(powerloss(rpm)) + float.Parse(ddata[2], CultureInfo.InvariantCulture);
                            if (rpm > 0) { torque = (power * 1000) / (6.2832f * rpm / 60); }
                            else { torque = 0; }
                            if (powerIn > 0) //($EFF: Efficiency)
                            {
                                _efic = (power / powerIn) * 100;
                            }
                            else
                            {
                                _efic = 0;
                            }
                        }
                        else
                        {

                            // Without calibration the board's own torque, power and efficiency are
                            // used, but efficiency is forced to 0 unless power in is positive.
                            torque = float.Parse(ddata[1], CultureInfo.InvariantCulture); //(1) Torque
                            power = float.Parse(ddata[2], CultureInfo.InvariantCulture); //(2) Power Output
                            if (powerIn > 0)
                            {
                                _efic = float.Parse(ddata[12], CultureInfo.InvariantCulture); //(12) Efficiency
                            }
                            else
                            {
                                _efic = 0;
                            }
                        }
                            
                        // Type 1 dynos get no linear speed and no gear columns. Other types take
                        // field 11 as speed unless the tire-on-flywheel option replaces it.
                        if (_typeDyno == 1)
                        {
                            _linearSpeed = 0;
                            _firstGearRpm = 0;
                            _firstGearKv = 0;

                            _secondGearRpm = 0;
                            _secondGearKv = 0;


                        }
                        else
                        {
                            _firstGearRpm = rpm * _TrannyRatio1;
                            _firstGearKv = kv * _TrannyRatio1;

                            _secondGearRpm = rpm * _TrannyRatio2;
                            _secondGearKv = kv * _TrannyRatio2;

                            _linearSpeed = float.Parse(ddata[11], CultureInfo.InvariantCulture);
                            // The recomputed speed is rpm × factor × tire diameter / 2. Units code
                            // 1 uses a fixed factor; other units use speedFactor, which differs on
                            // the first logged line.
                            if (_TireonFlywheel == true)
                            {
                                //(Wheel Perimeter = Dynotest Perimeter * (Tire diput/Wheel diput)
                                    if (defaultunits == 1)
                                    {
                                        _linearSpeed = (float)(rpm * 0.00037322208000000004 * _tirediameter / 2);
                                    }
                                    else
                                    {
                                        _linearSpeed = (float)(rpm * speedFactor * _tirediameter / 2);
                                    }
                            }
                        }


                        //Pololu
                        SeriesMinMaxAxis();
                        SummaryOnDatagrid();
                        //Pololu


                        switch (TestToLog)
                        {
                            // ItemsSource is cast with 'as'. A source of another type gives null,
                            // and the resulting exception is caught, so the line is dropped.
                            case 1:
                                (grdTest1.ItemsSource as ObservableCollection<chartModel>).Add(new chartModel
                                {
                                    RPM = rpm,
                                    Torque = torque,
                                    PowerOut = power,
                                    Voltage = voltage,
                                    Current = current,
                                    Temp1 = dynotemp1,
                                    Temp2 = dynotemp2,
                                    Temp3 = dynotemp3,
                                    Temp4 = dynotemp4,
                                    PowerIn = powerIn,
                                    Units = defaultunits,
                                    TypeDyno = _typeDyno,
                                    Efficiency = _efic,
                                    Time = _time,
                                    KV = kv,
                                    Inertia = _inertia,
                                    PulseCounts = _pulseCounts,
                                    TrannyRatio = _tranratio,
                                    FlywheelMarkers = _flyWheelMarker,
                                    LinearSpeed = _linearSpeed,
                                    mAh = _mAh,
                                    Dummy = 0,
                                    RPM_1G = _firstGearRpm,
                                    KV_1G = _firstGearKv,
                                    RPM_2G = _secondGearRpm,
                                    KV_2G = _secondGearKv,

                                });
                                break;
                            case 2:
                                (grdTest2.ItemsSource as ObservableCollection<chartModel>).Add(new chartModel
                                {
                                    RPM = rpm,
                                    Torque = torque,
                                    PowerOut = power,
                                    Voltage = voltage,
                                    Current = current,
                                    Temp1 = dynotemp1,
                                    Temp2 = dynotemp2,
                                    Temp3 = dynotemp3,
                                    Temp4 = dynotemp4,
                                    PowerIn = powerIn,
                                    Units = defaultunits,
                                    TypeDyno = _typeDyno,
                                    Efficiency = _efic,
                                    Time = _time,
                                    KV = kv,
                                    Inertia = _inertia,
                                    PulseCounts = _pulseCounts,
                                    TrannyRatio = _tranratio,
                                    FlywheelMarkers = _flyWheelMarker,
                                    LinearSpeed = _linearSpeed,
                                    mAh = _mAh,
                                    Dummy = 0,
                                    RPM_1G = _firstGearRpm,
                                    KV_1G = _firstGearKv,
                                    RPM_2G = _secondGearRpm,
                                    KV_2G = _secondGearKv,

                                });
                                break;
                            case 3:
                                (grdTest3.ItemsSource as ObservableCollection<chartModel>).Add(new chartModel
                                {
                                    RPM = rpm,
                                    Torque = torque,
                                    PowerOut = power,
                                    Voltage = voltage,
                                    Current = current,
                                    Temp1 = dynotemp1,
                                    Temp2 = dynotemp2,
                                    Temp3 = dynotemp3,
                                    Temp4 = dynotemp4,
                                    PowerIn = powerIn,
                                    Units = defaultunits,
                                    TypeDyno = _typeDyno,
                                    Efficiency = _efic,
                                    Time = _time,
                                    KV = kv,
                                    Inertia = _inertia,
                                    PulseCounts = _pulseCounts,
                                    TrannyRatio = _tranratio,
                                    FlywheelMarkers = _flyWheelMarker,
                                    LinearSpeed = _linearSpeed,
                                    mAh = _mAh,
                                    Dummy = 0,
                                    RPM_1G = _firstGearRpm,
                                    KV_1G = _firstGearKv,
                                    RPM_2G = _secondGearRpm,
                                    KV_2G = _secondGearKv,

                                });
                                break;

                        }


                        // Runs after each row is added.
                        LegendShowHide();
                    }

                    else
                    {
                        // Clearing the origin while not logging makes the next logging run start
                        // again at time 0.
                        first_time = 0;
                    }


                    // Updated for every line, logged or not, so the time-correction branches
                    // always compare against the most recent line.
                    _oldTime = _time;
                    _oldTimestamp = float.Parse(ddata[14], CultureInfo.InvariantCulture);
                }
                catch
                {

                }
            }
        }
    }
}
