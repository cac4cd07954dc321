/*
 * Holds the data a chart screen binds to: eight observable collections for chart series, chart
 * types, sequences, manual brake loads and summaries, plus three fixed lists of option strings.
 * The constructor creates every collection empty and fills the option lists, so nothing a binding
 * reads starts out null.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;

namespace cyvoZa.SfChartVMMV
{
    /// <summary>
    /// The class raises no property-change events, so code that fills the screen should add to or
    /// clear the existing collections, whose own change events reach bound views, rather than
    /// assign new ones after binding.
    /// </summary>
    public class ViewModel
    {
        public ObservableCollection<chartModel> Test1 { get; set; }
        public ObservableCollection<chartModel> Test2 { get; set; }
        public ObservableCollection<chartModel> Test3 { get; set; }
        public ObservableCollection<chartTypeModel> chartType { get; set; }
        public ObservableCollection<sequenceModel> SequenceCollection { get; set; }
        public ObservableCollection<manualbrakeloadModel> ManualBrakeLoadCollection { get; set; }
        public ObservableCollection<sequenceListModel> SequenceList { get; set; }
        public ObservableCollection<summaryModel> SummaryCollection { get; set; }

        public List<string> LiveGaugeList { get; set; }
        public List<string> CircularGaugeList { get; set; }
        public List<string> ChartTypeList { get; set; }

        public ViewModel()
        {
            Test1 = new ObservableCollection<chartModel>();
            Test2 = new ObservableCollection<chartModel>();
            Test3 = new ObservableCollection<chartModel>();
            chartType = new ObservableCollection<chartTypeModel>();
            SummaryCollection = new ObservableCollection<summaryModel>();
            SequenceCollection = new ObservableCollection<sequenceModel>();
            SequenceList = new ObservableCollection<sequenceListModel>();
            ManualBrakeLoadCollection = new ObservableCollection<manualbrakeloadModel>();
            // These are plain lists, unlike the collections above, so bound views see them only as
            // set here; any later edits are not announced.
            LiveGaugeList = new List<string>() { "None", "RPM", "kV", "RPM (1st Gear)", "kV (1st Gear)", "RPM (2nd Gear)", "kV (2nd Gear)", "Linear Speed", "Torque", "Power In", "Power Out", "Voltage", "Current", "mAh", "Temp. #1", "Temp. #2", "Temp. #3", "Ambient Temp.", "Efficiency" };
            // Entries are text with comma grouping, for example "1,000", rising from 10 to
            // 500,000. Reading one as a number needs a parse that accepts the commas.
            CircularGaugeList = new List<string>() { "10", "50", "100", "500", "1,000", "5,000", "10,000", "20,000", "30,000", "40,000", "50,000", "60,000", "70,000", "80,000", "90,000", "100,000", "250,000", "500,000" };
            // The other version's quantities with "Time" appended; no view binds this list. Index 0 is "None".
            ChartTypeList = new List<string>() { "None", "Angular Speed", "Kv", "Linear Speed", "Mechanical Torque", "Electrical Power", "Mechanical Power", "Voltage", "Current", "mAh", "Temp. #1", "Temp. #2", "Temp. #3", "Temp. #4", "Efficiency", "Time" };
        }
    }
}
