/*
 * Builds a one-page landscape Letter PDF that summarises the peak readings of three test runs and
 * opens it in a preview window. The click handler calls printSummary, which draws the title and
 * logo, then has drawSummaryTable put the peaks table on the same page, then optionally captures a
 * resized clone of the on-screen chart as a JPEG and places it below the table. After the footer
 * is drawn, the document is saved to a temp file, closed, and loaded from that file into
 * PrintPreview. Both methods read window state: the units setting, the three legend headers, the
 * three run grids and the chart.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.ComponentModel;
using System.Windows.Media.Imaging;
using System.Data;
using Syncfusion.UI.Xaml.Grid;
using Syncfusion.UI.Xaml.Charts;
using System.Reflection;
using Brushes = System.Windows.Media.Brushes;
using System.Windows.Shapes;
using System.Windows.Threading;
using Syncfusion.Pdf;
using Syncfusion.Pdf.Grid;
using System.Drawing;

namespace cyvoZa
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Passes true, so the printed page carries the chart image below the summary table.
        /// </summary>
        private void cmdPrintChartSummary_Click(object sender, RoutedEventArgs e)
        {
            printSummary(true);
        }

        /// <summary>
        /// Prints the summary table (peaks of each run) to a PDF, with the chart below it when
        /// withChart is set, and shows it in the print preview.
        /// </summary>
        private void printSummary(bool withChart)
        {
            // Supersampling factor for the chart bitmap: both pixel size and DPI are multiplied by
            // it, so a 950 by 600 layout becomes 4750 by 3000 pixels at 480 DPI and keeps the same
            // physical size as at 96 DPI.
            int scale = 5;

            PdfDocument doc = new PdfDocument();
            // Landscape Letter is 792 by 612 points; with 25-point margins the drawing area is 742
            // by 562. The logo ending at x=740 and the footer at y=550 fit inside it.
            doc.PageSettings.Size = Syncfusion.Pdf.PdfPageSize.Letter;
            doc.PageSettings.Orientation = Syncfusion.Pdf.PdfPageOrientation.Landscape;
            doc.PageSettings.Margins.All = 25;
            PdfPage page = doc.Pages.Add();
            Syncfusion.Pdf.Graphics.PdfGraphics page1Graphics = page.Graphics;

            Syncfusion.Pdf.Graphics.PdfFont titlefont = new Syncfusion.Pdf.Graphics.PdfStandardFont(Syncfusion.Pdf.Graphics.PdfFontFamily.TimesRoman, 16, Syncfusion.Pdf.Graphics.PdfFontStyle.Bold);
            page1Graphics.DrawString("SUMMARY TEST RESULTS (MAX)", titlefont, Syncfusion.Pdf.Graphics.PdfBrushes.Black, new System.Drawing.PointF(0, 0));
            // The logo is loaded from the Media folder under the application's base directory, so
            // that file must ship beside the executable.
            Syncfusion.Pdf.Graphics.PdfBitmap logo = new Syncfusion.Pdf.Graphics.PdfBitmap(AppDomain.CurrentDomain.BaseDirectory + "\\Media\\dalraNix_color_black.png");
            page1Graphics.DrawImage(logo, 630, 0, 110, 18);

            // The table is drawn at y=30, between the title at y=0 and the chart placed at y=90.
            drawSummaryTable(page);


            if (withChart)
            {
                // GetTempFileName creates an empty file and returns its path; the encoder
                // overwrites it with the chart JPEG.
                string imagePath = System.IO.Path.GetTempFileName();
                var targetWidth = 950;
                var targetHeight = 600;

                JpegBitmapEncoder encoder = new JpegBitmapEncoder();
                // Sizing and rendering a clone leaves the displayed chart's own size and layout
                // unchanged.
                var actualprintChart = chart.CloneSfChart() as SfChart;
                if (actualprintChart != null)
                {
                    actualprintChart.Width = targetWidth;
                    actualprintChart.Height = targetHeight;

                    // The clone is not in any visual tree, so it gets no layout pass unless
                    // Measure and Arrange are called here; without them DesiredSize stays zero and
                    // nothing would render.
                    actualprintChart.Measure(new System.Windows.Size(double.PositiveInfinity, double.PositiveInfinity));
                    actualprintChart.Arrange(new Rect(0, 0, actualprintChart.DesiredSize.Width, actualprintChart.DesiredSize.Height));

                    // Calls the chart's non-public RenderSeries method through reflection after
                    // layout, so the series are drawn on the clone before it is captured.
                    actualprintChart.GetType().GetMethod("RenderSeries", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.InvokeMethod).Invoke(actualprintChart, new object[] { });

                    var printChart = actualprintChart as FrameworkElement;
                    if (printChart != null && encoder != null)
                    {
                        // A white rectangle of the same size is rendered first because JPEG keeps
                        // no alpha; transparent parts of the chart then come out white rather than
                        // taking whatever the encoder does with transparency.
                        var printChartBackGroundRectangle = new System.Windows.Shapes.Rectangle();
                        printChartBackGroundRectangle.Width = actualprintChart.DesiredSize.Width;
                        printChartBackGroundRectangle.Height = actualprintChart.DesiredSize.Height;
                        printChartBackGroundRectangle.Fill = new SolidColorBrush(System.Windows.Media.Colors.White);
                        printChartBackGroundRectangle.Measure(new System.Windows.Size(actualprintChart.DesiredSize.Width, actualprintChart.DesiredSize.Height));
                        printChartBackGroundRectangle.Arrange(new Rect(0, 0, actualprintChart.DesiredSize.Width, actualprintChart.DesiredSize.Height));

                        // The bitmap is the chart's desired size times scale, at 96 times scale
                        // DPI; the int casts drop any fractional pixel.
                        var sc = new RenderTargetBitmap((int)(actualprintChart.DesiredSize.Width) * scale, (int)(actualprintChart.DesiredSize.Height) * scale,
                                                        96 * scale, 96 * scale, PixelFormats.Pbgra32);
                        sc.Render(printChartBackGroundRectangle);
                        sc.Render(printChart);
                        encoder.Frames.Add(BitmapFrame.Create(sc));
                        // The file stream is disposed before PdfBitmap reads the same path below.
                        using (Stream stm = File.Create(imagePath))
                        {
                            encoder.Save(stm);
                        }
                    }
                }

                Syncfusion.Pdf.Graphics.PdfBitmap image = new Syncfusion.Pdf.Graphics.PdfBitmap(imagePath);
                // Drawn at y=90 with no size given, so the image's own dimensions and resolution
                // decide how large it appears.
                page1Graphics.DrawImage(image, 0, 90);
            }

            Syncfusion.Pdf.Graphics.PdfFont copyrightfont = new Syncfusion.Pdf.Graphics.PdfStandardFont(Syncfusion.Pdf.Graphics.PdfFontFamily.TimesRoman, 10);
            page1Graphics.DrawString("© Copyright " + DateTime.Now.Year.ToString() + " DALRANIX, LLC. All Rights Reserved.", copyrightfont, Syncfusion.Pdf.Graphics.PdfBrushes.Black, new System.Drawing.PointF(260, 550));
            page1Graphics.DrawString(DateTime.Now.ToString(), copyrightfont, Syncfusion.Pdf.Graphics.PdfBrushes.Black, new System.Drawing.PointF(0, 550));
            page1Graphics.DrawString("DALRANIX.com", copyrightfont, Syncfusion.Pdf.Graphics.PdfBrushes.Black, new System.Drawing.PointF(670, 550));

            // The document has to be saved before Close(true) releases it, and the viewer then
            // loads it back from this path.
            string tempFileName = System.IO.Path.GetTempFileName();
            doc.Save(tempFileName);
            doc.Close(true);

            PrintPreview pw = new PrintPreview();
            String referencePath = AppDomain.CurrentDomain.BaseDirectory + "\\";
            // Points the viewer at the application directory, which it uses together with the
            // Pdfium engine selected next.
            pw.pdfviewer1.ReferencePath = referencePath;
            pw.pdfviewer1.RenderingEngine = Syncfusion.Windows.PdfViewer.PdfRenderingEngine.Pdfium;
            pw.pdfviewer1.Load(tempFileName);
            // FitPage is set after Load, so the whole landscape page is shown at once.
            pw.pdfviewer1.ZoomMode = Syncfusion.Windows.PdfViewer.ZoomMode.FitPage;
            pw.Show();
        }

        /// <summary>
        /// Draws the summary table (the peak of each column of each run) on the page at y = 30;
        /// the chart-and-summary print and the summary print share it.
        /// </summary>
        private void drawSummaryTable(PdfPage page)
        {
            // Create Pdf grid with 8 columns
            PdfGrid grid = new PdfGrid();
            // A DataTable feeds the PdfGrid; its column names become the header row.
            DataTable table = new DataTable();

            // 1 selects N·mm with watt power columns, 2 selects lb·ft with horsepower, and any
            // other value falls through to oz·in with horsepower. Every branch adds the same eight
            // columns in the same order, so the column indexes used below hold for all units.
            if(_currentunits==1) //N-mm
            {
                table.Columns.Add("Description");
                table.Columns.Add("RPM");
                table.Columns.Add("Torque (N·mm)");
                table.Columns.Add("Power In (W)");
                table.Columns.Add("Power Out (W)");
                table.Columns.Add("Voltage (V)");
                table.Columns.Add("Current (A)");
                table.Columns.Add("Efficiency (%)");
            }    
            else if (_currentunits == 2) //lb-ft
            {
                table.Columns.Add("Description");
                table.Columns.Add("RPM");
                table.Columns.Add("Torque (lb·ft)");
                table.Columns.Add("Power In (hp)");
                table.Columns.Add("Power Out (hp)");
                table.Columns.Add("Voltage (V)");
                table.Columns.Add("Current (A)");
                table.Columns.Add("Efficiency (%)");
            }
            else //oz-in
            {
                table.Columns.Add("Description");
                table.Columns.Add("RPM");
                table.Columns.Add("Torque (oz·in)");
                table.Columns.Add("Power In (hp)");
                table.Columns.Add("Power Out (hp)");
                table.Columns.Add("Voltage (V)");
                table.Columns.Add("Current (A)");
                table.Columns.Add("Efficiency (%)");

            }

            table.Rows.Add(new object[] {   chartlegend1.Header,
                                            maxFunction(grdTest1?.ItemsSource,((x, y) => x.RPM > y.RPM),
                                                x => $"{Math.Round(x.RPM,0)}@{Math.Round(x.Time,2)}s"),
                                            maxFunction(grdTest1?.ItemsSource,((x, y) => x.Torque > y.Torque),
                                                x => $"{Math.Round(x.Torque,2)}@{Math.Round(x.RPM,0)}rev/min"),
                                            maxFunction(grdTest1?.ItemsSource,((x, y) => x.PowerIn > y.PowerIn),
                                                x => $"{Math.Round(x.PowerIn,2)}@{Math.Round(x.RPM,0)}rev/min"),
                                            maxFunction(grdTest1?.ItemsSource,((x, y) => x.PowerOut > y.PowerOut),
                                                x => $"{Math.Round(x.PowerOut,2)}@{Math.Round(x.RPM,0)}rev/min"),
                                            maxFunction(grdTest1?.ItemsSource,((x, y) => x.Voltage > y.Voltage),
                                                x => $"{Math.Round(x.Voltage,2)}@{Math.Round(x.RPM,0)}rev/min"),
                                            maxFunction(grdTest1?.ItemsSource,((x, y) => x.Current > y.Current),
                                                x => $"{Math.Round(x.Current,2)}@{Math.Round(x.RPM,0)}rev/min"),
                                            maxFunction(grdTest1?.ItemsSource,((x, y) => x.Efficiency > y.Efficiency),
                                                x => $"{Math.Round(x.Efficiency,2)}@{Math.Round(x.RPM,0)}rev/min") });

            // Same seven peak columns for the second run, read from grdTest2 and labelled by
            // chartlegend2.
            table.Rows.Add(new object[] {   chartlegend2.Header,
                                            maxFunction(grdTest2?.ItemsSource,((x, y) => x.RPM > y.RPM),
                                                x => $"{Math.Round(x.RPM,0)}@{Math.Round(x.Time,2)}s"),
                                            maxFunction(grdTest2?.ItemsSource,((x, y) => x.Torque > y.Torque),
                                                x => $"{Math.Round(x.Torque,2)}@{Math.Round(x.RPM,0)}rev/min"),
                                            maxFunction(grdTest2?.ItemsSource,((x, y) => x.PowerIn > y.PowerIn),
                                                x => $"{Math.Round(x.PowerIn,2)}@{Math.Round(x.RPM,0)}rev/min"),
                                            maxFunction(grdTest2?.ItemsSource,((x, y) => x.PowerOut > y.PowerOut),
                                                x => $"{Math.Round(x.PowerOut,2)}@{Math.Round(x.RPM,0)}rev/min"),
                                            maxFunction(grdTest2?.ItemsSource,((x, y) => x.Voltage > y.Voltage),
                                                x => $"{Math.Round(x.Voltage,2)}@{Math.Round(x.RPM,0)}rev/min"),
                                            maxFunction(grdTest2?.ItemsSource,((x, y) => x.Current > y.Current),
                                                x => $"{Math.Round(x.Current,2)}@{Math.Round(x.RPM,0)}rev/min"),
                                            maxFunction(grdTest2?.ItemsSource,((x, y) => x.Efficiency > y.Efficiency),
                                                x => $"{Math.Round(x.Efficiency,2)}@{Math.Round(x.RPM,0)}rev/min") });

            // Same seven peak columns for the third run; after this row the table holds exactly
            // three rows, which the row indexes below depend on.
            table.Rows.Add(new object[] {   chartlegend3.Header,
                                            maxFunction(grdTest3?.ItemsSource,((x, y) => x.RPM > y.RPM),
                                                x => $"{Math.Round(x.RPM,0)}@{Math.Round(x.Time,2)}s"),
                                            maxFunction(grdTest3?.ItemsSource,((x, y) => x.Torque > y.Torque),
                                                x => $"{Math.Round(x.Torque,2)}@{Math.Round(x.RPM,0)}rev/min"),
                                            maxFunction(grdTest3?.ItemsSource,((x, y) => x.PowerIn > y.PowerIn),
                                                x => $"{Math.Round(x.PowerIn,2)}@{Math.Round(x.RPM,0)}rev/min"),
                                            maxFunction(grdTest3?.ItemsSource,((x, y) => x.PowerOut > y.PowerOut),
                                                x => $"{Math.Round(x.PowerOut,2)}@{Math.Round(x.RPM,0)}rev/min"),
                                            maxFunction(grdTest3?.ItemsSource,((x, y) => x.Voltage > y.Voltage),
                                                x => $"{Math.Round(x.Voltage,2)}@{Math.Round(x.RPM,0)}rev/min"),
                                            maxFunction(grdTest3?.ItemsSource,((x, y) => x.Current > y.Current),
                                                x => $"{Math.Round(x.Current,2)}@{Math.Round(x.RPM,0)}rev/min"),
                                            maxFunction(grdTest3?.ItemsSource,((x, y) => x.Efficiency > y.Efficiency),
                                                x => $"{Math.Round(x.Efficiency,2)}@{Math.Round(x.RPM,0)}rev/min") });

            // Assign data source to the grid
            grid.DataSource = table;
            // One shared 8-point Times Roman style is applied to every data row so the seven value
            // strings fit across the landscape page.
            PdfGridRowStyle style = new PdfGridRowStyle();
            style.Font = new Syncfusion.Pdf.Graphics.PdfStandardFont(Syncfusion.Pdf.Graphics.PdfFontFamily.TimesRoman, 8);
            style.TextBrush = Syncfusion.Pdf.Graphics.PdfBrushes.Black;

            // Set row height
            grid.Rows[0].Height = 15;
            // Only three data rows exist, so indexes 0 to 2 cover them all; a fourth run row would
            // need its own height and style here.
            grid.Rows[1].Height = 15;
            grid.Rows[2].Height = 15;
            grid.Rows[0].Style = style;
            grid.Rows[1].Style = style;
            grid.Rows[2].Style = style;

            // Left-aligned, vertically centred text within the 15-point rows.
            Syncfusion.Pdf.Graphics.PdfStringFormat format = new Syncfusion.Pdf.Graphics.PdfStringFormat();
            format.Alignment=Syncfusion.Pdf.Graphics.PdfTextAlignment.Left;
            format.LineAlignment = Syncfusion.Pdf.Graphics.PdfVerticalAlignment.Middle;

            // Columns 0 to 7 are the eight columns added in whichever units branch ran.
            grid.Columns[0].Format = format;
            grid.Columns[1].Format = format;
            grid.Columns[2].Format = format;
            grid.Columns[3].Format = format;
            grid.Columns[4].Format = format;
            grid.Columns[5].Format = format;
            grid.Columns[6].Format = format;
            grid.Columns[7].Format = format;


            // Define grid built-in style settings
            PdfGridBuiltinStyleSettings settings = new PdfGridBuiltinStyleSettings();
            settings.ApplyStyleForBandedRows = true;
            settings.ApplyStyleForHeaderRow = true;
            // PlainTable5 is the built-in look applied to the whole grid, header included.
            grid.ApplyBuiltinStyle(Syncfusion.Pdf.PdfGridBuiltinStyle.PlainTable5);
            // Draw grid
            grid.Draw(page, new PointF(0, 30));
        }

    }
}
