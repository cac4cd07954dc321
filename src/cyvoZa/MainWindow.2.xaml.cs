/*
 * Loads, clears and saves dyno test data for the main window. Three ObservableCollections of
 * chartModel, bound to grdTest1 to grdTest3, hold up to three test runs. A .tst file holds all
 * three runs: a line with the title and legends, a column-label line, then for each run a "Test
 * Run #N" marker followed by its data rows. A .csv run file is imported into a single chosen slot
 * in one of two column layouts. Reading splits each line on commas into positional fields and adds
 * chartModel rows; saving writes those rows back through ToCsv with a fixed property order. Both
 * reads update the shared fields _currentunits and _tempunits, and both call typeChartRefresh and
 * SummaryOnDatagrid once a file is fully read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.IO;
using System.Globalization;
using System.Collections.ObjectModel;
using TeensySharp;

using Microsoft.Win32;
using System.Collections;
using System.Reflection;
using System.Runtime.Versioning;
using Syncfusion.Pdf;

namespace cyvoZa
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {

        #region "test file functions"
        /// <summary>
        /// Starts an empty set of tests. When any grid has rows, the collections, the legend texts
        /// "T1 " to "T3 " and the toolbar headers are reset only after the user answers Yes; on No
        /// they are left as they are.
        /// </summary>
        private void cmdNew_Click(object sender, RoutedEventArgs e)
        {

            // Adds up the row counts of the three bound collections. The as casts assume each
            // ItemsSource is an ObservableCollection of chartModel; a null from a failed cast
            // makes Count throw ArgumentNullException.
            if ((grdTest1.ItemsSource as ObservableCollection<SfChartVMMV.chartModel>).Count() + (grdTest2.ItemsSource as ObservableCollection<SfChartVMMV.chartModel>).Count() + (grdTest3.ItemsSource as ObservableCollection<SfChartVMMV.chartModel>).Count() > 0)
            {
                if (System.Windows.MessageBox.Show("Would you like to clear all tests?", "New Tests", System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Question) == MessageBoxResult.Yes)
                {
                    (grdTest1.ItemsSource as ObservableCollection<SfChartVMMV.chartModel>).Clear();
                    (grdTest2.ItemsSource as ObservableCollection<SfChartVMMV.chartModel>).Clear();
                    (grdTest3.ItemsSource as ObservableCollection<SfChartVMMV.chartModel>).Clear();
                    txtlegend1.Text = "T1 ";
                    txtlegend2.Text = "T2 ";
                    txtlegend3.Text = "T3 ";
                    // This also blanks the chart title, which cmdSave later offers as the default
                    // file name.
                    ClearToolBarHeaders();
                }
            } else
            {
                (grdTest2.ItemsSource as ObservableCollection<SfChartVMMV.chartModel>).Clear();
                (grdTest2.ItemsSource as ObservableCollection<SfChartVMMV.chartModel>).Clear();
                (grdTest3.ItemsSource as ObservableCollection<SfChartVMMV.chartModel>).Clear();
                // With every grid already empty there is nothing to confirm. The legend and header
                // reset still runs, so labels left from an earlier file are cleared as well.
                txtlegend1.Text = "T1 ";
                txtlegend2.Text = "T2 ";
                txtlegend3.Text = "T3 ";
                ClearToolBarHeaders();
            }

            // These three calls run on every path, including after the user answers No. They
            // therefore reflect whatever the collections hold at this point.
            LegendShowHide();
            chartLegendOrganize();
            SummaryOnDatagrid();


        }

        /// <summary>
        /// Restores the import and delete menu headers that importDynoTest rewrites to "Test Run #N
        /// - " plus the file name, and clears the chart title. cmdNew_Click and cmdOpen_Click call
        /// this before a new set of tests replaces the current one.
        /// </summary>
        private void ClearToolBarHeaders()
        {
            cmdImportTest1.Header = "to Test Run #1";
            cmdDeleteTest1.Header = "Test Run #1";
            cmdImportTest2.Header = "to Test Run #2";
            cmdDeleteTest2.Header = "Test Run #2";
            cmdImportTest3.Header = "to Test Run #3";
            cmdDeleteTest3.Header = "Test Run #3";
            txtChartTitle.Text = "";
        }


        /// <summary>
        /// Lets the user pick a .tst file and loads it through openDynoTest. Existing rows are
        /// cleared only after a file is chosen and the replacement is confirmed. Cancelling the
        /// dialog or answering No leaves the current tests untouched.
        /// </summary>
        private void cmdOpen_Click(object sender, RoutedEventArgs e)
        {
            // These calls run before the dialog opens, on the state as it is now. After a
            // successful load, openDynoTest calls typeChartRefresh and SummaryOnDatagrid itself.
            LegendShowHide();
            chartLegendOrganize();

            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Title = "Open dalraNix Test File";
            openFileDialog.Filter = "dalraNix Test |*.tst";
            if (openFileDialog.ShowDialog() == true)
            {
                // The user is asked only when at least one grid has rows; with all three empty,
                // the file loads at once.
                if ((grdTest1.ItemsSource as ObservableCollection<SfChartVMMV.chartModel>).Count() + (grdTest2.ItemsSource as ObservableCollection<SfChartVMMV.chartModel>).Count() + (grdTest3.ItemsSource as ObservableCollection<SfChartVMMV.chartModel>).Count() > 0)
                {
                    if (System.Windows.MessageBox.Show("All existing test records will be replaced by the selected file. Would you like to continue?", "Replace Test File", System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Question) == MessageBoxResult.Yes)
                    {
                        (grdTest1.ItemsSource as ObservableCollection<SfChartVMMV.chartModel>).Clear();
                        (grdTest2.ItemsSource as ObservableCollection<SfChartVMMV.chartModel>).Clear();
                        (grdTest3.ItemsSource as ObservableCollection<SfChartVMMV.chartModel>).Clear();
                        txtlegend1.Text = "T1 ";
                        txtlegend2.Text = "T2 ";
                        txtlegend3.Text = "T3 ";
                        ClearToolBarHeaders();
                    } else
                    {
                        // Answering No ends the open before the file is read, so the grids keep
                        // their rows.
                        return;
                    }
                }              
                // SafeFileName is the bare name without its folder. FileName is the full path that
                // is actually read.
                string fileName = openFileDialog.SafeFileName;
                string path = openFileDialog.FileName;

                openDynoTest(path, fileName);
            }
        }
        /// <summary>
        /// Loads a .tst file from a given path with no dialog and no confirmation. openDynoTest
        /// does not clear the grids, so the file's rows are added to whatever the three collections
        /// already hold. The toolbar headers keep their current text.
        /// </summary>
        public void OpenTempFile(string tempFilePath)
        {
            openDynoTest(tempFilePath, "");
        }

        private void openDynoTest(string path, string fileName)
        {
            this.Cursor = Cursors.Wait;
            // Counts every line read, markers and data rows alike, so the values 0 and 1 always
            // refer to the two header lines.
            int i = 0;
            // Stays 0 until the first marker row. A data row that comes before any marker reaches
            // the switch with 0, matches no case and is dropped.
            int test_num = 0;

            try
            {
                if (path != null)
                {

                    float arg_angular_speed;
                    float arg_RPMV;
                    float arg_Linear_speed;
                    float arg_Mechanical_Torque;
                    float arg_Electrical_Power;
                    float arg_Mechanical_Power;
                    float arg_Voltage;
                    float arg_Current;
                    float arg_mAh;
                    float arg_Temp1;
                    float arg_Temp2;
                    float arg_Temp3;
                    float arg_Temp4;
                    float arg_Units;
                    float arg_TypeofDyno;
                    float arg_Efficiency;
                    float arg_Time;
                    float arg_EffectiveInertia;
                    float arg_PulseCount;
                    float arg_TrannyRatio;
                    float arg_PulseRev;

                    // The reader is closed when the using block ends, including when a parse
                    // throws and control jumps to the catch below.
                    using (StreamReader sr = new StreamReader(path))
                    {
                        string currentLine;
                        while ((currentLine = sr.ReadLine()) != null)
                        {
                            // This is a plain comma split with no quote handling, so every field
                            // is found by position. A title or legend that itself contains a comma
                            // moves every field after it.
                            string[] CSVRead = currentLine.Split(',');

                            if (i == 0)
                            {
                                txtChartTitle.Text = CSVRead[1];
                                txtlegend1.Text = CSVRead[3];
                                txtlegend2.Text = CSVRead[4];
                                txtlegend3.Text = CSVRead[5];
                            }
                            else if (i == 1)
                            {
                                    // Column 9 of the label line is " Temp. #1" followed by the
                                    // text of unitsBinding(10, ...), as written by cmdSave. The
                                    // label fills indexes 0 to 8, so index 12 is the fourth
                                    // character of that unit text. An "F" there sets _tempunits to
                                    // 1 and anything else sets 2. A cell shorter than 13
                                    // characters makes Substring throw, which ends the read.
                                    if (CSVRead[9].Substring(12, 1) == "F") _tempunits = 1; else _tempunits = 2;
                            } else if (i > 1)
                            {
                                // Marker rows only switch the target grid and add no row. They
                                // must match exactly, with no surrounding spaces, or they are
                                // parsed as numbers and the read stops.
                                if (CSVRead[0] == "Test Run #1")
                                {
                                    test_num = 1;
                                }
                                else if (CSVRead[0] == "Test Run #2")
                                {
                                    test_num = 2;
                                }
                                else if (CSVRead[0] == "Test Run #3")
                                {
                                    test_num = 3;
                                }
                                else
                                {
                                    
                                    // Columns 0 to 20 follow the orderBy list used in cmdSave.
                                    // Column 21 (Dummy) is not read, and the model gets Dummy = 0
                                    // instead. float.Parse uses the invariant culture, just as
                                    // ToCsv does when the file is written. A blank line or any
                                    // non-numeric cell throws here, which stops the read. Rows
                                    // already added stay in the grids.
                                    arg_angular_speed = float.Parse(CSVRead[0], CultureInfo.InvariantCulture);
                                    arg_RPMV = float.Parse(CSVRead[1], CultureInfo.InvariantCulture);
                                    arg_Linear_speed = float.Parse(CSVRead[2], CultureInfo.InvariantCulture);
                                    arg_Mechanical_Torque = float.Parse(CSVRead[3], CultureInfo.InvariantCulture);
                                    arg_Electrical_Power = float.Parse(CSVRead[4], CultureInfo.InvariantCulture);
                                    arg_Mechanical_Power = float.Parse(CSVRead[5], CultureInfo.InvariantCulture);
                                    arg_Voltage = float.Parse(CSVRead[6], CultureInfo.InvariantCulture);
                                    arg_Current = float.Parse(CSVRead[7], CultureInfo.InvariantCulture);
                                    arg_mAh = float.Parse(CSVRead[8], CultureInfo.InvariantCulture);
                                    arg_Temp1 = float.Parse(CSVRead[9], CultureInfo.InvariantCulture);
                                    arg_Temp2 = float.Parse(CSVRead[10], CultureInfo.InvariantCulture);
                                    arg_Temp3 = float.Parse(CSVRead[11], CultureInfo.InvariantCulture);
                                    arg_Temp4 = float.Parse(CSVRead[12], CultureInfo.InvariantCulture);
                                    arg_Units = float.Parse(CSVRead[13], CultureInfo.InvariantCulture);
                                    arg_TypeofDyno = float.Parse(CSVRead[14], CultureInfo.InvariantCulture);
                                    arg_Efficiency = float.Parse(CSVRead[15], CultureInfo.InvariantCulture);
                                    arg_Time = float.Parse(CSVRead[16], CultureInfo.InvariantCulture);
                                    arg_EffectiveInertia = float.Parse(CSVRead[17], CultureInfo.InvariantCulture);
                                    arg_PulseCount = float.Parse(CSVRead[18], CultureInfo.InvariantCulture);
                                    arg_TrannyRatio = float.Parse(CSVRead[19], CultureInfo.InvariantCulture);
                                    arg_PulseRev = float.Parse(CSVRead[20], CultureInfo.InvariantCulture);


                                    // Each data row goes to the grid chosen by the most recent
                                    // marker. Every added row also overwrites _currentunits, so
                                    // after the read it holds the Units value of the last data row
                                    // in the file.
                                    switch (test_num)
                                    {
                                        case 1:
                                            (grdTest1.ItemsSource as ObservableCollection<SfChartVMMV.chartModel>).Add(new SfChartVMMV.chartModel()
                                            {
                                                AngularSpeed = arg_angular_speed,
                                                RPMV = arg_RPMV,
                                                LinearSpeed = arg_Linear_speed,
                                                MechanicalTorque = arg_Mechanical_Torque,
                                                ElectricalPower = arg_Electrical_Power,
                                                MechanicalPower = arg_Mechanical_Power,
                                                Voltage = arg_Voltage,
                                                Current = arg_Current,
                                                mAh = arg_mAh,
                                                Temp1 = arg_Temp1,
                                                Temp2 = arg_Temp2,
                                                Temp3 = arg_Temp3,
                                                Temp4 = arg_Temp4,
                                                Units = arg_Units,
                                                TypeDyno = arg_TypeofDyno,
                                                Efficiency = arg_Efficiency,
                                                Time = arg_Time,
                                                EffectiveInertia = arg_EffectiveInertia,
                                                PulseCount = arg_PulseCount,
                                                TrannyRatio = arg_TrannyRatio,
                                                PulseRev = arg_PulseRev,
                                                Dummy = 0
                                            });
                                            // Convert.ToInt16 rounds the float to the nearest
                                            // integer, with halves going to the even number: 1.0
                                            // gives 1 and 2.5 gives 2. A value outside the Int16
                                            // range, or NaN, throws OverflowException, which ends
                                            // the read.
                                            _currentunits = Convert.ToInt16(arg_Units);
                                            
                                            break;
                                        case 2:
                                            (grdTest2.ItemsSource as ObservableCollection<SfChartVMMV.chartModel>).Add(new SfChartVMMV.chartModel()
                                            {
                                                AngularSpeed = arg_angular_speed,
                                                RPMV = arg_RPMV,
                                                LinearSpeed = arg_Linear_speed,
                                                MechanicalTorque = arg_Mechanical_Torque,
                                                ElectricalPower = arg_Electrical_Power,
                                                MechanicalPower = arg_Mechanical_Power,
                                                Voltage = arg_Voltage,
                                                Current = arg_Current,
                                                mAh = arg_mAh,
                                                Temp1 = arg_Temp1,
                                                Temp2 = arg_Temp2,
                                                Temp3 = arg_Temp3,
                                                Temp4 = arg_Temp4,
                                                Units = arg_Units,
                                                TypeDyno = arg_TypeofDyno,
                                                Efficiency = arg_Efficiency,
                                                Time = arg_Time,
                                                EffectiveInertia = arg_EffectiveInertia,
                                                PulseCount = arg_PulseCount,
                                                TrannyRatio = arg_TrannyRatio,
                                                PulseRev = arg_PulseRev,
                                                Dummy = 0
                                            });
                                            _currentunits = Convert.ToInt16(arg_Units);
                                            break;
                                        case 3:
                                            (grdTest3.ItemsSource as ObservableCollection<SfChartVMMV.chartModel>).Add(new SfChartVMMV.chartModel()
                                            {
                                                AngularSpeed = arg_angular_speed,
                                                RPMV = arg_RPMV,
                                                LinearSpeed = arg_Linear_speed,
                                                MechanicalTorque = arg_Mechanical_Torque,
                                                ElectricalPower = arg_Electrical_Power,
                                                MechanicalPower = arg_Mechanical_Power,
                                                Voltage = arg_Voltage,
                                                Current = arg_Current,
                                                mAh = arg_mAh,
                                                Temp1 = arg_Temp1,
                                                Temp2 = arg_Temp2,
                                                Temp3 = arg_Temp3,
                                                Temp4 = arg_Temp4,
                                                Units = arg_Units,
                                                TypeDyno = arg_TypeofDyno,
                                                Efficiency = arg_Efficiency,
                                                Time = arg_Time,
                                                EffectiveInertia = arg_EffectiveInertia,
                                                PulseCount = arg_PulseCount,
                                                TrannyRatio = arg_TrannyRatio,
                                                PulseRev = arg_PulseRev,
                                                Dummy = 0
                                            });
                                            _currentunits = Convert.ToInt16(arg_Units);
                                            break;
                                    }
                                }
                            }
                            // Incremented for every line, including markers, so header detection
                            // stays tied to the physical line position.
                            i += 1;
                        }

                    }

                    // The refresh and summary run only when the whole file parsed, because an
                    // exception jumps straight past them to the catch.
                    typeChartRefresh();

                    SummaryOnDatagrid();


                    this.Cursor = Cursors.Arrow;
                }
            }
            catch
            {
                // Catches every exception type and shows no message to the user. typeChartRefresh
                // and SummaryOnDatagrid are not called on this path.
                this.Cursor = Cursors.Arrow;
            }
            // Runs after both the normal and the failing path, so the wait cursor set at the start
            // is always cleared.
            this.Cursor = Cursors.Arrow;
        }


        /// <summary>
        /// Only refreshes the legend. The imports themselves are started by the per-slot handlers
        /// below.
        /// </summary>
        private void cmdImport_Click(object sender, RoutedEventArgs e)
        {
            LegendShowHide();
            chartLegendOrganize();
        }

        /// <summary>
        /// Imports one .csv run file into slot 1. The file's bare name, taken from SafeFileName,
        /// becomes part of that slot's import and delete menu headers.
        /// </summary>
        private void cmdImportTest1_Click(object sender, RoutedEventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Title = "Import dalraNix Run File";
            openFileDialog.Filter = "dalraNix Run|*.csv";
            if (openFileDialog.ShowDialog() == true)
            {
                string fileName = openFileDialog.SafeFileName;
                string path = openFileDialog.FileName;
                importDynoTest(path,1, fileName);
            }
        }
        /// <summary>
        /// Same flow as the slot 1 handler, targeting grdTest2 and its menu headers.
        /// </summary>
        private void cmdImportTest2_Click(object sender, RoutedEventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Title = "Import dalraNix Run File";
            openFileDialog.Filter = "dalraNix Run|*.csv";
            if (openFileDialog.ShowDialog() == true)
            {
                string fileName = openFileDialog.SafeFileName;
                string path = openFileDialog.FileName;
                importDynoTest(path,2, fileName);
            }
        }
        /// <summary>
        /// Same flow as the slot 1 handler, targeting grdTest3 and its menu headers.
        /// </summary>
        private void cmdImportTest3_Click(object sender, RoutedEventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Title = "Import dalraNix Run File";
            openFileDialog.Filter = "dalraNix Run|*.csv";
            if (openFileDialog.ShowDialog() == true)
            {
                string fileName = openFileDialog.SafeFileName;
                string path = openFileDialog.FileName;
                importDynoTest(path,3, fileName);
            }
        }

        /// <summary>
        /// Appends the rows of a run file to the single grid chosen by test_num, without clearing
        /// it first, so importing the same file twice doubles that slot's rows. Any test_num other
        /// than 1 to 3 reads the file but adds nothing. The first line decides the column layout.
        /// Any exception ends the import with no message.
        /// </summary>
        private void importDynoTest(string path, int test_num, string fileName)
        {
            this.Cursor = Cursors.Wait;
            int i = 0;
            try
            {
                using (StreamReader sr = new StreamReader(path))
                {
                    string currentLine;
                    while ((currentLine = sr.ReadLine()) != null)
                    {
                        string[] CSVRead = currentLine.Split(',');

                        if (i == 0)
                        {
                            if (CSVRead[0] != "angularspeed")
                            {
                                importOldData = false;
                                switch (test_num)
                                {
                                    case 1:
                                        txtChartTitle.Text = CSVRead[1];
                                        txtlegend1.Text = CSVRead[3];
                                        break;
                                    case 2:
                                        txtChartTitle.Text = CSVRead[1];
                                        txtlegend2.Text = CSVRead[3];
                                        break;
                                    case 3:
                                        txtChartTitle.Text = CSVRead[1];
                                        txtlegend3.Text = CSVRead[3];
                                        break;
                                }
                            } else
                            {
                                importOldData = true;
                            }

                        }
                        // In the old layout every line after the first is data; there is no label
                        // line and there are no markers.
                        if (importOldData == true)
                        {
                            if (i > 0)
                            {
                              
                                // Old-layout column map: 0 angular speed, 1 torque, 2 mechanical
                                // power, 3 voltage, 4 current, 5 and 6 the first two temperatures,
                                // 7 electrical power, 8 units, 9 dyno type, 10 efficiency, 11
                                // time, 12 RPMV, 13 inertia, 14 pulse count, 15 ratio, 16 pulse
                                // per rev. Linear speed, mAh, Temp3 and Temp4 have no column and
                                // are set to 0.
                                float arg_angular_speed = float.Parse(CSVRead[0]);
                                float arg_RPMV = float.Parse(CSVRead[12]);
                                float arg_Linear_speed = 0;
                                float arg_Mechanical_Torque = float.Parse(CSVRead[1]);
                                float arg_Electrical_Power = float.Parse(CSVRead[7]);
                                float arg_Mechanical_Power = float.Parse(CSVRead[2]);
                                float arg_Voltage = float.Parse(CSVRead[3]);
                                float arg_Current = float.Parse(CSVRead[4]);
                                float arg_mAh = 0; 
                                float arg_Temp1 = float.Parse(CSVRead[5]);
                                float arg_Temp2 = float.Parse(CSVRead[6]);
                                float arg_Temp3 = 0;
                                float arg_Temp4 = 0;
                                float arg_Units = float.Parse(CSVRead[8]);
                                float arg_TypeofDyno = float.Parse(CSVRead[9]);
                                float arg_Efficiency = float.Parse(CSVRead[10]);
                                float arg_Time = float.Parse(CSVRead[11]);
                                float arg_EffectiveInertia = float.Parse(CSVRead[13]);
                                float arg_PulseCount = float.Parse(CSVRead[14]);
                                float arg_TrannyRatio = float.Parse(CSVRead[15]);
                                float arg_PulseRev = float.Parse(CSVRead[16]);


                                switch (test_num)
                                {
                                    case 1:
                                        (grdTest1.ItemsSource as ObservableCollection<SfChartVMMV.chartModel>).Add(new SfChartVMMV.chartModel()
                                        {
                                            AngularSpeed = arg_angular_speed,                                            
                                            RPMV = arg_RPMV,
                                            LinearSpeed = arg_Linear_speed,
                                            MechanicalTorque = arg_Mechanical_Torque,
                                            ElectricalPower = arg_Electrical_Power,
                                            MechanicalPower = arg_Mechanical_Power,
                                            Voltage = arg_Voltage,
                                            Current = arg_Current,
                                            mAh = arg_mAh,
                                            Temp1 = arg_Temp1,
                                            Temp2 = arg_Temp2,
                                            Temp3 = arg_Temp3,
                                            Temp4 = arg_Temp4,
                                            Units = arg_Units,
                                            TypeDyno = arg_TypeofDyno,
                                            Efficiency = arg_Efficiency,
                                            Time = arg_Time,
                                            EffectiveInertia = arg_EffectiveInertia,
                                            PulseCount = arg_PulseCount,
                                            TrannyRatio = arg_TrannyRatio,
                                            PulseRev = arg_PulseRev,
                                            Dummy = 0
                                        });
                                        // The headers are set again for every data row with the
                                        // same text. A file with at least one data row labels the
                                        // slot with its name; a file with none leaves the headers
                                        // unchanged.
                                        _currentunits = Convert.ToInt16(arg_Units);
                                        cmdImportTest1.Header = "Test Run #1 - " + fileName;
                                        cmdDeleteTest1.Header = cmdImportTest1.Header;
                                        break;
                                    case 2:
                                        (grdTest2.ItemsSource as ObservableCollection<SfChartVMMV.chartModel>).Add(new SfChartVMMV.chartModel()
                                        {
                                            AngularSpeed = arg_angular_speed,                                            
                                            RPMV = arg_RPMV,
                                            LinearSpeed = arg_Linear_speed,
                                            MechanicalTorque = arg_Mechanical_Torque,
                                            ElectricalPower = arg_Electrical_Power,
                                            MechanicalPower = arg_Mechanical_Power,
                                            Voltage = arg_Voltage,
                                            Current = arg_Current,
                                            mAh = arg_mAh,
                                            Temp1 = arg_Temp1,
                                            Temp2 = arg_Temp2,
                                            Temp3 = arg_Temp3,
                                            Temp4 = arg_Temp4,
                                            Units = arg_Units,
                                            TypeDyno = arg_TypeofDyno,
                                            Efficiency = arg_Efficiency,
                                            Time = arg_Time,
                                            EffectiveInertia = arg_EffectiveInertia,
                                            PulseCount = arg_PulseCount,
                                            TrannyRatio = arg_TrannyRatio,
                                            PulseRev = arg_PulseRev,
                                            Dummy = 0
                                        });
                                        _currentunits = Convert.ToInt16(arg_Units);
                                        cmdImportTest2.Header = "Test Run #2 - " + fileName;
                                        cmdDeleteTest2.Header = cmdImportTest2.Header;
                                        break;
                                    case 3:
                                        (grdTest3.ItemsSource as ObservableCollection<SfChartVMMV.chartModel>).Add(new SfChartVMMV.chartModel()
                                        {
                                            AngularSpeed = arg_angular_speed,
                                            RPMV = arg_RPMV,
                                            LinearSpeed = arg_Linear_speed,
                                            MechanicalTorque = arg_Mechanical_Torque,
                                            ElectricalPower = arg_Electrical_Power,
                                            MechanicalPower = arg_Mechanical_Power,
                                            Voltage = arg_Voltage,
                                            Current = arg_Current,
                                            mAh = arg_mAh,
                                            Temp1 = arg_Temp1,
                                            Temp2 = arg_Temp2,
                                            Temp3 = arg_Temp3,
                                            Temp4 = arg_Temp4,
                                            Units = arg_Units,
                                            TypeDyno = arg_TypeofDyno,
                                            Efficiency = arg_Efficiency,
                                            Time = arg_Time,
                                            EffectiveInertia = arg_EffectiveInertia,
                                            PulseCount = arg_PulseCount,
                                            TrannyRatio = arg_TrannyRatio,
                                            PulseRev = arg_PulseRev,
                                            Dummy = 0
                                        });
                                        _currentunits = Convert.ToInt16(arg_Units);
                                        cmdImportTest3.Header = "Test Run #3 - " + fileName;
                                        cmdDeleteTest3.Header = cmdImportTest3.Header;
                                        break;
                                }
                            }
                        }
                        else
                        {

                            //CSV has new order
                            if (i == 1)
                            {
                                if (CSVRead[9].Substring(12, 1) == "F") _tempunits = 1; else _tempunits = 2;
                            } else if ( i > 1)
                            {
                                float arg_angular_speed = float.Parse(CSVRead[0]);
                                float arg_RPMV = float.Parse(CSVRead[1]);
                                float arg_Linear_speed = float.Parse(CSVRead[2]);
                                float arg_Mechanical_Torque = float.Parse(CSVRead[3]);
                                float arg_Electrical_Power = float.Parse(CSVRead[4]);
                                float arg_Mechanical_Power = float.Parse(CSVRead[5]);
                                float arg_Voltage = float.Parse(CSVRead[6]);
                                float arg_Current = float.Parse(CSVRead[7]);
                                float arg_mAh = float.Parse(CSVRead[8]);
                                float arg_Temp1 = float.Parse(CSVRead[9]);
                                float arg_Temp2 = float.Parse(CSVRead[10]);
                                float arg_Temp3 = float.Parse(CSVRead[11]);
                                float arg_Temp4 = float.Parse(CSVRead[12]);
                                float arg_Units = float.Parse(CSVRead[13]);
                                float arg_TypeofDyno = float.Parse(CSVRead[14]);
                                float arg_Efficiency = float.Parse(CSVRead[15]);
                                float arg_Time = float.Parse(CSVRead[16]);
                                float arg_EffectiveInertia = float.Parse(CSVRead[17]);
                                float arg_PulseCount = float.Parse(CSVRead[18]);
                                float arg_TrannyRatio = float.Parse(CSVRead[19]);
                                float arg_PulseRev = float.Parse(CSVRead[20]);

                                // Here the slot comes from the caller, not from the file.
                                switch (test_num)
                                {
                                    case 1:
                                        (grdTest1.ItemsSource as ObservableCollection<SfChartVMMV.chartModel>).Add(new SfChartVMMV.chartModel()
                                        {
                                            AngularSpeed = arg_angular_speed,                                           
                                            RPMV = arg_RPMV,
                                            LinearSpeed = arg_Linear_speed,
                                            MechanicalTorque = arg_Mechanical_Torque,
                                            ElectricalPower = arg_Electrical_Power,
                                            MechanicalPower = arg_Mechanical_Power,
                                            Voltage = arg_Voltage,
                                            Current = arg_Current,
                                            mAh = arg_mAh,
                                            Temp1 = arg_Temp1,
                                            Temp2 = arg_Temp2,
                                            Temp3 = arg_Temp3,
                                            Temp4 = arg_Temp4,
                                            Units = arg_Units,
                                            TypeDyno = arg_TypeofDyno,
                                            Efficiency = arg_Efficiency,
                                            Time = arg_Time,
                                            EffectiveInertia = arg_EffectiveInertia,
                                            PulseCount = arg_PulseCount,
                                            TrannyRatio = arg_TrannyRatio,
                                            PulseRev = arg_PulseRev,
                                            Dummy = 0
                                        });
                                        _currentunits = Convert.ToInt16(arg_Units);
                                        cmdImportTest1.Header = "Test Run #1 - " + fileName;
                                        cmdDeleteTest1.Header = cmdImportTest1.Header;
                                        break;
                                    case 2:
                                        (grdTest2.ItemsSource as ObservableCollection<SfChartVMMV.chartModel>).Add(new SfChartVMMV.chartModel()
                                        {
                                            AngularSpeed = arg_angular_speed,                                            
                                            RPMV = arg_RPMV,
                                            LinearSpeed = arg_Linear_speed,
                                            MechanicalTorque = arg_Mechanical_Torque,
                                            ElectricalPower = arg_Electrical_Power,
                                            MechanicalPower = arg_Mechanical_Power,
                                            Voltage = arg_Voltage,
                                            Current = arg_Current,
                                            mAh = arg_mAh,
                                            Temp1 = arg_Temp1,
                                            Temp2 = arg_Temp2,
                                            Temp3 = arg_Temp3,
                                            Temp4 = arg_Temp4,
                                            Units = arg_Units,
                                            TypeDyno = arg_TypeofDyno,
                                            Efficiency = arg_Efficiency,
                                            Time = arg_Time,
                                            EffectiveInertia = arg_EffectiveInertia,
                                            PulseCount = arg_PulseCount,
                                            TrannyRatio = arg_TrannyRatio,
                                            PulseRev = arg_PulseRev,
                                            Dummy = 0
                                        });
                                        _currentunits = Convert.ToInt16(arg_Units);
                                        cmdImportTest2.Header = "Test Run #2 - " + fileName;
                                        cmdDeleteTest2.Header = cmdImportTest2.Header;
                                        break;
                                    case 3:
                                        (grdTest3.ItemsSource as ObservableCollection<SfChartVMMV.chartModel>).Add(new SfChartVMMV.chartModel()
                                        {
                                            AngularSpeed = arg_angular_speed,                                            
                                            RPMV = arg_RPMV,
                                            LinearSpeed = arg_Linear_speed,
                                            MechanicalTorque = arg_Mechanical_Torque,
                                            ElectricalPower = arg_Electrical_Power,
                                            MechanicalPower = arg_Mechanical_Power,
                                            Voltage = arg_Voltage,
                                            Current = arg_Current,
                                            mAh = arg_mAh,
                                            Temp1 = arg_Temp1,
                                            Temp2 = arg_Temp2,
                                            Temp3 = arg_Temp3,
                                            Temp4 = arg_Temp4,
                                            Units = arg_Units,
                                            TypeDyno = arg_TypeofDyno,
                                            Efficiency = arg_Efficiency,
                                            Time = arg_Time,
                                            EffectiveInertia = arg_EffectiveInertia,
                                            PulseCount = arg_PulseCount,
                                            TrannyRatio = arg_TrannyRatio,
                                            PulseRev = arg_PulseRev,
                                            Dummy = 0
                                        });
                                        _currentunits = Convert.ToInt16(arg_Units);
                                        cmdImportTest3.Header = "Test Run #3 - " + fileName;
                                        cmdDeleteTest3.Header = cmdImportTest3.Header;
                                        break;
                                }
                            }
                            
                        }
                        i += 1;
                    }
                }
                // Reached only when every line of the file parsed.
                typeChartRefresh();

                SummaryOnDatagrid();

                this.Cursor = Cursors.Arrow;
            }
            catch
            {
                // All exceptions end up here with no message. Rows parsed before the failing line
                // stay in the slot, but the chart refresh and the summary are skipped.
                this.Cursor = Cursors.Arrow;
            }
        }

        /// <summary> 
        /// Generates T into CSV line. 
        /// </summary> 
        /// <param name="list">The list.</param> 
        /// <returns></returns> 
        public static IEnumerable<string> ToCsv<T>(IEnumerable<T> list, List<String> orderBy = null)
        {
            // ToCsv is an iterator, so none of this runs until the caller starts enumerating. The
            // fields and properties of the static type T are looked up once, before the first
            // item, and are used only when orderBy is null.
            FieldInfo[] fields = typeof(T).GetFields();
            PropertyInfo[] properties = typeof(T).GetProperties();

            // A null list throws NullReferenceException here, when enumeration begins, not at the
            // call to ToCsv.
            foreach (T obj in list)
            {
                if (orderBy == null)
                {
                    // Without orderBy, public field values come first and then public property
                    // values, each turned into text with ToString in the current culture, with
                    // null written as an empty cell. For example, an item with a field holding 1
                    // and a property holding null gives "1,".
                    var value = string.Join(",", fields.Select(x => (x.GetValue(obj) ?? string.Empty).ToString())
                  .Concat(properties.Select(p => (p.GetValue(obj, null) ?? string.Empty).ToString())).ToArray());

                    yield return value;
                } else
                {
                    // Properties are looked up on the runtime type of each item. A name with no
                    // matching public property gives an empty cell, as does a matching property that
                    // holds null. Values are written in the invariant culture.
                    var value = string.Join(",", orderBy.Select(x => Convert.ToString(obj.GetType().GetProperty(x)?.GetValue(obj), CultureInfo.InvariantCulture)));
                    // Each yielded string is one CSV line without a line ending; the caller writes
                    // the newline.
                    yield return value;
                }
            }
        }

        /// <summary>
        /// Writes all three runs to one .tst file in the layout openDynoTest reads back. A marker
        /// line is written for every run, even an empty one, so the saved file always contains
        /// three sections.
        /// </summary>
        private void cmdSave_Click(object sender, RoutedEventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Title = "Save dalraNix Test File";
            saveFileDialog.Filter = "dalraNix Test |*.tst";
            // The current chart title is offered as the default file name.
            saveFileDialog.FileName = txtChartTitle.Text; 

            if (saveFileDialog.ShowDialog() == true)
            {
                // The wait cursor is set only when the user confirms the dialog.
                this.Cursor = Cursors.Wait;
                string path = saveFileDialog.FileName;
                string fileName = saveFileDialog.SafeFileName;

                // FileMode.Create overwrites an existing file from the beginning. The writer uses
                // the windows-1252 code page.
                using (System.IO.StreamWriter file = new System.IO.StreamWriter(System.IO.File.Open(path,FileMode.Create),Encoding.GetEncoding("windows-1252")))
                {
                    // After splitting on commas, fields 1 and 3 to 5 of this line are the title
                    // and the three legends that openDynoTest reads back.
                    string csvHeader = "Chart Title: ," + txtChartTitle.Text + ", Test Description: ," + txtlegend1.Text + "," + txtlegend2.Text + "," + txtlegend3.Text;
                    file.WriteLine(csvHeader);
                    // There are 22 labels, in the same order as the orderBy lists below.
                    // unitsBinding is called with codes 1 to 8 and 10 to 15, and the other labels
                    // get no unit text. Cell 9, " Temp. #1" plus unitsBinding(10, ...), is the
                    // cell openDynoTest inspects at character 12 to restore _tempunits.
                    csvHeader = "Angular Speed" + unitsBinding(1,_currentunits,_tempunits) + ", Kv" + unitsBinding(2, _currentunits, _tempunits) + ", Linear Speed" + unitsBinding(3, _currentunits, _tempunits) + ", Mechanical Torque" + unitsBinding(4, _currentunits, _tempunits) + ", Electrical Power" + unitsBinding(5, _currentunits, _tempunits) + ", Mechanical Power" + unitsBinding(6, _currentunits, _tempunits) + ", Voltage" + unitsBinding(7, _currentunits, _tempunits) + ", Current" + unitsBinding(8, _currentunits, _tempunits) + ", mAh, Temp. #1" + unitsBinding(10, _currentunits, _tempunits) + ", Temp. #2" + unitsBinding(11, _currentunits, _tempunits) + ", Temp. #3" + unitsBinding(12, _currentunits, _tempunits) + ", Temp. #4" + unitsBinding(13, _currentunits, _tempunits) + ", Units" +
                    ", Type of Dyno, Efficiency" + unitsBinding(14, _currentunits, _tempunits) + ", Time" + unitsBinding(15,_currentunits, _tempunits) +
                    ", Effective Inertia (kg·mm2), Pulse Count, Tranny Ratio, Pulse/Rev, Dummy";
                    file.WriteLine(csvHeader);
                    SfChartVMMV.chartModel chartModel = new SfChartVMMV.chartModel();

                    // Each marker must match, character for character, the string openDynoTest
                    // compares against.
                    file.WriteLine("Test Run #1");
                    // ToCsv is enumerated here while the file is still open. The 22 names fix the
                    // column order that openDynoTest reads, with Dummy written as the last column.
                    foreach (string line in ToCsv(
                             grdTest1.ItemsSource as ObservableCollection<SfChartVMMV.chartModel>,
                             new List<String> { "AngularSpeed", "RPMV", "LinearSpeed", "MechanicalTorque", "ElectricalPower", "MechanicalPower", "Voltage", "Current", "mAh", "Temp1", "Temp2", "Temp3",
                             "Temp4", "Units", "TypeDyno", "Efficiency", "Time", "EffectiveInertia", "PulseCount", "TrannyRatio", "PulseRev", "Dummy" }))
                        file.WriteLine(line);

                    file.WriteLine("Test Run #2");
                    foreach (string line in ToCsv(
                             grdTest2.ItemsSource as ObservableCollection<SfChartVMMV.chartModel>, 
                             new List<String> { "AngularSpeed", "RPMV", "LinearSpeed", "MechanicalTorque", "ElectricalPower", "MechanicalPower", "Voltage", "Current", "mAh", "Temp1", "Temp2", "Temp3",
                             "Temp4", "Units", "TypeDyno", "Efficiency", "Time", "EffectiveInertia", "PulseCount", "TrannyRatio", "PulseRev", "Dummy" }))
                        file.WriteLine(line);

                    file.WriteLine("Test Run #3");
                    foreach (string line in ToCsv(
                             grdTest3.ItemsSource as ObservableCollection<SfChartVMMV.chartModel>,
                             new List<String> { "AngularSpeed", "RPMV", "LinearSpeed", "MechanicalTorque", "ElectricalPower", "MechanicalPower", "Voltage", "Current", "mAh", "Temp1", "Temp2", "Temp3",
                             "Temp4", "Units", "TypeDyno", "Efficiency", "Time", "EffectiveInertia", "PulseCount", "TrannyRatio", "PulseRev", "Dummy" }))
                        file.WriteLine(line);

                }
            }
            // Runs whether or not the dialog was confirmed. If writing throws, this line is never
            // reached.
            this.Cursor = Cursors.Arrow;
        }
        #endregion

    }
}
