using System;
using System.Windows;

namespace cyvoZa
{
    public partial class MainWindow
    {
        // Handed to Dispatcher.BeginInvoke when the firmware update finishes (MainWindow.Base.cs).
        private delegate void finishedProcessDelegate(string output);

        private double powerloss(float rpm)
        {
            return 0;
        }

        private void cmdEditChartType_Click(object sender, RoutedEventArgs e)
        {
        }

        private void cmdDynoSettings_Click(object sender, RoutedEventArgs e)
        {
        }

        private void cmdPrintSummary_Click(object sender, RoutedEventArgs e)
        {
        }

        private void cmdSendTest1_Click(object sender, RoutedEventArgs e)
        {
        }

        private void cmdSendTest2_Click(object sender, RoutedEventArgs e)
        {
        }

        private void cmdSendTest3_Click(object sender, RoutedEventArgs e)
        {
        }

        private void cmdViewLabels_Click(object sender, RoutedEventArgs e)
        {
        }

        private void cmdPrintLabel_Click(object sender, RoutedEventArgs e)
        {
        }

        private void btnCalibrate_Click(object sender, RoutedEventArgs e)
        {
        }

        private void btnReCalculate_Click(object sender, RoutedEventArgs e)
        {
        }
    }
}
