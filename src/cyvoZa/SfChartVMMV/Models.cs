using System.Collections.ObjectModel;

namespace cyvoZa.SfChartVMMV
{
    /// <summary>
    /// One recorded row of a test run. Properties, not fields: the grids and chart series bind to
    /// them by name and ToCsv reads them with GetProperty.
    /// </summary>
    public class chartModel
    {
        public float RPM { get; set; }
        public float KV { get; set; }
        public float RPM_1G { get; set; }
        public float KV_1G { get; set; }
        public float RPM_2G { get; set; }
        public float KV_2G { get; set; }
        public float LinearSpeed { get; set; }
        public float Torque { get; set; }
        public float PowerIn { get; set; }
        public float PowerOut { get; set; }
        public float Voltage { get; set; }
        public float Current { get; set; }
        public float mAh { get; set; }
        public float Temp1 { get; set; }
        public float Temp2 { get; set; }
        public float Temp3 { get; set; }
        public float Temp4 { get; set; }
        public float Units { get; set; }
        public float TypeDyno { get; set; }
        public float Efficiency { get; set; }
        public float Time { get; set; }
        public float Inertia { get; set; }
        public float PulseCounts { get; set; }
        public float TrannyRatio { get; set; }
        public float FlywheelMarkers { get; set; }
        public float Dummy { get; set; }
    }

    /// <summary>
    /// One row of the summary grid: the peak of each column of one run, as text.
    /// </summary>
    public class summaryModel
    {
        public string TestNo { get; set; }
        public string RPM { get; set; }
        public string KV { get; set; }
        public string RPM_1G { get; set; }
        public string KV_1G { get; set; }
        public string RPM_2G { get; set; }
        public string KV_2G { get; set; }
        public string LinearSpeed { get; set; }
        public string Torque { get; set; }
        public string PowerIn { get; set; }
        public string PowerOut { get; set; }
        public string Voltage { get; set; }
        public string Current { get; set; }
        public string Efficiency { get; set; }
    }

    /// <summary>
    /// One step of a throttle sequence: throttle in percent, time in seconds (or STOP/LOOP on the
    /// last row) and whether the step is logged (YES).
    /// </summary>
    public class sequenceModel
    {
        public float SeqThrottle { get; set; }
        public string SeqTime { get; set; }
        public string SeqLog { get; set; }
    }

    /// <summary>
    /// One line of sequencelist.csv: the sequence name and its file in the Sequences folder.
    /// </summary>
    public class sequenceListModel
    {
        public string SeqName { get; set; }
        public string SeqPath { get; set; }
    }

    public class chartTypeModel
    {
    }

    public class manualbrakeloadModel
    {
    }

    /// <summary>
    /// DataContext of the chart type editor; its grid shows the sample run in Data.
    /// </summary>
    public class chartViewModel
    {
        public ObservableCollection<chartModel> Data { get; set; }

        public chartViewModel()
        {
            Data = new ObservableCollection<chartModel>();
        }
    }
}
