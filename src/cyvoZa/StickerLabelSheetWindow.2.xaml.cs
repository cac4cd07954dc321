/*
 * Shows one label sheet, can add an incoming item to it, saves the sheet with a completed flag and
 * the user's print margins, and draws the sheet's unprinted labels into a one-page Letter PDF for
 * preview. The constructor only stores the item values and the ViewOnly flag. The sheet is chosen
 * and filled in Window_Loaded through LabelPrintingViewModel, which is also the window's
 * DataContext. Save and Print both read the sheet id and the checkbox, call Savelabels and write
 * the margins to application settings. Save then closes the window, while Print reloads the view
 * model and draws a 7-column by 11-row grid at a fixed 72 pt by 65 pt pitch. The PDF goes to a
 * temporary file that opens in a PrintPreview window, and this window stays open behind it.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Shapes;
using Syncfusion.Pdf;
using Syncfusion.Pdf.Graphics;
using System.Drawing;
using System.IO;
using Syncfusion.Windows.PdfViewer;
using LabelSticker.ViewModels;

namespace cyvoZa
{
    /// <summary>
    /// Interaction logic for StickerLabelSheetWindow.xaml
    /// </summary>
    public partial class StickerLabelSheetWindow : Window
    {
        /// <summary>
        /// View model that holds the sheet's per-position data. It is created in the constructor
        /// with db, set as DataContext, and its members are read directly by the Print handler for
        /// every label position.
        /// </summary>
        LabelPrintingViewModel vm;
        /// <summary>
        /// Handed to the view model's constructor; this class keeps the reference but calls nothing
        /// on it itself.
        /// </summary>
        LabelSticker.DbClass db; 
        /// <summary>
        /// Item values from the constructor, kept until Window_Loaded passes them to
        /// FillItemInLabel; the window never changes them.
        /// </summary>
        string model, RPM, Power, Eff, Torque, PN;
        /// <summary>
        /// Passed on unchanged to FillItemInLabel along with the item values.
        /// </summary>
        int isPrinted;
        /// <summary>
        /// When true, Window_Loaded skips FillItemInLabel, so the sheet is shown and can still be
        /// saved or printed but gets no new item.
        /// </summary>
        bool ViewOnly;

        /// <summary>
        /// Only builds the view model and stores the arguments; choosing and loading a sheet waits
        /// for the Loaded event, so nothing here touches sheet data.
        /// </summary>
        public StickerLabelSheetWindow(string _model, string _RPM, string _Power, string _Eff, string _Torque,
        string _PN, int _isPrinted, bool _ViewOnly = false)
        {
            db = new LabelSticker.DbClass();
            vm = new LabelSticker.ViewModels.LabelPrintingViewModel(db);
            InitializeComponent();
            model = _model;
            RPM = _RPM;
            Power = _Power;
            Eff = _Eff;
            Torque = _Torque;
            PN = _PN;
            isPrinted = _isPrinted;
            ViewOnly = _ViewOnly;
            // Assigned after every field is set, so anything bound in the XAML sees vm from here
            // on.
            this.DataContext = vm;
        }

        private void txtSerialNo_Copy_TextChanged(object sender, TextChangedEventArgs e)
        {

        }

        /// <summary>
        /// Runs when the window loads. ManageSheet picks the sheet id; if it throws
        /// InvalidOperationException, the message is shown and the window closes. Otherwise the id
        /// is displayed, the view model is loaded for that id, the incoming item is added unless
        /// ViewOnly, and the saved margins are copied into the text boxes.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            int xSheetId;
            // Only InvalidOperationException is caught here; any other exception from ManageSheet
            // leaves this handler unhandled.
            try
            {
                xSheetId = vm.ManageSheet();
            }
            catch (InvalidOperationException ex)
            {
                // The exception's own message is shown. Close and return then end the handler, so
                // txtSheetId stays unset and neither AssignDbvaluesViewModelProperties nor
                // FillItemInLabel runs.
                MessageBox.Show(ex.Message, "Label Sheet", MessageBoxButton.OK, MessageBoxImage.Hand);
                Close();
                return;
            }
            // The id is kept only as text; the Save and Print handlers parse it back from
            // txtSheetId instead of reading a field.
            txtSheetId.Text = xSheetId.ToString();
            // Runs before FillItemInLabel and with the same id, so both view-model calls act on
            // the sheet that ManageSheet chose.
            vm.AssignDbvaluesViewModelProperties(xSheetId);
            // The constructor's values, isPrinted included, go to the view model with the sheet
            // id. In ViewOnly mode this call is skipped entirely.
            if (!ViewOnly) vm.FillItemInLabel(model, RPM, Power, Eff, Torque, PN, isPrinted, xSheetId);
            // Read after both view-model calls, so intCount is taken as it stands after any add.
            // The dialog only informs: the handler goes on to load the margins, and the window
            // stays open.
            if (vm.intCount == 78)
            {
                MessageBox.Show("Label Sheet is full. You must change the status of the sheet to complete before assigning a new label.", "Label Sheet is Full", MessageBoxButton.OK, MessageBoxImage.Hand);
            }

            // Settings values are shown through ToString, so they use the current culture's number
            // format, the same culture float.Parse uses when Save or Print reads them back.
            txtTopMargin.Text = Properties.Settings.Default["labelTopMargin"].ToString();
            txtLeftMargin.Text = Properties.Settings.Default["labelLeftMargin"].ToString();

        }

        /// <summary>
        /// Saves the sheet and the margins, then closes. The sheet id comes back from txtSheetId
        /// and the completed flag from chkCompleted.
        /// </summary>
        private void cmdSave_Click(object sender, RoutedEventArgs e)
        {
            int xSheetId = 0;
            int xSheetstatus = 0;
            // An empty text box gives id 0. Any other text must be a valid integer, or Int32.Parse
            // throws a FormatException before anything is saved.
            if (txtSheetId.Text == "")
                xSheetId = 0;
            else
                xSheetId = Int32.Parse(txtSheetId.Text);


            // IsChecked is a nullable bool. Only an explicit false gives status 0; both true and
            // null (indeterminate) take the else branch and give status 1.
            if (chkCompleted.IsChecked == false)
            {
                xSheetstatus = 0;
            }
            else
                xSheetstatus = 1;

            // Savelabels runs before the margins are parsed. If a margin box holds non-numeric
            // text, float.Parse throws after the labels are already saved, no margin is stored and
            // the window stays open.
            vm.Savelabels(xSheetId, xSheetstatus);
            Properties.Settings.Default["labelTopMargin"] = float.Parse(txtTopMargin.Text);
            Properties.Settings.Default["labelLeftMargin"] = float.Parse(txtLeftMargin.Text);
            // Writes the new margin values so the next Loaded handler, and the Print handler
            // below, read them back.
            Properties.Settings.Default.Save();
            // Reached only if every step above succeeded; any exception leaves the window open.
            this.Close();

        }

        /// <summary>
        /// Does everything Save does except close the window, then reloads the view-model data for
        /// the sheet and draws its unprinted labels into a new one-page Letter PDF that opens in a
        /// preview window. This window stays open after the preview appears.
        /// </summary>
        private void cmdPrint_Click(object sender, RoutedEventArgs e)
        {
            int xSheetId = 0;
            int xSheetstatus = 0;
            // Parsed the same way as in Save: empty text gives 0, and other non-integer text
            // throws before Savelabels.
            if (txtSheetId.Text == "")
                xSheetId = 0;
            else
                xSheetId = Int32.Parse(txtSheetId.Text);

            // As in Save, a null IsChecked counts as completed.
            if (chkCompleted.IsChecked == false)
            {
                xSheetstatus = 0;
            }
            else
                xSheetstatus = 1;
            // The save comes first, so the reload and the drawing below start from the sheet as
            // just stored.
            vm.Savelabels(xSheetId, xSheetstatus);
            // Margins are written to settings here and read back from settings below, so the PDF
            // uses exactly the saved values.
            Properties.Settings.Default["labelTopMargin"] = float.Parse(txtTopMargin.Text);
            Properties.Settings.Default["labelLeftMargin"] = float.Parse(txtLeftMargin.Text);
            Properties.Settings.Default.Save();
            // Called after Savelabels and before any vm.str…/…_isprinted member is read, so every
            // position is drawn from values loaded after the save. With an empty txtSheetId it is
            // called with 0.
            vm.AssignDbvaluesViewModelProperties(xSheetId);

            // Scale factor for every millimetre value below: 20 × 2.857143 = 57.14 pt for the
            // label width and 18 × 2.857143 = 51.43 pt for the text height.
            const float mmToPointRatio = 2.857143f;

            float xTop;
            float xLeft;
            float xColumnGap;
            float xRowGap;
            float xwidth;
            float xheight_txt;
            // Horizontal padding. The black band is 2 × vgap wider than the text area and starts
            // vgap to its left, and each posx adds vgap, so a band's left edge falls on its
            // column's 72 pt boundary.
            float vgap = 5.0f;

            // Top margin in points from the saved millimetre value, for example 10 mm gives 28.57
            // pt. A setting that does not parse as a float throws here.
            xTop = float.Parse(Properties.Settings.Default["labelTopMargin"].ToString()) * mmToPointRatio;
            // vgap is subtracted here and added back in every posx. With a 5 mm setting the page
            // margin is 14.29 - 5 = 9.29 pt, so the first column's text starts at 9.29 + 5 = 14.29
            // pt, the configured value, and its band starts 5 pt further left.
            xLeft = (float.Parse(Properties.Settings.Default["labelLeftMargin"].ToString()) * mmToPointRatio) - vgap;
            // The gap between columns: 5.2 mm = 14.86 pt. Column pitch is xColumnGap + xwidth =
            // 14.86 + 57.14 = 72 pt.
            xColumnGap = 5.2f * mmToPointRatio;
            // The gap between rows: 4.75 mm = 13.57 pt. Row pitch is this plus xheight_txt = 13.57
            // + 51.43 = 65 pt.
            xRowGap = 4.75f * mmToPointRatio;

            // Text-area width of 57.14 pt. Every DrawString rectangle uses it, and the band adds
            // 10 pt to it.
            xwidth = 20f * mmToPointRatio;
            // Label text height of 51.43 pt. The caption rectangle uses xheight_txt - 21, and the
            // row pitch adds xRowGap to it.
            xheight_txt = 18f * mmToPointRatio;

            // A single page holds all 77 positions of the 7 × 11 grid, so nothing flows onto a
            // second page.
            PdfDocument doc = new PdfDocument();
            // Letter portrait is 612 × 792 pt. The rightmost band ends at 432 + 67.14 = 499.14 pt
            // past the left margin, and the last row's text height ends at 650 + 51.43 = 701.43 pt
            // past the top margin.
            doc.PageSettings.Size = PdfPageSize.Letter;
            doc.PageSettings.Orientation = PdfPageOrientation.Portrait;

            // The top margin is 3 pt less than the saved value: 10 mm gives 28.57 - 3 = 25.57 pt,
            // and the first row's band tops (posy 0) sit there.
            doc.PageSettings.Margins.Top = xTop - 3f;
            doc.PageSettings.Margins.Left = xLeft;
            // Right and bottom margins are zero, so the only offsets are the top and left ones
            // taken from settings.
            doc.PageSettings.Margins.Right = 0;
            doc.PageSettings.Margins.Bottom = 0f;

            // The page settings above are assigned before Pages.Add creates the page.
            PdfPage newpage = doc.Pages.Add();


            // Text goes through this page's graphics, while the band rectangle is drawn through
            // the page object itself; both take their positions from the same posx/posy values.
            PdfGraphics graph = newpage.Graphics;
            // label A placement
            // label A placement
            string txtModel_A1 = "";
            // Per-position locals start empty and false, and each is overwritten from the view
            // model just before its label is drawn. Letters A–K name the eleven rows and digits
            // 1–7 the seven columns.
            string txtpn_A1 = "";
            string txtDesc_A1 = "";
            // false means not yet printed, the only state that gets drawn.
            bool xPrint_A1 = false;

            string txtModel_A2 = "";
            string txtpn_A2 = "";
            string txtDesc_A2 = "";
            bool xPrint_A2 = false;

            string txtModel_A3 = "";
            string txtpn_A3 = "";
            string txtDesc_A3 = "";
            bool xPrint_A3 = false;

            string txtModel_A4 = "";
            string txtpn_A4 = "";
            string txtDesc_A4 = "";
            bool xPrint_A4 = false;

            string txtModel_A5 = "";
            string txtpn_A5 = "";
            string txtDesc_A5 = "";
            bool xPrint_A5 = false;

            string txtModel_A6 = "";
            string txtpn_A6 = "";
            string txtDesc_A6 = "";
            bool xPrint_A6 = false;

            string txtModel_A7 = "";
            string txtpn_A7 = "";
            string txtDesc_A7 = "";
            bool xPrint_A7 = false;


            // Second row placement

            string txtModel_B1 = "";
            // Row B locals, drawn at posy = 65.
            string txtpn_B1 = "";
            string txtDesc_B1 = "";
            bool xPrint_B1 = false;

            string txtModel_B2 = "";
            string txtpn_B2 = "";
            string txtDesc_B2 = "";
            bool xPrint_B2 = false;

            string txtModel_B3 = "";
            string txtpn_B3 = "";
            string txtDesc_B3 = "";
            bool xPrint_B3 = false;

            string txtModel_B4 = "";
            string txtpn_B4 = "";
            string txtDesc_B4 = "";
            bool xPrint_B4 = false;

            string txtModel_B5 = "";
            string txtpn_B5 = "";
            string txtDesc_B5 = "";
            bool xPrint_B5 = false;

            string txtModel_B6 = "";
            string txtpn_B6 = "";
            string txtDesc_B6 = "";
            bool xPrint_B6 = false;

            string txtModel_B7 = "";
            string txtpn_B7 = "";
            string txtDesc_B7 = "";
            bool xPrint_B7 = false;

            // Third row placement
            string txtModel_C1 = "";
            // Row C locals, posy = 130.
            string txtpn_C1 = "";
            string txtDesc_C1 = "";
            bool xPrint_C1 = false;

            string txtModel_C2 = "";
            string txtpn_C2 = "";
            string txtDesc_C2 = "";
            bool xPrint_C2 = false;

            string txtModel_C3 = "";
            string txtpn_C3 = "";
            string txtDesc_C3 = "";
            bool xPrint_C3 = false;

            string txtModel_C4 = "";
            string txtpn_C4 = "";
            string txtDesc_C4 = "";
            bool xPrint_C4 = false;

            string txtModel_C5 = "";
            string txtpn_C5 = "";
            string txtDesc_C5 = "";
            bool xPrint_C5 = false;

            string txtModel_C6 = "";
            string txtpn_C6 = "";
            string txtDesc_C6 = "";
            bool xPrint_C6 = false;

            string txtModel_C7 = "";
            string txtpn_C7 = "";
            string txtDesc_C7 = "";
            bool xPrint_C7 = false;

            // 4th row placement
            string txtModel_D1 = "";
            // Row D locals, posy = 195.
            string txtpn_D1 = "";
            string txtDesc_D1 = "";
            bool xPrint_D1 = false;

            string txtModel_D2 = "";
            string txtpn_D2 = "";
            string txtDesc_D2 = "";
            bool xPrint_D2 = false;

            string txtModel_D3 = "";
            string txtpn_D3 = "";
            string txtDesc_D3 = "";
            bool xPrint_D3 = false;

            string txtModel_D4 = "";
            string txtpn_D4 = "";
            string txtDesc_D4 = "";
            bool xPrint_D4 = false;

            string txtModel_D5 = "";
            string txtpn_D5 = "";
            string txtDesc_D5 = "";
            bool xPrint_D5 = false;

            string txtModel_D6 = "";
            string txtpn_D6 = "";
            string txtDesc_D6 = "";
            bool xPrint_D6 = false;

            string txtModel_D7 = "";
            string txtpn_D7 = "";
            string txtDesc_D7 = "";
            bool xPrint_D7 = false;

            // 5th row placement
            string txtModel_E1 = "";
            // Row E locals, posy = 260.
            string txtpn_E1 = "";
            string txtDesc_E1 = "";
            bool xPrint_E1 = false;

            string txtModel_E2 = "";
            string txtpn_E2 = "";
            string txtDesc_E2 = "";
            bool xPrint_E2 = false;

            string txtModel_E3 = "";
            string txtpn_E3 = "";
            string txtDesc_E3 = "";
            bool xPrint_E3 = false;

            string txtModel_E4 = "";
            string txtpn_E4 = "";
            string txtDesc_E4 = "";
            bool xPrint_E4 = false;

            string txtModel_E5 = "";
            string txtpn_E5 = "";
            string txtDesc_E5 = "";
            bool xPrint_E5 = false;

            string txtModel_E6 = "";
            string txtpn_E6 = "";
            string txtDesc_E6 = "";
            bool xPrint_E6 = false;

            string txtModel_E7 = "";
            string txtpn_E7 = "";
            string txtDesc_E7 = "";
            bool xPrint_E7 = false;

            // 6th row placement
            string txtModel_F1 = "";
            // Row F locals, posy = 325.
            string txtpn_F1 = "";
            string txtDesc_F1 = "";
            bool xPrint_F1 = false;

            string txtModel_F2 = "";
            string txtpn_F2 = "";
            string txtDesc_F2 = "";
            bool xPrint_F2 = false;

            string txtModel_F3 = "";
            string txtpn_F3 = "";
            string txtDesc_F3 = "";
            bool xPrint_F3 = false;

            string txtModel_F4 = "";
            string txtpn_F4 = "";
            string txtDesc_F4 = "";
            bool xPrint_F4 = false;

            string txtModel_F5 = "";
            string txtpn_F5 = "";
            string txtDesc_F5 = "";
            bool xPrint_F5 = false;

            string txtModel_F6 = "";
            string txtpn_F6 = "";
            string txtDesc_F6 = "";
            bool xPrint_F6 = false;

            string txtModel_F7 = "";
            string txtpn_F7 = "";
            string txtDesc_F7 = "";
            bool xPrint_F7 = false;

            // 7TH row placement
            string txtModel_G1 = "";
            // Row G locals, posy = 390.
            string txtpn_G1 = "";
            string txtDesc_G1 = "";
            bool xPrint_G1 = false;

            string txtModel_G2 = "";
            string txtpn_G2 = "";
            string txtDesc_G2 = "";
            bool xPrint_G2 = false;

            string txtModel_G3 = "";
            string txtpn_G3 = "";
            string txtDesc_G3 = "";
            bool xPrint_G3 = false;

            string txtModel_G4 = "";
            string txtpn_G4 = "";
            string txtDesc_G4 = "";
            bool xPrint_G4 = false;

            string txtModel_G5 = "";
            string txtpn_G5 = "";
            string txtDesc_G5 = "";
            bool xPrint_G5 = false;

            string txtModel_G6 = "";
            string txtpn_G6 = "";
            string txtDesc_G6 = "";
            bool xPrint_G6 = false;

            string txtModel_G7 = "";
            string txtpn_G7 = "";
            string txtDesc_G7 = "";
            bool xPrint_G7 = false;

            // Row 8 locations
            string txtModel_H1 = "";
            // Row H locals, posy = 455.
            string txtpn_H1 = "";
            string txtDesc_H1 = "";
            bool xPrint_H1 = false;

            string txtModel_H2 = "";
            string txtpn_H2 = "";
            string txtDesc_H2 = "";
            bool xPrint_H2 = false;

            string txtModel_H3 = "";
            string txtpn_H3 = "";
            string txtDesc_H3 = "";
            bool xPrint_H3 = false;

            string txtModel_H4 = "";
            string txtpn_H4 = "";
            string txtDesc_H4 = "";
            bool xPrint_H4 = false;

            string txtModel_H5 = "";
            string txtpn_H5 = "";
            string txtDesc_H5 = "";
            bool xPrint_H5 = false;

            string txtModel_H6 = "";
            string txtpn_H6 = "";
            string txtDesc_H6 = "";
            bool xPrint_H6 = false;

            string txtModel_H7 = "";
            string txtpn_H7 = "";
            string txtDesc_H7 = "";
            bool xPrint_H7 = false;

            // ROW 9 locations
            string txtModel_I1 = "";
            string txtpn_I1 = "";
            string txtDesc_I1 = "";
            bool xPrint_I1 = false;

            string txtModel_I2 = "";
            string txtpn_I2 = "";
            string txtDesc_I2 = "";
            bool xPrint_I2 = false;

            string txtModel_I3 = "";
            string txtpn_I3 = "";
            string txtDesc_I3 = "";
            bool xPrint_I3 = false;

            string txtModel_I4 = "";
            string txtpn_I4 = "";
            string txtDesc_I4 = "";
            bool xPrint_I4 = false;

            string txtModel_I5 = "";
            string txtpn_I5 = "";
            string txtDesc_I5 = "";
            bool xPrint_I5 = false;

            string txtModel_I6 = "";
            string txtpn_I6 = "";
            string txtDesc_I6 = "";
            bool xPrint_I6 = false;

            string txtModel_I7 = "";
            string txtpn_I7 = "";
            string txtDesc_I7 = "";
            bool xPrint_I7 = false;

            // row 10 locations
            string txtModel_J1 = "";
            // Row J locals, posy = 585.
            string txtpn_J1 = "";
            string txtDesc_J1 = "";
            bool xPrint_J1 = false;

            string txtModel_J2 = "";
            string txtpn_J2 = "";
            string txtDesc_J2 = "";
            bool xPrint_J2 = false;

            string txtModel_J3 = "";
            string txtpn_J3 = "";
            string txtDesc_J3 = "";
            bool xPrint_J3 = false;

            string txtModel_J4 = "";
            string txtpn_J4 = "";
            string txtDesc_J4 = "";
            bool xPrint_J4 = false;

            string txtModel_J5 = "";
            string txtpn_J5 = "";
            string txtDesc_J5 = "";
            bool xPrint_J5 = false;

            string txtModel_J6 = "";
            string txtpn_J6 = "";
            string txtDesc_J6 = "";
            bool xPrint_J6 = false;

            string txtModel_J7 = "";
            string txtpn_J7 = "";
            string txtDesc_J7 = "";
            bool xPrint_J7 = false;

            // row 11 locations
            string txtModel_K1 = "";
            // Row K locals, the last row, posy = 650.
            string txtpn_K1 = "";
            string txtDesc_K1 = "";
            bool xPrint_K1 = false;

            string txtModel_K2 = "";
            string txtpn_K2 = "";
            string txtDesc_K2 = "";
            bool xPrint_K2 = false;

            string txtModel_K3 = "";
            string txtpn_K3 = "";
            string txtDesc_K3 = "";
            bool xPrint_K3 = false;

            string txtModel_K4 = "";
            string txtpn_K4 = "";
            string txtDesc_K4 = "";
            bool xPrint_K4 = false;

            string txtModel_K5 = "";
            string txtpn_K5 = "";
            string txtDesc_K5 = "";
            bool xPrint_K5 = false;

            string txtModel_K6 = "";
            string txtpn_K6 = "";
            string txtDesc_K6 = "";
            bool xPrint_K6 = false;

            string txtModel_K7 = "";
            string txtpn_K7 = "";
            string txtDesc_K7 = "";
            bool xPrint_K7 = false;

            // Header text printed in white on the black band of each drawn label, centred over the
            // text width.
            string DYNO = "DALRANIX® DYNO";
            // 5.5 pt bold for the header, slightly larger than the 5 pt fonts used in the rest of
            // the label.
            Syncfusion.Pdf.Graphics.PdfTrueTypeFont xsmalldynofont =
                new Syncfusion.Pdf.Graphics.PdfTrueTypeFont(new System.Drawing.Font("Tahoma", 5.5f, System.Drawing.FontStyle.Bold));
            // Band size is xwidth + 2 × vgap = 57.14 + 10 = 67.14 pt wide by 13 pt tall. Its
            // position comes from each Draw call; the rectangle's own origin stays at 0,0.
            System.Drawing.RectangleF rectdyno =
            new System.Drawing.RectangleF(0, 0, xwidth + (vgap * 2.0f), 13);
            // One rectangle shape serves every position; only the point passed to Draw changes.
            PdfRectangle RectArea_dyno = new Syncfusion.Pdf.Graphics.PdfRectangle(rectdyno);
            // Black fill. The white header is readable only because it is drawn after this fill.
            RectArea_dyno.Brush = Syncfusion.Pdf.Graphics.PdfBrushes.Black;

            // Caption block: four captions joined by CRLF, one per line, with a trailing CRLF. The
            // same string is drawn in every label.
            string texts1 = "RPM: " + "\r\n" + "Power: " + "\r\n" + "Eff: " + "\r\n" + "Torque: " + "\r\n";

            // 5 pt regular, used for the captions and the description.
            PdfTrueTypeFont xsmallfont =
                new PdfTrueTypeFont(new Font("Tahoma", 5.0f, System.Drawing.FontStyle.Regular));

            // 5 pt bold, used for the model and PN lines.
            PdfTrueTypeFont xfont =
               new PdfTrueTypeFont(new Font("Tahoma", 5.0f, System.Drawing.FontStyle.Bold));

            // Format for the description: right alignment with RightToLeft set, so the description
            // sits at the right of its rectangle, across from the left-aligned captions.
            PdfStringFormat xformat =
                 new PdfStringFormat();
            xformat.RightToLeft = true;
            xformat.Alignment = PdfTextAlignment.Right;

            // This format centres the text. It is used for the header, model and part-number lines.
            PdfStringFormat xcenterFormat =
                 new PdfStringFormat();
            xcenterFormat.RightToLeft = false;
            xcenterFormat.Alignment = PdfTextAlignment.Center;

            // Left alignment for the caption block.
            PdfStringFormat xleftFormat =
                new PdfStringFormat();
            xleftFormat.RightToLeft = false;
            xleftFormat.Alignment = PdfTextAlignment.Left;

            //start A column

            float posx = 0.0f + vgap;
            // First row, first column: posx = 0 + 5 = 5 and posy = 0. The band's left edge, posx -
            // vgap, is 0, so the band starts right at the left margin and runs to 67.14, while the
            // 57.14 pt text boxes span 5 to 62.14, leaving 5 pt of band on each side.
            float posy = 0.0f;

            // Each position copies its four view-model members into locals just before drawing.
            // The "PN: " prefix is always added, so the PN local is never empty; only the
            // description and the printed flag decide whether the label appears.
            txtModel_A1 = vm.strA1_model;
            txtpn_A1 = "PN: " + vm.strA1_pn;
            txtDesc_A1 = vm.strA1_desc;
            xPrint_A1 = vm.A1_isprinted;
            // Drawn only when the printed flag is false and the description is not the empty
            // string. A skipped position leaves its area blank rather than moving later labels up,
            // since every position's coordinates are fixed. The single & evaluates both sides,
            // which changes nothing with two plain reads.
            if (!xPrint_A1 & txtDesc_A1 != "")
            {
                // The band goes down before the header text, so the white header lands on top of
                // the black fill; swapping the two calls would cover the header. Here the band
                // covers x 0–67.14, y 0–13.
                RectArea_dyno.Draw(newpage, new System.Drawing.PointF(posx - vgap, posy));
                // Header box at y 4–12, inside the 13 pt band.
                graph.DrawString(DYNO, xsmalldynofont,
                PdfBrushes.White, new System.Drawing.RectangleF(posx, posy + 4, xwidth, 8), xcenterFormat);
                // Model line at y 14–21, one point below the band's bottom edge at 13.
                graph.DrawString(txtModel_A1, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 14, xwidth, 7), xcenterFormat);
                // Caption rectangle height is xheight_txt - 21 = 51.43 - 21 = 30.43, so it spans y
                // 20–50.43 and, with the 2 pt shift, starts at x 7.
                graph.DrawString(texts1, xsmallfont, PdfBrushes.Black
                  , new System.Drawing.RectangleF((2 + posx), posy + 20, xwidth, xheight_txt - 21), xleftFormat);//(2 + posx) to right shift text
                // Same rectangle height as the captions, but it starts at x 3 and uses xformat, so
                // the description is pushed to the right (ending at 60.14) while the captions stay
                // at the left. If the description has one line per caption, each value lines up
                // with its caption.
                graph.DrawString(txtDesc_A1, xsmallfont, PdfBrushes.Black
                    , new System.Drawing.RectangleF((-2 + posx), posy + 20, xwidth, xheight_txt - 21), xformat); //(-2 + posx) to left shift text 
                // PN line at y 44–51 lies inside the lower 6.43 pt of the caption rectangle, so
                // caption or description text reaching below y 44 shares space with the PN.
                graph.DrawString(txtpn_A1, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 20 + 24, xwidth, 7), xcenterFormat);
            }

            // Second column: posx = 14.86 + 57.14 + 5 = 77, written without a multiplier, which
            // equals × 1 in the later columns. The band runs 72–139.14, leaving 4.86 pt of bare
            // paper after the first band ends at 67.14.
            posx = xColumnGap + xwidth + vgap;
            // posy is reset to 0 for each first-row position instead of being carried over, so no
            // block depends on the one before it.
            posy = 0.0f;

            txtModel_A2 = vm.strA2_model;
            txtpn_A2 = "PN: " + vm.strA2_pn;
            txtDesc_A2 = vm.strA2_desc;
            xPrint_A2 = vm.A2_isprinted;
            // A2 reads only A2 members, so a skipped A1 has no effect on whether this label is
            // drawn.
            if (!xPrint_A2 & txtDesc_A2 != "")
            {
                // Band top-left at (72, 0).
                RectArea_dyno.Draw(newpage, new System.Drawing.PointF(posx - vgap, posy));//second column left right
                graph.DrawString(DYNO, xsmalldynofont,
                PdfBrushes.White, new System.Drawing.RectangleF(posx, posy + 4, xwidth, 8), xcenterFormat);
                graph.DrawString(txtModel_A2, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 14, xwidth, 7), xcenterFormat);

                // Captions start at x 79 here and the description box at 75, each 57.14 wide.
                graph.DrawString(texts1, xsmallfont, PdfBrushes.Black
                    , new System.Drawing.RectangleF((2 + posx), posy + 20, xwidth, xheight_txt - 21), xleftFormat);//(2 + posx) to right shift text
                graph.DrawString(txtDesc_A2, xsmallfont, PdfBrushes.Black
                           , new System.Drawing.RectangleF((-2 + posx), posy + 20, xwidth, xheight_txt - 21), xformat); //(-2 + posx) to left shift text 


                // PN centred over x 77–134.14 at y 44–51.
                graph.DrawString(txtpn_A2, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 20 + 24, xwidth, 7), xcenterFormat);
            }

            // Third column: posx = 72 × 2 + 5 = 149, band 144–211.14, text boxes 149–206.14.
            // Multiplying the pitch by the column index keeps every column on the same 72 pt step,
            // whatever the column before it does.
            posx = (xColumnGap + xwidth) * 2.0f + vgap;
            posy = 0.0f;
            txtModel_A3 = vm.strA3_model;
            txtpn_A3 = "PN: " + vm.strA3_pn;
            txtDesc_A3 = vm.strA3_desc;
            xPrint_A3 = vm.A3_isprinted;
            // Drawn from A3's own flag and description only.
            if (!xPrint_A3 & txtDesc_A3 != "")
            {
                // Band at (144, 0), 67.14 × 13.
                RectArea_dyno.Draw(newpage, new System.Drawing.PointF(posx - vgap, posy));//third column left right
                graph.DrawString(DYNO, xsmalldynofont,
                PdfBrushes.White, new System.Drawing.RectangleF(posx, posy + 4, xwidth, 8), xcenterFormat);
                graph.DrawString(txtModel_A3, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 14, xwidth, 7), xcenterFormat);
                graph.DrawString(texts1, xsmallfont, PdfBrushes.Black
                    , new System.Drawing.RectangleF((2 + posx), posy + 20, xwidth, xheight_txt - 21), xleftFormat);//(2 + posx) to right shift text
                graph.DrawString(txtDesc_A3, xsmallfont, PdfBrushes.Black
                           , new System.Drawing.RectangleF((-2 + posx), posy + 20, xwidth, xheight_txt - 21), xformat); //(-2 + posx) to left shift text 
                graph.DrawString(txtpn_A3, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 20 + 24, xwidth, 7), xcenterFormat);
            }

            // Fourth column, the middle of the seven: posx = 72 × 3 + 5 = 221, band 216–283.14,
            // text 221–278.14.
            posx = (xColumnGap + xwidth) * 3.0f + vgap;
            posy = 0.0f;
            txtModel_A4 = vm.strA4_model;
            txtpn_A4 = "PN: " + vm.strA4_pn;
            txtDesc_A4 = vm.strA4_desc;
            xPrint_A4 = vm.A4_isprinted;
            if (!xPrint_A4 & txtDesc_A4 != "")
            {
                // Band at (216, 0); header and model are centred over 221–278.14.
                RectArea_dyno.Draw(newpage, new System.Drawing.PointF(posx - vgap, posy));//4th column left right
                graph.DrawString(DYNO, xsmalldynofont,
                PdfBrushes.White, new System.Drawing.RectangleF(posx, posy + 4, xwidth, 8), xcenterFormat);
                graph.DrawString(txtModel_A4, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 14, xwidth, 7), xcenterFormat);
                graph.DrawString(texts1, xsmallfont, PdfBrushes.Black
                    , new System.Drawing.RectangleF((2 + posx), posy + 20, xwidth, xheight_txt - 21), xleftFormat);//(2 + posx) to right shift text
                graph.DrawString(txtDesc_A4, xsmallfont, PdfBrushes.Black
                           , new System.Drawing.RectangleF((-2 + posx), posy + 20, xwidth, xheight_txt - 21), xformat); //(-2 + posx) to left shift text 

                graph.DrawString(txtpn_A4, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 20 + 24, xwidth, 7), xcenterFormat);
            }

            // Fifth column: posx = 72 × 4 + 5 = 293, band 288–355.14. The caption box starts at
            // 295 and the description box at 291.
            posx = (xColumnGap + xwidth) * 4.0f + vgap;
            posy = 0.0f;
            txtModel_A5 = vm.strA5_model;
            txtpn_A5 = "PN: " + vm.strA5_pn;
            txtDesc_A5 = vm.strA5_desc;
            xPrint_A5 = vm.A5_isprinted;
            if (!xPrint_A5 & txtDesc_A5 != "")
            {
                // Band at (288, 0); its 13 pt height ends just above the model line at y 14.
                RectArea_dyno.Draw(newpage, new System.Drawing.PointF(posx - vgap, posy));//5th column left right
                graph.DrawString(DYNO, xsmalldynofont,
                PdfBrushes.White, new System.Drawing.RectangleF(posx, posy + 4, xwidth, 8), xcenterFormat);
                graph.DrawString(txtModel_A5, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 14, xwidth, 7), xcenterFormat);

                graph.DrawString(texts1, xsmallfont, PdfBrushes.Black
                    , new System.Drawing.RectangleF((2 + posx), posy + 20, xwidth, xheight_txt - 21), xleftFormat);//(2 + posx) to right shift text
                graph.DrawString(txtDesc_A5, xsmallfont, PdfBrushes.Black
                           , new System.Drawing.RectangleF((-2 + posx), posy + 20, xwidth, xheight_txt - 21), xformat); //(-2 + posx) to left shift text 

                graph.DrawString(txtpn_A5, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 20 + 24, xwidth, 7), xcenterFormat);
            }

            // Sixth column: posx = 72 × 5 + 5 = 365, band 360–427.14, text 365–422.14.
            posx = (xColumnGap + xwidth) * 5.0f + vgap;
            posy = 0.0f;
            txtModel_A6 = vm.strA6_model;
            txtpn_A6 = "PN: " + vm.strA6_pn;
            txtDesc_A6 = vm.strA6_desc;
            xPrint_A6 = vm.A6_isprinted;
            if (!xPrint_A6 & txtDesc_A6 != "")
            {
                // Band at (360, 0); the header box at y 4–12 stays inside it.
                RectArea_dyno.Draw(newpage, new System.Drawing.PointF(posx - vgap, posy));
                graph.DrawString(DYNO, xsmalldynofont,
                PdfBrushes.White, new System.Drawing.RectangleF(posx, posy + 4, xwidth, 8), xcenterFormat);
                graph.DrawString(txtModel_A6, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 14, xwidth, 7), xcenterFormat);
                graph.DrawString(texts1, xsmallfont, PdfBrushes.Black
                    , new System.Drawing.RectangleF((2 + posx), posy + 20, xwidth, xheight_txt - 21), xleftFormat);//(2 + posx) to right shift text
                graph.DrawString(txtDesc_A6, xsmallfont, PdfBrushes.Black
                          , new System.Drawing.RectangleF((-2 + posx), posy + 20, xwidth, xheight_txt - 21), xformat); //(-2 + posx) to left shift text 

                graph.DrawString(txtpn_A6, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 20 + 24, xwidth, 7), xcenterFormat);
            }


            // Last column: posx = 72 × 6 + 5 = 437, band 432–499.14. With a 5 mm left setting
            // (9.29 pt page margin), its right edge is at 508.43 pt of the 612 pt Letter width.
            posx = (xColumnGap + xwidth) * 6.0f + vgap;
            posy = 0.0f;
            txtModel_A7 = vm.strA7_model;
            txtpn_A7 = "PN: " + vm.strA7_pn;
            txtDesc_A7 = vm.strA7_desc;
            xPrint_A7 = vm.A7_isprinted;
            // Last first-row position. There is no row loop or counter, so the next block sets
            // both coordinates itself.
            if (!xPrint_A7 & txtDesc_A7 != "")
            {
                // Band at (432, 0).
                RectArea_dyno.Draw(newpage, new System.Drawing.PointF(posx - vgap, posy));
                graph.DrawString(DYNO, xsmalldynofont,
                PdfBrushes.White, new System.Drawing.RectangleF(posx, posy + 4, xwidth, 8), xcenterFormat);
                graph.DrawString(txtModel_A7, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 14, xwidth, 7), xcenterFormat);
                graph.DrawString(texts1, xsmallfont, PdfBrushes.Black
                    , new System.Drawing.RectangleF((2 + posx), posy + 20, xwidth, xheight_txt - 21), xleftFormat);//(2 + posx) to right shift text
                graph.DrawString(txtDesc_A7, xsmallfont, PdfBrushes.Black
                          , new System.Drawing.RectangleF((-2 + posx), posy + 20, xwidth, xheight_txt - 21), xformat); //(-2 + posx) to left shift text 

                graph.DrawString(txtpn_A7, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 20 + 24, xwidth, 7), xcenterFormat);
            }

            //end A column

            posx = 0.0f + vgap;
            // Second row: posy = 13.57 + 51.43 = 65. Its band covers y 65–78, 13.57 pt below the
            // first row's text height ending at 51.43; posx goes back to 5.
            posy = xRowGap + xheight_txt;

            txtModel_B1 = vm.strB1_model;
            txtpn_B1 = "PN: " + vm.strB1_pn;
            txtDesc_B1 = vm.strB1_desc;
            xPrint_B1 = vm.B1_isprinted;
            // B1 is checked on its own, whatever the first row printed.
            if (!xPrint_B1 & txtDesc_B1 != "")
            {
                // Band at (0, 65). Model at y 79–86, captions at 85–115.43, PN at 109–116.
                RectArea_dyno.Draw(newpage, new System.Drawing.PointF(posx - vgap, posy));
                graph.DrawString(DYNO, xsmalldynofont,
                PdfBrushes.White, new System.Drawing.RectangleF(posx, posy + 4, xwidth, 8), xcenterFormat);
                graph.DrawString(txtModel_B1, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 14, xwidth, 7), xcenterFormat);
                graph.DrawString(texts1, xsmallfont, PdfBrushes.Black
                    , new System.Drawing.RectangleF((2 + posx), posy + 20, xwidth, xheight_txt - 21), xleftFormat);//(2 + posx) to right shift text
                graph.DrawString(txtDesc_B1, xsmallfont, PdfBrushes.Black
                          , new System.Drawing.RectangleF((-2 + posx), posy + 20, xwidth, xheight_txt - 21), xformat); //(-2 + posx) to left shift text 

                graph.DrawString(txtpn_B1, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 20 + 24, xwidth, 7), xcenterFormat);
            }

            // Row B, column 2: posx = 77, posy = 65; band 72–139.14 by 65–78.
            posx = xColumnGap + xwidth + vgap;
            posy = xRowGap + xheight_txt;
            txtModel_B2 = vm.strB2_model;
            txtpn_B2 = "PN: " + vm.strB2_pn;
            txtDesc_B2 = vm.strB2_desc;
            xPrint_B2 = vm.B2_isprinted;
            if (!xPrint_B2 & txtDesc_B2 != "")
            {
                // Band at (72, 65); header box at y 69–77.
                RectArea_dyno.Draw(newpage, new System.Drawing.PointF(posx - vgap, posy));
                graph.DrawString(DYNO, xsmalldynofont,
                PdfBrushes.White, new System.Drawing.RectangleF(posx, posy + 4, xwidth, 8), xcenterFormat);
                graph.DrawString(txtModel_B2, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 14, xwidth, 7), xcenterFormat);
                graph.DrawString(texts1, xsmallfont, PdfBrushes.Black
                    , new System.Drawing.RectangleF((2 + posx), posy + 20, xwidth, xheight_txt - 21), xleftFormat);//(2 + posx) to right shift text

                graph.DrawString(txtDesc_B2, xsmallfont, PdfBrushes.Black
                          , new System.Drawing.RectangleF((-2 + posx), posy + 20, xwidth, xheight_txt - 21), xformat); //(-2 + posx) to left shift text 
                graph.DrawString(txtpn_B2, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 20 + 24, xwidth, 7), xcenterFormat);
            }

            // Row B, column 3: posx = 149, posy = 65; text boxes 149–206.14.
            posx = (xColumnGap + xwidth) * 2.0f + vgap;
            posy = xRowGap + xheight_txt;
            txtModel_B3 = vm.strB3_model;
            txtpn_B3 = "PN: " + vm.strB3_pn;
            txtDesc_B3 = vm.strB3_desc;
            xPrint_B3 = vm.B3_isprinted;
            if (!xPrint_B3 & txtDesc_B3 != "")
            {
                // Band at (144, 65); PN at y 109–116.
                RectArea_dyno.Draw(newpage, new System.Drawing.PointF(posx - vgap, posy));
                graph.DrawString(DYNO, xsmalldynofont,
                PdfBrushes.White, new System.Drawing.RectangleF(posx, posy + 4, xwidth, 8), xcenterFormat);
                graph.DrawString(txtModel_B3, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 14, xwidth, 7), xcenterFormat);
                graph.DrawString(texts1, xsmallfont, PdfBrushes.Black
                    , new System.Drawing.RectangleF((2 + posx), posy + 20, xwidth, xheight_txt - 21), xleftFormat);//(2 + posx) to right shift text

                graph.DrawString(txtDesc_B3, xsmallfont, PdfBrushes.Black
                          , new System.Drawing.RectangleF((-2 + posx), posy + 20, xwidth, xheight_txt - 21), xformat); //(-2 + posx) to left shift text 
                graph.DrawString(txtpn_B3, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 20 + 24, xwidth, 7), xcenterFormat);
            }

            // Row B, column 4: posx = 221, posy = 65. The caption box starts at 223 and the
            // description box at 219, both at y 85–115.43.
            posx = (xColumnGap + xwidth) * 3.0f + vgap;
            posy = xRowGap + xheight_txt;
            txtModel_B4 = vm.strB4_model;
            txtpn_B4 = "PN: " + vm.strB4_pn;
            txtDesc_B4 = vm.strB4_desc;
            xPrint_B4 = vm.B4_isprinted;
            if (!xPrint_B4 & txtDesc_B4 != "")
            {
                // Band at (216, 65); the gap to the band on its left is 216 - 211.14 = 4.86 pt.
                RectArea_dyno.Draw(newpage, new System.Drawing.PointF(posx - vgap, posy));
                graph.DrawString(DYNO, xsmalldynofont,
                PdfBrushes.White, new System.Drawing.RectangleF(posx, posy + 4, xwidth, 8), xcenterFormat);
                graph.DrawString(txtModel_B4, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 14, xwidth, 7), xcenterFormat);
                graph.DrawString(texts1, xsmallfont, PdfBrushes.Black
                    , new System.Drawing.RectangleF((2 + posx), posy + 20, xwidth, xheight_txt - 21), xleftFormat);//(2 + posx) to right shift text

                graph.DrawString(txtDesc_B4, xsmallfont, PdfBrushes.Black
                          , new System.Drawing.RectangleF((-2 + posx), posy + 20, xwidth, xheight_txt - 21), xformat); //(-2 + posx) to left shift text 
                graph.DrawString(txtpn_B4, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 20 + 24, xwidth, 7), xcenterFormat);
            }

            // Row B, column 5: posx = 293, posy = 65; band 288–355.14.
            posx = (xColumnGap + xwidth) * 4.0f + vgap;
            posy = xRowGap + xheight_txt;
            txtModel_B5 = vm.strB5_model;
            txtpn_B5 = "PN: " + vm.strB5_pn;
            txtDesc_B5 = vm.strB5_desc;
            xPrint_B5 = vm.B5_isprinted;

            // An unprinted B5 with a non-empty description is drawn; any other combination skips
            // the block.
            if (!xPrint_B5 & txtDesc_B5 != "")
            {

                // Band at (288, 65); model centred over 293–350.14 at y 79–86.
                RectArea_dyno.Draw(newpage, new System.Drawing.PointF(posx - vgap, posy));
                graph.DrawString(DYNO, xsmalldynofont,
                PdfBrushes.White, new System.Drawing.RectangleF(posx, posy + 4, xwidth, 8), xcenterFormat);
                graph.DrawString(txtModel_B5, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 14, xwidth, 7), xcenterFormat);
                graph.DrawString(texts1, xsmallfont, PdfBrushes.Black
                    , new System.Drawing.RectangleF((2 + posx), posy + 20, xwidth, xheight_txt - 21), xleftFormat);//(2 + posx) to right shift text

                graph.DrawString(txtDesc_B5, xsmallfont, PdfBrushes.Black
                          , new System.Drawing.RectangleF((-2 + posx), posy + 20, xwidth, xheight_txt - 21), xformat); //(-2 + posx) to left shift text 
                graph.DrawString(txtpn_B5, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 20 + 24, xwidth, 7), xcenterFormat);
            }

            // Row B, column 6: posx = 365, posy = 65; description box 363–420.14.
            posx = (xColumnGap + xwidth) * 5.0f + vgap;
            posy = xRowGap + xheight_txt;
            txtModel_B6 = vm.strB6_model;
            txtpn_B6 = "PN: " + vm.strB6_pn;
            txtDesc_B6 = vm.strB6_desc;
            xPrint_B6 = vm.B6_isprinted;
            if (!xPrint_B6 & txtDesc_B6 != "")
            {

                // Band at (360, 65). This label's text height ends at 116.43, 13.57 pt above the
                // third row.
                RectArea_dyno.Draw(newpage, new System.Drawing.PointF(posx - vgap, posy));
                graph.DrawString(DYNO, xsmalldynofont,
                PdfBrushes.White, new System.Drawing.RectangleF(posx, posy + 4, xwidth, 8), xcenterFormat);
                graph.DrawString(txtModel_B6, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 14, xwidth, 7), xcenterFormat);
                graph.DrawString(texts1, xsmallfont, PdfBrushes.Black
                    , new System.Drawing.RectangleF((2 + posx), posy + 20, xwidth, xheight_txt - 21), xleftFormat);//(2 + posx) to right shift text

                graph.DrawString(txtDesc_B6, xsmallfont, PdfBrushes.Black
                          , new System.Drawing.RectangleF((-2 + posx), posy + 20, xwidth, xheight_txt - 21), xformat); //(-2 + posx) to left shift text 
                graph.DrawString(txtpn_B6, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 20 + 24, xwidth, 7), xcenterFormat);
            }

            // Row B, column 7: posx = 437, posy = 65; band 432–499.14 by 65–78.
            posx = (xColumnGap + xwidth) * 6.0f + vgap;
            posy = xRowGap + xheight_txt;
            txtModel_B7 = vm.strB7_model;
            txtpn_B7 = "PN: " + vm.strB7_pn;
            txtDesc_B7 = vm.strB7_desc;
            xPrint_B7 = vm.B7_isprinted;
            if (!xPrint_B7 & txtDesc_B7 != "")
            {

                // Band at (432, 65), the last position of the second row.
                RectArea_dyno.Draw(newpage, new System.Drawing.PointF(posx - vgap, posy));
                graph.DrawString(DYNO, xsmalldynofont,
                PdfBrushes.White, new System.Drawing.RectangleF(posx, posy + 4, xwidth, 8), xcenterFormat);
                graph.DrawString(txtModel_B7, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 14, xwidth, 7), xcenterFormat);
                graph.DrawString(texts1, xsmallfont, PdfBrushes.Black
                    , new System.Drawing.RectangleF((2 + posx), posy + 20, xwidth, xheight_txt - 21), xleftFormat);//(2 + posx) to right shift text

                graph.DrawString(txtDesc_B7, xsmallfont, PdfBrushes.Black
                          , new System.Drawing.RectangleF((-2 + posx), posy + 20, xwidth, xheight_txt - 21), xformat); //(-2 + posx) to left shift text 
                graph.DrawString(txtpn_B7, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 20 + 24, xwidth, 7), xcenterFormat);
            }

            // Third row starts back at the first column: posx = 5.
            posx = 0.0f + vgap;
            // Third row: posy = 65 × 2 = 130. Band y 130–143, model 144–151, captions 150–180.43,
            // PN 174–181.
            posy = (xRowGap + xheight_txt) * 2f;
            txtModel_C1 = vm.strC1_model;
            txtpn_C1 = "PN: " + vm.strC1_pn;
            txtDesc_C1 = vm.strC1_desc;
            xPrint_C1 = vm.C1_isprinted;
            if (!xPrint_C1 & txtDesc_C1 != "")
            {

                // Band at (0, 130). With a 10 mm top setting (25.57 pt margin), it starts 155.57
                // pt from the top of the page.
                RectArea_dyno.Draw(newpage, new System.Drawing.PointF(posx - vgap, posy));
                graph.DrawString(DYNO, xsmalldynofont,
                PdfBrushes.White, new System.Drawing.RectangleF(posx, posy + 4, xwidth, 8), xcenterFormat);
                graph.DrawString(txtModel_C1, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 14, xwidth, 7), xcenterFormat);
                graph.DrawString(texts1, xsmallfont, PdfBrushes.Black
                    , new System.Drawing.RectangleF((2 + posx), posy + 20, xwidth, xheight_txt - 21), xleftFormat);//(2 + posx) to right shift text

                graph.DrawString(txtDesc_C1, xsmallfont, PdfBrushes.Black
                          , new System.Drawing.RectangleF((-2 + posx), posy + 20, xwidth, xheight_txt - 21), xformat); //(-2 + posx) to left shift text 
                graph.DrawString(txtpn_C1, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 20 + 24, xwidth, 7), xcenterFormat);
            }

            // Row C, column 2: posx = 77, posy = 130; band 72–139.14.
            posx = xColumnGap + xwidth + vgap;
            posy = (xRowGap + xheight_txt) * 2f;
            txtModel_C2 = vm.strC2_model;
            txtpn_C2 = "PN: " + vm.strC2_pn;
            txtDesc_C2 = vm.strC2_desc;
            xPrint_C2 = vm.C2_isprinted;
            if (!xPrint_C2 & txtDesc_C2 != "")
            {
                // Band at (72, 130); header box at y 134–142.
                RectArea_dyno.Draw(newpage, new System.Drawing.PointF(posx - vgap, posy));
                graph.DrawString(DYNO, xsmalldynofont,
                PdfBrushes.White, new System.Drawing.RectangleF(posx, posy + 4, xwidth, 8), xcenterFormat);
                graph.DrawString(txtModel_C2, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 14, xwidth, 7), xcenterFormat);
                graph.DrawString(texts1, xsmallfont, PdfBrushes.Black
                    , new System.Drawing.RectangleF((2 + posx), posy + 20, xwidth, xheight_txt - 21), xleftFormat);//(2 + posx) to right shift text

                graph.DrawString(txtDesc_C2, xsmallfont, PdfBrushes.Black
                          , new System.Drawing.RectangleF((-2 + posx), posy + 20, xwidth, xheight_txt - 21), xformat); //(-2 + posx) to left shift text 
                graph.DrawString(txtpn_C2, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 20 + 24, xwidth, 7), xcenterFormat);
            }

            // Row C, column 3: posx = 149, posy = 130; caption box from 151.
            posx = (xColumnGap + xwidth) * 2.0f + vgap;
            posy = (xRowGap + xheight_txt) * 2f;
            txtModel_C3 = vm.strC3_model;
            txtpn_C3 = "PN: " + vm.strC3_pn;
            txtDesc_C3 = vm.strC3_desc;
            xPrint_C3 = vm.C3_isprinted;
            if (!xPrint_C3 & txtDesc_C3 != "")
            {
                // Band at (144, 130); model line at y 144–151.
                RectArea_dyno.Draw(newpage, new System.Drawing.PointF(posx - vgap, posy));
                graph.DrawString(DYNO, xsmalldynofont,
                PdfBrushes.White, new System.Drawing.RectangleF(posx, posy + 4, xwidth, 8), xcenterFormat);
                graph.DrawString(txtModel_C3, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 14, xwidth, 7), xcenterFormat);
                graph.DrawString(texts1, xsmallfont, PdfBrushes.Black
                    , new System.Drawing.RectangleF((2 + posx), posy + 20, xwidth, xheight_txt - 21), xleftFormat);//(2 + posx) to right shift text

                graph.DrawString(txtDesc_C3, xsmallfont, PdfBrushes.Black
                          , new System.Drawing.RectangleF((-2 + posx), posy + 20, xwidth, xheight_txt - 21), xformat); //(-2 + posx) to left shift text 
                graph.DrawString(txtpn_C3, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 20 + 24, xwidth, 7), xcenterFormat);
            }

            // Row C, column 4: posx = 221, posy = 130; text 221–278.14.
            posx = (xColumnGap + xwidth) * 3.0f + vgap;
            posy = (xRowGap + xheight_txt) * 2f;
            txtModel_C4 = vm.strC4_model;
            txtpn_C4 = "PN: " + vm.strC4_pn;
            txtDesc_C4 = vm.strC4_desc;
            xPrint_C4 = vm.C4_isprinted;
            if (!xPrint_C4 & txtDesc_C4 != "")
            {
                // Band at (216, 130); PN at y 174–181.
                RectArea_dyno.Draw(newpage, new System.Drawing.PointF(posx - vgap, posy));
                graph.DrawString(DYNO, xsmalldynofont,
                PdfBrushes.White, new System.Drawing.RectangleF(posx, posy + 4, xwidth, 8), xcenterFormat);
                graph.DrawString(txtModel_C4, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 14, xwidth, 7), xcenterFormat);
                graph.DrawString(texts1, xsmallfont, PdfBrushes.Black
                    , new System.Drawing.RectangleF((2 + posx), posy + 20, xwidth, xheight_txt - 21), xleftFormat);//(2 + posx) to right shift text

                graph.DrawString(txtDesc_C4, xsmallfont, PdfBrushes.Black
                          , new System.Drawing.RectangleF((-2 + posx), posy + 20, xwidth, xheight_txt - 21), xformat); //(-2 + posx) to left shift text 
                graph.DrawString(txtpn_C4, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 20 + 24, xwidth, 7), xcenterFormat);
            }

            // Row C, column 5: posx = 293, posy = 130; band 288–355.14.
            posx = (xColumnGap + xwidth) * 4.0f + vgap;
            posy = (xRowGap + xheight_txt) * 2f;
            txtModel_C5 = vm.strC5_model;
            txtpn_C5 = "PN: " + vm.strC5_pn;
            txtDesc_C5 = vm.strC5_desc;
            xPrint_C5 = vm.C5_isprinted;
            if (!xPrint_C5 & txtDesc_C5 != "")
            {
                // Band at (288, 130); the caption and description boxes span y 150–180.43.
                RectArea_dyno.Draw(newpage, new System.Drawing.PointF(posx - vgap, posy));
                graph.DrawString(DYNO, xsmalldynofont,
                PdfBrushes.White, new System.Drawing.RectangleF(posx, posy + 4, xwidth, 8), xcenterFormat);
                graph.DrawString(txtModel_C5, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 14, xwidth, 7), xcenterFormat);
                graph.DrawString(texts1, xsmallfont, PdfBrushes.Black
                    , new System.Drawing.RectangleF((2 + posx), posy + 20, xwidth, xheight_txt - 21), xleftFormat);//(2 + posx) to right shift text

                graph.DrawString(txtDesc_C5, xsmallfont, PdfBrushes.Black
                          , new System.Drawing.RectangleF((-2 + posx), posy + 20, xwidth, xheight_txt - 21), xformat); //(-2 + posx) to left shift text 
                graph.DrawString(txtpn_C5, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 20 + 24, xwidth, 7), xcenterFormat);
            }

            // Row C, column 6: posx = 365, posy = 130.
            posx = (xColumnGap + xwidth) * 5.0f + vgap;
            posy = (xRowGap + xheight_txt) * 2f;
            txtModel_C6 = vm.strC6_model;
            txtpn_C6 = "PN: " + vm.strC6_pn;
            txtDesc_C6 = vm.strC6_desc;
            xPrint_C6 = vm.C6_isprinted;
            if (!xPrint_C6 & txtDesc_C6 != "")
            {
                // Band at (360, 130); description box from 363 to 420.14.
                RectArea_dyno.Draw(newpage, new System.Drawing.PointF(posx - vgap, posy));
                graph.DrawString(DYNO, xsmalldynofont,
                PdfBrushes.White, new System.Drawing.RectangleF(posx, posy + 4, xwidth, 8), xcenterFormat);
                graph.DrawString(txtModel_C6, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 14, xwidth, 7), xcenterFormat);
                graph.DrawString(texts1, xsmallfont, PdfBrushes.Black
                    , new System.Drawing.RectangleF((2 + posx), posy + 20, xwidth, xheight_txt - 21), xleftFormat);//(2 + posx) to right shift text

                graph.DrawString(txtDesc_C6, xsmallfont, PdfBrushes.Black
                          , new System.Drawing.RectangleF((-2 + posx), posy + 20, xwidth, xheight_txt - 21), xformat); //(-2 + posx) to left shift text 
                graph.DrawString(txtpn_C6, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 20 + 24, xwidth, 7), xcenterFormat);
            }

            // Row C, column 7: posx = 437, posy = 130; band ends at x 499.14.
            posx = (xColumnGap + xwidth) * 6.0f + vgap;
            posy = (xRowGap + xheight_txt) * 2f;
            txtModel_C7 = vm.strC7_model;
            txtpn_C7 = "PN: " + vm.strC7_pn;
            txtDesc_C7 = vm.strC7_desc;
            xPrint_C7 = vm.C7_isprinted;
            if (!xPrint_C7 & txtDesc_C7 != "")
            {
                // Band at (432, 130), the last position of the third row.
                RectArea_dyno.Draw(newpage, new System.Drawing.PointF(posx - vgap, posy));
                graph.DrawString(DYNO, xsmalldynofont,
                PdfBrushes.White, new System.Drawing.RectangleF(posx, posy + 4, xwidth, 8), xcenterFormat);
                graph.DrawString(txtModel_C7, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 14, xwidth, 7), xcenterFormat);
                graph.DrawString(texts1, xsmallfont, PdfBrushes.Black
                    , new System.Drawing.RectangleF((2 + posx), posy + 20, xwidth, xheight_txt - 21), xleftFormat);//(2 + posx) to right shift text

                graph.DrawString(txtDesc_C7, xsmallfont, PdfBrushes.Black
                          , new System.Drawing.RectangleF((-2 + posx), posy + 20, xwidth, xheight_txt - 21), xformat); //(-2 + posx) to left shift text 
                graph.DrawString(txtpn_C7, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 20 + 24, xwidth, 7), xcenterFormat);
            }

            // Fourth row, first column: posx = 5.
            posx = 0.0f + vgap;
            // Fourth row: posy = 65 × 3 = 195. Band y 195–208, model 209–216, captions 215–245.43,
            // PN 239–246.
            posy = (xRowGap + xheight_txt) * 3f;
            txtModel_D1 = vm.strD1_model;
            txtpn_D1 = "PN: " + vm.strD1_pn;
            txtDesc_D1 = vm.strD1_desc;
            xPrint_D1 = vm.D1_isprinted;
            if (!xPrint_D1 & txtDesc_D1 != "")
            {

                // Band at (0, 195).
                RectArea_dyno.Draw(newpage, new System.Drawing.PointF(posx - vgap, posy));
                graph.DrawString(DYNO, xsmalldynofont,
                PdfBrushes.White, new System.Drawing.RectangleF(posx, posy + 4, xwidth, 8), xcenterFormat);
                graph.DrawString(txtModel_D1, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 14, xwidth, 7), xcenterFormat);
                graph.DrawString(texts1, xsmallfont, PdfBrushes.Black
                    , new System.Drawing.RectangleF((2 + posx), posy + 20, xwidth, xheight_txt - 21), xleftFormat);//(2 + posx) to right shift text

                graph.DrawString(txtDesc_D1, xsmallfont, PdfBrushes.Black
                          , new System.Drawing.RectangleF((-2 + posx), posy + 20, xwidth, xheight_txt - 21), xformat); //(-2 + posx) to left shift text 
                graph.DrawString(txtpn_D1, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 20 + 24, xwidth, 7), xcenterFormat);
            }

            // Row D, column 2: posx = 77, posy = 195.
            posx = xColumnGap + xwidth + vgap;
            posy = (xRowGap + xheight_txt) * 3f;
            txtModel_D2 = vm.strD2_model;
            txtpn_D2 = "PN: " + vm.strD2_pn;
            txtDesc_D2 = vm.strD2_desc;
            xPrint_D2 = vm.D2_isprinted;
            if (!xPrint_D2 & txtDesc_D2 != "")
            {

                // Band at (72, 195); header box at y 199–207.
                RectArea_dyno.Draw(newpage, new System.Drawing.PointF(posx - vgap, posy));
                graph.DrawString(DYNO, xsmalldynofont,
                PdfBrushes.White, new System.Drawing.RectangleF(posx, posy + 4, xwidth, 8), xcenterFormat);
                graph.DrawString(txtModel_D2, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 14, xwidth, 7), xcenterFormat);
                graph.DrawString(texts1, xsmallfont, PdfBrushes.Black
                    , new System.Drawing.RectangleF((2 + posx), posy + 20, xwidth, xheight_txt - 21), xleftFormat);//(2 + posx) to right shift text

                graph.DrawString(txtDesc_D2, xsmallfont, PdfBrushes.Black
                          , new System.Drawing.RectangleF((-2 + posx), posy + 20, xwidth, xheight_txt - 21), xformat); //(-2 + posx) to left shift text 
                graph.DrawString(txtpn_D2, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 20 + 24, xwidth, 7), xcenterFormat);
            }

            // Row D, column 3: posx = 149, posy = 195; band 144–211.14.
            posx = (xColumnGap + xwidth) * 2.0f + vgap;
            posy = (xRowGap + xheight_txt) * 3f;
            txtModel_D3 = vm.strD3_model;
            txtpn_D3 = "PN: " + vm.strD3_pn;
            txtDesc_D3 = vm.strD3_desc;
            xPrint_D3 = vm.D3_isprinted;
            if (!xPrint_D3 & txtDesc_D3 != "")
            {

                // Band at (144, 195); PN centred over 149–206.14.
                RectArea_dyno.Draw(newpage, new System.Drawing.PointF(posx - vgap, posy));
                graph.DrawString(DYNO, xsmalldynofont,
                PdfBrushes.White, new System.Drawing.RectangleF(posx, posy + 4, xwidth, 8), xcenterFormat);
                graph.DrawString(txtModel_D3, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 14, xwidth, 7), xcenterFormat);
                graph.DrawString(texts1, xsmallfont, PdfBrushes.Black
                    , new System.Drawing.RectangleF((2 + posx), posy + 20, xwidth, xheight_txt - 21), xleftFormat);//(2 + posx) to right shift text

                graph.DrawString(txtDesc_D3, xsmallfont, PdfBrushes.Black
                          , new System.Drawing.RectangleF((-2 + posx), posy + 20, xwidth, xheight_txt - 21), xformat); //(-2 + posx) to left shift text 
                graph.DrawString(txtpn_D3, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 20 + 24, xwidth, 7), xcenterFormat);
            }

            // Row D, column 4: posx = 221, posy = 195.
            posx = (xColumnGap + xwidth) * 3.0f + vgap;
            posy = (xRowGap + xheight_txt) * 3f;
            txtModel_D4 = vm.strD4_model;
            txtpn_D4 = "PN: " + vm.strD4_pn;
            txtDesc_D4 = vm.strD4_desc;
            xPrint_D4 = vm.D4_isprinted;
            if (!xPrint_D4 & txtDesc_D4 != "")
            {

                // Band at (216, 195); the text height ends at y 246.43.
                RectArea_dyno.Draw(newpage, new System.Drawing.PointF(posx - vgap, posy));
                graph.DrawString(DYNO, xsmalldynofont,
                PdfBrushes.White, new System.Drawing.RectangleF(posx, posy + 4, xwidth, 8), xcenterFormat);
                graph.DrawString(txtModel_D4, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 14, xwidth, 7), xcenterFormat);
                graph.DrawString(texts1, xsmallfont, PdfBrushes.Black
                    , new System.Drawing.RectangleF((2 + posx), posy + 20, xwidth, xheight_txt - 21), xleftFormat);//(2 + posx) to right shift text

                graph.DrawString(txtDesc_D4, xsmallfont, PdfBrushes.Black
                          , new System.Drawing.RectangleF((-2 + posx), posy + 20, xwidth, xheight_txt - 21), xformat); //(-2 + posx) to left shift text 
                graph.DrawString(txtpn_D4, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 20 + 24, xwidth, 7), xcenterFormat);
            }

            // Row D, column 5: posx = 293, posy = 195; caption box from 295.
            posx = (xColumnGap + xwidth) * 4.0f + vgap;
            posy = (xRowGap + xheight_txt) * 3f;
            txtModel_D5 = vm.strD5_model;
            txtpn_D5 = "PN: " + vm.strD5_pn;
            txtDesc_D5 = vm.strD5_desc;
            xPrint_D5 = vm.D5_isprinted;
            if (!xPrint_D5 & txtDesc_D5 != "")
            {

                // Band at (288, 195).
                RectArea_dyno.Draw(newpage, new System.Drawing.PointF(posx - vgap, posy));
                graph.DrawString(DYNO, xsmalldynofont,
                PdfBrushes.White, new System.Drawing.RectangleF(posx, posy + 4, xwidth, 8), xcenterFormat);
                graph.DrawString(txtModel_D5, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 14, xwidth, 7), xcenterFormat);
                graph.DrawString(texts1, xsmallfont, PdfBrushes.Black
                    , new System.Drawing.RectangleF((2 + posx), posy + 20, xwidth, xheight_txt - 21), xleftFormat);//(2 + posx) to right shift text

                graph.DrawString(txtDesc_D5, xsmallfont, PdfBrushes.Black
                          , new System.Drawing.RectangleF((-2 + posx), posy + 20, xwidth, xheight_txt - 21), xformat); //(-2 + posx) to left shift text 
                graph.DrawString(txtpn_D5, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 20 + 24, xwidth, 7), xcenterFormat);
            }

            // Row D, column 6: posx = 365, posy = 195; band 360–427.14.
            posx = (xColumnGap + xwidth) * 5.0f + vgap;
            posy = (xRowGap + xheight_txt) * 3f;
            txtModel_D6 = vm.strD6_model;
            txtpn_D6 = "PN: " + vm.strD6_pn;
            txtDesc_D6 = vm.strD6_desc;
            xPrint_D6 = vm.D6_isprinted;
            if (!xPrint_D6 & txtDesc_D6 != "")
            {

                // Band at (360, 195); model at y 209–216.
                RectArea_dyno.Draw(newpage, new System.Drawing.PointF(posx - vgap, posy));
                graph.DrawString(DYNO, xsmalldynofont,
                PdfBrushes.White, new System.Drawing.RectangleF(posx, posy + 4, xwidth, 8), xcenterFormat);
                graph.DrawString(txtModel_D6, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 14, xwidth, 7), xcenterFormat);
                graph.DrawString(texts1, xsmallfont, PdfBrushes.Black
                    , new System.Drawing.RectangleF((2 + posx), posy + 20, xwidth, xheight_txt - 21), xleftFormat);//(2 + posx) to right shift text

                graph.DrawString(txtDesc_D6, xsmallfont, PdfBrushes.Black
                          , new System.Drawing.RectangleF((-2 + posx), posy + 20, xwidth, xheight_txt - 21), xformat); //(-2 + posx) to left shift text 
                graph.DrawString(txtpn_D6, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 20 + 24, xwidth, 7), xcenterFormat);
            }

            // Row D, column 7: posx = 437, posy = 195.
            posx = (xColumnGap + xwidth) * 6.0f + vgap;
            posy = (xRowGap + xheight_txt) * 3f;
            txtModel_D7 = vm.strD7_model;
            txtpn_D7 = "PN: " + vm.strD7_pn;
            txtDesc_D7 = vm.strD7_desc;
            xPrint_D7 = vm.D7_isprinted;
            if (!xPrint_D7 & txtDesc_D7 != "")
            {

                // Band at (432, 195), the last position of the fourth row.
                RectArea_dyno.Draw(newpage, new System.Drawing.PointF(posx - vgap, posy));
                graph.DrawString(DYNO, xsmalldynofont,
                PdfBrushes.White, new System.Drawing.RectangleF(posx, posy + 4, xwidth, 8), xcenterFormat);
                graph.DrawString(txtModel_D7, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 14, xwidth, 7), xcenterFormat);
                graph.DrawString(texts1, xsmallfont, PdfBrushes.Black
                    , new System.Drawing.RectangleF((2 + posx), posy + 20, xwidth, xheight_txt - 21), xleftFormat);//(2 + posx) to right shift text

                graph.DrawString(txtDesc_D7, xsmallfont, PdfBrushes.Black
                          , new System.Drawing.RectangleF((-2 + posx), posy + 20, xwidth, xheight_txt - 21), xformat); //(-2 + posx) to left shift text 
                graph.DrawString(txtpn_D7, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 20 + 24, xwidth, 7), xcenterFormat);
            }

            // Fifth row, first column: posx = 5.
            posx = 0.0f + vgap;
            // Fifth row: posy = 65 × 4 = 260. Band y 260–273, model 274–281, captions 280–310.43,
            // PN 304–311.
            posy = (xRowGap + xheight_txt) * 4f;
            txtModel_E1 = vm.strE1_model;
            txtpn_E1 = "PN: " + vm.strE1_pn;
            txtDesc_E1 = vm.strE1_desc;
            xPrint_E1 = vm.E1_isprinted;
            if (!xPrint_E1 & txtDesc_E1 != "")
            {
                // Band at (0, 260).
                RectArea_dyno.Draw(newpage, new System.Drawing.PointF(posx - vgap, posy));
                graph.DrawString(DYNO, xsmalldynofont,
                PdfBrushes.White, new System.Drawing.RectangleF(posx, posy + 4, xwidth, 8), xcenterFormat);
                graph.DrawString(txtModel_E1, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 14, xwidth, 7), xcenterFormat);
                graph.DrawString(texts1, xsmallfont, PdfBrushes.Black
                    , new System.Drawing.RectangleF((2 + posx), posy + 20, xwidth, xheight_txt - 21), xleftFormat);//(2 + posx) to right shift text

                graph.DrawString(txtDesc_E1, xsmallfont, PdfBrushes.Black
                          , new System.Drawing.RectangleF((-2 + posx), posy + 20, xwidth, xheight_txt - 21), xformat); //(-2 + posx) to left shift text 
                graph.DrawString(txtpn_E1, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 20 + 24, xwidth, 7), xcenterFormat);
            }

            // Row E, column 2: posx = 77, posy = 260; band 72–139.14.
            posx = xColumnGap + xwidth + vgap;
            posy = (xRowGap + xheight_txt) * 4f;
            txtModel_E2 = vm.strE2_model;
            txtpn_E2 = "PN: " + vm.strE2_pn;
            txtDesc_E2 = vm.strE2_desc;
            xPrint_E2 = vm.E2_isprinted;
            if (!xPrint_E2 & txtDesc_E2 != "")
            {
                // Band at (72, 260); header box at y 264–272.
                RectArea_dyno.Draw(newpage, new System.Drawing.PointF(posx - vgap, posy));
                graph.DrawString(DYNO, xsmalldynofont,
                PdfBrushes.White, new System.Drawing.RectangleF(posx, posy + 4, xwidth, 8), xcenterFormat);
                graph.DrawString(txtModel_E2, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 14, xwidth, 7), xcenterFormat);
                graph.DrawString(texts1, xsmallfont, PdfBrushes.Black
                    , new System.Drawing.RectangleF((2 + posx), posy + 20, xwidth, xheight_txt - 21), xleftFormat);//(2 + posx) to right shift text

                graph.DrawString(txtDesc_E2, xsmallfont, PdfBrushes.Black
                          , new System.Drawing.RectangleF((-2 + posx), posy + 20, xwidth, xheight_txt - 21), xformat); //(-2 + posx) to left shift text 
                graph.DrawString(txtpn_E2, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 20 + 24, xwidth, 7), xcenterFormat);
            }

            // Row E, column 3: posx = 149, posy = 260.
            posx = (xColumnGap + xwidth) * 2.0f + vgap;
            posy = (xRowGap + xheight_txt) * 4f;
            txtModel_E3 = vm.strE3_model;
            txtpn_E3 = "PN: " + vm.strE3_pn;
            txtDesc_E3 = vm.strE3_desc;
            xPrint_E3 = vm.E3_isprinted;
            if (!xPrint_E3 & txtDesc_E3 != "")
            {
                // Band at (144, 260); description box from 147 to 204.14.
                RectArea_dyno.Draw(newpage, new System.Drawing.PointF(posx - vgap, posy));
                graph.DrawString(DYNO, xsmalldynofont,
                PdfBrushes.White, new System.Drawing.RectangleF(posx, posy + 4, xwidth, 8), xcenterFormat);
                graph.DrawString(txtModel_E3, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 14, xwidth, 7), xcenterFormat);
                graph.DrawString(texts1, xsmallfont, PdfBrushes.Black
                    , new System.Drawing.RectangleF((2 + posx), posy + 20, xwidth, xheight_txt - 21), xleftFormat);//(2 + posx) to right shift text

                graph.DrawString(txtDesc_E3, xsmallfont, PdfBrushes.Black
                          , new System.Drawing.RectangleF((-2 + posx), posy + 20, xwidth, xheight_txt - 21), xformat); //(-2 + posx) to left shift text 
                graph.DrawString(txtpn_E3, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 20 + 24, xwidth, 7), xcenterFormat);
            }

            // Row E, column 4: posx = 221, posy = 260; centre cell of the grid's middle column.
            posx = (xColumnGap + xwidth) * 3.0f + vgap;
            posy = (xRowGap + xheight_txt) * 4f;
            txtModel_E4 = vm.strE4_model;
            txtpn_E4 = "PN: " + vm.strE4_pn;
            txtDesc_E4 = vm.strE4_desc;
            xPrint_E4 = vm.E4_isprinted;
            if (!xPrint_E4 & txtDesc_E4 != "")
            {
                // Band at (216, 260); PN at y 304–311.
                RectArea_dyno.Draw(newpage, new System.Drawing.PointF(posx - vgap, posy));
                graph.DrawString(DYNO, xsmalldynofont,
                PdfBrushes.White, new System.Drawing.RectangleF(posx, posy + 4, xwidth, 8), xcenterFormat);
                graph.DrawString(txtModel_E4, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 14, xwidth, 7), xcenterFormat);
                graph.DrawString(texts1, xsmallfont, PdfBrushes.Black
                    , new System.Drawing.RectangleF((2 + posx), posy + 20, xwidth, xheight_txt - 21), xleftFormat);//(2 + posx) to right shift text

                graph.DrawString(txtDesc_E4, xsmallfont, PdfBrushes.Black
                          , new System.Drawing.RectangleF((-2 + posx), posy + 20, xwidth, xheight_txt - 21), xformat); //(-2 + posx) to left shift text 
                graph.DrawString(txtpn_E4, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 20 + 24, xwidth, 7), xcenterFormat);
            }

            // Row E, column 5: posx = 293, posy = 260; band 288–355.14.
            posx = (xColumnGap + xwidth) * 4.0f + vgap;
            posy = (xRowGap + xheight_txt) * 4f;
            txtModel_E5 = vm.strE5_model;
            txtpn_E5 = "PN: " + vm.strE5_pn;
            txtDesc_E5 = vm.strE5_desc;
            xPrint_E5 = vm.E5_isprinted;
            if (!xPrint_E5 & txtDesc_E5 != "")
            {
                // Band at (288, 260).
                RectArea_dyno.Draw(newpage, new System.Drawing.PointF(posx - vgap, posy));
                graph.DrawString(DYNO, xsmalldynofont,
                PdfBrushes.White, new System.Drawing.RectangleF(posx, posy + 4, xwidth, 8), xcenterFormat);
                graph.DrawString(txtModel_E5, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 14, xwidth, 7), xcenterFormat);
                graph.DrawString(texts1, xsmallfont, PdfBrushes.Black
                    , new System.Drawing.RectangleF((2 + posx), posy + 20, xwidth, xheight_txt - 21), xleftFormat);//(2 + posx) to right shift text

                graph.DrawString(txtDesc_E5, xsmallfont, PdfBrushes.Black
                          , new System.Drawing.RectangleF((-2 + posx), posy + 20, xwidth, xheight_txt - 21), xformat); //(-2 + posx) to left shift text 
                graph.DrawString(txtpn_E5, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 20 + 24, xwidth, 7), xcenterFormat);
            }

            // Row E, column 6: posx = 365, posy = 260.
            posx = (xColumnGap + xwidth) * 5.0f + vgap;
            posy = (xRowGap + xheight_txt) * 4f;
            txtModel_E6 = vm.strE6_model;
            txtpn_E6 = "PN: " + vm.strE6_pn;
            txtDesc_E6 = vm.strE6_desc;
            xPrint_E6 = vm.E6_isprinted;
            if (!xPrint_E6 & txtDesc_E6 != "")
            {
                // Band at (360, 260); model at y 274–281.
                RectArea_dyno.Draw(newpage, new System.Drawing.PointF(posx - vgap, posy));
                graph.DrawString(DYNO, xsmalldynofont,
                PdfBrushes.White, new System.Drawing.RectangleF(posx, posy + 4, xwidth, 8), xcenterFormat);
                graph.DrawString(txtModel_E6, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 14, xwidth, 7), xcenterFormat);
                graph.DrawString(texts1, xsmallfont, PdfBrushes.Black
                    , new System.Drawing.RectangleF((2 + posx), posy + 20, xwidth, xheight_txt - 21), xleftFormat);//(2 + posx) to right shift text

                graph.DrawString(txtDesc_E6, xsmallfont, PdfBrushes.Black
                          , new System.Drawing.RectangleF((-2 + posx), posy + 20, xwidth, xheight_txt - 21), xformat); //(-2 + posx) to left shift text 
                graph.DrawString(txtpn_E6, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 20 + 24, xwidth, 7), xcenterFormat);
            }

            // Row E, column 7: posx = 437, posy = 260; caption box from 439.
            posx = (xColumnGap + xwidth) * 6.0f + vgap;
            posy = (xRowGap + xheight_txt) * 4f;
            txtModel_E7 = vm.strE7_model;
            txtpn_E7 = "PN: " + vm.strE7_pn;
            txtDesc_E7 = vm.strE7_desc;
            xPrint_E7 = vm.E7_isprinted;
            if (!xPrint_E7 & txtDesc_E7 != "")
            {
                // Band at (432, 260), the last position of the fifth row.
                RectArea_dyno.Draw(newpage, new System.Drawing.PointF(posx - vgap, posy));
                graph.DrawString(DYNO, xsmalldynofont,
                PdfBrushes.White, new System.Drawing.RectangleF(posx, posy + 4, xwidth, 8), xcenterFormat);
                graph.DrawString(txtModel_E7, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 14, xwidth, 7), xcenterFormat);
                graph.DrawString(texts1, xsmallfont, PdfBrushes.Black
                    , new System.Drawing.RectangleF((2 + posx), posy + 20, xwidth, xheight_txt - 21), xleftFormat);//(2 + posx) to right shift text

                graph.DrawString(txtDesc_E7, xsmallfont, PdfBrushes.Black
                          , new System.Drawing.RectangleF((-2 + posx), posy + 20, xwidth, xheight_txt - 21), xformat); //(-2 + posx) to left shift text 
                graph.DrawString(txtpn_E7, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 20 + 24, xwidth, 7), xcenterFormat);
            }

            // Sixth row, first column: posx = 5.
            posx = 0.0f + vgap;
            // Sixth row: posy = 65 × 5 = 325. Band y 325–338, model 339–346, captions 345–375.43,
            // PN 369–376.
            posy = (xRowGap + xheight_txt) * 5f;
            txtModel_F1 = vm.strF1_model;
            txtpn_F1 = "PN: " + vm.strF1_pn;
            txtDesc_F1 = vm.strF1_desc;
            xPrint_F1 = vm.F1_isprinted;
            if (!xPrint_F1 & txtDesc_F1 != "")
            {
                // Band at (0, 325). With a 10 mm top setting, it starts 25.57 + 325 = 350.57 pt
                // from the top of the page.
                RectArea_dyno.Draw(newpage, new System.Drawing.PointF(posx - vgap, posy));
                graph.DrawString(DYNO, xsmalldynofont,
                PdfBrushes.White, new System.Drawing.RectangleF(posx, posy + 4, xwidth, 8), xcenterFormat);
                graph.DrawString(txtModel_F1, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 14, xwidth, 7), xcenterFormat);
                graph.DrawString(texts1, xsmallfont, PdfBrushes.Black
                    , new System.Drawing.RectangleF((2 + posx), posy + 20, xwidth, xheight_txt - 21), xleftFormat);//(2 + posx) to right shift text

                graph.DrawString(txtDesc_F1, xsmallfont, PdfBrushes.Black
                          , new System.Drawing.RectangleF((-2 + posx), posy + 20, xwidth, xheight_txt - 21), xformat); //(-2 + posx) to left shift text 
                graph.DrawString(txtpn_F1, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 20 + 24, xwidth, 7), xcenterFormat);
            }

            // Row F, column 2: posx = 77, posy = 325.
            posx = xColumnGap + xwidth + vgap;
            posy = (xRowGap + xheight_txt) * 5f;
            txtModel_F2 = vm.strF2_model;
            txtpn_F2 = "PN: " + vm.strF2_pn;
            txtDesc_F2 = vm.strF2_desc;
            xPrint_F2 = vm.F2_isprinted;
            if (!xPrint_F2 & txtDesc_F2 != "")
            {
                // Band at (72, 325); header box at y 329–337.
                RectArea_dyno.Draw(newpage, new System.Drawing.PointF(posx - vgap, posy));
                graph.DrawString(DYNO, xsmalldynofont,
                PdfBrushes.White, new System.Drawing.RectangleF(posx, posy + 4, xwidth, 8), xcenterFormat);
                graph.DrawString(txtModel_F2, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 14, xwidth, 7), xcenterFormat);
                graph.DrawString(texts1, xsmallfont, PdfBrushes.Black
                    , new System.Drawing.RectangleF((2 + posx), posy + 20, xwidth, xheight_txt - 21), xleftFormat);//(2 + posx) to right shift text

                graph.DrawString(txtDesc_F2, xsmallfont, PdfBrushes.Black
                          , new System.Drawing.RectangleF((-2 + posx), posy + 20, xwidth, xheight_txt - 21), xformat); //(-2 + posx) to left shift text 
                graph.DrawString(txtpn_F2, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 20 + 24, xwidth, 7), xcenterFormat);
            }

            // Row F, column 3: posx = 149, posy = 325; band 144–211.14.
            posx = (xColumnGap + xwidth) * 2.0f + vgap;
            posy = (xRowGap + xheight_txt) * 5f;
            txtModel_F3 = vm.strF3_model;
            txtpn_F3 = "PN: " + vm.strF3_pn;
            txtDesc_F3 = vm.strF3_desc;
            xPrint_F3 = vm.F3_isprinted;
            if (!xPrint_F3 & txtDesc_F3 != "")
            {
                // Band at (144, 325).
                RectArea_dyno.Draw(newpage, new System.Drawing.PointF(posx - vgap, posy));
                graph.DrawString(DYNO, xsmalldynofont,
                PdfBrushes.White, new System.Drawing.RectangleF(posx, posy + 4, xwidth, 8), xcenterFormat);
                graph.DrawString(txtModel_F3, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 14, xwidth, 7), xcenterFormat);
                graph.DrawString(texts1, xsmallfont, PdfBrushes.Black
                    , new System.Drawing.RectangleF((2 + posx), posy + 20, xwidth, xheight_txt - 21), xleftFormat);//(2 + posx) to right shift text

                graph.DrawString(txtDesc_F3, xsmallfont, PdfBrushes.Black
                          , new System.Drawing.RectangleF((-2 + posx), posy + 20, xwidth, xheight_txt - 21), xformat); //(-2 + posx) to left shift text 
                graph.DrawString(txtpn_F3, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 20 + 24, xwidth, 7), xcenterFormat);
            }

            // Row F, column 4: posx = 221, posy = 325.
            posx = (xColumnGap + xwidth) * 3.0f + vgap;
            posy = (xRowGap + xheight_txt) * 5f;
            txtModel_F4 = vm.strF4_model;
            txtpn_F4 = "PN: " + vm.strF4_pn;
            txtDesc_F4 = vm.strF4_desc;
            xPrint_F4 = vm.F4_isprinted;
            if (!xPrint_F4 & txtDesc_F4 != "")
            {

                // Band at (216, 325); the text height ends at y 376.43.
                RectArea_dyno.Draw(newpage, new System.Drawing.PointF(posx - vgap, posy));
                graph.DrawString(DYNO, xsmalldynofont,
                PdfBrushes.White, new System.Drawing.RectangleF(posx, posy + 4, xwidth, 8), xcenterFormat);
                graph.DrawString(txtModel_F4, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 14, xwidth, 7), xcenterFormat);
                graph.DrawString(texts1, xsmallfont, PdfBrushes.Black
                    , new System.Drawing.RectangleF((2 + posx), posy + 20, xwidth, xheight_txt - 21), xleftFormat);//(2 + posx) to right shift text

                graph.DrawString(txtDesc_F4, xsmallfont, PdfBrushes.Black
                          , new System.Drawing.RectangleF((-2 + posx), posy + 20, xwidth, xheight_txt - 21), xformat); //(-2 + posx) to left shift text 
                graph.DrawString(txtpn_F4, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 20 + 24, xwidth, 7), xcenterFormat);
            }

            // Row F, column 5: posx = 293, posy = 325; description box from 291.
            posx = (xColumnGap + xwidth) * 4.0f + vgap;
            posy = (xRowGap + xheight_txt) * 5f;
            txtModel_F5 = vm.strF5_model;
            txtpn_F5 = "PN: " + vm.strF5_pn;
            txtDesc_F5 = vm.strF5_desc;
            xPrint_F5 = vm.F5_isprinted;
            if (!xPrint_F5 & txtDesc_F5 != "")
            {
                // Band at (288, 325); PN at y 369–376.
                RectArea_dyno.Draw(newpage, new System.Drawing.PointF(posx - vgap, posy));
                graph.DrawString(DYNO, xsmalldynofont,
                PdfBrushes.White, new System.Drawing.RectangleF(posx, posy + 4, xwidth, 8), xcenterFormat);
                graph.DrawString(txtModel_F5, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 14, xwidth, 7), xcenterFormat);
                graph.DrawString(texts1, xsmallfont, PdfBrushes.Black
                    , new System.Drawing.RectangleF((2 + posx), posy + 20, xwidth, xheight_txt - 21), xleftFormat);//(2 + posx) to right shift text

                graph.DrawString(txtDesc_F5, xsmallfont, PdfBrushes.Black
                          , new System.Drawing.RectangleF((-2 + posx), posy + 20, xwidth, xheight_txt - 21), xformat); //(-2 + posx) to left shift text 
                graph.DrawString(txtpn_F5, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 20 + 24, xwidth, 7), xcenterFormat);
            }

            // Row F, column 6: posx = 365, posy = 325.
            posx = (xColumnGap + xwidth) * 5.0f + vgap;
            posy = (xRowGap + xheight_txt) * 5f;
            txtModel_F6 = vm.strF6_model;
            txtpn_F6 = "PN: " + vm.strF6_pn;
            txtDesc_F6 = vm.strF6_desc;
            xPrint_F6 = vm.F6_isprinted;
            if (!xPrint_F6 & txtDesc_F6 != "")
            {
                // Band at (360, 325).
                RectArea_dyno.Draw(newpage, new System.Drawing.PointF(posx - vgap, posy));
                graph.DrawString(DYNO, xsmalldynofont,
                PdfBrushes.White, new System.Drawing.RectangleF(posx, posy + 4, xwidth, 8), xcenterFormat);
                graph.DrawString(txtModel_F6, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 14, xwidth, 7), xcenterFormat);
                graph.DrawString(texts1, xsmallfont, PdfBrushes.Black
                    , new System.Drawing.RectangleF((2 + posx), posy + 20, xwidth, xheight_txt - 21), xleftFormat);//(2 + posx) to right shift text

                graph.DrawString(txtDesc_F6, xsmallfont, PdfBrushes.Black
                          , new System.Drawing.RectangleF((-2 + posx), posy + 20, xwidth, xheight_txt - 21), xformat); //(-2 + posx) to left shift text 
                graph.DrawString(txtpn_F6, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 20 + 24, xwidth, 7), xcenterFormat);
            }

            // Row F, column 7: posx = 437, posy = 325; band 432–499.14.
            posx = (xColumnGap + xwidth) * 6.0f + vgap;
            posy = (xRowGap + xheight_txt) * 5f;
            txtModel_F7 = vm.strF7_model;
            txtpn_F7 = "PN: " + vm.strF7_pn;
            txtDesc_F7 = vm.strF7_desc;
            xPrint_F7 = vm.F7_isprinted;
            if (!xPrint_F7 & txtDesc_F7 != "")
            {
                // Band at (432, 325), the last position of the sixth row.
                RectArea_dyno.Draw(newpage, new System.Drawing.PointF(posx - vgap, posy));
                graph.DrawString(DYNO, xsmalldynofont,
                PdfBrushes.White, new System.Drawing.RectangleF(posx, posy + 4, xwidth, 8), xcenterFormat);
                graph.DrawString(txtModel_F7, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 14, xwidth, 7), xcenterFormat);
                graph.DrawString(texts1, xsmallfont, PdfBrushes.Black
                    , new System.Drawing.RectangleF((2 + posx), posy + 20, xwidth, xheight_txt - 21), xleftFormat);//(2 + posx) to right shift text

                graph.DrawString(txtDesc_F7, xsmallfont, PdfBrushes.Black
                          , new System.Drawing.RectangleF((-2 + posx), posy + 20, xwidth, xheight_txt - 21), xformat); //(-2 + posx) to left shift text 
                graph.DrawString(txtpn_F7, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 20 + 24, xwidth, 7), xcenterFormat);
            }

            // Seventh row, first column: posx = 5.
            posx = 0.0f + vgap;
            // Seventh row: posy = 65 × 6 = 390. Band y 390–403, model 404–411, captions
            // 410–440.43, PN 434–441.
            posy = (xRowGap + xheight_txt) * 6f;
            txtModel_G1 = vm.strG1_model;
            txtpn_G1 = "PN: " + vm.strG1_pn;
            txtDesc_G1 = vm.strG1_desc;
            xPrint_G1 = vm.G1_isprinted;
            if (!xPrint_G1 & txtDesc_G1 != "")
            {
                // Band at (0, 390).
                RectArea_dyno.Draw(newpage, new System.Drawing.PointF(posx - vgap, posy));
                graph.DrawString(DYNO, xsmalldynofont,
                PdfBrushes.White, new System.Drawing.RectangleF(posx, posy + 4, xwidth, 8), xcenterFormat);
                graph.DrawString(txtModel_G1, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 14, xwidth, 7), xcenterFormat);
                graph.DrawString(texts1, xsmallfont, PdfBrushes.Black
                    , new System.Drawing.RectangleF((2 + posx), posy + 20, xwidth, xheight_txt - 21), xleftFormat);//(2 + posx) to right shift text

                graph.DrawString(txtDesc_G1, xsmallfont, PdfBrushes.Black
                          , new System.Drawing.RectangleF((-2 + posx), posy + 20, xwidth, xheight_txt - 21), xformat); //(-2 + posx) to left shift text 
                graph.DrawString(txtpn_G1, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 20 + 24, xwidth, 7), xcenterFormat);
            }

            // Row G, column 2: posx = 77, posy = 390.
            posx = xColumnGap + xwidth + vgap;
            posy = (xRowGap + xheight_txt) * 6f;
            txtModel_G2 = vm.strG2_model;
            txtpn_G2 = "PN: " + vm.strG2_pn;
            txtDesc_G2 = vm.strG2_desc;
            xPrint_G2 = vm.G2_isprinted;
            if (!xPrint_G2 & txtDesc_G2 != "")
            {

                // Band at (72, 390); header box at y 394–402.
                RectArea_dyno.Draw(newpage, new System.Drawing.PointF(posx - vgap, posy));
                graph.DrawString(DYNO, xsmalldynofont,
                PdfBrushes.White, new System.Drawing.RectangleF(posx, posy + 4, xwidth, 8), xcenterFormat);
                graph.DrawString(txtModel_G2, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 14, xwidth, 7), xcenterFormat);
                graph.DrawString(texts1, xsmallfont, PdfBrushes.Black
                    , new System.Drawing.RectangleF((2 + posx), posy + 20, xwidth, xheight_txt - 21), xleftFormat);//(2 + posx) to right shift text

                graph.DrawString(txtDesc_G2, xsmallfont, PdfBrushes.Black
                          , new System.Drawing.RectangleF((-2 + posx), posy + 20, xwidth, xheight_txt - 21), xformat); //(-2 + posx) to left shift text 
                graph.DrawString(txtpn_G2, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 20 + 24, xwidth, 7), xcenterFormat);
            }

            // Row G, column 3: posx = 149, posy = 390; caption box from 151.
            posx = (xColumnGap + xwidth) * 2.0f + vgap;
            posy = (xRowGap + xheight_txt) * 6f;
            txtModel_G3 = vm.strG3_model;
            txtpn_G3 = "PN: " + vm.strG3_pn;
            txtDesc_G3 = vm.strG3_desc;
            xPrint_G3 = vm.G3_isprinted;
            if (!xPrint_G3 & txtDesc_G3 != "")
            {

                // Band at (144, 390).
                RectArea_dyno.Draw(newpage, new System.Drawing.PointF(posx - vgap, posy));
                graph.DrawString(DYNO, xsmalldynofont,
                PdfBrushes.White, new System.Drawing.RectangleF(posx, posy + 4, xwidth, 8), xcenterFormat);
                graph.DrawString(txtModel_G3, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 14, xwidth, 7), xcenterFormat);
                graph.DrawString(texts1, xsmallfont, PdfBrushes.Black
                    , new System.Drawing.RectangleF((2 + posx), posy + 20, xwidth, xheight_txt - 21), xleftFormat);//(2 + posx) to right shift text

                graph.DrawString(txtDesc_G3, xsmallfont, PdfBrushes.Black
                          , new System.Drawing.RectangleF((-2 + posx), posy + 20, xwidth, xheight_txt - 21), xformat); //(-2 + posx) to left shift text 
                graph.DrawString(txtpn_G3, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 20 + 24, xwidth, 7), xcenterFormat);
            }

            // Row G, column 4: posx = 221, posy = 390; band 216–283.14.
            posx = (xColumnGap + xwidth) * 3.0f + vgap;
            posy = (xRowGap + xheight_txt) * 6f;
            txtModel_G4 = vm.strG4_model;
            txtpn_G4 = "PN: " + vm.strG4_pn;
            txtDesc_G4 = vm.strG4_desc;
            xPrint_G4 = vm.G4_isprinted;
            if (!xPrint_G4 & txtDesc_G4 != "")
            {

                // Band at (216, 390); model at y 404–411.
                RectArea_dyno.Draw(newpage, new System.Drawing.PointF(posx - vgap, posy));
                graph.DrawString(DYNO, xsmalldynofont,
                PdfBrushes.White, new System.Drawing.RectangleF(posx, posy + 4, xwidth, 8), xcenterFormat);
                graph.DrawString(txtModel_G4, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 14, xwidth, 7), xcenterFormat);
                graph.DrawString(texts1, xsmallfont, PdfBrushes.Black
                    , new System.Drawing.RectangleF((2 + posx), posy + 20, xwidth, xheight_txt - 21), xleftFormat);//(2 + posx) to right shift text

                graph.DrawString(txtDesc_G4, xsmallfont, PdfBrushes.Black
                          , new System.Drawing.RectangleF((-2 + posx), posy + 20, xwidth, xheight_txt - 21), xformat); //(-2 + posx) to left shift text 
                graph.DrawString(txtpn_G4, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 20 + 24, xwidth, 7), xcenterFormat);
            }

            // Row G, column 5: posx = 293, posy = 390.
            posx = (xColumnGap + xwidth) * 4.0f + vgap;
            posy = (xRowGap + xheight_txt) * 6f;
            txtModel_G5 = vm.strG5_model;
            txtpn_G5 = "PN: " + vm.strG5_pn;
            txtDesc_G5 = vm.strG5_desc;
            xPrint_G5 = vm.G5_isprinted;
            if (!xPrint_G5 & txtDesc_G5 != "")
            {
                // Band at (288, 390); PN at y 434–441.
                RectArea_dyno.Draw(newpage, new System.Drawing.PointF(posx - vgap, posy));
                graph.DrawString(DYNO, xsmalldynofont,
                PdfBrushes.White, new System.Drawing.RectangleF(posx, posy + 4, xwidth, 8), xcenterFormat);
                graph.DrawString(txtModel_G5, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 14, xwidth, 7), xcenterFormat);
                graph.DrawString(texts1, xsmallfont, PdfBrushes.Black
                    , new System.Drawing.RectangleF((2 + posx), posy + 20, xwidth, xheight_txt - 21), xleftFormat);//(2 + posx) to right shift text

                graph.DrawString(txtDesc_G5, xsmallfont, PdfBrushes.Black
                          , new System.Drawing.RectangleF((-2 + posx), posy + 20, xwidth, xheight_txt - 21), xformat); //(-2 + posx) to left shift text 
                graph.DrawString(txtpn_G5, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 20 + 24, xwidth, 7), xcenterFormat);
            }

            // Row G, column 6: posx = 365, posy = 390; text 365–422.14.
            posx = (xColumnGap + xwidth) * 5.0f + vgap;
            posy = (xRowGap + xheight_txt) * 6f;
            txtModel_G6 = vm.strG6_model;
            txtpn_G6 = "PN: " + vm.strG6_pn;
            txtDesc_G6 = vm.strG6_desc;
            xPrint_G6 = vm.G6_isprinted;
            if (!xPrint_G6 & txtDesc_G6 != "")
            {
                // Band at (360, 390).
                RectArea_dyno.Draw(newpage, new System.Drawing.PointF(posx - vgap, posy));
                graph.DrawString(DYNO, xsmalldynofont,
                PdfBrushes.White, new System.Drawing.RectangleF(posx, posy + 4, xwidth, 8), xcenterFormat);
                graph.DrawString(txtModel_G6, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 14, xwidth, 7), xcenterFormat);
                graph.DrawString(texts1, xsmallfont, PdfBrushes.Black
                    , new System.Drawing.RectangleF((2 + posx), posy + 20, xwidth, xheight_txt - 21), xleftFormat);//(2 + posx) to right shift text

                graph.DrawString(txtDesc_G6, xsmallfont, PdfBrushes.Black
                          , new System.Drawing.RectangleF((-2 + posx), posy + 20, xwidth, xheight_txt - 21), xformat); //(-2 + posx) to left shift text 
                graph.DrawString(txtpn_G6, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 20 + 24, xwidth, 7), xcenterFormat);
            }

            // Row G, column 7: posx = 437, posy = 390.
            posx = (xColumnGap + xwidth) * 6.0f + vgap;
            posy = (xRowGap + xheight_txt) * 6f;
            txtModel_G7 = vm.strG7_model;
            txtpn_G7 = "PN: " + vm.strG7_pn;
            txtDesc_G7 = vm.strG7_desc;
            xPrint_G7 = vm.G7_isprinted;
            if (!xPrint_G7 & txtDesc_G7 != "")
            {
                // Band at (432, 390), the last position of the seventh row.
                RectArea_dyno.Draw(newpage, new System.Drawing.PointF(posx - vgap, posy));
                graph.DrawString(DYNO, xsmalldynofont,
                PdfBrushes.White, new System.Drawing.RectangleF(posx, posy + 4, xwidth, 8), xcenterFormat);
                graph.DrawString(txtModel_G7, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 14, xwidth, 7), xcenterFormat);
                graph.DrawString(texts1, xsmallfont, PdfBrushes.Black
                    , new System.Drawing.RectangleF((2 + posx), posy + 20, xwidth, xheight_txt - 21), xleftFormat);//(2 + posx) to right shift text

                graph.DrawString(txtDesc_G7, xsmallfont, PdfBrushes.Black
                          , new System.Drawing.RectangleF((-2 + posx), posy + 20, xwidth, xheight_txt - 21), xformat); //(-2 + posx) to left shift text 
                graph.DrawString(txtpn_G7, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 20 + 24, xwidth, 7), xcenterFormat);
            }

            // Eighth row, first column: posx = 5.
            posx = 0.0f + vgap;
            // Eighth row: posy = 65 × 7 = 455. Band y 455–468, model 469–476, captions 475–505.43,
            // PN 499–506.
            posy = (xRowGap + xheight_txt) * 7f;
            txtModel_H1 = vm.strH1_model;
            txtpn_H1 = "PN: " + vm.strH1_pn;
            txtDesc_H1 = vm.strH1_desc;
            xPrint_H1 = vm.H1_isprinted;
            if (!xPrint_H1 & txtDesc_H1 != "")
            {

                // Band at (0, 455).
                RectArea_dyno.Draw(newpage, new System.Drawing.PointF(posx - vgap, posy));
                graph.DrawString(DYNO, xsmalldynofont,
                PdfBrushes.White, new System.Drawing.RectangleF(posx, posy + 4, xwidth, 8), xcenterFormat);
                graph.DrawString(txtModel_H1, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 14, xwidth, 7), xcenterFormat);
                graph.DrawString(texts1, xsmallfont, PdfBrushes.Black
                    , new System.Drawing.RectangleF((2 + posx), posy + 20, xwidth, xheight_txt - 21), xleftFormat);//(2 + posx) to right shift text

                graph.DrawString(txtDesc_H1, xsmallfont, PdfBrushes.Black
                          , new System.Drawing.RectangleF((-2 + posx), posy + 20, xwidth, xheight_txt - 21), xformat); //(-2 + posx) to left shift text 
                graph.DrawString(txtpn_H1, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 20 + 24, xwidth, 7), xcenterFormat);
            }

            // Row H, column 2: posx = 77, posy = 455; band 72–139.14.
            posx = xColumnGap + xwidth + vgap;
            posy = (xRowGap + xheight_txt) * 7f;
            txtModel_H2 = vm.strH2_model;
            txtpn_H2 = "PN: " + vm.strH2_pn;
            txtDesc_H2 = vm.strH2_desc;
            xPrint_H2 = vm.H2_isprinted;
            if (!xPrint_H2 & txtDesc_H2 != "")
            {

                // Band at (72, 455); header box at y 459–467.
                RectArea_dyno.Draw(newpage, new System.Drawing.PointF(posx - vgap, posy));
                graph.DrawString(DYNO, xsmalldynofont,
                PdfBrushes.White, new System.Drawing.RectangleF(posx, posy + 4, xwidth, 8), xcenterFormat);
                graph.DrawString(txtModel_H2, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 14, xwidth, 7), xcenterFormat);
                graph.DrawString(texts1, xsmallfont, PdfBrushes.Black
                    , new System.Drawing.RectangleF((2 + posx), posy + 20, xwidth, xheight_txt - 21), xleftFormat);//(2 + posx) to right shift text

                graph.DrawString(txtDesc_H2, xsmallfont, PdfBrushes.Black
                          , new System.Drawing.RectangleF((-2 + posx), posy + 20, xwidth, xheight_txt - 21), xformat); //(-2 + posx) to left shift text 
                graph.DrawString(txtpn_H2, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 20 + 24, xwidth, 7), xcenterFormat);
            }

            // Row H, column 3: posx = 149, posy = 455.
            posx = (xColumnGap + xwidth) * 2.0f + vgap;
            posy = (xRowGap + xheight_txt) * 7f;
            txtModel_H3 = vm.strH3_model;
            txtpn_H3 = "PN: " + vm.strH3_pn;
            txtDesc_H3 = vm.strH3_desc;
            xPrint_H3 = vm.H3_isprinted;
            if (!xPrint_H3 & txtDesc_H3 != "")
            {
                // Band at (144, 455); the text height ends at y 506.43.
                RectArea_dyno.Draw(newpage, new System.Drawing.PointF(posx - vgap, posy));
                graph.DrawString(DYNO, xsmalldynofont,
                PdfBrushes.White, new System.Drawing.RectangleF(posx, posy + 4, xwidth, 8), xcenterFormat);
                graph.DrawString(txtModel_H3, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 14, xwidth, 7), xcenterFormat);
                graph.DrawString(texts1, xsmallfont, PdfBrushes.Black
                    , new System.Drawing.RectangleF((2 + posx), posy + 20, xwidth, xheight_txt - 21), xleftFormat);//(2 + posx) to right shift text

                graph.DrawString(txtDesc_H3, xsmallfont, PdfBrushes.Black
                          , new System.Drawing.RectangleF((-2 + posx), posy + 20, xwidth, xheight_txt - 21), xformat); //(-2 + posx) to left shift text 
                graph.DrawString(txtpn_H3, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 20 + 24, xwidth, 7), xcenterFormat);
            }

            // Row H, column 4: posx = 221, posy = 455; description box from 219.
            posx = (xColumnGap + xwidth) * 3.0f + vgap;
            posy = (xRowGap + xheight_txt) * 7f;
            txtModel_H4 = vm.strH4_model;
            txtpn_H4 = "PN: " + vm.strH4_pn;
            txtDesc_H4 = vm.strH4_desc;
            xPrint_H4 = vm.H4_isprinted;
            if (!xPrint_H4 & txtDesc_H4 != "")
            {

                // Band at (216, 455).
                RectArea_dyno.Draw(newpage, new System.Drawing.PointF(posx - vgap, posy));
                graph.DrawString(DYNO, xsmalldynofont,
                PdfBrushes.White, new System.Drawing.RectangleF(posx, posy + 4, xwidth, 8), xcenterFormat);
                graph.DrawString(txtModel_H4, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 14, xwidth, 7), xcenterFormat);
                graph.DrawString(texts1, xsmallfont, PdfBrushes.Black
                    , new System.Drawing.RectangleF((2 + posx), posy + 20, xwidth, xheight_txt - 21), xleftFormat);//(2 + posx) to right shift text

                graph.DrawString(txtDesc_H4, xsmallfont, PdfBrushes.Black
                          , new System.Drawing.RectangleF((-2 + posx), posy + 20, xwidth, xheight_txt - 21), xformat); //(-2 + posx) to left shift text 
                graph.DrawString(txtpn_H4, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 20 + 24, xwidth, 7), xcenterFormat);
            }

            // Row H, column 5: posx = 293, posy = 455.
            posx = (xColumnGap + xwidth) * 4.0f + vgap;
            posy = (xRowGap + xheight_txt) * 7f;
            txtModel_H5 = vm.strH5_model;
            txtpn_H5 = "PN: " + vm.strH5_pn;
            txtDesc_H5 = vm.strH5_desc;
            xPrint_H5 = vm.H5_isprinted;
            if (!xPrint_H5 & txtDesc_H5 != "")
            {
                // Band at (288, 455); PN at y 499–506.
                RectArea_dyno.Draw(newpage, new System.Drawing.PointF(posx - vgap, posy));
                graph.DrawString(DYNO, xsmalldynofont,
                PdfBrushes.White, new System.Drawing.RectangleF(posx, posy + 4, xwidth, 8), xcenterFormat);
                graph.DrawString(txtModel_H5, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 14, xwidth, 7), xcenterFormat);
                graph.DrawString(texts1, xsmallfont, PdfBrushes.Black
                    , new System.Drawing.RectangleF((2 + posx), posy + 20, xwidth, xheight_txt - 21), xleftFormat);//(2 + posx) to right shift text

                graph.DrawString(txtDesc_H5, xsmallfont, PdfBrushes.Black
                          , new System.Drawing.RectangleF((-2 + posx), posy + 20, xwidth, xheight_txt - 21), xformat); //(-2 + posx) to left shift text 
                graph.DrawString(txtpn_H5, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 20 + 24, xwidth, 7), xcenterFormat);
            }

            // Row H, column 6: posx = 365, posy = 455; band 360–427.14.
            posx = (xColumnGap + xwidth) * 5.0f + vgap;
            posy = (xRowGap + xheight_txt) * 7f;
            txtModel_H6 = vm.strH6_model;
            txtpn_H6 = "PN: " + vm.strH6_pn;
            txtDesc_H6 = vm.strH6_desc;
            xPrint_H6 = vm.H6_isprinted;
            if (!xPrint_H6 & txtDesc_H6 != "")
            {
                // Band at (360, 455).
                RectArea_dyno.Draw(newpage, new System.Drawing.PointF(posx - vgap, posy));
                graph.DrawString(DYNO, xsmalldynofont,
                PdfBrushes.White, new System.Drawing.RectangleF(posx, posy + 4, xwidth, 8), xcenterFormat);
                graph.DrawString(txtModel_H6, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 14, xwidth, 7), xcenterFormat);
                graph.DrawString(texts1, xsmallfont, PdfBrushes.Black
                    , new System.Drawing.RectangleF((2 + posx), posy + 20, xwidth, xheight_txt - 21), xleftFormat);//(2 + posx) to right shift text

                graph.DrawString(txtDesc_H6, xsmallfont, PdfBrushes.Black
                          , new System.Drawing.RectangleF((-2 + posx), posy + 20, xwidth, xheight_txt - 21), xformat); //(-2 + posx) to left shift text 
                graph.DrawString(txtpn_H6, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 20 + 24, xwidth, 7), xcenterFormat);
            }

            // Row H, column 7: posx = 437, posy = 455.
            posx = (xColumnGap + xwidth) * 6.0f + vgap;
            posy = (xRowGap + xheight_txt) * 7f;
            txtModel_H7 = vm.strH7_model;
            txtpn_H7 = "PN: " + vm.strH7_pn;
            txtDesc_H7 = vm.strH7_desc;
            xPrint_H7 = vm.H7_isprinted;
            if (!xPrint_H7 & txtDesc_H7 != "")
            {
                // Band at (432, 455), the last position of the eighth row.
                RectArea_dyno.Draw(newpage, new System.Drawing.PointF(posx - vgap, posy));
                graph.DrawString(DYNO, xsmalldynofont,
                PdfBrushes.White, new System.Drawing.RectangleF(posx, posy + 4, xwidth, 8), xcenterFormat);
                graph.DrawString(txtModel_H7, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 14, xwidth, 7), xcenterFormat);
                graph.DrawString(texts1, xsmallfont, PdfBrushes.Black
                    , new System.Drawing.RectangleF((2 + posx), posy + 20, xwidth, xheight_txt - 21), xleftFormat);//(2 + posx) to right shift text

                graph.DrawString(txtDesc_H7, xsmallfont, PdfBrushes.Black
                          , new System.Drawing.RectangleF((-2 + posx), posy + 20, xwidth, xheight_txt - 21), xformat); //(-2 + posx) to left shift text 
                graph.DrawString(txtpn_H7, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 20 + 24, xwidth, 7), xcenterFormat);
            }

            // Ninth row, first column: posx = 5.
            posx = 0.0f + vgap;
            // Ninth row: posy = 65 × 8 = 520. Band y 520–533, model 534–541, captions 540–570.43,
            // PN 564–571.
            posy = (xRowGap + xheight_txt) * 8f;
            txtModel_I1 = vm.strI1_model;
            txtpn_I1 = "PN: " + vm.strI1_pn;
            txtDesc_I1 = vm.strI1_desc;
            xPrint_I1 = vm.I1_isprinted;
            if (!xPrint_I1 & txtDesc_I1 != "")
            {
                // Band at (0, 520). With a 10 mm top setting, it starts 545.57 pt from the top of
                // the page.
                RectArea_dyno.Draw(newpage, new System.Drawing.PointF(posx - vgap, posy));
                graph.DrawString(DYNO, xsmalldynofont,
                PdfBrushes.White, new System.Drawing.RectangleF(posx, posy + 4, xwidth, 8), xcenterFormat);
                graph.DrawString(txtModel_I1, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 14, xwidth, 7), xcenterFormat);
                graph.DrawString(texts1, xsmallfont, PdfBrushes.Black
                    , new System.Drawing.RectangleF((2 + posx), posy + 20, xwidth, xheight_txt - 21), xleftFormat);//(2 + posx) to right shift text

                graph.DrawString(txtDesc_I1, xsmallfont, PdfBrushes.Black
                          , new System.Drawing.RectangleF((-2 + posx), posy + 20, xwidth, xheight_txt - 21), xformat); //(-2 + posx) to left shift text 
                graph.DrawString(txtpn_I1, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 20 + 24, xwidth, 7), xcenterFormat);
            }

            // Row I, column 2: posx = 77, posy = 520.
            posx = xColumnGap + xwidth + vgap;
            posy = (xRowGap + xheight_txt) * 8f;
            txtModel_I2 = vm.strI2_model;
            txtpn_I2 = "PN: " + vm.strI2_pn;
            txtDesc_I2 = vm.strI2_desc;
            xPrint_I2 = vm.I2_isprinted;
            if (!xPrint_I2 & txtDesc_I2 != "")
            {
                // Band at (72, 520); header box at y 524–532.
                RectArea_dyno.Draw(newpage, new System.Drawing.PointF(posx - vgap, posy));
                graph.DrawString(DYNO, xsmalldynofont,
                PdfBrushes.White, new System.Drawing.RectangleF(posx, posy + 4, xwidth, 8), xcenterFormat);
                graph.DrawString(txtModel_I2, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 14, xwidth, 7), xcenterFormat);
                graph.DrawString(texts1, xsmallfont, PdfBrushes.Black
                    , new System.Drawing.RectangleF((2 + posx), posy + 20, xwidth, xheight_txt - 21), xleftFormat);//(2 + posx) to right shift text

                graph.DrawString(txtDesc_I2, xsmallfont, PdfBrushes.Black
                          , new System.Drawing.RectangleF((-2 + posx), posy + 20, xwidth, xheight_txt - 21), xformat); //(-2 + posx) to left shift text 
                graph.DrawString(txtpn_I2, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 20 + 24, xwidth, 7), xcenterFormat);
            }

            // Row I, column 3: posx = 149, posy = 520; band 144–211.14.
            posx = (xColumnGap + xwidth) * 2.0f + vgap;
            posy = (xRowGap + xheight_txt) * 8f;
            txtModel_I3 = vm.strI3_model;
            txtpn_I3 = "PN: " + vm.strI3_pn;
            txtDesc_I3 = vm.strI3_desc;
            xPrint_I3 = vm.I3_isprinted;
            if (!xPrint_I3 & txtDesc_I3 != "")
            {

                // Band at (144, 520).
                RectArea_dyno.Draw(newpage, new System.Drawing.PointF(posx - vgap, posy));
                graph.DrawString(DYNO, xsmalldynofont,
                PdfBrushes.White, new System.Drawing.RectangleF(posx, posy + 4, xwidth, 8), xcenterFormat);
                graph.DrawString(txtModel_I3, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 14, xwidth, 7), xcenterFormat);
                graph.DrawString(texts1, xsmallfont, PdfBrushes.Black
                    , new System.Drawing.RectangleF((2 + posx), posy + 20, xwidth, xheight_txt - 21), xleftFormat);//(2 + posx) to right shift text

                graph.DrawString(txtDesc_I3, xsmallfont, PdfBrushes.Black
                          , new System.Drawing.RectangleF((-2 + posx), posy + 20, xwidth, xheight_txt - 21), xformat); //(-2 + posx) to left shift text 
                graph.DrawString(txtpn_I3, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 20 + 24, xwidth, 7), xcenterFormat);
            }

            // Row I, column 4: posx = 221, posy = 520.
            posx = (xColumnGap + xwidth) * 3.0f + vgap;
            posy = (xRowGap + xheight_txt) * 8f;
            txtModel_I4 = vm.strI4_model;
            txtpn_I4 = "PN: " + vm.strI4_pn;
            txtDesc_I4 = vm.strI4_desc;
            xPrint_I4 = vm.I4_isprinted;
            if (!xPrint_I4 & txtDesc_I4 != "")
            {

                // Band at (216, 520); model at y 534–541.
                RectArea_dyno.Draw(newpage, new System.Drawing.PointF(posx - vgap, posy));
                graph.DrawString(DYNO, xsmalldynofont,
                PdfBrushes.White, new System.Drawing.RectangleF(posx, posy + 4, xwidth, 8), xcenterFormat);
                graph.DrawString(txtModel_I4, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 14, xwidth, 7), xcenterFormat);
                graph.DrawString(texts1, xsmallfont, PdfBrushes.Black
                    , new System.Drawing.RectangleF((2 + posx), posy + 20, xwidth, xheight_txt - 21), xleftFormat);//(2 + posx) to right shift text

                graph.DrawString(txtDesc_I4, xsmallfont, PdfBrushes.Black
                          , new System.Drawing.RectangleF((-2 + posx), posy + 20, xwidth, xheight_txt - 21), xformat); //(-2 + posx) to left shift text 
                graph.DrawString(txtpn_I4, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 20 + 24, xwidth, 7), xcenterFormat);
            }

            // Row I, column 5: posx = 293, posy = 520; caption box from 295.
            posx = (xColumnGap + xwidth) * 4.0f + vgap;
            posy = (xRowGap + xheight_txt) * 8f;
            txtModel_I5 = vm.strI5_model;
            txtpn_I5 = "PN: " + vm.strI5_pn;
            txtDesc_I5 = vm.strI5_desc;
            xPrint_I5 = vm.I5_isprinted;
            if (!xPrint_I5 & txtDesc_I5 != "")
            {
                // Band at (288, 520).
                RectArea_dyno.Draw(newpage, new System.Drawing.PointF(posx - vgap, posy));
                graph.DrawString(DYNO, xsmalldynofont,
                PdfBrushes.White, new System.Drawing.RectangleF(posx, posy + 4, xwidth, 8), xcenterFormat);
                graph.DrawString(txtModel_I5, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 14, xwidth, 7), xcenterFormat);
                graph.DrawString(texts1, xsmallfont, PdfBrushes.Black
                    , new System.Drawing.RectangleF((2 + posx), posy + 20, xwidth, xheight_txt - 21), xleftFormat);//(2 + posx) to right shift text

                graph.DrawString(txtDesc_I5, xsmallfont, PdfBrushes.Black
                          , new System.Drawing.RectangleF((-2 + posx), posy + 20, xwidth, xheight_txt - 21), xformat); //(-2 + posx) to left shift text 
                graph.DrawString(txtpn_I5, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 20 + 24, xwidth, 7), xcenterFormat);
            }

            // Row I, column 6: posx = 365, posy = 520.
            posx = (xColumnGap + xwidth) * 5.0f + vgap;
            posy = (xRowGap + xheight_txt) * 8f;
            txtModel_I6 = vm.strI6_model;
            txtpn_I6 = "PN: " + vm.strI6_pn;
            txtDesc_I6 = vm.strI6_desc;
            xPrint_I6 = vm.I6_isprinted;
            if (!xPrint_I6 & txtDesc_I6 != "")
            {
                // Band at (360, 520); PN at y 564–571.
                RectArea_dyno.Draw(newpage, new System.Drawing.PointF(posx - vgap, posy));
                graph.DrawString(DYNO, xsmalldynofont,
                PdfBrushes.White, new System.Drawing.RectangleF(posx, posy + 4, xwidth, 8), xcenterFormat);
                graph.DrawString(txtModel_I6, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 14, xwidth, 7), xcenterFormat);
                graph.DrawString(texts1, xsmallfont, PdfBrushes.Black
                    , new System.Drawing.RectangleF((2 + posx), posy + 20, xwidth, xheight_txt - 21), xleftFormat);//(2 + posx) to right shift text

                graph.DrawString(txtDesc_I6, xsmallfont, PdfBrushes.Black
                          , new System.Drawing.RectangleF((-2 + posx), posy + 20, xwidth, xheight_txt - 21), xformat); //(-2 + posx) to left shift text 
                graph.DrawString(txtpn_I6, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 20 + 24, xwidth, 7), xcenterFormat);
            }

            // Row I, column 7: posx = 437, posy = 520; band 432–499.14.
            posx = (xColumnGap + xwidth) * 6.0f + vgap;
            posy = (xRowGap + xheight_txt) * 8f;
            txtModel_I7 = vm.strI7_model;
            txtpn_I7 = "PN: " + vm.strI7_pn;
            txtDesc_I7 = vm.strI7_desc;
            xPrint_I7 = vm.I7_isprinted;
            if (!xPrint_I7 & txtDesc_I7 != "")
            {
                // Band at (432, 520), the last position of the ninth row.
                RectArea_dyno.Draw(newpage, new System.Drawing.PointF(posx - vgap, posy));
                graph.DrawString(DYNO, xsmalldynofont,
                PdfBrushes.White, new System.Drawing.RectangleF(posx, posy + 4, xwidth, 8), xcenterFormat);
                graph.DrawString(txtModel_I7, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 14, xwidth, 7), xcenterFormat);
                graph.DrawString(texts1, xsmallfont, PdfBrushes.Black
                    , new System.Drawing.RectangleF((2 + posx), posy + 20, xwidth, xheight_txt - 21), xleftFormat);//(2 + posx) to right shift text

                graph.DrawString(txtDesc_I7, xsmallfont, PdfBrushes.Black
                          , new System.Drawing.RectangleF((-2 + posx), posy + 20, xwidth, xheight_txt - 21), xformat); //(-2 + posx) to left shift text 
                graph.DrawString(txtpn_I7, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 20 + 24, xwidth, 7), xcenterFormat);
            }


            // Tenth row, first column: posx = 5.
            posx = 0.0f + vgap;
            // Tenth row: posy = 65 × 9 = 585. Band y 585–598, model 599–606, captions 605–635.43,
            // PN 629–636.
            posy = (xRowGap + xheight_txt) * 9f;
            txtModel_J1 = vm.strJ1_model;
            txtpn_J1 = "PN: " + vm.strJ1_pn;
            txtDesc_J1 = vm.strJ1_desc;
            xPrint_J1 = vm.J1_isprinted;
            if (!xPrint_J1 & txtDesc_J1 != "")
            {
                // Band at (0, 585).
                RectArea_dyno.Draw(newpage, new System.Drawing.PointF(posx - vgap, posy));
                graph.DrawString(DYNO, xsmalldynofont,
                PdfBrushes.White, new System.Drawing.RectangleF(posx, posy + 4, xwidth, 8), xcenterFormat);
                graph.DrawString(txtModel_J1, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 14, xwidth, 7), xcenterFormat);
                graph.DrawString(texts1, xsmallfont, PdfBrushes.Black
                    , new System.Drawing.RectangleF((2 + posx), posy + 20, xwidth, xheight_txt - 21), xleftFormat);//(2 + posx) to right shift text

                graph.DrawString(txtDesc_J1, xsmallfont, PdfBrushes.Black
                          , new System.Drawing.RectangleF((-2 + posx), posy + 20, xwidth, xheight_txt - 21), xformat); //(-2 + posx) to left shift text 
                graph.DrawString(txtpn_J1, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 20 + 24, xwidth, 7), xcenterFormat);
            }

            // Row J, column 2: posx = 77, posy = 585.
            posx = xColumnGap + xwidth + vgap;
            posy = (xRowGap + xheight_txt) * 9f;
            txtModel_J2 = vm.strJ2_model;
            txtpn_J2 = "PN: " + vm.strJ2_pn;
            txtDesc_J2 = vm.strJ2_desc;
            xPrint_J2 = vm.J2_isprinted;
            if (!xPrint_J2 & txtDesc_J2 != "")
            {

                // Band at (72, 585); header box at y 589–597.
                RectArea_dyno.Draw(newpage, new System.Drawing.PointF(posx - vgap, posy));
                graph.DrawString(DYNO, xsmalldynofont,
                PdfBrushes.White, new System.Drawing.RectangleF(posx, posy + 4, xwidth, 8), xcenterFormat);
                graph.DrawString(txtModel_J2, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 14, xwidth, 7), xcenterFormat);
                graph.DrawString(texts1, xsmallfont, PdfBrushes.Black
                    , new System.Drawing.RectangleF((2 + posx), posy + 20, xwidth, xheight_txt - 21), xleftFormat);//(2 + posx) to right shift text

                graph.DrawString(txtDesc_J2, xsmallfont, PdfBrushes.Black
                          , new System.Drawing.RectangleF((-2 + posx), posy + 20, xwidth, xheight_txt - 21), xformat); //(-2 + posx) to left shift text 
                graph.DrawString(txtpn_J2, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 20 + 24, xwidth, 7), xcenterFormat);
            }

            // Row J, column 3: posx = 149, posy = 585; text 149–206.14.
            posx = (xColumnGap + xwidth) * 2.0f + vgap;
            posy = (xRowGap + xheight_txt) * 9f;
            txtModel_J3 = vm.strJ3_model;
            txtpn_J3 = "PN: " + vm.strJ3_pn;
            txtDesc_J3 = vm.strJ3_desc;
            xPrint_J3 = vm.J3_isprinted;
            if (!xPrint_J3 & txtDesc_J3 != "")
            {

                // Band at (144, 585).
                RectArea_dyno.Draw(newpage, new System.Drawing.PointF(posx - vgap, posy));
                graph.DrawString(DYNO, xsmalldynofont,
                PdfBrushes.White, new System.Drawing.RectangleF(posx, posy + 4, xwidth, 8), xcenterFormat);
                graph.DrawString(txtModel_J3, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 14, xwidth, 7), xcenterFormat);
                graph.DrawString(texts1, xsmallfont, PdfBrushes.Black
                    , new System.Drawing.RectangleF((2 + posx), posy + 20, xwidth, xheight_txt - 21), xleftFormat);//(2 + posx) to right shift text

                graph.DrawString(txtDesc_J3, xsmallfont, PdfBrushes.Black
                          , new System.Drawing.RectangleF((-2 + posx), posy + 20, xwidth, xheight_txt - 21), xformat); //(-2 + posx) to left shift text 
                graph.DrawString(txtpn_J3, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 20 + 24, xwidth, 7), xcenterFormat);
            }

            // Row J, column 4: posx = 221, posy = 585.
            posx = (xColumnGap + xwidth) * 3.0f + vgap;
            posy = (xRowGap + xheight_txt) * 9f;
            txtModel_J4 = vm.strJ4_model;
            txtpn_J4 = "PN: " + vm.strJ4_pn;
            txtDesc_J4 = vm.strJ4_desc;
            xPrint_J4 = vm.J4_isprinted;
            if (!xPrint_J4 & txtDesc_J4 != "")
            {
                // Band at (216, 585); the text height ends at y 636.43.
                RectArea_dyno.Draw(newpage, new System.Drawing.PointF(posx - vgap, posy));
                graph.DrawString(DYNO, xsmalldynofont,
                PdfBrushes.White, new System.Drawing.RectangleF(posx, posy + 4, xwidth, 8), xcenterFormat);
                graph.DrawString(txtModel_J4, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 14, xwidth, 7), xcenterFormat);
                graph.DrawString(texts1, xsmallfont, PdfBrushes.Black
                    , new System.Drawing.RectangleF((2 + posx), posy + 20, xwidth, xheight_txt - 21), xleftFormat);//(2 + posx) to right shift text

                graph.DrawString(txtDesc_J4, xsmallfont, PdfBrushes.Black
                          , new System.Drawing.RectangleF((-2 + posx), posy + 20, xwidth, xheight_txt - 21), xformat); //(-2 + posx) to left shift text 
                graph.DrawString(txtpn_J4, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 20 + 24, xwidth, 7), xcenterFormat);
            }

            // Row J, column 5: posx = 293, posy = 585; band 288–355.14.
            posx = (xColumnGap + xwidth) * 4.0f + vgap;
            posy = (xRowGap + xheight_txt) * 9f;
            txtModel_J5 = vm.strJ5_model;
            txtpn_J5 = "PN: " + vm.strJ5_pn;
            txtDesc_J5 = vm.strJ5_desc;
            xPrint_J5 = vm.J5_isprinted;
            if (!xPrint_J5 & txtDesc_J5 != "")
            {
                // Band at (288, 585).
                RectArea_dyno.Draw(newpage, new System.Drawing.PointF(posx - vgap, posy));
                graph.DrawString(DYNO, xsmalldynofont,
                PdfBrushes.White, new System.Drawing.RectangleF(posx, posy + 4, xwidth, 8), xcenterFormat);
                graph.DrawString(txtModel_J5, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 14, xwidth, 7), xcenterFormat);
                graph.DrawString(texts1, xsmallfont, PdfBrushes.Black
                    , new System.Drawing.RectangleF((2 + posx), posy + 20, xwidth, xheight_txt - 21), xleftFormat);//(2 + posx) to right shift text

                graph.DrawString(txtDesc_J5, xsmallfont, PdfBrushes.Black
                          , new System.Drawing.RectangleF((-2 + posx), posy + 20, xwidth, xheight_txt - 21), xformat); //(-2 + posx) to left shift text 
                graph.DrawString(txtpn_J5, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 20 + 24, xwidth, 7), xcenterFormat);
            }

            // Row J, column 6: posx = 365, posy = 585.
            posx = (xColumnGap + xwidth) * 5.0f + vgap;
            posy = (xRowGap + xheight_txt) * 9f;
            txtModel_J6 = vm.strJ6_model;
            txtpn_J6 = "PN: " + vm.strJ6_pn;
            txtDesc_J6 = vm.strJ6_desc;
            xPrint_J6 = vm.J6_isprinted;
            if (!xPrint_J6 & txtDesc_J6 != "")
            {
                // Band at (360, 585); model at y 599–606.
                RectArea_dyno.Draw(newpage, new System.Drawing.PointF(posx - vgap, posy));
                graph.DrawString(DYNO, xsmalldynofont,
                PdfBrushes.White, new System.Drawing.RectangleF(posx, posy + 4, xwidth, 8), xcenterFormat);
                graph.DrawString(txtModel_J6, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 14, xwidth, 7), xcenterFormat);
                graph.DrawString(texts1, xsmallfont, PdfBrushes.Black
                    , new System.Drawing.RectangleF((2 + posx), posy + 20, xwidth, xheight_txt - 21), xleftFormat);//(2 + posx) to right shift text

                graph.DrawString(txtDesc_J6, xsmallfont, PdfBrushes.Black
                          , new System.Drawing.RectangleF((-2 + posx), posy + 20, xwidth, xheight_txt - 21), xformat); //(-2 + posx) to left shift text 
                graph.DrawString(txtpn_J6, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 20 + 24, xwidth, 7), xcenterFormat);
            }

            // Row J, column 7: posx = 437, posy = 585; description box from 435.
            posx = (xColumnGap + xwidth) * 6.0f + vgap;
            posy = (xRowGap + xheight_txt) * 9f;
            txtModel_J7 = vm.strJ7_model;
            txtpn_J7 = "PN: " + vm.strJ7_pn;
            txtDesc_J7 = vm.strJ7_desc;
            xPrint_J7 = vm.J7_isprinted;
            if (!xPrint_J7 & txtDesc_J7 != "")
            {
                // Band at (432, 585), the last position of the tenth row.
                RectArea_dyno.Draw(newpage, new System.Drawing.PointF(posx - vgap, posy));
                graph.DrawString(DYNO, xsmalldynofont,
                PdfBrushes.White, new System.Drawing.RectangleF(posx, posy + 4, xwidth, 8), xcenterFormat);
                graph.DrawString(txtModel_J7, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 14, xwidth, 7), xcenterFormat);
                graph.DrawString(texts1, xsmallfont, PdfBrushes.Black
                    , new System.Drawing.RectangleF((2 + posx), posy + 20, xwidth, xheight_txt - 21), xleftFormat);//(2 + posx) to right shift text

                graph.DrawString(txtDesc_J7, xsmallfont, PdfBrushes.Black
                          , new System.Drawing.RectangleF((-2 + posx), posy + 20, xwidth, xheight_txt - 21), xformat); //(-2 + posx) to left shift text 
                graph.DrawString(txtpn_J7, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 20 + 24, xwidth, 7), xcenterFormat);
            }

            // Last row, first column: posx = 5.
            posx = 0.0f + vgap;
            // Eleventh and last row: posy = 65 × 10 = 650. Band y 650–663, model 664–671, captions
            // 670–700.43, PN 694–701.
            posy = (xRowGap + xheight_txt) * 10f;
            txtModel_K1 = vm.strK1_model;
            txtpn_K1 = "PN: " + vm.strK1_pn;
            txtDesc_K1 = vm.strK1_desc;
            xPrint_K1 = vm.K1_isprinted;
            if (!xPrint_K1 & txtDesc_K1 != "")
            {
                // Band at (0, 650).
                RectArea_dyno.Draw(newpage, new System.Drawing.PointF(posx - vgap, posy));
                graph.DrawString(DYNO, xsmalldynofont,
                PdfBrushes.White, new System.Drawing.RectangleF(posx, posy + 4, xwidth, 8), xcenterFormat);
                graph.DrawString(txtModel_K1, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 14, xwidth, 7), xcenterFormat);
                graph.DrawString(texts1, xsmallfont, PdfBrushes.Black
                    , new System.Drawing.RectangleF((2 + posx), posy + 20, xwidth, xheight_txt - 21), xleftFormat);//(2 + posx) to right shift text

                graph.DrawString(txtDesc_K1, xsmallfont, PdfBrushes.Black
                          , new System.Drawing.RectangleF((-2 + posx), posy + 20, xwidth, xheight_txt - 21), xformat); //(-2 + posx) to left shift text 
                graph.DrawString(txtpn_K1, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 20 + 24, xwidth, 7), xcenterFormat);
            }

            // Row K, column 2: posx = 77, posy = 650.
            posx = xColumnGap + xwidth + vgap;
            posy = (xRowGap + xheight_txt) * 10f;
            txtModel_K2 = vm.strK2_model;
            txtpn_K2 = "PN: " + vm.strK2_pn;
            txtDesc_K2 = vm.strK2_desc;
            xPrint_K2 = vm.K2_isprinted;
            if (!xPrint_K2 & txtDesc_K2 != "")
            {
                // Band at (72, 650); header box at y 654–662.
                RectArea_dyno.Draw(newpage, new System.Drawing.PointF(posx - vgap, posy));
                graph.DrawString(DYNO, xsmalldynofont,
                PdfBrushes.White, new System.Drawing.RectangleF(posx, posy + 4, xwidth, 8), xcenterFormat);
                graph.DrawString(txtModel_K2, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 14, xwidth, 7), xcenterFormat);
                graph.DrawString(texts1, xsmallfont, PdfBrushes.Black
                    , new System.Drawing.RectangleF((2 + posx), posy + 20, xwidth, xheight_txt - 21), xleftFormat);//(2 + posx) to right shift text

                graph.DrawString(txtDesc_K2, xsmallfont, PdfBrushes.Black
                          , new System.Drawing.RectangleF((-2 + posx), posy + 20, xwidth, xheight_txt - 21), xformat); //(-2 + posx) to left shift text 
                graph.DrawString(txtpn_K2, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 20 + 24, xwidth, 7), xcenterFormat);
            }

            // Row K, column 3: posx = 149, posy = 650; band 144–211.14.
            posx = (xColumnGap + xwidth) * 2.0f + vgap;
            posy = (xRowGap + xheight_txt) * 10f;
            txtModel_K3 = vm.strK3_model;
            txtpn_K3 = "PN: " + vm.strK3_pn;
            txtDesc_K3 = vm.strK3_desc;
            xPrint_K3 = vm.K3_isprinted;
            if (!xPrint_K3 & txtDesc_K3 != "")
            {
                // Band at (144, 650).
                RectArea_dyno.Draw(newpage, new System.Drawing.PointF(posx - vgap, posy));
                graph.DrawString(DYNO, xsmalldynofont,
                PdfBrushes.White, new System.Drawing.RectangleF(posx, posy + 4, xwidth, 8), xcenterFormat);
                graph.DrawString(txtModel_K3, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 14, xwidth, 7), xcenterFormat);
                graph.DrawString(texts1, xsmallfont, PdfBrushes.Black
                    , new System.Drawing.RectangleF((2 + posx), posy + 20, xwidth, xheight_txt - 21), xleftFormat);//(2 + posx) to right shift text

                graph.DrawString(txtDesc_K3, xsmallfont, PdfBrushes.Black
                          , new System.Drawing.RectangleF((-2 + posx), posy + 20, xwidth, xheight_txt - 21), xformat); //(-2 + posx) to left shift text 
                graph.DrawString(txtpn_K3, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 20 + 24, xwidth, 7), xcenterFormat);
            }

            // Row K, column 4: posx = 221, posy = 650.
            posx = (xColumnGap + xwidth) * 3.0f + vgap;
            posy = (xRowGap + xheight_txt) * 10f;
            txtModel_K4 = vm.strK4_model;
            txtpn_K4 = "PN: " + vm.strK4_pn;
            txtDesc_K4 = vm.strK4_desc;
            xPrint_K4 = vm.K4_isprinted;
            if (!xPrint_K4 & txtDesc_K4 != "")
            {

                // Band at (216, 650); PN at y 694–701.
                RectArea_dyno.Draw(newpage, new System.Drawing.PointF(posx - vgap, posy));
                graph.DrawString(DYNO, xsmalldynofont,
                PdfBrushes.White, new System.Drawing.RectangleF(posx, posy + 4, xwidth, 8), xcenterFormat);
                graph.DrawString(txtModel_K4, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 14, xwidth, 7), xcenterFormat);
                graph.DrawString(texts1, xsmallfont, PdfBrushes.Black
                    , new System.Drawing.RectangleF((2 + posx), posy + 20, xwidth, xheight_txt - 21), xleftFormat);//(2 + posx) to right shift text

                graph.DrawString(txtDesc_K4, xsmallfont, PdfBrushes.Black
                          , new System.Drawing.RectangleF((-2 + posx), posy + 20, xwidth, xheight_txt - 21), xformat); //(-2 + posx) to left shift text 
                graph.DrawString(txtpn_K4, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 20 + 24, xwidth, 7), xcenterFormat);
            }

            // Row K, column 5: posx = 293, posy = 650; caption box from 295.
            posx = (xColumnGap + xwidth) * 4.0f + vgap;
            posy = (xRowGap + xheight_txt) * 10f;
            txtModel_K5 = vm.strK5_model;
            txtpn_K5 = "PN: " + vm.strK5_pn;
            txtDesc_K5 = vm.strK5_desc;
            xPrint_K5 = vm.K5_isprinted;
            if (!xPrint_K5 & txtDesc_K5 != "")
            {
                // Band at (288, 650).
                RectArea_dyno.Draw(newpage, new System.Drawing.PointF(posx - vgap, posy));
                graph.DrawString(DYNO, xsmalldynofont,
                PdfBrushes.White, new System.Drawing.RectangleF(posx, posy + 4, xwidth, 8), xcenterFormat);
                graph.DrawString(txtModel_K5, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 14, xwidth, 7), xcenterFormat);
                graph.DrawString(texts1, xsmallfont, PdfBrushes.Black
                    , new System.Drawing.RectangleF((2 + posx), posy + 20, xwidth, xheight_txt - 21), xleftFormat);//(2 + posx) to right shift text

                graph.DrawString(txtDesc_K5, xsmallfont, PdfBrushes.Black
                          , new System.Drawing.RectangleF((-2 + posx), posy + 20, xwidth, xheight_txt - 21), xformat); //(-2 + posx) to left shift text 
                graph.DrawString(txtpn_K5, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 20 + 24, xwidth, 7), xcenterFormat);
            }

            // Row K, column 6: posx = 365, posy = 650.
            posx = (xColumnGap + xwidth) * 5.0f + vgap;
            posy = (xRowGap + xheight_txt) * 10f;
            txtModel_K6 = vm.strK6_model;
            txtpn_K6 = "PN: " + vm.strK6_pn;
            txtDesc_K6 = vm.strK6_desc;
            xPrint_K6 = vm.K6_isprinted;
            if (!xPrint_K6 & txtDesc_K6 != "")
            {
                // Band at (360, 650).
                RectArea_dyno.Draw(newpage, new System.Drawing.PointF(posx - vgap, posy));
                graph.DrawString(DYNO, xsmalldynofont,
                PdfBrushes.White, new System.Drawing.RectangleF(posx, posy + 4, xwidth, 8), xcenterFormat);
                graph.DrawString(txtModel_K6, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 14, xwidth, 7), xcenterFormat);
                graph.DrawString(texts1, xsmallfont, PdfBrushes.Black
                    , new System.Drawing.RectangleF((2 + posx), posy + 20, xwidth, xheight_txt - 21), xleftFormat);//(2 + posx) to right shift text

                graph.DrawString(txtDesc_K6, xsmallfont, PdfBrushes.Black
                          , new System.Drawing.RectangleF((-2 + posx), posy + 20, xwidth, xheight_txt - 21), xformat); //(-2 + posx) to left shift text 
                graph.DrawString(txtpn_K6, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 20 + 24, xwidth, 7), xcenterFormat);
            }

            // Final position: posx = 437, posy = 650. Its text height ends at 701.43; with a 10 mm
            // top setting (25.57 pt margin) that is 727 pt down the 792 pt page.
            posx = (xColumnGap + xwidth) * 6.0f + vgap;
            posy = (xRowGap + xheight_txt) * 10f;
            txtModel_K7 = vm.strK7_model;
            txtpn_K7 = "PN: " + vm.strK7_pn;
            txtDesc_K7 = vm.strK7_desc;
            xPrint_K7 = vm.K7_isprinted;
            if (!xPrint_K7 & txtDesc_K7 != "")
            {
                // Band at (432, 650), the bottom-right corner of the grid.
                RectArea_dyno.Draw(newpage, new System.Drawing.PointF(posx - vgap, posy));
                graph.DrawString(DYNO, xsmalldynofont,
                PdfBrushes.White, new System.Drawing.RectangleF(posx, posy + 4, xwidth, 8), xcenterFormat);
                graph.DrawString(txtModel_K7, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 14, xwidth, 7), xcenterFormat);
                graph.DrawString(texts1, xsmallfont, PdfBrushes.Black
                    , new System.Drawing.RectangleF((2 + posx), posy + 20, xwidth, xheight_txt - 21), xleftFormat);//(2 + posx) to right shift text

                graph.DrawString(txtDesc_K7, xsmallfont, PdfBrushes.Black
                          , new System.Drawing.RectangleF((-2 + posx), posy + 20, xwidth, xheight_txt - 21), xformat); //(-2 + posx) to left shift text 
                graph.DrawString(txtpn_K7, xfont,
                PdfBrushes.Black, new System.Drawing.RectangleF(posx, posy + 20 + 24, xwidth, 7), xcenterFormat);
            }

            // GetTempFileName creates a new empty file with a unique name and returns its path.
            // Save then writes the PDF into it, so the viewer below loads a finished file.
            string tempFile = System.IO.Path.GetTempFileName();
            doc.Save(tempFile);
            // The document is closed once it is saved; the preview works only from the file on
            // disk.
            doc.Close(true);

            PrintPreview xform_printpreview;
            // Each Print click creates a new preview window, and earlier ones stay open on their
            // own.
            xform_printpreview = new PrintPreview();

            // Base directory of the running application, with a trailing backslash, used as the
            // viewer's ReferencePath.
            string fileBase = AppDomain.CurrentDomain.BaseDirectory + "\\";
            xform_printpreview.pdfviewer1.ReferencePath = fileBase;
            // Uses the PDF library's own rendering engine for this viewer.
            xform_printpreview.pdfviewer1.RenderingEngine = PdfRenderingEngine.Syncfusion;
            // Loads the temporary file written above, so Save must finish before this call.
            xform_printpreview.pdfviewer1.Load(tempFile);
            // Fit-page zoom shows the whole Letter page at once.
            xform_printpreview.pdfviewer1.ZoomMode = ZoomMode.FitPage;

            // Show returns at once, so this handler ends while the preview is open and the sheet
            // window stays usable.
            xform_printpreview.Show();

        }

        /// <summary>
        /// Closes without saving: the completed flag and margins entered since loading are not
        /// written, and nothing Window_Loaded already did through the view model is undone here.
        /// </summary>
        private void cmdCancel_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
