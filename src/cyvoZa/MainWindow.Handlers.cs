using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using cyvoZa.SfChartVMMV;

namespace cyvoZa
{
    /// <summary>
    /// Handlers the main window's XAML wires, the delegate of the firmware update and the
    /// power-loss formula of the calibration.
    /// </summary>
    public partial class MainWindow
    {
        // Handed to Dispatcher.BeginInvoke when the firmware update finishes (MainWindow.Base.cs).
        private delegate void finishedProcessDelegate(string output);

        /// <summary>
        /// Power lost at this rpm: a·rpm² + b·rpm + c with a, b and c from the calibration text
        /// boxes. LineReceived adds its absolute value to the power out while calibration is applied.
        /// </summary>
        private double powerloss(float rpm)
        {
            return float.Parse(constant_a.Text) * rpm * rpm + float.Parse(constant_b.Text) * rpm + float.Parse(constant_c.Text);
        }

        /// <summary>
        /// Opens the chart type editor on the current chart type. As on a SETUP line
        /// (MainWindow.Base.cs), recorded runs go to a temp file that the editor reopens in the new
        /// main window when it closes, and this window closes.
        /// </summary>
        private void cmdEditChartType_Click(object sender, RoutedEventArgs e)
        {
            int count1 = (grdTest1.ItemsSource as ObservableCollection<chartModel>).Count();
            int count2 = (grdTest2.ItemsSource as ObservableCollection<chartModel>).Count();
            int count3 = (grdTest3.ItemsSource as ObservableCollection<chartModel>).Count();

            ChartTypeWindow window = new ChartTypeWindow();
            if (count1 + count2 + count3 > 0)
            {
                saveTempFile();
                window.tempFilePath = tmpFilePath;
            }

            window.LoadAllRecords(cmbChartType.SelectedIndex);
            window.Show();
            this.Close();
        }

        /// <summary>
        /// Opens the board's settings window exactly as a SETUP line from the board does.
        /// </summary>
        private void cmdDynoSettings_Click(object sender, RoutedEventArgs e)
        {
            ProcessGaugesData("SETUP");
        }

        private void cmdPrintSummary_Click(object sender, RoutedEventArgs e)
        {
            printSummary(false);
        }

        private void cmdSendTest1_Click(object sender, RoutedEventArgs e)
        {
            sendTestToLabel(grdTest1?.ItemsSource);
        }

        private void cmdSendTest2_Click(object sender, RoutedEventArgs e)
        {
            sendTestToLabel(grdTest2?.ItemsSource);
        }

        private void cmdSendTest3_Click(object sender, RoutedEventArgs e)
        {
            sendTestToLabel(grdTest3?.ItemsSource);
        }

        /// <summary>
        /// Opens the sticker form filled with the run's peak RPM, power out, efficiency and
        /// torque, taken as the summary table takes them. An empty run gives empty fields.
        /// </summary>
        private void sendTestToLabel(object testRows)
        {
            StickerLabelWindow window = new StickerLabelWindow();
            window.sRPM = maxFunction(testRows, (x, y) => x.RPM > y.RPM, x => $"{x.RPM}");
            window.sPower = maxFunction(testRows, (x, y) => x.PowerOut > y.PowerOut, x => $"{x.PowerOut}");
            window.sEff = maxFunction(testRows, (x, y) => x.Efficiency > y.Efficiency, x => $"{x.Efficiency}");
            window.sTorque = maxFunction(testRows, (x, y) => x.Torque > y.Torque, x => $"{x.Torque}");
            window.ShowDialog();
        }

        // The open label sheet, view-only, as the sticker form's View Labels opens it.
        private void cmdViewLabels_Click(object sender, RoutedEventArgs e)
        {
            StickerLabelSheetWindow lblWindow = new StickerLabelSheetWindow("", "", "", "", "", "", 0, true);
            lblWindow.ShowDialog();
        }

        private void cmdPrintLabel_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                PrintLabel();
            }
            catch (InvalidOperationException ex)
            {
                MessageBox.Show(ex.Message, "Print Labels", MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }

        /// <summary>
        /// Fits powerloss(rpm) = a·rpm² + b·rpm + c by least squares to test run 1, recorded with
        /// the motor running free (power out against RPM), and writes a, b and c to their text
        /// boxes. RPM is taken in thousands for the fit so the sums stay well inside double
        /// precision; a and b are scaled back afterwards.
        /// </summary>
        private void btnCalibrate_Click(object sender, RoutedEventArgs e)
        {
            ObservableCollection<chartModel> run = grdTest1.ItemsSource as ObservableCollection<chartModel>;
            if (run == null || run.Select(x => x.RPM).Distinct().Count() < 3)
            {
                MessageBox.Show("Record test run #1 with the motor running free at three or more different RPM first.", "Calibration", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }

            // s[k] = Σx^k and t[k] = Σx^k·y; the normal equations are Σ_j s[i+j]·coef[j] = t[i]
            // for the unknowns c, b, a (coef[0..2]), solved by Cramer's rule.
            double[] s = new double[5];
            double[] t = new double[3];
            foreach (chartModel row in run)
            {
                double x = row.RPM / 1000.0;
                for (int k = 0; k < 5; k++) s[k] += Math.Pow(x, k);
                for (int k = 0; k < 3; k++) t[k] += Math.Pow(x, k) * row.PowerOut;
            }

            double[,] m = { { s[0], s[1], s[2] }, { s[1], s[2], s[3] }, { s[2], s[3], s[4] } };
            double[] coef = new double[3];
            for (int j = 0; j < 3; j++)
            {
                double[,] mj = (double[,])m.Clone();
                for (int i = 0; i < 3; i++) mj[i, j] = t[i];
                coef[j] = det3(mj) / det3(m);
            }

            constant_a.Text = (coef[2] / 1000000).ToString();
            constant_b.Text = (coef[1] / 1000).ToString();
            constant_c.Text = coef[0].ToString();
        }

        private static double det3(double[,] m)
        {
            return m[0, 0] * (m[1, 1] * m[2, 2] - m[1, 2] * m[2, 1])
                 - m[0, 1] * (m[1, 0] * m[2, 2] - m[1, 2] * m[2, 0])
                 + m[0, 2] * (m[1, 0] * m[2, 1] - m[1, 1] * m[2, 0]);
        }

        /// <summary>
        /// Applies LineReceived's calibrated formulas to every recorded row: power out plus the
        /// absolute power loss, torque rebuilt from that power and the rpm, efficiency from that
        /// power over power in. Each click adds the loss again. Then redraws chart and summary.
        /// </summary>
        private void btnReCalculate_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                foreach (var run in new[] { grdTest1.ItemsSource, grdTest2.ItemsSource, grdTest3.ItemsSource })
                {
                    ObservableCollection<chartModel> rows = run as ObservableCollection<chartModel>;
                    for (int i = 0; i < rows.Count; i++)
                    {
                        chartModel row = rows[i];
                        float power = (float)Math.Abs(powerloss(row.RPM)) + row.PowerOut;
                        row.PowerOut = power;
                        if (row.RPM > 0) { row.Torque = (power * 1000) / (6.2832f * row.RPM / 60); }
                        else { row.Torque = 0; }
                        if (row.PowerIn > 0) { row.Efficiency = (power / row.PowerIn) * 100; }
                        else { row.Efficiency = 0; }
                        // chartModel raises no change events: putting the row back raises Replace,
                        // so the grid and the chart read it again.
                        rows[i] = row;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("The runs could not be recalculated. Check the calibration constants a, b and c.\r\n\r\n(" + ex.Message + ")", "Calibration", MessageBoxButton.OK, MessageBoxImage.Error);
            }

            typeChartRefresh();
            SummaryOnDatagrid();
        }
    }
}
