/*
 * Builds a one-page landscape Letter PDF that summarizes three test runs and shows a picture of
 * the chart, then opens it in a preview window. For each of the three grids, the data flows from
 * ItemsSource through maxFunction into one DataTable row, and that table feeds a PdfGrid. The
 * chart is cloned, laid out off-screen, rendered to a bitmap and written as a JPEG temp file,
 * which is then read back as a PdfBitmap. The window state it reads is _currentunits, the three
 * legend headers, the three grids and chart. The JPEG must be written before PdfBitmap opens it,
 * and the document must be saved before Close.
 */
using System;
using Syncfusion.XlsIO;
using Syncfusion.UI.Xaml.Grid;
using Syncfusion.Pdf;
using System.Data;
using Syncfusion.Pdf.Grid;
using Syncfusion.Pdf.Graphics;
using System.Windows.Controls;
using System.Windows;
using cyvoZa.SfChartVMMV;
using System.Windows.Media.Imaging;
using System.IO;
using Syncfusion.UI.Xaml.Charts;
using System.Reflection;
using System.Windows.Media;
using Rectangle = System.Windows.Shapes.Rectangle;
using System.Drawing;

namespace cyvoZa
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        private void cmdPrintChartSummary_Click(object sender, RoutedEventArgs e)
        {
            // Scale factor for the chart snapshot, applied to both the pixel size and the DPI of
            // the bitmap created further down.
            var renderQuality=5;
           // Create a new document
            var pdfDoc= new PdfDocument();
            //Set standard paper size
            pdfDoc.PageSettings.Size = PdfPageSize.Letter;
            //Set orientation landscape
            pdfDoc.PageSettings.Orientation = PdfPageOrientation.Landscape;

            //Margin left apply to all sides
            pdfDoc.PageSettings.Margins.All = 25;
            //Add a page
            var page1 = pdfDoc.Pages.Add();
            // Letter landscape is 792 by 612 points, so the 25-point margins leave a drawing area
            // of about 742 by 562 that every coordinate below is measured in.
            var g = page1.Graphics;

            PdfFont font = new PdfStandardFont(PdfFontFamily.TimesRoman, 16, PdfFontStyle.Bold);
            g.DrawString("SUMMARY TEST RESULTS (MAX)", font, PdfBrushes.Black, new PointF(0, 0));

            // The logo is read from the Media folder under the application base directory, so it
            // must ship next to the executable or PdfBitmap cannot load it.
            PdfBitmap imageBitMap = new PdfBitmap(AppDomain.CurrentDomain.BaseDirectory + @"\Media\dalraNix_color_black.png");
            // Drawn at x 630 with width 110, the logo ends at 740, just inside the 742-point area.
            g.DrawImage(imageBitMap, 630, 0, 110, 18);

            //Create a PdfGrid.
            PdfGrid pdfGrid = new PdfGrid();
            //Assign data source.

            DataTable dt = new DataTable();

            // The unit setting changes only the header text of the torque and power columns. The
            // values written into the rows come from the same properties whichever branch runs, so
            // any unit conversion has to happen before they reach these grids.
            if (_currentunits == 1)
            {
                dt.Columns.Add("Description");
                dt.Columns.Add("Ang. Speed (rev/min)");
                dt.Columns.Add("Mech. Torque (N·mm)");
                dt.Columns.Add("Electrical Power (W)");
                dt.Columns.Add("Mech. Power (W)");
                dt.Columns.Add("Voltage (V)");
                dt.Columns.Add("Current (A)");
                dt.Columns.Add("Efficiency (%)");
                
            }
            else if (_currentunits == 2)
            {
                dt.Columns.Add("Description");
                dt.Columns.Add("Ang. Speed (rev/min)");
                dt.Columns.Add("Mech. Torque (lb·ft)");
                dt.Columns.Add("Electrical Power (hp)");
                dt.Columns.Add("Mech. Power (hp)");
                dt.Columns.Add("Voltage (V)");
                dt.Columns.Add("Current (A)");
                dt.Columns.Add("Efficiency (%)");
            }
            else 
            {
                dt.Columns.Add("Description");
                dt.Columns.Add("Ang. Speed (rev/min)");
                dt.Columns.Add("Mech. Torque (oz·in)");
                dt.Columns.Add("Electrical Power (hp)");
                dt.Columns.Add("Mech. Power (hp)");
                dt.Columns.Add("Voltage (V)");
                dt.Columns.Add("Current (A)");
                dt.Columns.Add("Efficiency (%)");
            }

            // Each cell asks maxFunction for one row of the grid's ItemsSource, using a "first
            // beats second" predicate and a formatter that turns the winning row into text. The
            // speed cell is shown as value@time in seconds, and every other cell as value@speed in
            // rev/min. If a grid reference is null, ?. passes null as the source.
            dt.Rows.Add(new object[] { chartlegend1.Header,
                                        maxFunction(grdTest1?.ItemsSource, (x, y) => x.AngularSpeed > y.AngularSpeed, x => $"{ Math.Round(x.AngularSpeed, 0)}@{Math.Round(x.Time,2)}s"),
                                        maxFunction(grdTest1?.ItemsSource, (x, y) => x.MechanicalTorque > y.MechanicalTorque, x => $"{ Math.Round(x.MechanicalTorque,2)}@{Math.Round(x.AngularSpeed , 0)}rev/min"),
                                        maxFunction(grdTest1?.ItemsSource, (x, y) => x.ElectricalPower > y.ElectricalPower, x => $"{ Math.Round(x.ElectricalPower ,2)}@{Math.Round(x.AngularSpeed , 0)}rev/min"),
                                        maxFunction(grdTest1?.ItemsSource, (x, y) => x.MechanicalPower > y.MechanicalPower, x => $"{ Math.Round(x.MechanicalPower ,2)}@{Math.Round(x.AngularSpeed , 0)}rev/min"),
                                        maxFunction(grdTest1?.ItemsSource, (x, y) => x.Voltage > y.Voltage, x => $"{ Math.Round(x.Voltage,2)}@{Math.Round(x.AngularSpeed , 0)}rev/min"),
                                        maxFunction(grdTest1?.ItemsSource, (x, y) => x.Current > y.Current, x => $"{ Math.Round(x.Current ,2)}@{Math.Round(x.AngularSpeed , 0)}rev/min"),
                                        maxFunction(grdTest1?.ItemsSource, (x, y) => x.Efficiency > y.Efficiency, x => $"{ Math.Round(x.Efficiency ,2)}@{Math.Round(x.AngularSpeed , 0)}rev/min") });

            // Same seven summaries as the row above, for the second test grid.
            dt.Rows.Add(new object[] { chartlegend2.Header,
                                        maxFunction(grdTest2?.ItemsSource, (x, y) => x.AngularSpeed > y.AngularSpeed, x => $"{ Math.Round(x.AngularSpeed, 0)}@{Math.Round(x.Time,2)}s"),
                                        maxFunction(grdTest2?.ItemsSource, (x, y) => x.MechanicalTorque > y.MechanicalTorque, x => $"{ Math.Round(x.MechanicalTorque,2)}@{Math.Round(x.AngularSpeed , 0)}rev/min"),
                                        maxFunction(grdTest2?.ItemsSource, (x, y) => x.ElectricalPower > y.ElectricalPower, x => $"{ Math.Round(x.ElectricalPower ,2)}@{Math.Round(x.AngularSpeed , 0)}rev/min"),
                                        maxFunction(grdTest2?.ItemsSource, (x, y) => x.MechanicalPower > y.MechanicalPower, x => $"{ Math.Round(x.MechanicalPower ,2)}@{Math.Round(x.AngularSpeed , 0)}rev/min"),
                                        maxFunction(grdTest2?.ItemsSource, (x, y) => x.Voltage > y.Voltage, x => $"{ Math.Round(x.Voltage,2)}@{Math.Round(x.AngularSpeed , 0)}rev/min"),
                                        maxFunction(grdTest2?.ItemsSource, (x, y) => x.Current > y.Current, x => $"{ Math.Round(x.Current ,2)}@{Math.Round(x.AngularSpeed , 0)}rev/min"),
                                        maxFunction(grdTest2?.ItemsSource, (x, y) => x.Efficiency > y.Efficiency, x => $"{ Math.Round(x.Efficiency ,2)}@{Math.Round(x.AngularSpeed , 0)}rev/min") });
            // Same seven summaries for the third grid. Each row's values must stay in the same
            // order as the eight columns added above.
            dt.Rows.Add(new object[] { chartlegend3.Header,
                                        maxFunction(grdTest3?.ItemsSource, (x, y) => x.AngularSpeed > y.AngularSpeed, x => $"{ Math.Round(x.AngularSpeed, 0)}@{Math.Round(x.Time,2)}s"),
                                        maxFunction(grdTest3?.ItemsSource, (x, y) => x.MechanicalTorque > y.MechanicalTorque, x => $"{ Math.Round(x.MechanicalTorque,2)}@{Math.Round(x.AngularSpeed , 0)}rev/min"),
                                        maxFunction(grdTest3?.ItemsSource, (x, y) => x.ElectricalPower > y.ElectricalPower, x => $"{ Math.Round(x.ElectricalPower ,2)}@{Math.Round(x.AngularSpeed , 0)}rev/min"),
                                        maxFunction(grdTest3?.ItemsSource, (x, y) => x.MechanicalPower > y.MechanicalPower, x => $"{ Math.Round(x.MechanicalPower ,2)}@{Math.Round(x.AngularSpeed , 0)}rev/min"),
                                        maxFunction(grdTest3?.ItemsSource, (x, y) => x.Voltage > y.Voltage, x => $"{ Math.Round(x.Voltage,2)}@{Math.Round(x.AngularSpeed , 0)}rev/min"),
                                        maxFunction(grdTest3?.ItemsSource, (x, y) => x.Current > y.Current, x => $"{ Math.Round(x.Current ,2)}@{Math.Round(x.AngularSpeed , 0)}rev/min"),
                                        maxFunction(grdTest3?.ItemsSource, (x, y) => x.Efficiency > y.Efficiency, x => $"{ Math.Round(x.Efficiency ,2)}@{Math.Round(x.AngularSpeed , 0)}rev/min")});


            // With a DataTable source, PdfGrid takes its header from the column names and its body
            // from the three rows.
            pdfGrid.DataSource = dt;
            //Apply style to the rows.
            PdfGridRowStyle headertyle = new PdfGridRowStyle();
            headertyle.Font = new PdfStandardFont(PdfFontFamily.TimesRoman, 8f);
            headertyle.TextBrush = PdfBrushes.Black;

            // Indexes 0 to 2 are the three data rows added above. These assignments rely on
            // exactly that count, so a fourth test would need its own lines.
            pdfGrid.Rows[0].Height = 15;
            pdfGrid.Rows[1].Height = 15;
            pdfGrid.Rows[2].Height = 15;
            pdfGrid.Rows[0].Style = headertyle;
            pdfGrid.Rows[1].Style = headertyle;
            pdfGrid.Rows[2].Style = headertyle;

            PdfStringFormat formatLeft = new PdfStringFormat();
            formatLeft.Alignment = PdfTextAlignment.Left;
            formatLeft.LineAlignment = PdfVerticalAlignment.Middle;

            // All eight columns are left-aligned and vertically centred. The range 0 to 7 matches
            // the eight columns that every unit branch creates.
            pdfGrid.Columns[0].Format = formatLeft;
            pdfGrid.Columns[1].Format = formatLeft;
            pdfGrid.Columns[2].Format = formatLeft;
            pdfGrid.Columns[3].Format = formatLeft;
            pdfGrid.Columns[4].Format = formatLeft;
            pdfGrid.Columns[5].Format = formatLeft;
            pdfGrid.Columns[6].Format = formatLeft;
            pdfGrid.Columns[7].Format = formatLeft;

            PdfGridBuiltinStyleSettings settings = new PdfGridBuiltinStyleSettings();
            settings.ApplyStyleForBandedRows = true;
            settings.ApplyStyleForHeaderRow = true;

            //Apply built - in table style.
            pdfGrid.ApplyBuiltinStyle(PdfGridBuiltinStyle.PlainTable5);

            // The grid starts 30 points down so it clears the 16-point title drawn at the top.
            pdfGrid.Draw(page1, new PointF(0, 30));

                        // GetTempFileName creates an empty file and returns its path. File.Create
                        // below overwrites that file with the JPEG.
                        string temp = System.IO.Path.GetTempFileName();

                        double right1 = chart.DesiredSize.Width;
                        double bottom1 = chart.DesiredSize.Height;
                        var widthTarget = 950;
                        var heightTarget = 600;

                        JpegBitmapEncoder encoder = new JpegBitmapEncoder();
                        String path = temp;
            
            // The clone is used so that resizing it to 950 by 600 for the snapshot leaves the
            // chart on screen untouched.
            SfChart chartClone = chart.CloneSfChart() as SfChart;
          
                if (chartClone != null)
                {
                    chartClone.Width = widthTarget;
                    chartClone.Height = heightTarget;
                    // The clone is never placed in a window, so it gets no layout pass of its own.
                    // Measure and Arrange are called by hand so that DesiredSize holds real values
                    // before rendering.
                    chartClone.Measure(new System.Windows.Size(double.PositiveInfinity, double.PositiveInfinity));
                    chartClone.Arrange(new System.Windows.Rect(0, 0, chartClone.DesiredSize.Width, chartClone.DesiredSize.Height));
                  
                    // Used Reflection to render lines and markers.
                    var informationCollection = chartClone.GetType().InvokeMember("RenderSeries", BindingFlags.InvokeMethod | BindingFlags.Instance | BindingFlags.NonPublic, null, chartClone, null);
                    var render = chartClone as FrameworkElement;

                    if (render != null && encoder != null)
                    {
                    Rectangle Boundary = new Rectangle();

                    Boundary.Width = (chartClone.DesiredSize.Width);
                    Boundary.Height =(chartClone.DesiredSize.Height);
                    Boundary.Fill = new SolidColorBrush(Colors.White);

                    Boundary.Measure(new System.Windows.Size(chartClone.DesiredSize.Width, chartClone.DesiredSize.Height));
                    Boundary.Arrange(new System.Windows.Rect(0, 0, chartClone.DesiredSize.Width, chartClone.DesiredSize.Height));

                    // Scaling both pixel count and DPI by 5 keeps the same physical size at higher
                    // detail. A chart measuring 950 by 600 becomes a 4750 by 3000 pixel bitmap at
                    // 480 DPI.
                    RenderTargetBitmap bmp = new RenderTargetBitmap((int)(chartClone.DesiredSize.Width) * renderQuality, (int)(chartClone.DesiredSize.Height) * renderQuality, 96 * renderQuality, 96 * renderQuality, PixelFormats.Pbgra32);

                    // JPEG has no alpha channel, so a white rectangle is painted first to give the
                    // chart a white background wherever it draws nothing.
                    bmp.Render(Boundary as Visual);

                    // The chart is rendered on top of the white background in the same bitmap.
                    bmp.Render(render as Visual);

                    // The encoder holds one frame, so the file written below is a single JPEG
                    // image.
                    encoder.Frames.Add(BitmapFrame.Create(bmp));

                    using (System.IO.Stream stm = File.Create(path))
                        {
                        encoder.Save(stm);
                        }
                    }
                }

                // The chart image is loaded from the temp file written above, so it depends on
                // that write having happened.
                PdfBitmap s0 = new PdfBitmap(temp);
                // The chart is placed at the left edge, 90 points down, below the title and the
                // three-row table.
                g.DrawImage(s0, 0 , 90 );

                // The footer sits at y 550, near the bottom of the 562-point area. Its three
                // strings are spread across the page at x 0, 260 and 670.
                PdfFont fontBottom = new PdfStandardFont(PdfFontFamily.TimesRoman, 10);
            g.DrawString("© Copyright " + DateTime.Now.Year.ToString() + " DALRANIX, LLC. All Rights Reserved.", fontBottom, PdfBrushes.Black, new PointF(260, 550));
            // The print timestamp is formatted by DateTime.ToString in the current culture.
            g.DrawString(DateTime.Now.ToString(), fontBottom, PdfBrushes.Black, new PointF(0, 550));
            g.DrawString("www.dynolab.example", fontBottom, PdfBrushes.Black, new PointF(670, 550));

            // A second temp file holds the finished PDF so that the viewer can load it from a
            // path.
            String tempFile = System.IO.Path.GetTempFileName();
            pdfDoc.Save(tempFile);
            // Close(true) releases the document after it has been saved. Any change to pdfDoc has
            // to come before Save.
            pdfDoc.Close(true);

            PrintPreview f1 = new PrintPreview();
            // The viewer's reference path is set to the application folder, with Pdfium as its
            // rendering engine.
            string _ReferencePath = AppDomain.CurrentDomain.BaseDirectory + @"\";
            f1.pdfviewer1.ReferencePath = _ReferencePath;
            f1.pdfviewer1.RenderingEngine = Syncfusion.Windows.PdfViewer.PdfRenderingEngine.Pdfium;
            f1.pdfviewer1.Load(tempFile);
            f1.pdfviewer1.ZoomMode = Syncfusion.Windows.PdfViewer.ZoomMode.FitPage;
            // Show opens the preview without blocking, so this handler returns while the window
            // stays open.
            f1.Show();
        }

    }
}
