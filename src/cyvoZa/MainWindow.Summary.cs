/*
 * Builds the summary grid and a printable chart report for the main window. SummaryOnDatagrid
 * empties the summary collection and adds one row per test grid (grdTest1 to grdTest3), each cell
 * showing a column's peak value with the time or RPM at which it occurred; the refresh button
 * reruns it. The print handler clones the chart, renders it off screen into a temporary JPEG, and
 * places that image in a one-page landscape Letter PDF with a header and footer. It saves the PDF
 * to a second temporary file and opens it in a PrintPreview window.
 */
using System;
using System.IO;
using System.Windows;
using System.Collections.ObjectModel;
using System.Windows.Threading;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Media3D;
using System.Windows.Media.Imaging;
using System.Windows.Shapes;
using Syncfusion.Pdf;
using Syncfusion.Pdf.Graphics;
using Syncfusion.UI.Xaml.Charts;


namespace cyvoZa
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow: Window
    {
        /// <summary>
        /// Rebuilds the summary rows from scratch, so repeated refreshes never stack duplicate
        /// rows. grdSummary.ItemsSource must already hold an ObservableCollection of summaryModel,
        /// because every Clear and Add goes through that cast.
        /// </summary>
        private void SummaryOnDatagrid()
        {
            (grdSummary.ItemsSource as ObservableCollection<SfChartVMMV.summaryModel>).Clear();
            
            // Each cell is produced by maxFunction, which gets the grid's items, a strict
            // greater-than comparison on one column and a formatter for the winning row. The
            // results are strings, not numbers.
            var testNo = "Test Run #1";
            var RPM = maxFunction(grdTest1?.ItemsSource, (x, y) => x.RPM > y.RPM, x => $"{x.RPM}@{x.Time}s");
            var KV = maxFunction(grdTest1?.ItemsSource, (x, y) => x.KV > y.KV, x => $"{x.KV}@{x.Time}s");
            var RPM1G = maxFunction(grdTest1?.ItemsSource, (x, y) => x.RPM_1G > y.RPM_1G, x => $"{x.RPM_1G}@{x.Time}s");
            var KV1G = maxFunction(grdTest1?.ItemsSource, (x, y) => x.KV_1G > y.KV_1G, x => $"{x.KV_1G}@{x.Time}s");
            var RPM2G = maxFunction(grdTest1?.ItemsSource, (x, y) => x.RPM_2G > y.RPM_2G, x => $"{x.RPM_2G}@{x.Time}s");
            var KV2G = maxFunction(grdTest1?.ItemsSource, (x, y) => x.KV_2G > y.KV_2G, x => $"{x.KV_2G}@{x.Time}s");
            var LinearSpeed = maxFunction(grdTest1?.ItemsSource, (x, y) => x.LinearSpeed > y.LinearSpeed, x => $"{x.LinearSpeed}@{x.Time}s");
            // Load-type columns (torque, power in and out, voltage, current, efficiency) are
            // labelled with the row's RPM instead of its time. For example, torque 0.4 at RPM 1200
            // becomes "0.4@1200rev/min".
            var Torque = maxFunction(grdTest1?.ItemsSource, (x, y) => x.Torque > y.Torque, x => $"{x.Torque}@{x.RPM}rev/min");
            var PowerIn = maxFunction(grdTest1?.ItemsSource, (x, y) => x.PowerIn > y.PowerIn, x => $"{x.PowerIn}@{x.RPM}rev/min");
            var PowerOut = maxFunction(grdTest1?.ItemsSource, (x, y) => x.PowerOut > y.PowerOut, x => $"{x.PowerOut}@{x.RPM}rev/min");
            var Voltage = maxFunction(grdTest1?.ItemsSource, (x, y) => x.Voltage > y.Voltage, x => $"{x.Voltage}@{x.RPM}rev/min");
            var Current = maxFunction(grdTest1?.ItemsSource, (x, y) => x.Current > y.Current, x => $"{x.Current}@{x.RPM}rev/min");
            var Efficiency = maxFunction(grdTest1?.ItemsSource, (x, y) => x.Efficiency > y.Efficiency, x => $"{x.Efficiency}@{x.RPM}rev/min");
            (grdSummary.ItemsSource as ObservableCollection<SfChartVMMV.summaryModel>).Add(new SfChartVMMV.summaryModel()
            {
                TestNo = testNo,
                RPM = RPM,
                KV = KV,
                RPM_1G = RPM1G,
                KV_1G = KV1G,
                RPM_2G = RPM2G,
                KV_2G = KV2G,
                LinearSpeed = LinearSpeed,
                Torque = Torque,
                PowerIn = PowerIn,
                PowerOut = PowerOut,
                Voltage = Voltage,
                Current = Current,
                Efficiency = Efficiency
            });
            
            
             // The locals from run 1 are reused here. Every one is reassigned before the next Add,
             // so no value from the previous run leaks into this row.
             testNo = "Test Run #2";
             RPM = maxFunction(grdTest2?.ItemsSource, (x, y) => x.RPM > y.RPM, x => $"{x.RPM}@{x.Time}s");
             KV = maxFunction(grdTest2?.ItemsSource, (x, y) => x.KV > y.KV, x => $"{x.KV}@{x.Time}s");
             RPM1G = maxFunction(grdTest2?.ItemsSource, (x, y) => x.RPM_1G > y.RPM_1G, x => $"{x.RPM_1G}@{x.Time}s");
             KV1G = maxFunction(grdTest2?.ItemsSource, (x, y) => x.KV_1G > y.KV_1G, x => $"{x.KV_1G}@{x.Time}s");
             RPM2G = maxFunction(grdTest2?.ItemsSource, (x, y) => x.RPM_2G > y.RPM_2G, x => $"{x.RPM_2G}@{x.Time}s");
             KV2G = maxFunction(grdTest2?.ItemsSource, (x, y) => x.KV_2G > y.KV_2G, x => $"{x.KV_2G}@{x.Time}s");
             LinearSpeed = maxFunction(grdTest2?.ItemsSource, (x, y) => x.LinearSpeed > y.LinearSpeed, x => $"{x.LinearSpeed}@{x.Time}s");
             Torque = maxFunction(grdTest2?.ItemsSource, (x, y) => x.Torque > y.Torque, x => $"{x.Torque}@{x.RPM}rev/min");
             PowerIn = maxFunction(grdTest2?.ItemsSource, (x, y) => x.PowerIn > y.PowerIn, x => $"{x.PowerIn}@{x.RPM}rev/min");
             PowerOut = maxFunction(grdTest2?.ItemsSource, (x, y) => x.PowerOut > y.PowerOut, x => $"{x.PowerOut}@{x.RPM}rev/min");
             Voltage = maxFunction(grdTest2?.ItemsSource, (x, y) => x.Voltage > y.Voltage, x => $"{x.Voltage}@{x.RPM}rev/min");
             Current = maxFunction(grdTest2?.ItemsSource, (x, y) => x.Current > y.Current, x => $"{x.Current}@{x.RPM}rev/min");
             Efficiency = maxFunction(grdTest2?.ItemsSource, (x, y) => x.Efficiency > y.Efficiency, x => $"{x.Efficiency}@{x.RPM}rev/min");
            (grdSummary.ItemsSource as ObservableCollection<SfChartVMMV.summaryModel>).Add(new SfChartVMMV.summaryModel()
            {
                TestNo = testNo,
                RPM = RPM,
                KV = KV,
                RPM_1G = RPM1G,
                KV_1G = KV1G,
                RPM_2G = RPM2G,
                KV_2G = KV2G,
                LinearSpeed = LinearSpeed,
                Torque = Torque,
                PowerIn = PowerIn,
                PowerOut = PowerOut,
                Voltage = Voltage,
                Current = Current,
                Efficiency = Efficiency
            });
            
             // The third run follows the same pattern against grdTest3, giving the summary exactly
             // three rows in run order.
             testNo = "Test Run #3";
             RPM = maxFunction(grdTest3?.ItemsSource, (x, y) => x.RPM > y.RPM, x => $"{x.RPM}@{x.Time}s");
             KV = maxFunction(grdTest3?.ItemsSource, (x, y) => x.KV > y.KV, x => $"{x.KV}@{x.Time}s");
             RPM1G = maxFunction(grdTest3?.ItemsSource, (x, y) => x.RPM_1G > y.RPM_1G, x => $"{x.RPM_1G}@{x.Time}s");
             KV1G = maxFunction(grdTest3?.ItemsSource, (x, y) => x.KV_1G > y.KV_1G, x => $"{x.KV_1G}@{x.Time}s");
             RPM2G = maxFunction(grdTest3?.ItemsSource, (x, y) => x.RPM_2G > y.RPM_2G, x => $"{x.RPM_2G}@{x.Time}s");
             KV2G = maxFunction(grdTest3?.ItemsSource, (x, y) => x.KV_2G > y.KV_2G, x => $"{x.KV_2G}@{x.Time}s");
             LinearSpeed = maxFunction(grdTest3?.ItemsSource, (x, y) => x.LinearSpeed > y.LinearSpeed, x => $"{x.LinearSpeed}@{x.Time}s");
             Torque = maxFunction(grdTest3?.ItemsSource, (x, y) => x.Torque > y.Torque, x => $"{x.Torque}@{x.RPM}rev/min");
             PowerIn = maxFunction(grdTest3?.ItemsSource, (x, y) => x.PowerIn > y.PowerIn, x => $"{x.PowerIn}@{x.RPM}rev/min");
             PowerOut = maxFunction(grdTest3?.ItemsSource, (x, y) => x.PowerOut > y.PowerOut, x => $"{x.PowerOut}@{x.RPM}rev/min");
             Voltage = maxFunction(grdTest3?.ItemsSource, (x, y) => x.Voltage > y.Voltage, x => $"{x.Voltage}@{x.RPM}rev/min");
             Current = maxFunction(grdTest3?.ItemsSource, (x, y) => x.Current > y.Current, x => $"{x.Current}@{x.RPM}rev/min");
             Efficiency = maxFunction(grdTest3?.ItemsSource, (x, y) => x.Efficiency > y.Efficiency, x => $"{x.Efficiency}@{x.RPM}rev/min");
            (grdSummary.ItemsSource as ObservableCollection<SfChartVMMV.summaryModel>).Add(new SfChartVMMV.summaryModel()
            {
                TestNo = testNo,
                RPM = RPM,
                KV = KV,
                RPM_1G = RPM1G,
                KV_1G = KV1G,
                RPM_2G = RPM2G,
                KV_2G = KV2G,
                LinearSpeed = LinearSpeed,
                Torque = Torque,
                PowerIn = PowerIn,
                PowerOut = PowerOut,
                Voltage = Voltage,
                Current = Current,
                Efficiency = Efficiency
            });
        }
        
        /// <summary>
        /// Lets the user recompute the summary on demand after the test grids change.
        /// </summary>
        private void cmdSummaryRefresh_Click(object sender, RoutedEventArgs e)
         {
             SummaryOnDatagrid();
         }

        /// <summary>
        /// Output goes to a preview window, not straight to a printer. The PDF and the chart image
        /// both stay as files in the temp folder.
        /// </summary>
        private void cmdPrintChart_Click(object sender, RoutedEventArgs e)
        {
            // The chart is rendered at five times its layout size and at five times 96 DPI. The
            // image stays the same physical size but has five times the pixel density, so it stays
            // sharp when printed.
            int multiplier = 5;
            Syncfusion.Pdf.PdfDocument doc = new Syncfusion.Pdf.PdfDocument();
            // A landscape Letter page is 792 by 612 points. With 25-point margins on all sides,
            // the drawable area is 742 by 562, and every drawing position below is measured inside
            // that area.
            doc.PageSettings.Size = PdfPageSize.Letter;
            doc.PageSettings.Orientation = Syncfusion.Pdf.PdfPageOrientation.Landscape;
            doc.PageSettings.Margins.All = 25;
            Syncfusion.Pdf.PdfPage page = doc.Pages.Add();
            Syncfusion.Pdf.Graphics.PdfGraphics g = page.Graphics;
            Syncfusion.Pdf.Graphics.PdfFont font = new PdfStandardFont(PdfFontFamily.TimesRoman, 16, PdfFontStyle.Bold);

            // The title sits at the top-left corner of the area inside the margins.
            g.DrawString("TEST RESULTS GRAPH", font, PdfBrushes.Black, new System.Drawing.PointF(0, 0));
            PdfBitmap image = new PdfBitmap(AppDomain.CurrentDomain.BaseDirectory + "\\" + @"Media\dalraNix_color_black.png");
            // The logo is drawn 110 wide from x=630, so it ends at 740, just inside the 742-point
            // usable width. It is read from the Media folder under the application's base
            // directory.
            g.DrawImage(image, 630, 0, 110, 18);

            // GetTempFileName creates an empty file with a unique name. The encoded chart image is
            // written over it below.
            string tempFilePath = System.IO.Path.GetTempFileName();
            int printWidth = 950;
            int printHeight = 680;
            var encoder = new System.Windows.Media.Imaging.JpegBitmapEncoder();
            var path = tempFilePath;

            // Rendering works on a clone, so resizing it to print dimensions does not disturb the
            // chart shown on screen. The JPEG is only written when the clone is an SfChart.
            if (chart.CloneSfChart() is SfChart sfchartclone)
            {
                sfchartclone.Width = printWidth;
                sfchartclone.Height = printHeight;
                // The clone is never placed on screen, so Measure and Arrange are called by hand
                // to give it a layout. Its DesiredSize then sets the bitmap size.
                sfchartclone.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
                sfchartclone.Arrange(new Rect(0, 0, sfchartclone.DesiredSize.Width, sfchartclone.DesiredSize.Height));
                // Layout alone does not draw the series, so the chart's non-public RenderSeries
                // method is invoked through reflection. This fills in the plotted data before the
                // capture.
                sfchartclone.GetType().GetMethod("RenderSeries", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.NonPublic).Invoke(sfchartclone, null);
                FrameworkElement container = sfchartclone;
                if (container != null && encoder != null)
                {
                    // A white rectangle the size of the chart is rendered first. JPEG has no alpha
                    // channel, so transparent parts of the chart would not stay see-through; the
                    // rectangle makes them white instead.
                    Rectangle bground = new Rectangle();
                    bground.Width = sfchartclone.DesiredSize.Width;
                    bground.Height = sfchartclone.DesiredSize.Height;
                    bground.Fill = new SolidColorBrush(Colors.White);
                    bground.Measure(new Size(sfchartclone.DesiredSize.Width, sfchartclone.DesiredSize.Height));
                    bground.Arrange(new Rect(0, 0, sfchartclone.DesiredSize.Width, sfchartclone.DesiredSize.Height));
                    // If DesiredSize comes out as 950 by 680, the bitmap is 4750 by 3400 pixels at
                    // 480 DPI. The casts to int truncate the width and height before they are
                    // multiplied.
                    RenderTargetBitmap renderTargetBitmap = new RenderTargetBitmap((int)sfchartclone.DesiredSize.Width * multiplier,
                        (int)sfchartclone.DesiredSize.Height * multiplier,
                        96 * multiplier, 96 * multiplier,
                        System.Windows.Media.PixelFormats.Pbgra32);
                    renderTargetBitmap.Render(bground);
                    // Render calls stack onto the same bitmap, so the chart is drawn over the
                    // white background in this order.
                    renderTargetBitmap.Render(container);
                    encoder.Frames.Add(BitmapFrame.Create(renderTargetBitmap));
                    // File.Create truncates the temp file before the encoder writes the single
                    // JPEG frame. The using block closes the stream so the PDF bitmap can read the
                    // file next.
                    using (Stream stream = File.Create(path))
                        encoder.Save(stream);
                }
            }

            // The chart image is placed 30 points down, just below the title and logo row.
            PdfBitmap img = new PdfBitmap(tempFilePath);
            g.DrawImage(img, 0, 30);

            PdfStandardFont font2 = new PdfStandardFont(PdfFontFamily.TimesRoman, 10);
            g.DrawString("© Copyright " + DateTime.Now.Year.ToString() + " dalraNix, LLC. All Rights Reserved.", font2, PdfBrushes.Black, new System.Drawing.PointF(260, 550));
            g.DrawString(DateTime.Now.ToString(), font2, PdfBrushes.Black, new System.Drawing.PointF(0, 550));
            g.DrawString("dalraNix.example", font2, PdfBrushes.Black, new System.Drawing.PointF(670, 550));
            
            // The PDF goes to its own temp file because the preview window loads it by path.
            string tempFilePath2 = System.IO.Path.GetTempFileName();
            doc.Save(tempFilePath2);
            // The document is saved before Close(true), since closing releases the document's
            // resources.
            doc.Close(true);

            var printPreview = new PrintPreview();


            // The viewer's ReferencePath is set to the application folder, with a trailing
            // backslash.
            var path2 = AppDomain.CurrentDomain.BaseDirectory + "\\";
            printPreview.pdfviewer1.ReferencePath = path2;
            printPreview.pdfviewer1.RenderingEngine = Syncfusion.Windows.PdfViewer.PdfRenderingEngine.SfPdf;
            // Load reads the file saved above. FitPage zoom then shows the whole page in the
            // preview before it is shown.
            printPreview.pdfviewer1.Load(tempFilePath2);
            printPreview.pdfviewer1.ZoomMode = Syncfusion.Windows.PdfViewer.ZoomMode.FitPage;
            printPreview.Show();
            
        }
       
    }
}
