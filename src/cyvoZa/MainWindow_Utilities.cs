/*
 * Builds a per-run table of peak readings from three test grids, and exports the chart to a PDF
 * shown in a preview window. SummaryOnDatagrid empties the summary collection. For each of the
 * three test grids it asks maxFunction for the peak of every measured quantity, each paired with
 * the time or angular speed at which it occurred, and then appends one summaryModel row per run.
 * The refresh button only reruns that method. The print handler lays out a landscape Letter page
 * with a title, a logo and footer text. It renders a resized clone of the chart to a JPEG temp
 * file, draws that image on the page, saves the PDF to a second temp file and loads it into
 * PrintPreview's viewer.
 */
using cyvoZa.SfChartVMQB;
using System;
using System.IO;
using System.IO.Ports;
using System.Media;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using System.Reflection;

using Syncfusion.Pdf;
using Syncfusion.Pdf.Graphics;
using Syncfusion.Windows.PdfViewer;
using static cyvoZa.MainWindow;
using System.Collections.ObjectModel;
using cyvoZa.SfChartVMMV;
using System.Windows.Shapes;
using System.Windows.Markup;

namespace cyvoZa
{
    public partial class MainWindow : Window
    {
        void SummaryOnDatagrid()
        {
            (grdSummary.ItemsSource as ObservableCollection<summaryModel>).Clear();
            string tNo = "Test Run #1";
            string sAngularSpeed = maxFunction(grdTest1?.ItemsSource, (x, y) => { return x.AngularSpeed > y.AngularSpeed; }, (x) => string.Format("{0}@{1}s", x.AngularSpeed, x.Time));
            string sRPMV = maxFunction(grdTest1?.ItemsSource, (x, y) => { return x.RPMV > y.RPMV; }, (x) => string.Format("{0}@{1}s", x.RPMV, x.Time));
            string sLinearSpeed = maxFunction(grdTest1?.ItemsSource, (x, y) => { return x.LinearSpeed > y.LinearSpeed; }, (x) => string.Format("{0}@{1}s", x.LinearSpeed, x.Time));
            // Torque, power, voltage, current and efficiency peaks are tagged with the
            // AngularSpeed of their row and the "rev/min" unit, not with the time. The three
            // speed-type values above use Time with "s".
            string sMechanicalTorque = maxFunction(grdTest1?.ItemsSource, (x, y) => { return x.MechanicalTorque > y.MechanicalTorque; }, (x) => string.Format("{0}@{1}rev/min", x.MechanicalTorque, x.AngularSpeed));
            string sElectricalPower = maxFunction(grdTest1?.ItemsSource, (x, y) => { return x.ElectricalPower > y.ElectricalPower; }, (x) => string.Format("{0}@{1}rev/min", x.ElectricalPower, x.AngularSpeed));
            string sMechanicalPower = maxFunction(grdTest1?.ItemsSource, (x, y) => { return x.MechanicalPower > y.MechanicalPower; }, (x) => string.Format("{0}@{1}rev/min", x.MechanicalPower, x.AngularSpeed));
            string sVoltage = maxFunction(grdTest1?.ItemsSource, (x, y) => { return x.Voltage > y.Voltage; }, (x) => string.Format("{0}@{1}rev/min", x.Voltage, x.AngularSpeed));
            string sCurrent = maxFunction(grdTest1?.ItemsSource, (x, y) => { return x.Current > y.Current; }, (x) => string.Format("{0}@{1}rev/min", x.Current, x.AngularSpeed));
            string sEfficiency = maxFunction(grdTest1?.ItemsSource, (x, y) => { return x.Efficiency > y.Efficiency; }, (x) => string.Format("{0}@{1}rev/min", x.Efficiency, x.AngularSpeed));
            (grdSummary.ItemsSource as ObservableCollection<summaryModel>).Add(new summaryModel() { TestNo = tNo, AngularSpeed = sAngularSpeed, RPMV = sRPMV, LinearSpeed = sLinearSpeed, MechanicalTorque = sMechanicalTorque, ElectricalPower = sElectricalPower, MechanicalPower = sMechanicalPower, Voltage = sVoltage, Current = sCurrent, Efficiency = sEfficiency });

            // Run 2 repeats the same nine queries against grdTest2, and the summary rows end up in
            // run order 1, 2, 3.
            tNo = "Test Run #2";
            sAngularSpeed = maxFunction(grdTest2?.ItemsSource, (x, y) => { return x.AngularSpeed > y.AngularSpeed; }, (x) => string.Format("{0}@{1}s", x.AngularSpeed, x.Time));
            sRPMV = maxFunction(grdTest2?.ItemsSource, (x, y) => { return x.RPMV > y.RPMV; }, (x) => string.Format("{0}@{1}s", x.RPMV, x.Time));
            sLinearSpeed = maxFunction(grdTest2?.ItemsSource, (x, y) => { return x.LinearSpeed > y.LinearSpeed; }, (x) => string.Format("{0}@{1}s", x.LinearSpeed, x.Time));
            sMechanicalTorque = maxFunction(grdTest2?.ItemsSource, (x, y) => { return x.MechanicalTorque > y.MechanicalTorque; }, (x) => string.Format("{0}@{1}rev/min", x.MechanicalTorque, x.AngularSpeed));
            sElectricalPower = maxFunction(grdTest2?.ItemsSource, (x, y) => { return x.ElectricalPower > y.ElectricalPower; }, (x) => string.Format("{0}@{1}rev/min", x.ElectricalPower, x.AngularSpeed));
            sMechanicalPower = maxFunction(grdTest2?.ItemsSource, (x, y) => { return x.MechanicalPower > y.MechanicalPower; }, (x) => string.Format("{0}@{1}rev/min", x.MechanicalPower, x.AngularSpeed));
            sVoltage = maxFunction(grdTest2?.ItemsSource, (x, y) => { return x.Voltage > y.Voltage; }, (x) => string.Format("{0}@{1}rev/min", x.Voltage, x.AngularSpeed));
            sCurrent = maxFunction(grdTest2?.ItemsSource, (x, y) => { return x.Current > y.Current; }, (x) => string.Format("{0}@{1}rev/min", x.Current, x.AngularSpeed));
            sEfficiency = maxFunction(grdTest2?.ItemsSource, (x, y) => { return x.Efficiency > y.Efficiency; }, (x) => string.Format("{0}@{1}rev/min", x.Efficiency, x.AngularSpeed));
            (grdSummary.ItemsSource as ObservableCollection<summaryModel>).Add(new summaryModel() { TestNo = tNo, AngularSpeed = sAngularSpeed, RPMV = sRPMV, LinearSpeed = sLinearSpeed, MechanicalTorque = sMechanicalTorque, ElectricalPower = sElectricalPower, MechanicalPower = sMechanicalPower, Voltage = sVoltage, Current = sCurrent, Efficiency = sEfficiency });

            tNo = "Test Run #3";
            sAngularSpeed = maxFunction(grdTest3?.ItemsSource, (x, y) => { return x.AngularSpeed > y.AngularSpeed; }, (x) => string.Format("{0}@{1}s", x.AngularSpeed, x.Time));
            sRPMV = maxFunction(grdTest3?.ItemsSource, (x, y) => { return x.RPMV > y.RPMV; }, (x) => string.Format("{0}@{1}s", x.RPMV, x.Time));
            sLinearSpeed = maxFunction(grdTest3?.ItemsSource, (x, y) => { return x.LinearSpeed > y.LinearSpeed; }, (x) => string.Format("{0}@{1}s", x.LinearSpeed, x.Time));
            sMechanicalTorque = maxFunction(grdTest3?.ItemsSource, (x, y) => { return x.MechanicalTorque > y.MechanicalTorque; }, (x) => string.Format("{0}@{1}rev/min", x.MechanicalTorque, x.AngularSpeed));
            sElectricalPower = maxFunction(grdTest3?.ItemsSource, (x, y) => { return x.ElectricalPower > y.ElectricalPower; }, (x) => string.Format("{0}@{1}rev/min", x.ElectricalPower, x.AngularSpeed));
            sMechanicalPower = maxFunction(grdTest3?.ItemsSource, (x, y) => { return x.MechanicalPower > y.MechanicalPower; }, (x) => string.Format("{0}@{1}rev/min", x.MechanicalPower, x.AngularSpeed));
            sVoltage = maxFunction(grdTest3?.ItemsSource, (x, y) => { return x.Voltage > y.Voltage; }, (x) => string.Format("{0}@{1}rev/min", x.Voltage, x.AngularSpeed));
            sCurrent = maxFunction(grdTest3?.ItemsSource, (x, y) => { return x.Current > y.Current; }, (x) => string.Format("{0}@{1}rev/min", x.Current, x.AngularSpeed));
            sEfficiency = maxFunction(grdTest3?.ItemsSource, (x, y) => { return x.Efficiency > y.Efficiency; }, (x) => string.Format("{0}@{1}rev/min", x.Efficiency, x.AngularSpeed));
            (grdSummary.ItemsSource as ObservableCollection<summaryModel>).Add(new summaryModel() { TestNo = tNo, AngularSpeed = sAngularSpeed, RPMV = sRPMV, LinearSpeed = sLinearSpeed, MechanicalTorque = sMechanicalTorque, ElectricalPower = sElectricalPower, MechanicalPower = sMechanicalPower, Voltage = sVoltage, Current = sCurrent, Efficiency = sEfficiency });
        }

        /// <summary>
        /// Recomputes the summary from whatever the three test grids hold at the moment of the
        /// click.
        /// </summary>
        private void cmdSummaryRefresh_Click(object sender, RoutedEventArgs e)
        {
            SummaryOnDatagrid();
        }

        private void cmdPrintChart_Click(object sender, RoutedEventArgs e)
        {
            // Multiplies both the bitmap's pixel size and its DPI, so the physical size stays the
            // same while the detail grows. A 950x680 chart becomes 4750x3400 pixels at 480 DPI.
            int resolutionScale = 5; //scale would be 5, 4, 3, 2, 1

            //Create a new PDF document.
            PdfDocument document = new PdfDocument();
            // Letter in landscape is 792x612 points, so 25-point margins on all sides leave about
            // 742x562 points to draw in.
            document.PageSettings.Size = PdfPageSize.Letter;
            document.PageSettings.Orientation = PdfPageOrientation.Landscape;
            document.PageSettings.Margins.All = 25;

            //Add a page.
            PdfPage page = document.Pages.Add();
            //Create PDF graphics for the page.
            PdfGraphics graphics = page.Graphics;

            //Set the standard font.
            PdfFont font = new PdfStandardFont(PdfFontFamily.TimesRoman, 16, PdfFontStyle.Bold);
            //Draw the text.
            graphics.DrawString("TEST RESULTS GRAPH", font, PdfBrushes.Black, new System.Drawing.PointF(0, 0));

            //Load the image from the disk.
            PdfBitmap image = new PdfBitmap(AppDomain.CurrentDomain.BaseDirectory + "\\" + @"Media\dalraNix_color_black.png");
            // Places the logo at the top right as a 110x18-point box starting at x=630. Its right
            // edge at 740 stays inside the roughly 742-point usable width.
            graphics.DrawImage(image, 630, 0,110,18);

            // GetTempFileName creates an empty file with a unique name. File.Create below
            // overwrites it with the JPEG bytes, even though the name ends in .tmp.
            string imageFile = System.IO.Path.GetTempFileName();
            double w = chart.DesiredSize.Width;
            double h =chart.DesiredSize.Height;
            //embed chart
            int W = 950, H = 680;
            JpegBitmapEncoder encoder = new JpegBitmapEncoder();
            string filePath = imageFile;

            //Clone the SfChart.
            Syncfusion.UI.Xaml.Charts.SfChart clonedChart = this.chart.CloneSfChart() as Syncfusion.UI.Xaml.Charts.SfChart;
            // Working on a clone lets the chart be resized and rendered off screen without
            // changing the chart shown in the window. If cloning yields null, no image is written
            // to the temp file.
            if (clonedChart != null)
            {
                // A fixed 950x680 size is set, so measuring with unlimited space gives exactly
                // that as DesiredSize. The arrange pass then uses it.
                clonedChart.Width = W;
                clonedChart.Height = H;
                // Call the Meausre method to measure the chart contents
                clonedChart.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));

                //Call to Arrange method to make the chart, visible for rendering.
                clonedChart.Arrange(new Rect(0, 0, clonedChart.DesiredSize.Width, clonedChart.DesiredSize.Height));

                // Calls the clone's non-public instance method RenderSeries through reflection and
                // ignores its return value. If GetMethod finds no such method it returns null, and
                // the Invoke call then throws.
                object result = clonedChart.GetType().GetMethod("RenderSeries", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.InvokeMethod).Invoke(clonedChart, new object[] { });
                var chartElement = clonedChart as FrameworkElement;
                if (chartElement != null && encoder != null)
                {

                    // JPEG has no alpha channel, so a white rectangle of the chart's size gives
                    // transparent chart areas a white backing once encoded.
                    Rectangle bgRectangle = new Rectangle();
                    bgRectangle.Width = clonedChart.DesiredSize.Width;
                    bgRectangle.Height = clonedChart.DesiredSize.Height;
                    bgRectangle.Fill = new SolidColorBrush(Colors.White);
                    bgRectangle.Measure(new Size(clonedChart.DesiredSize.Width, clonedChart.DesiredSize.Height));
                    bgRectangle.Arrange(new Rect(0, 0, clonedChart.DesiredSize.Width, clonedChart.DesiredSize.Height));

                    // The (int) cast truncates the size before scaling, so a width of 950.0 gives
                    // 950*5 = 4750 pixels.
                    RenderTargetBitmap bmp = new RenderTargetBitmap((int)clonedChart.DesiredSize.Width * resolutionScale, (int)clonedChart.DesiredSize.Height * resolutionScale,
                        96 * resolutionScale, 96 * resolutionScale, PixelFormats.Pbgra32);
                    // The render order matters: the background goes first and the chart is drawn
                    // over it on the same bitmap.
                    bmp.Render(bgRectangle);
                    bmp.Render(chartElement);
                    encoder.Frames.Add(BitmapFrame.Create(bmp));
                    // File.Create truncates the temp file, and the using block closes the stream
                    // before PdfBitmap reads the file back.
                    using (Stream stream = File.Create(filePath))
                    {
                        encoder.Save(stream);
                    }
                }
            }

            //Load the image from the disk.
            PdfBitmap img = new PdfBitmap(imageFile);
            // The chart image goes 30 points down, leaving room for the 16-point title at the top.
            graphics.DrawImage(img, 0,30);

            //Set the standard font.
            PdfFont font1 = new PdfStandardFont(PdfFontFamily.TimesRoman, 10);
            //Draw the text.
            graphics.DrawString("© Copyright " + DateTime.Now.Year.ToString() + " DALRANIX, LLC. All Rights Reserved.", font1, PdfBrushes.Black , new System.Drawing.PointF(260, 550));
            graphics.DrawString(DateTime.Now.ToString(), font1, PdfBrushes.Black, new System.Drawing.PointF(0, 550));
            graphics.DrawString("DALRANIX.com", font1, PdfBrushes.Black, new System.Drawing.PointF(670, 550));


            // A second temp file holds the PDF. Save must come before Close(true), which closes
            // the document and releases its resources.
            string file = System.IO.Path.GetTempFileName();
            //Saving the PDF file.
            document.Save(file);
            //Closing the document.
            document.Close(true);

            //Load the PDF document.
            PrintPreview objPopupWindow = new PrintPreview();
            // The reference path and the Pdfium rendering engine are set before Load, so the
            // viewer is configured when it opens the file.
            string refPath = AppDomain.CurrentDomain.BaseDirectory + "\\";
            objPopupWindow.pdfviewer1.ReferencePath = refPath;
            objPopupWindow.pdfviewer1.RenderingEngine = PdfRenderingEngine.Pdfium;

            objPopupWindow.pdfviewer1.Load(file);
            // FitPage is applied after the document is loaded, so the whole landscape page shows
            // at once.
            objPopupWindow.pdfviewer1.ZoomMode = ZoomMode.FitPage;
            // Show opens the preview without blocking, so the click handler returns while the
            // window stays open.
            objPopupWindow.Show();
         }
    }
}
