/*
 * Reads a pipe-separated chart type file from the user's application data folder and fills the
 * window's controls from it. LoadAllRecords lists each name after the header line in cmbChartType
 * and then sets the selection. Changing the selection runs selecteRecord through the
 * SelectionChanged handler. selecteRecord rereads the file and copies the matching line's fields
 * into the text boxes and comboboxes. Read or parse errors are swallowed, so a missing file just
 * leaves the controls empty or unchanged.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;

namespace cyvoZa
{
    /// <summary>
    /// Interaction logic for ChartTypeWindow.xaml
    /// </summary>
    public partial class ChartTypeWindow : Window
    {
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
        public ChartTypeWindow()
        {
            InitializeComponent();
        }

        public void LoadAllRecords(int selectedIndex)
        {
            // selecteRecord builds the same path, so both methods must be changed together.
            string _chartTypeFile = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\dalraNix\ChartTypes\charttype.csv";

            int _lineCount = 0;
            cmbChartType.Items.Clear(); // clear combobox

            try
            {
                using (StreamReader sr = new StreamReader(_chartTypeFile))
                {
                    string line;
                    while (true)
                    {
                        line = sr.ReadLine();
                        if (line == null) { break; }

                        string[] columns = line.Split('|');

                        // The first line is a header and is not listed, so the third line of the
                        // file lands at combobox index 1.
                        if (_lineCount > 0)
                        {
                            // This local shadows the _name field, which therefore stays unchanged.
                            string _name = (columns[1]);
                            cmbChartType.Items.Add(_name);
                        }

                        _lineCount++;
                    }
                }
            }
            catch
            {

            }
            // Setting the index raises SelectionChanged when the value differs, which loads that
            // record's details.
            cmbChartType.SelectedIndex = selectedIndex;
        }

        public void selecteRecord()
        {
            string _chartTypeFile = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\dalraNix\ChartTypes\charttype.csv";

            try
            {
                using (StreamReader sr = new StreamReader(_chartTypeFile))
                {
                    string line;

                    while (true)
                    {
                        line = sr.ReadLine();
                        if (line == null) { break; }
                        string[] columns = line.Split('|');

                        // The ids are matched as text, so index 2 matches "2" but not "02". Every
                        // line is scanned, so if ids repeat, the last match wins.
                        if (columns[0] == cmbChartType.SelectedIndex.ToString()) // if the chart id equals the selected index
                        {
                            txtChartID.Text = columns[0];
                            txtChartTitle.Text = columns[1];
                            // A non-numeric or missing column throws here, and the empty catch
                            // leaves the fields set above already filled.
                            cmbX.SelectedIndex = int.Parse(columns[2]);
                            txtXlbl.Text = columns[3];
                            cmbY1.SelectedIndex = int.Parse(columns[4]);
                            txtY1lbl.Text = columns[5];
                            cmbY2.SelectedIndex = int.Parse(columns[6]);
                            txtY2lbl.Text = columns[7];
                            cmbY3.SelectedIndex = int.Parse(columns[8]);
                            txtY3lbl.Text = columns[9];
                            cmbY4.SelectedIndex = int.Parse(columns[10]);
                            txtY4lbl.Text = columns[11];
                            cmbStack.SelectedIndex = int.Parse(columns[12]);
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
            selecteRecord();
        }
    }
}
