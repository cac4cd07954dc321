/*
 * Runs a WPF window for one sheet of 77 sticker cells, laid out 7 across and 11 down in rows A to
 * K. On load it gets a sheet id from the view model, loads that sheet's cells, may add the item
 * passed to the constructor, and shows the two margin settings. Save and Print both send the cells
 * back through the view model with a completed flag and store the margins in user settings. Print
 * then reloads the sheet and draws each unprinted cell that has a description onto a one-page
 * Letter PDF. It writes that PDF to a temporary file and opens the file in a preview window. The
 * sheet id text box carries the id from loading to saving and printing.
 */
using System;
using System.Windows;
using LabelSticker.ViewModels;
using LabelSticker;
using Syncfusion.Pdf;
using System.Drawing;
using Syncfusion.Pdf.Graphics;
using Microsoft.Win32;
using System.IO;

namespace cyvoZa
{
    /// <summary>
    /// Interaction logic for StickerLabelSheetWindow.xaml
    /// </summary>
    public partial class StickerLabelSheetWindow : Window
    {

        /// <summary>
        /// View model the window binds to and drives. It is built in the constructor over the same
        /// DbClass instance held in db, and it is called for sheet lookup, loading, filling and
        /// saving. Print reads its per-cell members directly when it builds the PDF.
        /// </summary>
        private LabelPrintingViewModel vm;
        /// <summary>
        /// Database object handed to the view model. The window makes no calls on it itself.
        /// </summary>
        private DbClass db;
        /// <summary>
        /// Item values taken from the constructor. Window_Loaded passes them unchanged to
        /// FillItemInLabel, and nothing else in the window reads them.
        /// </summary>
        private string model;
        private string AngularSpeed;
        private string MechanicalPower;
        private string Eff;
        private string MechanicalTorque;
        private string PN;
        /// <summary>
        /// Passed as-is to FillItemInLabel along with the item values; the window never inspects
        /// it.
        /// </summary>
        private int isPrinted;
        /// <summary>
        /// When true, Window_Loaded skips FillItemInLabel, so opening the window only shows the
        /// stored sheet and adds nothing to it. The constructor defaults it to false.
        /// </summary>
        private bool ViewOnly;

        /// <summary>
        /// Only stores the item and the view-only switch; all sheet work waits for Window_Loaded.
        /// The fields therefore have to be set before the window raises Loaded, which the
        /// constructor guarantees.
        /// </summary>
        public StickerLabelSheetWindow(string _model, string _AngularSpeed, string _MechanicalPower, string _Eff, string _MechanicalTorque, string _PN, int _isPrinted, bool _ViewOnly = false)
        {
            // The view model exists before InitializeComponent runs. It becomes the DataContext
            // only at the end of the constructor, so bound controls see it from that point on.
            db = new DbClass();
            // Set View Model Object
            vm = new LabelPrintingViewModel(db);
            InitializeComponent();
            model = _model;
            AngularSpeed = _AngularSpeed;
            MechanicalPower = _MechanicalPower;
            Eff = _Eff;
            MechanicalTorque = _MechanicalTorque;
            PN = _PN;
            isPrinted = _isPrinted;
            ViewOnly = _ViewOnly;
            this.DataContext = vm;
        }

        private void txtSerialNo_Copy_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {

        }

        /// <summary>
        /// Load steps run in a fixed order: get the sheet id, load that id's stored cells into the
        /// view model, add the passed item unless in view-only mode, check the count, then show the
        /// margins. FillItemInLabel therefore runs after the stored cells for the same id have been
        /// assigned.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // The returned number is the only thing the window keeps from this call; every later
            // step uses it.
            int sheetid = vm.ManageSheet();

            // The id is kept in txtSheetId because Save and Print read it back from this box.
            // Editing the box changes which sheet they save and print, and clearing it makes them
            // use 0.
            txtSheetId.Text = sheetid.ToString();

            //Get Label Sheet Informatoin
            vm.AssignDbvaluesViewModelProperties(sheetid);

            // In view-only mode this step is skipped, so the model, PN and other values given to
            // the constructor are ignored and the sheet appears as stored.
            if(!ViewOnly)
                vm.FillItemInLabel(model, AngularSpeed, MechanicalPower, Eff, MechanicalTorque, PN, isPrinted, sheetid);

            // Only an exact count of 78 raises the warning. Any other value, higher or lower,
            // passes without a message. The check runs after the fill step.
            if (vm.intCount == 78)
            {
                // The box is informational only. After it is dismissed, loading goes on and the
                // margin boxes are still filled.
                MessageBox.Show("Label Sheet is full. You must change the status of the sheet to complete before assigning a new label.", "Label Sheet is Full", MessageBoxButton.OK, MessageBoxImage.Stop);
            }

            // The margin boxes show the user-settings values under these two keys. Save and Print
            // write the same keys, and Print reads them back to place the cells.
            txtTopMargin.Text = Properties.Settings.Default["labelTopMargin"].ToString().ToString();
            txtLeftMargin.Text = Properties.Settings.Default["labelLeftMargin"].ToString().ToString();
        }
        /// <summary>
        /// Writes the sheet back, stores the margins, then closes. The steps run in this order: id,
        /// completed flag, Savelabels, margin parse, settings save, close. If float.Parse rejects a
        /// margin box, it throws after Savelabels has run, so the cells are stored but the settings
        /// are not saved and the window stays open.
        /// </summary>
        private void cmdSave_Click(object sender, RoutedEventArgs e)
        {

            int intId;
            int intBlocked;

            // An empty id box is sent as 0. Any other text must parse as an integer, or int.Parse
            // throws before anything is saved. For example, "12" gives 12 and "" gives 0.
            if (txtSheetId.Text == "")
                intId = 0;
            else
                intId = int.Parse(txtSheetId.Text);

            // IsChecked is a nullable bool, so this test is true only for an explicit false. A
            // null state falls into the else branch and is saved as blocked 1.
            if (chkCompleted.IsChecked == false)
            {
                intBlocked = 0;
            }
            else
                intBlocked = 1;

            // The sheet id and the 0 or 1 completed flag go to the view model together in this one
            // call.
            vm.Savelabels(intId, intBlocked);

            // The margins are stored as floats, not as the box text. A box holding "7.5" saves
            // 7.5, which Print later reads back through ToString and float.Parse. Parsing uses the
            // current culture in both directions.
            Properties.Settings.Default["labelTopMargin"] = float.Parse(txtTopMargin.Text);
            Properties.Settings.Default["labelLeftMargin"] = float.Parse(txtLeftMargin.Text);
            // Persists both margin values at once. Without this call the new margins would last
            // only for the current run of the application.
            Properties.Settings.Default.Save();
            this.Close();
        }



        /// <summary>
        /// Repeats the Save steps without closing, reloads the sheet, draws every cell onto one PDF
        /// page, and opens the result in a preview window. Each cell is drawn from what
        /// AssignDbvaluesViewModelProperties loads for the id, not from anything typed into the
        /// window after loading.
        /// </summary>
        private void cmdPrint_Click(object sender, RoutedEventArgs e)
        {

            int intId;
            int intBlocked;

            // Same id rule as Save: empty text becomes 0, and non-numeric text throws before any
            // saving or drawing.
            if (txtSheetId.Text == "")
                intId = 0;
            else
                intId = int.Parse(txtSheetId.Text);

            // As in Save, a null IsChecked counts as completed and sends 1.
            if (chkCompleted.IsChecked == false)
            {
                intBlocked = 0;
            }
            else
                intBlocked = 1;

            // Saving comes before the reload below. Swapping the two would reload and draw the
            // sheet before it is written.
            vm.Savelabels(intId, intBlocked);

            // The margins are written to settings here and read back from settings a few lines
            // later, so the layout uses exactly the values just stored.
            Properties.Settings.Default["labelTopMargin"] = float.Parse(txtTopMargin.Text);
            Properties.Settings.Default["labelLeftMargin"] = float.Parse(txtLeftMargin.Text);
            Properties.Settings.Default.Save();

            // Reload for the same id used in the save. Every strXn_model, strXn_pn, strXn_desc and
            // Xn_isprinted member read below comes from this call.
            vm.AssignDbvaluesViewModelProperties(intId);

            // Scale factor applied to the two margin settings and to all four size constants; the
            // trailing comments label those figures mm. For example, 20 * 2.857143 gives 57.14 for
            // the sticker width.
            float mm = 2.857143f;

            // A stored top margin of 10 becomes 28.57 here. The page top margin set below is 3
            // less, 25.57.
            float topMargin = float.Parse(Properties.Settings.Default["labelTopMargin"].ToString()) * mm;//mm

            // psx is two things at once: the pad between a band's left edge and its text column,
            // and the amount taken off the left margin. Changing it moves text and band together.
            float psx = 5f;
            // Subtracting psx cancels the pad added to every column x. With a stored left margin
            // of 10 this gives 28.57 - 5 = 23.57. The first column's text then starts at 23.57 + 5
            // = 28.57, exactly the scaled margin, and its band starts 5 further left.
            float leftMargin = float.Parse(Properties.Settings.Default["labelLeftMargin"].ToString()) * mm - psx;//mm

            // After scaling, boxW 14.86 and stickerW 57.14 add to a column pitch of 72, and boxH
            // 13.57 and stickerH 51.43 add to a row pitch of 65. Every cell position below is a
            // whole multiple of these two pitches plus the pad.
            float boxW = 5.2f * mm;
            float boxH = 4.75f * mm;
            float stickerW = 20 * mm;
            float stickerH = 18 * mm;

            // Save it as a temporary 
            var document = new PdfDocument();


            // Letter size in portrait. Right and bottom margins are zero, so only the top and left
            // settings shift the layout.
            document.PageSettings.Size = PdfPageSize.Letter;

            document.PageSettings.Orientation = PdfPageOrientation.Portrait;

            // The top margin is the scaled setting minus 3. A stored 0 gives -3, and a stored 10
            // gives 25.57.
            document.PageSettings.Margins.Top = topMargin - 3;
            document.PageSettings.Margins.Left = leftMargin;
            document.PageSettings.Margins.Right = 0;
            document.PageSettings.Margins.Bottom = 0;

            // Only one page is ever added. All 77 cells draw on it, with coordinates measured from
            // the origin that the margins set.
            PdfPage page = document.Pages.Add();

            // Text goes through g, while the band shapes draw through rect.Draw onto the same
            // page. Later calls paint over earlier ones in the order they appear.
            PdfGraphics g = page.Graphics;


            // One group of four locals per cell, named by row letter A to K and column number 1 to
            // 7, giving 77 groups. Each group is overwritten from the view model just before its
            // cell is checked, so the empty starting values are never drawn.
            string A1model; string A1PN; string A1desc; bool A1isprinted;
            A1model = ""; A1PN = ""; A1desc = ""; A1isprinted = false;

            string A2model; string A2PN; string A2desc; bool A2isprinted;
            A2model = ""; A2PN = ""; A2desc = ""; A2isprinted = false;

            string A3model; string A3PN; string A3desc; bool A3isprinted;
            A3model = ""; A3PN = ""; A3desc = ""; A3isprinted = false;

            string A4model; string A4PN; string A4desc; bool A4isprinted;
            A4model = ""; A4PN = ""; A4desc = ""; A4isprinted = false;

            string A5model; string A5PN; string A5desc; bool A5isprinted;
            A5model = ""; A5PN = ""; A5desc = ""; A5isprinted = false;

            string A6model; string A6PN; string A6desc; bool A6isprinted;
            A6model = ""; A6PN = ""; A6desc = ""; A6isprinted = false;

            string A7model; string A7PN; string A7desc; bool A7isprinted;
            A7model = ""; A7PN = ""; A7desc = ""; A7isprinted = false;

            string B1model; string B1PN; string B1desc; bool B1isprinted;
            B1model = ""; B1PN = ""; B1desc = ""; B1isprinted = false;

            string B2model; string B2PN; string B2desc; bool B2isprinted;
            B2model = ""; B2PN = ""; B2desc = ""; B2isprinted = false;

            string B3model; string B3PN; string B3desc; bool B3isprinted;
            B3model = ""; B3PN = ""; B3desc = ""; B3isprinted = false;

            string B4model; string B4PN; string B4desc; bool B4isprinted;
            B4model = ""; B4PN = ""; B4desc = ""; B4isprinted = false;

            string B5model; string B5PN; string B5desc; bool B5isprinted;
            B5model = ""; B5PN = ""; B5desc = ""; B5isprinted = false;

            string B6model; string B6PN; string B6desc; bool B6isprinted;
            B6model = ""; B6PN = ""; B6desc = ""; B6isprinted = false;

            string B7model; string B7PN; string B7desc; bool B7isprinted;
            B7model = ""; B7PN = ""; B7desc = ""; B7isprinted = false;

            string C1model; string C1PN; string C1desc; bool C1isprinted;
            C1model = ""; C1PN = ""; C1desc = ""; C1isprinted = false;

            string C2model; string C2PN; string C2desc; bool C2isprinted;
            C2model = ""; C2PN = ""; C2desc = ""; C2isprinted = false;

            string C3model; string C3PN; string C3desc; bool C3isprinted;
            C3model = ""; C3PN = ""; C3desc = ""; C3isprinted = false;

            string C4model; string C4PN; string C4desc; bool C4isprinted;
            C4model = ""; C4PN = ""; C4desc = ""; C4isprinted = false;

            string C5model; string C5PN; string C5desc; bool C5isprinted;
            C5model = ""; C5PN = ""; C5desc = ""; C5isprinted = false;

            string C6model; string C6PN; string C6desc; bool C6isprinted;
            C6model = ""; C6PN = ""; C6desc = ""; C6isprinted = false;

            string C7model; string C7PN; string C7desc; bool C7isprinted;
            C7model = ""; C7PN = ""; C7desc = ""; C7isprinted = false;

            string D1model; string D1PN; string D1desc; bool D1isprinted;
            D1model = ""; D1PN = ""; D1desc = ""; D1isprinted = false;

            string D2model; string D2PN; string D2desc; bool D2isprinted;
            D2model = ""; D2PN = ""; D2desc = ""; D2isprinted = false;

            string D3model; string D3PN; string D3desc; bool D3isprinted;
            D3model = ""; D3PN = ""; D3desc = ""; D3isprinted = false;

            string D4model; string D4PN; string D4desc; bool D4isprinted;
            D4model = ""; D4PN = ""; D4desc = ""; D4isprinted = false;

            string D5model; string D5PN; string D5desc; bool D5isprinted;
            D5model = ""; D5PN = ""; D5desc = ""; D5isprinted = false;

            string D6model; string D6PN; string D6desc; bool D6isprinted;
            D6model = ""; D6PN = ""; D6desc = ""; D6isprinted = false;

            string D7model; string D7PN; string D7desc; bool D7isprinted;
            D7model = ""; D7PN = ""; D7desc = ""; D7isprinted = false;

            string E1model; string E1PN; string E1desc; bool E1isprinted;
            E1model = ""; E1PN = ""; E1desc = ""; E1isprinted = false;

            string E2model; string E2PN; string E2desc; bool E2isprinted;
            E2model = ""; E2PN = ""; E2desc = ""; E2isprinted = false;

            string E3model; string E3PN; string E3desc; bool E3isprinted;
            E3model = ""; E3PN = ""; E3desc = ""; E3isprinted = false;

            string E4model; string E4PN; string E4desc; bool E4isprinted;
            E4model = ""; E4PN = ""; E4desc = ""; E4isprinted = false;

            string E5model; string E5PN; string E5desc; bool E5isprinted;
            E5model = ""; E5PN = ""; E5desc = ""; E5isprinted = false;

            string E6model; string E6PN; string E6desc; bool E6isprinted;
            E6model = ""; E6PN = ""; E6desc = ""; E6isprinted = false;

            string E7model; string E7PN; string E7desc; bool E7isprinted;
            E7model = ""; E7PN = ""; E7desc = ""; E7isprinted = false;

            string F1model; string F1PN; string F1desc; bool F1isprinted;
            F1model = ""; F1PN = ""; F1desc = ""; F1isprinted = false;

            string F2model; string F2PN; string F2desc; bool F2isprinted;
            F2model = ""; F2PN = ""; F2desc = ""; F2isprinted = false;

            string F3model; string F3PN; string F3desc; bool F3isprinted;
            F3model = ""; F3PN = ""; F3desc = ""; F3isprinted = false;

            string F4model; string F4PN; string F4desc; bool F4isprinted;
            F4model = ""; F4PN = ""; F4desc = ""; F4isprinted = false;

            string F5model; string F5PN; string F5desc; bool F5isprinted;
            F5model = ""; F5PN = ""; F5desc = ""; F5isprinted = false;

            string F6model; string F6PN; string F6desc; bool F6isprinted;
            F6model = ""; F6PN = ""; F6desc = ""; F6isprinted = false;

            string F7model; string F7PN; string F7desc; bool F7isprinted;
            F7model = ""; F7PN = ""; F7desc = ""; F7isprinted = false;

            string G1model; string G1PN; string G1desc; bool G1isprinted;
            G1model = ""; G1PN = ""; G1desc = ""; G1isprinted = false;

            string G2model; string G2PN; string G2desc; bool G2isprinted;
            G2model = ""; G2PN = ""; G2desc = ""; G2isprinted = false;

            string G3model; string G3PN; string G3desc; bool G3isprinted;
            G3model = ""; G3PN = ""; G3desc = ""; G3isprinted = false;

            string G4model; string G4PN; string G4desc; bool G4isprinted;
            G4model = ""; G4PN = ""; G4desc = ""; G4isprinted = false;

            string G5model; string G5PN; string G5desc; bool G5isprinted;
            G5model = ""; G5PN = ""; G5desc = ""; G5isprinted = false;

            string G6model; string G6PN; string G6desc; bool G6isprinted;
            G6model = ""; G6PN = ""; G6desc = ""; G6isprinted = false;

            string G7model; string G7PN; string G7desc; bool G7isprinted;
            G7model = ""; G7PN = ""; G7desc = ""; G7isprinted = false;

            string H1model; string H1PN; string H1desc; bool H1isprinted;
            H1model = ""; H1PN = ""; H1desc = ""; H1isprinted = false;

            string H2model; string H2PN; string H2desc; bool H2isprinted;
            H2model = ""; H2PN = ""; H2desc = ""; H2isprinted = false;

            string H3model; string H3PN; string H3desc; bool H3isprinted;
            H3model = ""; H3PN = ""; H3desc = ""; H3isprinted = false;

            string H4model; string H4PN; string H4desc; bool H4isprinted;
            H4model = ""; H4PN = ""; H4desc = ""; H4isprinted = false;

            string H5model; string H5PN; string H5desc; bool H5isprinted;
            H5model = ""; H5PN = ""; H5desc = ""; H5isprinted = false;

            string H6model; string H6PN; string H6desc; bool H6isprinted;
            H6model = ""; H6PN = ""; H6desc = ""; H6isprinted = false;

            string H7model; string H7PN; string H7desc; bool H7isprinted;
            H7model = ""; H7PN = ""; H7desc = ""; H7isprinted = false;

            string I1model; string I1PN; string I1desc; bool I1isprinted;
            I1model = ""; I1PN = ""; I1desc = ""; I1isprinted = false;

            string I2model; string I2PN; string I2desc; bool I2isprinted;
            I2model = ""; I2PN = ""; I2desc = ""; I2isprinted = false;

            string I3model; string I3PN; string I3desc; bool I3isprinted;
            I3model = ""; I3PN = ""; I3desc = ""; I3isprinted = false;

            string I4model; string I4PN; string I4desc; bool I4isprinted;
            I4model = ""; I4PN = ""; I4desc = ""; I4isprinted = false;

            string I5model; string I5PN; string I5desc; bool I5isprinted;
            I5model = ""; I5PN = ""; I5desc = ""; I5isprinted = false;

            string I6model; string I6PN; string I6desc; bool I6isprinted;
            I6model = ""; I6PN = ""; I6desc = ""; I6isprinted = false;

            string I7model; string I7PN; string I7desc; bool I7isprinted;
            I7model = ""; I7PN = ""; I7desc = ""; I7isprinted = false;

            string J1model; string J1PN; string J1desc; bool J1isprinted;
            J1model = ""; J1PN = ""; J1desc = ""; J1isprinted = false;

            string J2model; string J2PN; string J2desc; bool J2isprinted;
            J2model = ""; J2PN = ""; J2desc = ""; J2isprinted = false;

            string J3model; string J3PN; string J3desc; bool J3isprinted;
            J3model = ""; J3PN = ""; J3desc = ""; J3isprinted = false;

            string J4model; string J4PN; string J4desc; bool J4isprinted;
            J4model = ""; J4PN = ""; J4desc = ""; J4isprinted = false;

            string J5model; string J5PN; string J5desc; bool J5isprinted;
            J5model = ""; J5PN = ""; J5desc = ""; J5isprinted = false;

            string J6model; string J6PN; string J6desc; bool J6isprinted;
            J6model = ""; J6PN = ""; J6desc = ""; J6isprinted = false;

            string J7model; string J7PN; string J7desc; bool J7isprinted;
            J7model = ""; J7PN = ""; J7desc = ""; J7isprinted = false;

            string K1model; string K1PN; string K1desc; bool K1isprinted;
            K1model = ""; K1PN = ""; K1desc = ""; K1isprinted = false;

            string K2model; string K2PN; string K2desc; bool K2isprinted;
            K2model = ""; K2PN = ""; K2desc = ""; K2isprinted = false;

            string K3model; string K3PN; string K3desc; bool K3isprinted;
            K3model = ""; K3PN = ""; K3desc = ""; K3isprinted = false;

            string K4model; string K4PN; string K4desc; bool K4isprinted;
            K4model = ""; K4PN = ""; K4desc = ""; K4isprinted = false;

            string K5model; string K5PN; string K5desc; bool K5isprinted;
            K5model = ""; K5PN = ""; K5desc = ""; K5isprinted = false;

            string K6model; string K6PN; string K6desc; bool K6isprinted;
            K6model = ""; K6PN = ""; K6desc = ""; K6isprinted = false;

            string K7model; string K7PN; string K7desc; bool K7isprinted;
            K7model = ""; K7PN = ""; K7desc = ""; K7isprinted = false;

            // Fixed heading text, drawn in white at the top of every cell that is drawn.
            string companyName;
            companyName = "DALRANIX® DYNO";

            // Heading font is 5.5 point bold Tahoma. The model and part-number lines use the 5
            // point bold font fb, and the labels and description use the 5 point regular font fd.
            PdfFont cor = new PdfTrueTypeFont(new System.Drawing.Font("Tahoma", 5.5f, System.Drawing.FontStyle.Bold));
            // The black band is 67.14 wide (stickerW plus psx on each side) and 13 high. One
            // rectangle shape serves every cell: each Draw call places its top-left corner at the
            // point given, so the shape itself never moves.
            RectangleF bounds = new RectangleF(0, 0, stickerW + psx * 2, 13);
            PdfRectangle rect = new PdfRectangle(bounds);
            rect.Brush = PdfBrushes.Black;


            // Four labels, each ending in a line break, printed down the left of every cell. The
            // description is right-aligned in the same box, so its values sit beside these labels
            // only when it breaks lines the same way.
            string details = "RPM: \r\nPower: \r\nEff: \r\nTorque: \r\n";

            PdfFont fd = new PdfTrueTypeFont(new System.Drawing.Font("Tahoma", 5, System.Drawing.FontStyle.Regular));


            PdfFont fb = new PdfTrueTypeFont(new System.Drawing.Font("Tahoma", 5, System.Drawing.FontStyle.Bold));

            // format right-aligns the description against its box's right edge. format1 centres
            // the heading, model and part number, and format2 left-aligns the labels.
            PdfStringFormat format = new PdfStringFormat();
            format.RightToLeft = true;
            format.Alignment = PdfTextAlignment.Right;

            PdfStringFormat format1 = new PdfStringFormat();
            format1.RightToLeft = false;
            format1.Alignment = PdfTextAlignment.Center;

            PdfStringFormat format2 = new PdfStringFormat();
            format2.RightToLeft = false;
            format2.Alignment = PdfTextAlignment.Left;

            // x and y hold the top-left of the current cell's text column. Because pad equals psx,
            // x - pad is where that cell's band starts.
            float x = 0, y, pad = psx;

            // Cell A1: text column at x = 5 and y = 0, band from 0 to 67.14 across and 0 to 13
            // down.
            x = 0 + pad; y = 0;

            // Each cell reads its own four view-model members and puts "PN: " in front of the part
            // number. A null part number still gives "PN: ", because string concatenation treats
            // null as empty.
            A1model = vm.strA1_model; A1PN = "PN: " + vm.strA1_pn; A1desc = vm.strA1_desc; A1isprinted = vm.A1_isprinted;

            // A cell is drawn only when its printed flag is false and its description is not
            // empty. A printed or empty cell leaves blank paper, and the cells after it keep their
            // fixed positions instead of moving up.
            if ( A1isprinted==false && A1desc != "")
            {

                // The band goes down first. Drawing the white heading before it would leave the
                // heading covered by black fill.
                rect.Draw(page, new PointF(x - pad, y));


                // The heading box is 57.14 wide and 8 high, starting at y + 4. It lies inside the
                // 13-high band, so the white text lands on black.
                g.DrawString(companyName, cor, PdfBrushes.White, new RectangleF(x, y + 4f, stickerW, 8), format1);

                // Model line starts at y + 14, just below the band's lower edge at y + 13, and is
                // centred across the sticker width.
                g.DrawString(A1model, fb, PdfBrushes.Black, new RectangleF(x, y + 14f, stickerW, 7), format1);

                // Labels and description share one box from y + 20 to y + 50.43 (stickerH - 21
                // high). The labels shift 2 to the right and the description 2 to the left,
                // keeping both off the sticker edges.
                g.DrawString(details, fd, PdfBrushes.Black, new RectangleF(2f + x, y + 20f, stickerW, stickerH - 21), format2);

                g.DrawString(A1desc, fd, PdfBrushes.Black, new RectangleF(-2f + x, y + 20f, stickerW, stickerH - 21), format);


                // Part number starts at y + 44 and is 7 high, so it ends at y + 51, inside the
                // 51.43 sticker height. These offsets (4, 14, 20, 44) are repeated literally in
                // all 77 blocks, so a layout change has to be made in each one.
                g.DrawString(A1PN, fb, PdfBrushes.Black, new RectangleF(x, y + 44f, stickerW, 7), format1);
            }

            // Cell A2 at x = 14.86 + 57.14 + 5 = 77, y = 0. Its band starts at 72, so a strip of
            // 4.86 separates it from A1's band, which ends at 67.14.
            x = boxW + stickerW + pad; y = 0;

            A2model = vm.strA2_model; A2PN = "PN: " + vm.strA2_pn; A2desc = vm.strA2_desc; A2isprinted = vm.A2_isprinted;

            if (A2isprinted == false && A2desc != "")
            {


                rect.Draw(page, new PointF(x - pad, y));

                g.DrawString(companyName, cor, PdfBrushes.White, new RectangleF(x, y + 4f, stickerW, 8), format1);

                g.DrawString(A2model, fb, PdfBrushes.Black, new RectangleF(x, y + 14f, stickerW, 7), format1);

                g.DrawString(details, fd, PdfBrushes.Black, new RectangleF(2f + x, y + 20f, stickerW, stickerH - 21), format2);

                g.DrawString(A2desc, fd, PdfBrushes.Black, new RectangleF(-2f + x, y + 20f, stickerW, stickerH - 21), format);

                g.DrawString(A2PN, fb, PdfBrushes.Black, new RectangleF(x, y + 44f, stickerW, 7), format1);
            }

            // Cell A3 at x = 72 * 2 + 5 = 149. Its band covers 144 to 211.14, and the heading is
            // centred over 149 to 206.14.
            x = (boxW + stickerW) * 2 + pad; y = 0;

            A3model = vm.strA3_model; A3PN = "PN: " + vm.strA3_pn; A3desc = vm.strA3_desc; A3isprinted = vm.A3_isprinted;

            if (A3isprinted == false && A3desc != "")
            {
                rect.Draw(page, new PointF(x - pad, y));

                g.DrawString(companyName, cor, PdfBrushes.White, new RectangleF(x, y + 4f, stickerW, 8), format1);

                g.DrawString(A3model, fb, PdfBrushes.Black, new RectangleF(x, y + 14f, stickerW, 7), format1);

                g.DrawString(details, fd, PdfBrushes.Black, new RectangleF(2f + x, y + 20f, stickerW, stickerH - 21), format2);

                g.DrawString(A3desc, fd, PdfBrushes.Black, new RectangleF(-2f + x, y + 20f, stickerW, stickerH - 21), format);


                g.DrawString(A3PN, fb, PdfBrushes.Black, new RectangleF(x, y + 44f, stickerW, 7), format1);
            }

            // Cell A4 at x = 221 with y still 0. Its description box runs from 219 to 276.14 and
            // its labels box from 223 to 280.14, each shifted 2 from the sticker edges.
            x = (boxW + stickerW) * 3 + pad; y = 0;

            A4model = vm.strA4_model; A4PN = "PN: " + vm.strA4_pn; A4desc = vm.strA4_desc; A4isprinted = vm.A4_isprinted;

            if (A4isprinted == false && A4desc != "")
            {
                rect.Draw(page, new PointF(x - pad, y));

                g.DrawString(companyName, cor, PdfBrushes.White, new RectangleF(x, y + 4f, stickerW, 8), format1);

                g.DrawString(A4model, fb, PdfBrushes.Black, new RectangleF(x, y + 14f, stickerW, 7), format1);

                g.DrawString(details, fd, PdfBrushes.Black, new RectangleF(2f + x, y + 20f, stickerW, stickerH - 21), format2);

                g.DrawString(A4desc, fd, PdfBrushes.Black, new RectangleF(-2f + x, y + 20f, stickerW, stickerH - 21), format);


                g.DrawString(A4PN, fb, PdfBrushes.Black, new RectangleF(x, y + 44f, stickerW, 7), format1);
            }

            // Cell A5 at x = 293 (4 * 72 + 5). A4's text area ends at 278.14, so text columns sit
            // 14.86 apart, which is boxW.
            x = (boxW + stickerW) * 4 + pad; y = 0;

            A5model = vm.strA5_model; A5PN = "PN: " + vm.strA5_pn; A5desc = vm.strA5_desc; A5isprinted = vm.A5_isprinted;

            if (A5isprinted == false && A5desc != "")
            {

                rect.Draw(page, new PointF(x - pad, y));

                g.DrawString(companyName, cor, PdfBrushes.White, new RectangleF(x, y + 4f, stickerW, 8), format1);

                g.DrawString(A5model, fb, PdfBrushes.Black, new RectangleF(x, y + 14f, stickerW, 7), format1);

                g.DrawString(details, fd, PdfBrushes.Black, new RectangleF(2f + x, y + 20f, stickerW, stickerH - 21), format2);

                g.DrawString(A5desc, fd, PdfBrushes.Black, new RectangleF(-2f + x, y + 20f, stickerW, stickerH - 21), format);

                g.DrawString(A5PN, fb, PdfBrushes.Black, new RectangleF(x, y + 44f, stickerW, 7), format1);
            }


            // Cell A6 at x = 365, with its band from 360 to 427.14. It reads strA6_model,
            // strA6_pn, strA6_desc and A6_isprinted.
            x = (boxW + stickerW) * 5 + pad; y = 0;

            A6model = vm.strA6_model; A6PN = "PN: " + vm.strA6_pn; A6desc = vm.strA6_desc; A6isprinted = vm.A6_isprinted;

            if (A6isprinted == false && A6desc != "")
            {
                rect.Draw(page, new PointF(x - pad, y));

                g.DrawString(companyName, cor, PdfBrushes.White, new RectangleF(x, y + 4f, stickerW, 8), format1);

                g.DrawString(A6model, fb, PdfBrushes.Black, new RectangleF(x, y + 14f, stickerW, 7), format1);

                g.DrawString(details, fd, PdfBrushes.Black, new RectangleF(2f + x, y + 20f, stickerW, stickerH - 21), format2);

                g.DrawString(A6desc, fd, PdfBrushes.Black, new RectangleF(-2f + x, y + 20f, stickerW, stickerH - 21), format);

                g.DrawString(A6PN, fb, PdfBrushes.Black, new RectangleF(x, y + 44f, stickerW, 7), format1);
            }

            // Cell A7 is the last column, at x = 437, and its band reaches 499.14. With stored
            // margins of 10 that edge lands 522.71 from the page's left side, inside the 612-wide
            // Letter page.
            x = (boxW + stickerW) * 6 + pad; y = 0;

            A7model = vm.strA7_model; A7PN = "PN: " + vm.strA7_pn; A7desc = vm.strA7_desc; A7isprinted = vm.A7_isprinted;

            if (A7isprinted == false && A7desc != "")
            {
                rect.Draw(page, new PointF(x - pad, y));

                g.DrawString(companyName, cor, PdfBrushes.White, new RectangleF(x, y + 4f, stickerW, 8), format1);

                g.DrawString(A7model, fb, PdfBrushes.Black, new RectangleF(x, y + 14f, stickerW, 7), format1);

                g.DrawString(details, fd, PdfBrushes.Black, new RectangleF(2f + x, y + 20f, stickerW, stickerH - 21), format2);

                g.DrawString(A7desc, fd, PdfBrushes.Black, new RectangleF(-2f + x, y + 20f, stickerW, stickerH - 21), format);

                g.DrawString(A7PN, fb, PdfBrushes.Black, new RectangleF(x, y + 44f, stickerW, 7), format1);
            }

            /////FIRST LINE/////////////


            x = 0 + pad; y = boxH + stickerH;

            // Cell B1: the position set just before resets x to 5 and moves y to 65, one row pitch
            // down. Row A's stickers end at 51.43, leaving a gap of 13.57 (boxH) before this band.
            B1model = vm.strB1_model; B1PN = "PN: " + vm.strB1_pn; B1desc = vm.strB1_desc; B1isprinted = vm.B1_isprinted;

            if ( B1isprinted==false && B1desc != "")
            {

                rect.Draw(page, new PointF(x - pad, y));

                g.DrawString(companyName, cor, PdfBrushes.White, new RectangleF(x, y + 4f, stickerW, 8), format1);

                g.DrawString(B1model, fb, PdfBrushes.Black, new RectangleF(x, y + 14f, stickerW, 7), format1);

                g.DrawString(details, fd, PdfBrushes.Black, new RectangleF(2f + x, y + 20f, stickerW, stickerH - 21), format2);

                g.DrawString(B1desc, fd, PdfBrushes.Black, new RectangleF(-2f + x, y + 20f, stickerW, stickerH - 21), format);


                g.DrawString(B1PN, fb, PdfBrushes.Black, new RectangleF(x, y + 44f, stickerW, 7), format1);
            }

            // Cell B2 at x = 77, y = 65. Its heading box runs 69 to 77, its model line starts at
            // 79, and its part number starts at 109.
            x = boxW + stickerW + pad; y = boxH + stickerH;

            B2model = vm.strB2_model; B2PN = "PN: " + vm.strB2_pn; B2desc = vm.strB2_desc; B2isprinted = vm.B2_isprinted;

            if (B2isprinted == false && B2desc != "")
            {


                rect.Draw(page, new PointF(x - pad, y));

                g.DrawString(companyName, cor, PdfBrushes.White, new RectangleF(x, y + 4f, stickerW, 8), format1);

                g.DrawString(B2model, fb, PdfBrushes.Black, new RectangleF(x, y + 14f, stickerW, 7), format1);

                g.DrawString(details, fd, PdfBrushes.Black, new RectangleF(2f + x, y + 20f, stickerW, stickerH - 21), format2);

                g.DrawString(B2desc, fd, PdfBrushes.Black, new RectangleF(-2f + x, y + 20f, stickerW, stickerH - 21), format);

                g.DrawString(B2PN, fb, PdfBrushes.Black, new RectangleF(x, y + 44f, stickerW, 7), format1);
            }

            // Cell B3 at 149, 65. Its labels and description share the box from y 85 to 115.43.
            x = (boxW + stickerW) * 2 + pad; y = boxH + stickerH;

            B3model = vm.strB3_model; B3PN = "PN: " + vm.strB3_pn; B3desc = vm.strB3_desc; B3isprinted = vm.B3_isprinted;

            if (B3isprinted == false && B3desc != "")
            {
                rect.Draw(page, new PointF(x - pad, y));

                g.DrawString(companyName, cor, PdfBrushes.White, new RectangleF(x, y + 4f, stickerW, 8), format1);

                g.DrawString(B3model, fb, PdfBrushes.Black, new RectangleF(x, y + 14f, stickerW, 7), format1);

                g.DrawString(details, fd, PdfBrushes.Black, new RectangleF(2f + x, y + 20f, stickerW, stickerH - 21), format2);

                g.DrawString(B3desc, fd, PdfBrushes.Black, new RectangleF(-2f + x, y + 20f, stickerW, stickerH - 21), format);


                g.DrawString(B3PN, fb, PdfBrushes.Black, new RectangleF(x, y + 44f, stickerW, 7), format1);
            }

            // Cell B4 at 221, 65. It reads the four B4 members that
            // AssignDbvaluesViewModelProperties filled for the printed sheet id.
            x = (boxW + stickerW) * 3 + pad; y = boxH + stickerH;

            B4model = vm.strB4_model; B4PN = "PN: " + vm.strB4_pn; B4desc = vm.strB4_desc; B4isprinted = vm.B4_isprinted;

            if (B4isprinted == false && B4desc != "")
            {

                rect.Draw(page, new PointF(x - pad, y));

                g.DrawString(companyName, cor, PdfBrushes.White, new RectangleF(x, y + 4f, stickerW, 8), format1);

                g.DrawString(B4model, fb, PdfBrushes.Black, new RectangleF(x, y + 14f, stickerW, 7), format1);

                g.DrawString(details, fd, PdfBrushes.Black, new RectangleF(2f + x, y + 20f, stickerW, stickerH - 21), format2);

                g.DrawString(B4desc, fd, PdfBrushes.Black, new RectangleF(-2f + x, y + 20f, stickerW, stickerH - 21), format);


                g.DrawString(B4PN, fb, PdfBrushes.Black, new RectangleF(x, y + 44f, stickerW, 7), format1);

            }

            // Cell B5 at 293, 65. Its band spans 288 to 355.14 across and 65 to 78 down, with the
            // model line starting just below it at 79.
            x = (boxW + stickerW) * 4 + pad; y = boxH + stickerH;

            B5model = vm.strB5_model; B5PN = "PN: " + vm.strB5_pn; B5desc = vm.strB5_desc; B5isprinted = vm.B5_isprinted;

            if (B5isprinted == false && B5desc != "")
            {
                rect.Draw(page, new PointF(x - pad, y));

                g.DrawString(companyName, cor, PdfBrushes.White, new RectangleF(x, y + 4f, stickerW, 8), format1);

                g.DrawString(B5model, fb, PdfBrushes.Black, new RectangleF(x, y + 14f, stickerW, 7), format1);

                g.DrawString(details, fd, PdfBrushes.Black, new RectangleF(2f + x, y + 20f, stickerW, stickerH - 21), format2);

                g.DrawString(B5desc, fd, PdfBrushes.Black, new RectangleF(-2f + x, y + 20f, stickerW, stickerH - 21), format);


                g.DrawString(B5PN, fb, PdfBrushes.Black, new RectangleF(x, y + 44f, stickerW, 7), format1);
            }

            // Cell B6 at 365, 65. Its part-number box ends at y 116, within the sticker's lower
            // edge at 116.43.
            x = (boxW + stickerW) * 5 + pad; y = boxH + stickerH;

            B6model = vm.strB6_model; B6PN = "PN: " + vm.strB6_pn; B6desc = vm.strB6_desc; B6isprinted = vm.B6_isprinted;

            if (B6isprinted == false && B6desc != "")
            {

                rect.Draw(page, new PointF(x - pad, y));

                g.DrawString(companyName, cor, PdfBrushes.White, new RectangleF(x, y + 4f, stickerW, 8), format1);

                g.DrawString(B6model, fb, PdfBrushes.Black, new RectangleF(x, y + 14f, stickerW, 7), format1);

                g.DrawString(details, fd, PdfBrushes.Black, new RectangleF(2f + x, y + 20f, stickerW, stickerH - 21), format2);

                g.DrawString(B6desc, fd, PdfBrushes.Black, new RectangleF(-2f + x, y + 20f, stickerW, stickerH - 21), format);


                g.DrawString(B6PN, fb, PdfBrushes.Black, new RectangleF(x, y + 44f, stickerW, 7), format1);
            }


            // Cell B7 at 437, 65, the last cell of row B. If its description is empty, its 67.14
            // by 51.43 area stays blank.
            x = (boxW + stickerW) * 6 + pad; y = boxH + stickerH;

            B7model = vm.strB7_model; B7PN = "PN: " + vm.strB7_pn; B7desc = vm.strB7_desc; B7isprinted = vm.B7_isprinted;

            if (B7isprinted == false && B7desc != "")
            {
                rect.Draw(page, new PointF(x - pad, y));

                g.DrawString(companyName, cor, PdfBrushes.White, new RectangleF(x, y + 4f, stickerW, 8), format1);

                g.DrawString(B7model, fb, PdfBrushes.Black, new RectangleF(x, y + 14f, stickerW, 7), format1);

                g.DrawString(details, fd, PdfBrushes.Black, new RectangleF(2f + x, y + 20f, stickerW, stickerH - 21), format2);

                g.DrawString(B7desc, fd, PdfBrushes.Black, new RectangleF(-2f + x, y + 20f, stickerW, stickerH - 21), format);


                g.DrawString(B7PN, fb, PdfBrushes.Black, new RectangleF(x, y + 44f, stickerW, 7), format1);
            }

            /////SECOND LINE/////////////


            x = 0 + pad; y = (boxH + stickerH) * 2;

            // Cell C1: y = 130, two row pitches down, with x back at 5. Its band spans 0 to 67.14
            // across and 130 to 143 down.
            C1model = vm.strC1_model; C1PN = "PN: " + vm.strC1_pn; C1desc = vm.strC1_desc; C1isprinted = vm.C1_isprinted;

            if (C1isprinted == false && C1desc != "")
            {

                rect.Draw(page, new PointF(x - pad, y));

                g.DrawString(companyName, cor, PdfBrushes.White, new RectangleF(x, y + 4f, stickerW, 8), format1);

                g.DrawString(C1model, fb, PdfBrushes.Black, new RectangleF(x, y + 14f, stickerW, 7), format1);

                g.DrawString(details, fd, PdfBrushes.Black, new RectangleF(2f + x, y + 20f, stickerW, stickerH - 21), format2);

                g.DrawString(C1desc, fd, PdfBrushes.Black, new RectangleF(-2f + x, y + 20f, stickerW, stickerH - 21), format);


                g.DrawString(C1PN, fb, PdfBrushes.Black, new RectangleF(x, y + 44f, stickerW, 7), format1);
            }

            // Cell C2 at 77, 130. Its heading is at 134, its model at 144, and its details start
            // at 150.
            x = boxW + stickerW + pad; y = (boxH + stickerH) * 2;

            C2model = vm.strC2_model; C2PN = "PN: " + vm.strC2_pn; C2desc = vm.strC2_desc; C2isprinted = vm.C2_isprinted;

            if (C2isprinted == false && C2desc != "")
            {


                rect.Draw(page, new PointF(x - pad, y));

                g.DrawString(companyName, cor, PdfBrushes.White, new RectangleF(x, y + 4f, stickerW, 8), format1);

                g.DrawString(C2model, fb, PdfBrushes.Black, new RectangleF(x, y + 14f, stickerW, 7), format1);

                g.DrawString(details, fd, PdfBrushes.Black, new RectangleF(2f + x, y + 20f, stickerW, stickerH - 21), format2);

                g.DrawString(C2desc, fd, PdfBrushes.Black, new RectangleF(-2f + x, y + 20f, stickerW, stickerH - 21), format);

                g.DrawString(C2PN, fb, PdfBrushes.Black, new RectangleF(x, y + 44f, stickerW, 7), format1);
            }

            // Cell C3 at 149, 130. Its part number is drawn in the 5 point bold font from y 174 to
            // 181.
            x = (boxW + stickerW) * 2 + pad; y = (boxH + stickerH) * 2;

            C3model = vm.strC3_model; C3PN = "PN: " + vm.strC3_pn; C3desc = vm.strC3_desc; C3isprinted = vm.C3_isprinted;

            if (C3isprinted == false && C3desc != "")
            {
                rect.Draw(page, new PointF(x - pad, y));

                g.DrawString(companyName, cor, PdfBrushes.White, new RectangleF(x, y + 4f, stickerW, 8), format1);

                g.DrawString(C3model, fb, PdfBrushes.Black, new RectangleF(x, y + 14f, stickerW, 7), format1);

                g.DrawString(details, fd, PdfBrushes.Black, new RectangleF(2f + x, y + 20f, stickerW, stickerH - 21), format2);

                g.DrawString(C3desc, fd, PdfBrushes.Black, new RectangleF(-2f + x, y + 20f, stickerW, stickerH - 21), format);


                g.DrawString(C3PN, fb, PdfBrushes.Black, new RectangleF(x, y + 44f, stickerW, 7), format1);
            }

            // Cell C4 at 221, 130. Like every cell, its part-number text is "PN: " followed by
            // strC4_pn.
            x = (boxW + stickerW) * 3 + pad; y = (boxH + stickerH) * 2;

            C4model = vm.strC4_model; C4PN = "PN: " + vm.strC4_pn; C4desc = vm.strC4_desc; C4isprinted = vm.C4_isprinted;

            if (C4isprinted == false && C4desc != "")
            {

                rect.Draw(page, new PointF(x - pad, y));

                g.DrawString(companyName, cor, PdfBrushes.White, new RectangleF(x, y + 4f, stickerW, 8), format1);

                g.DrawString(C4model, fb, PdfBrushes.Black, new RectangleF(x, y + 14f, stickerW, 7), format1);

                g.DrawString(details, fd, PdfBrushes.Black, new RectangleF(2f + x, y + 20f, stickerW, stickerH - 21), format2);

                g.DrawString(C4desc, fd, PdfBrushes.Black, new RectangleF(-2f + x, y + 20f, stickerW, stickerH - 21), format);


                g.DrawString(C4PN, fb, PdfBrushes.Black, new RectangleF(x, y + 44f, stickerW, 7), format1);

            }

            // Cell C5 at 293, 130. Its band starts at 288, five left of the text column.
            x = (boxW + stickerW) * 4 + pad; y = (boxH + stickerH) * 2;

            C5model = vm.strC5_model; C5PN = "PN: " + vm.strC5_pn; C5desc = vm.strC5_desc; C5isprinted = vm.C5_isprinted;

            if (C5isprinted == false && C5desc != "")
            {
                rect.Draw(page, new PointF(x - pad, y));

                g.DrawString(companyName, cor, PdfBrushes.White, new RectangleF(x, y + 4f, stickerW, 8), format1);

                g.DrawString(C5model, fb, PdfBrushes.Black, new RectangleF(x, y + 14f, stickerW, 7), format1);

                g.DrawString(details, fd, PdfBrushes.Black, new RectangleF(2f + x, y + 20f, stickerW, stickerH - 21), format2);

                g.DrawString(C5desc, fd, PdfBrushes.Black, new RectangleF(-2f + x, y + 20f, stickerW, stickerH - 21), format);


                g.DrawString(C5PN, fb, PdfBrushes.Black, new RectangleF(x, y + 44f, stickerW, 7), format1);
            }

            // Cell C6 at 365, 130. The description is right-aligned against x 418.14, and the
            // labels are left-aligned from 367.
            x = (boxW + stickerW) * 5 + pad; y = (boxH + stickerH) * 2;

            C6model = vm.strC6_model; C6PN = "PN: " + vm.strC6_pn; C6desc = vm.strC6_desc; C6isprinted = vm.C6_isprinted;

            if (C6isprinted == false && C6desc != "")
            {

                rect.Draw(page, new PointF(x - pad, y));

                g.DrawString(companyName, cor, PdfBrushes.White, new RectangleF(x, y + 4f, stickerW, 8), format1);

                g.DrawString(C6model, fb, PdfBrushes.Black, new RectangleF(x, y + 14f, stickerW, 7), format1);

                g.DrawString(details, fd, PdfBrushes.Black, new RectangleF(2f + x, y + 20f, stickerW, stickerH - 21), format2);

                g.DrawString(C6desc, fd, PdfBrushes.Black, new RectangleF(-2f + x, y + 20f, stickerW, stickerH - 21), format);


                g.DrawString(C6PN, fb, PdfBrushes.Black, new RectangleF(x, y + 44f, stickerW, 7), format1);
            }


            // Cell C7 at 437, 130, ending row C. Its sticker bottom at 181.43 is 13.57 above row
            // D.
            x = (boxW + stickerW) * 6 + pad; y = (boxH + stickerH) * 2;

            C7model = vm.strC7_model; C7PN = "PN: " + vm.strC7_pn; C7desc = vm.strC7_desc; C7isprinted = vm.C7_isprinted;

            if (C7isprinted == false && C7desc != "")
            {
                rect.Draw(page, new PointF(x - pad, y));

                g.DrawString(companyName, cor, PdfBrushes.White, new RectangleF(x, y + 4f, stickerW, 8), format1);

                g.DrawString(C7model, fb, PdfBrushes.Black, new RectangleF(x, y + 14f, stickerW, 7), format1);

                g.DrawString(details, fd, PdfBrushes.Black, new RectangleF(2f + x, y + 20f, stickerW, stickerH - 21), format2);

                g.DrawString(C7desc, fd, PdfBrushes.Black, new RectangleF(-2f + x, y + 20f, stickerW, stickerH - 21), format);


                g.DrawString(C7PN, fb, PdfBrushes.Black, new RectangleF(x, y + 44f, stickerW, 7), format1);
            }

            /// /Third LINE/////////////


            x = boxW * 0 + stickerW * 0 + pad; y = (boxH + stickerH) * 3;

            // Cell D1: the preceding position line writes x as boxW * 0 + stickerW * 0 + pad,
            // which is still 5. y is 3 * 65 = 195.
            D1model = vm.strD1_model; D1PN = "PN: " + vm.strD1_pn; D1desc = vm.strD1_desc; D1isprinted = vm.D1_isprinted;

            if (D1isprinted == false && D1desc != "")
            {

                rect.Draw(page, new PointF(x - pad, y));

                g.DrawString(companyName, cor, PdfBrushes.White, new RectangleF(x, y + 4f, stickerW, 8), format1);

                g.DrawString(D1model, fb, PdfBrushes.Black, new RectangleF(x, y + 14f, stickerW, 7), format1);

                g.DrawString(details, fd, PdfBrushes.Black, new RectangleF(2f + x, y + 20f, stickerW, stickerH - 21), format2);

                g.DrawString(D1desc, fd, PdfBrushes.Black, new RectangleF(-2f + x, y + 20f, stickerW, stickerH - 21), format);


                g.DrawString(D1PN, fb, PdfBrushes.Black, new RectangleF(x, y + 44f, stickerW, 7), format1);
            }

            // Cell D2 at 77, 195. Its band ends at 208 and its model line starts at 209.
            x = boxW + stickerW + pad; y = (boxH + stickerH) * 3;

            D2model = vm.strD2_model; D2PN = "PN: " + vm.strD2_pn; D2desc = vm.strD2_desc; D2isprinted = vm.D2_isprinted;

            if (D2isprinted == false && D2desc != "")
            {


                rect.Draw(page, new PointF(x - pad, y));

                g.DrawString(companyName, cor, PdfBrushes.White, new RectangleF(x, y + 4f, stickerW, 8), format1);

                g.DrawString(D2model, fb, PdfBrushes.Black, new RectangleF(x, y + 14f, stickerW, 7), format1);

                g.DrawString(details, fd, PdfBrushes.Black, new RectangleF(2f + x, y + 20f, stickerW, stickerH - 21), format2);

                g.DrawString(D2desc, fd, PdfBrushes.Black, new RectangleF(-2f + x, y + 20f, stickerW, stickerH - 21), format);

                g.DrawString(D2PN, fb, PdfBrushes.Black, new RectangleF(x, y + 44f, stickerW, 7), format1);
            }

            // Cell D3 at 149, 195. Its details box runs from 215 to 245.43.
            x = (boxW + stickerW) * 2 + pad; y = (boxH + stickerH) * 3;

            D3model = vm.strD3_model; D3PN = "PN: " + vm.strD3_pn; D3desc = vm.strD3_desc; D3isprinted = vm.D3_isprinted;

            if (D3isprinted == false && D3desc != "")
            {
                rect.Draw(page, new PointF(x - pad, y));

                g.DrawString(companyName, cor, PdfBrushes.White, new RectangleF(x, y + 4f, stickerW, 8), format1);

                g.DrawString(D3model, fb, PdfBrushes.Black, new RectangleF(x, y + 14f, stickerW, 7), format1);

                g.DrawString(details, fd, PdfBrushes.Black, new RectangleF(2f + x, y + 20f, stickerW, stickerH - 21), format2);

                g.DrawString(D3desc, fd, PdfBrushes.Black, new RectangleF(-2f + x, y + 20f, stickerW, stickerH - 21), format);


                g.DrawString(D3PN, fb, PdfBrushes.Black, new RectangleF(x, y + 44f, stickerW, 7), format1);
            }

            // Cell D4 at 221, 195. Its lower edge at 246.43 leaves 13.57 before row E at 260.
            x = (boxW + stickerW) * 3 + pad; y = (boxH + stickerH) * 3;

            D4model = vm.strD4_model; D4PN = "PN: " + vm.strD4_pn; D4desc = vm.strD4_desc; D4isprinted = vm.D4_isprinted;
            if (D4isprinted == false && D4desc != "")
            {
                rect.Draw(page, new PointF(x - pad, y));

                g.DrawString(companyName, cor, PdfBrushes.White, new RectangleF(x, y + 4f, stickerW, 8), format1);

                g.DrawString(D4model, fb, PdfBrushes.Black, new RectangleF(x, y + 14f, stickerW, 7), format1);

                g.DrawString(details, fd, PdfBrushes.Black, new RectangleF(2f + x, y + 20f, stickerW, stickerH - 21), format2);

                g.DrawString(D4desc, fd, PdfBrushes.Black, new RectangleF(-2f + x, y + 20f, stickerW, stickerH - 21), format);


                g.DrawString(D4PN, fb, PdfBrushes.Black, new RectangleF(x, y + 44f, stickerW, 7), format1);

            }

            // Cell D5 at 293, 195. Its heading sits in the band from y 199 to 207.
            x = (boxW + stickerW) * 4 + pad; y = (boxH + stickerH) * 3;

            D5model = vm.strD5_model; D5PN = "PN: " + vm.strD5_pn; D5desc = vm.strD5_desc; D5isprinted = vm.D5_isprinted;

            if (D5isprinted == false && D5desc != "")
            {
                rect.Draw(page, new PointF(x - pad, y));

                g.DrawString(companyName, cor, PdfBrushes.White, new RectangleF(x, y + 4f, stickerW, 8), format1);

                g.DrawString(D5model, fb, PdfBrushes.Black, new RectangleF(x, y + 14f, stickerW, 7), format1);

                g.DrawString(details, fd, PdfBrushes.Black, new RectangleF(2f + x, y + 20f, stickerW, stickerH - 21), format2);

                g.DrawString(D5desc, fd, PdfBrushes.Black, new RectangleF(-2f + x, y + 20f, stickerW, stickerH - 21), format);


                g.DrawString(D5PN, fb, PdfBrushes.Black, new RectangleF(x, y + 44f, stickerW, 7), format1);
            }

            // Cell D6 at 365, 195. Its part number occupies 239 to 246.
            x = (boxW + stickerW) * 5 + pad; y = (boxH + stickerH) * 3;

            D6model = vm.strD6_model; D6PN = "PN: " + vm.strD6_pn; D6desc = vm.strD6_desc; D6isprinted = vm.D6_isprinted;

            if (D6isprinted == false && D6desc != "")
            {

                rect.Draw(page, new PointF(x - pad, y));

                g.DrawString(companyName, cor, PdfBrushes.White, new RectangleF(x, y + 4f, stickerW, 8), format1);

                g.DrawString(D6model, fb, PdfBrushes.Black, new RectangleF(x, y + 14f, stickerW, 7), format1);

                g.DrawString(details, fd, PdfBrushes.Black, new RectangleF(2f + x, y + 20f, stickerW, stickerH - 21), format2);

                g.DrawString(D6desc, fd, PdfBrushes.Black, new RectangleF(-2f + x, y + 20f, stickerW, stickerH - 21), format);


                g.DrawString(D6PN, fb, PdfBrushes.Black, new RectangleF(x, y + 44f, stickerW, 7), format1);
            }


            // Cell D7 at 437, 195, closing row D, with its band from 432 to 499.14.
            x = (boxW + stickerW) * 6 + pad; y = (boxH + stickerH) * 3;

            D7model = vm.strD7_model; D7PN = "PN: " + vm.strD7_pn; D7desc = vm.strD7_desc; D7isprinted = vm.D7_isprinted;

            if (D7isprinted == false && D7desc != "")
            {
                rect.Draw(page, new PointF(x - pad, y));

                g.DrawString(companyName, cor, PdfBrushes.White, new RectangleF(x, y + 4f, stickerW, 8), format1);

                g.DrawString(D7model, fb, PdfBrushes.Black, new RectangleF(x, y + 14f, stickerW, 7), format1);

                g.DrawString(details, fd, PdfBrushes.Black, new RectangleF(2f + x, y + 20f, stickerW, stickerH - 21), format2);

                g.DrawString(D7desc, fd, PdfBrushes.Black, new RectangleF(-2f + x, y + 20f, stickerW, stickerH - 21), format);


                g.DrawString(D7PN, fb, PdfBrushes.Black, new RectangleF(x, y + 44f, stickerW, 7), format1);
            }

            /////FOURTH LINE/////////////


            x = 0 + pad; y = (boxH + stickerH) * 4;

            // Cell E1: y = 4 * 65 = 260 and x = 5, with the band from 0 to 67.14.
            E1model = vm.strE1_model; E1PN = "PN: " + vm.strE1_pn; E1desc = vm.strE1_desc; E1isprinted = vm.E1_isprinted;

            if (E1isprinted == false && E1desc != "")
            {

                rect.Draw(page, new PointF(x - pad, y));

                g.DrawString(companyName, cor, PdfBrushes.White, new RectangleF(x, y + 4f, stickerW, 8), format1);

                g.DrawString(E1model, fb, PdfBrushes.Black, new RectangleF(x, y + 14f, stickerW, 7), format1);

                g.DrawString(details, fd, PdfBrushes.Black, new RectangleF(2f + x, y + 20f, stickerW, stickerH - 21), format2);

                g.DrawString(E1desc, fd, PdfBrushes.Black, new RectangleF(-2f + x, y + 20f, stickerW, stickerH - 21), format);


                g.DrawString(E1PN, fb, PdfBrushes.Black, new RectangleF(x, y + 44f, stickerW, 7), format1);
            }

            // Cell E2 at 77, 260. Its heading box runs from 264 to 272.
            x = boxW + stickerW + pad; y = (boxH + stickerH) * 4;

            E2model = vm.strE2_model; E2PN = "PN: " + vm.strE2_pn; E2desc = vm.strE2_desc; E2isprinted = vm.E2_isprinted;

            if (E2isprinted == false && E2desc != "")
            {


                rect.Draw(page, new PointF(x - pad, y));

                g.DrawString(companyName, cor, PdfBrushes.White, new RectangleF(x, y + 4f, stickerW, 8), format1);

                g.DrawString(E2model, fb, PdfBrushes.Black, new RectangleF(x, y + 14f, stickerW, 7), format1);

                g.DrawString(details, fd, PdfBrushes.Black, new RectangleF(2f + x, y + 20f, stickerW, stickerH - 21), format2);

                g.DrawString(E2desc, fd, PdfBrushes.Black, new RectangleF(-2f + x, y + 20f, stickerW, stickerH - 21), format);

                g.DrawString(E2PN, fb, PdfBrushes.Black, new RectangleF(x, y + 44f, stickerW, 7), format1);
            }

            // Cell E3 at 149, 260. Its model line starts at 274.
            x = (boxW + stickerW) * 2 + pad; y = (boxH + stickerH) * 4;

            E3model = vm.strE3_model; E3PN = "PN: " + vm.strE3_pn; E3desc = vm.strE3_desc; E3isprinted = vm.E3_isprinted;

            if (E3isprinted == false && E3desc != "")
            {
                rect.Draw(page, new PointF(x - pad, y));

                g.DrawString(companyName, cor, PdfBrushes.White, new RectangleF(x, y + 4f, stickerW, 8), format1);

                g.DrawString(E3model, fb, PdfBrushes.Black, new RectangleF(x, y + 14f, stickerW, 7), format1);

                g.DrawString(details, fd, PdfBrushes.Black, new RectangleF(2f + x, y + 20f, stickerW, stickerH - 21), format2);

                g.DrawString(E3desc, fd, PdfBrushes.Black, new RectangleF(-2f + x, y + 20f, stickerW, stickerH - 21), format);


                g.DrawString(E3PN, fb, PdfBrushes.Black, new RectangleF(x, y + 44f, stickerW, 7), format1);
            }

            // Cell E4 at 221, 260. Its details box spans 280 to 310.43.
            x = (boxW + stickerW) * 3 + pad; y = (boxH + stickerH) * 4;

            E4model = vm.strE4_model; E4PN = "PN: " + vm.strE4_pn; E4desc = vm.strE4_desc; E4isprinted = vm.E4_isprinted;
            if (E4isprinted == false && E4desc != "")
            {
                rect.Draw(page, new PointF(x - pad, y));

                g.DrawString(companyName, cor, PdfBrushes.White, new RectangleF(x, y + 4f, stickerW, 8), format1);

                g.DrawString(E4model, fb, PdfBrushes.Black, new RectangleF(x, y + 14f, stickerW, 7), format1);

                g.DrawString(details, fd, PdfBrushes.Black, new RectangleF(2f + x, y + 20f, stickerW, stickerH - 21), format2);

                g.DrawString(E4desc, fd, PdfBrushes.Black, new RectangleF(-2f + x, y + 20f, stickerW, stickerH - 21), format);


                g.DrawString(E4PN, fb, PdfBrushes.Black, new RectangleF(x, y + 44f, stickerW, 7), format1);

            }

            // Cell E5 at 293, 260. Its part number starts at 304.
            x = (boxW + stickerW) * 4 + pad; y = (boxH + stickerH) * 4;

            E5model = vm.strE5_model; E5PN = "PN: " + vm.strE5_pn; E5desc = vm.strE5_desc; E5isprinted = vm.E5_isprinted;

            if (E5isprinted == false && E5desc != "")
            {
                rect.Draw(page, new PointF(x - pad, y));

                g.DrawString(companyName, cor, PdfBrushes.White, new RectangleF(x, y + 4f, stickerW, 8), format1);

                g.DrawString(E5model, fb, PdfBrushes.Black, new RectangleF(x, y + 14f, stickerW, 7), format1);

                g.DrawString(details, fd, PdfBrushes.Black, new RectangleF(2f + x, y + 20f, stickerW, stickerH - 21), format2);

                g.DrawString(E5desc, fd, PdfBrushes.Black, new RectangleF(-2f + x, y + 20f, stickerW, stickerH - 21), format);


                g.DrawString(E5PN, fb, PdfBrushes.Black, new RectangleF(x, y + 44f, stickerW, 7), format1);
            }

            // Cell E6 at 365, 260, band 360 to 427.14.
            x = (boxW + stickerW) * 5 + pad; y = (boxH + stickerH) * 4;

            E6model = vm.strE6_model; E6PN = "PN: " + vm.strE6_pn; E6desc = vm.strE6_desc; E6isprinted = vm.E6_isprinted;

            if (E6isprinted == false && E6desc != "")
            {

                rect.Draw(page, new PointF(x - pad, y));

                g.DrawString(companyName, cor, PdfBrushes.White, new RectangleF(x, y + 4f, stickerW, 8), format1);

                g.DrawString(E6model, fb, PdfBrushes.Black, new RectangleF(x, y + 14f, stickerW, 7), format1);

                g.DrawString(details, fd, PdfBrushes.Black, new RectangleF(2f + x, y + 20f, stickerW, stickerH - 21), format2);

                g.DrawString(E6desc, fd, PdfBrushes.Black, new RectangleF(-2f + x, y + 20f, stickerW, stickerH - 21), format);


                g.DrawString(E6PN, fb, PdfBrushes.Black, new RectangleF(x, y + 44f, stickerW, 7), format1);
            }


            // Cell E7 at 437, 260, ending row E.
            x = (boxW + stickerW) * 6 + pad; y = (boxH + stickerH) * 4;

            E7model = vm.strE7_model; E7PN = "PN: " + vm.strE7_pn; E7desc = vm.strE7_desc; E7isprinted = vm.E7_isprinted;
            if (E7isprinted == false && E7desc != "")
            {
                rect.Draw(page, new PointF(x - pad, y));

                g.DrawString(companyName, cor, PdfBrushes.White, new RectangleF(x, y + 4f, stickerW, 8), format1);

                g.DrawString(E7model, fb, PdfBrushes.Black, new RectangleF(x, y + 14f, stickerW, 7), format1);

                g.DrawString(details, fd, PdfBrushes.Black, new RectangleF(2f + x, y + 20f, stickerW, stickerH - 21), format2);

                g.DrawString(E7desc, fd, PdfBrushes.Black, new RectangleF(-2f + x, y + 20f, stickerW, stickerH - 21), format);


                g.DrawString(E7PN, fb, PdfBrushes.Black, new RectangleF(x, y + 44f, stickerW, 7), format1);
            }

            /////FIFTH LINE/////////////

            x = 0 + pad; y = (boxH + stickerH) * 5;

            // Cell F1: y = 5 * 65 = 325, the sixth row, with x back at 5.
            F1model = vm.strF1_model; F1PN = "PN: " + vm.strF1_pn; F1desc = vm.strF1_desc; F1isprinted = vm.F1_isprinted;

            if (F1isprinted == false && F1desc != "")
            {

                rect.Draw(page, new PointF(x - pad, y));

                g.DrawString(companyName, cor, PdfBrushes.White, new RectangleF(x, y + 4f, stickerW, 8), format1);

                g.DrawString(F1model, fb, PdfBrushes.Black, new RectangleF(x, y + 14f, stickerW, 7), format1);

                g.DrawString(details, fd, PdfBrushes.Black, new RectangleF(2f + x, y + 20f, stickerW, stickerH - 21), format2);

                g.DrawString(F1desc, fd, PdfBrushes.Black, new RectangleF(-2f + x, y + 20f, stickerW, stickerH - 21), format);


                g.DrawString(F1PN, fb, PdfBrushes.Black, new RectangleF(x, y + 44f, stickerW, 7), format1);
            }

            // Cell F2 at 77, 325. Its band covers 72 to 139.14 by 325 to 338.
            x = boxW + stickerW + pad; y = (boxH + stickerH) * 5;

            F2model = vm.strF2_model; F2PN = "PN: " + vm.strF2_pn; F2desc = vm.strF2_desc; F2isprinted = vm.F2_isprinted;

            if (F2isprinted == false && F2desc != "")
            {


                rect.Draw(page, new PointF(x - pad, y));

                g.DrawString(companyName, cor, PdfBrushes.White, new RectangleF(x, y + 4f, stickerW, 8), format1);

                g.DrawString(F2model, fb, PdfBrushes.Black, new RectangleF(x, y + 14f, stickerW, 7), format1);

                g.DrawString(details, fd, PdfBrushes.Black, new RectangleF(2f + x, y + 20f, stickerW, stickerH - 21), format2);

                g.DrawString(F2desc, fd, PdfBrushes.Black, new RectangleF(-2f + x, y + 20f, stickerW, stickerH - 21), format);

                g.DrawString(F2PN, fb, PdfBrushes.Black, new RectangleF(x, y + 44f, stickerW, 7), format1);
            }

            // Cell F3 at 149, 325. Its heading is at 329 and its model at 339.
            x = (boxW + stickerW) * 2 + pad; y = (boxH + stickerH) * 5;

            F3model = vm.strF3_model; F3PN = "PN: " + vm.strF3_pn; F3desc = vm.strF3_desc; F3isprinted = vm.F3_isprinted;

            if (F3isprinted == false && F3desc != "")
            {
                rect.Draw(page, new PointF(x - pad, y));

                g.DrawString(companyName, cor, PdfBrushes.White, new RectangleF(x, y + 4f, stickerW, 8), format1);

                g.DrawString(F3model, fb, PdfBrushes.Black, new RectangleF(x, y + 14f, stickerW, 7), format1);

                g.DrawString(details, fd, PdfBrushes.Black, new RectangleF(2f + x, y + 20f, stickerW, stickerH - 21), format2);

                g.DrawString(F3desc, fd, PdfBrushes.Black, new RectangleF(-2f + x, y + 20f, stickerW, stickerH - 21), format);


                g.DrawString(F3PN, fb, PdfBrushes.Black, new RectangleF(x, y + 44f, stickerW, 7), format1);
            }

            // Cell F4 at 221, 325. Its labels start at x 223 and its description ends at x 276.14.
            x = (boxW + stickerW) * 3 + pad; y = (boxH + stickerH) * 5;

            F4model = vm.strF4_model; F4PN = "PN: " + vm.strF4_pn; F4desc = vm.strF4_desc; F4isprinted = vm.F4_isprinted;
            if (F4isprinted == false && F4desc != "")
            {
                rect.Draw(page, new PointF(x - pad, y));

                g.DrawString(companyName, cor, PdfBrushes.White, new RectangleF(x, y + 4f, stickerW, 8), format1);

                g.DrawString(F4model, fb, PdfBrushes.Black, new RectangleF(x, y + 14f, stickerW, 7), format1);

                g.DrawString(details, fd, PdfBrushes.Black, new RectangleF(2f + x, y + 20f, stickerW, stickerH - 21), format2);

                g.DrawString(F4desc, fd, PdfBrushes.Black, new RectangleF(-2f + x, y + 20f, stickerW, stickerH - 21), format);


                g.DrawString(F4PN, fb, PdfBrushes.Black, new RectangleF(x, y + 44f, stickerW, 7), format1);

            }

            // Cell F5 at 293, 325. Its details start at 345 and its part number at 369.
            x = (boxW + stickerW) * 4 + pad; y = (boxH + stickerH) * 5;

            F5model = vm.strF5_model; F5PN = "PN: " + vm.strF5_pn; F5desc = vm.strF5_desc; F5isprinted = vm.F5_isprinted;

            if (F5isprinted == false && F5desc != "")
            {
                rect.Draw(page, new PointF(x - pad, y));

                g.DrawString(companyName, cor, PdfBrushes.White, new RectangleF(x, y + 4f, stickerW, 8), format1);

                g.DrawString(F5model, fb, PdfBrushes.Black, new RectangleF(x, y + 14f, stickerW, 7), format1);

                g.DrawString(details, fd, PdfBrushes.Black, new RectangleF(2f + x, y + 20f, stickerW, stickerH - 21), format2);

                g.DrawString(F5desc, fd, PdfBrushes.Black, new RectangleF(-2f + x, y + 20f, stickerW, stickerH - 21), format);


                g.DrawString(F5PN, fb, PdfBrushes.Black, new RectangleF(x, y + 44f, stickerW, 7), format1);
            }

            // Cell F6 at 365, 325. Its part-number box ends at 376.
            x = (boxW + stickerW) * 5 + pad; y = (boxH + stickerH) * 5;

            F6model = vm.strF6_model; F6PN = "PN: " + vm.strF6_pn; F6desc = vm.strF6_desc; F6isprinted = vm.F6_isprinted;

            if (F6isprinted == false && F6desc != "")
            {

                rect.Draw(page, new PointF(x - pad, y));

                g.DrawString(companyName, cor, PdfBrushes.White, new RectangleF(x, y + 4f, stickerW, 8), format1);

                g.DrawString(F6model, fb, PdfBrushes.Black, new RectangleF(x, y + 14f, stickerW, 7), format1);

                g.DrawString(details, fd, PdfBrushes.Black, new RectangleF(2f + x, y + 20f, stickerW, stickerH - 21), format2);

                g.DrawString(F6desc, fd, PdfBrushes.Black, new RectangleF(-2f + x, y + 20f, stickerW, stickerH - 21), format);


                g.DrawString(F6PN, fb, PdfBrushes.Black, new RectangleF(x, y + 44f, stickerW, 7), format1);
            }


            // Cell F7 at 437, 325, closing row F.
            x = (boxW + stickerW) * 6 + pad; y = (boxH + stickerH) * 5;

            F7model = vm.strF7_model; F7PN = "PN: " + vm.strF7_pn; F7desc = vm.strF7_desc; F7isprinted = vm.F7_isprinted;
            if (F7isprinted == false && F7desc != "")
            {
                rect.Draw(page, new PointF(x - pad, y));

                g.DrawString(companyName, cor, PdfBrushes.White, new RectangleF(x, y + 4f, stickerW, 8), format1);

                g.DrawString(F7model, fb, PdfBrushes.Black, new RectangleF(x, y + 14f, stickerW, 7), format1);

                g.DrawString(details, fd, PdfBrushes.Black, new RectangleF(2f + x, y + 20f, stickerW, stickerH - 21), format2);

                g.DrawString(F7desc, fd, PdfBrushes.Black, new RectangleF(-2f + x, y + 20f, stickerW, stickerH - 21), format);


                g.DrawString(F7PN, fb, PdfBrushes.Black, new RectangleF(x, y + 44f, stickerW, 7), format1);
            }

            /////SIXTH LINE/////////////

            x = 0 + pad; y = (boxH + stickerH) * 6;

            // Cell G1: y = 6 * 65 = 390.
            G1model = vm.strG1_model; G1PN = "PN: " + vm.strG1_pn; G1desc = vm.strG1_desc; G1isprinted = vm.G1_isprinted;

            if (G1isprinted == false && G1desc != "")
            {

                rect.Draw(page, new PointF(x - pad, y));

                g.DrawString(companyName, cor, PdfBrushes.White, new RectangleF(x, y + 4f, stickerW, 8), format1);

                g.DrawString(G1model, fb, PdfBrushes.Black, new RectangleF(x, y + 14f, stickerW, 7), format1);

                g.DrawString(details, fd, PdfBrushes.Black, new RectangleF(2f + x, y + 20f, stickerW, stickerH - 21), format2);

                g.DrawString(G1desc, fd, PdfBrushes.Black, new RectangleF(-2f + x, y + 20f, stickerW, stickerH - 21), format);


                g.DrawString(G1PN, fb, PdfBrushes.Black, new RectangleF(x, y + 44f, stickerW, 7), format1);
            }

            // Cell G2 at 77, 390. Its heading is at 394.
            x = boxW + stickerW + pad; y = (boxH + stickerH) * 6;

            G2model = vm.strG2_model; G2PN = "PN: " + vm.strG2_pn; G2desc = vm.strG2_desc; G2isprinted = vm.G2_isprinted;

            if (G2isprinted == false && G2desc != "")
            {


                rect.Draw(page, new PointF(x - pad, y));

                g.DrawString(companyName, cor, PdfBrushes.White, new RectangleF(x, y + 4f, stickerW, 8), format1);

                g.DrawString(G2model, fb, PdfBrushes.Black, new RectangleF(x, y + 14f, stickerW, 7), format1);

                g.DrawString(details, fd, PdfBrushes.Black, new RectangleF(2f + x, y + 20f, stickerW, stickerH - 21), format2);

                g.DrawString(G2desc, fd, PdfBrushes.Black, new RectangleF(-2f + x, y + 20f, stickerW, stickerH - 21), format);

                g.DrawString(G2PN, fb, PdfBrushes.Black, new RectangleF(x, y + 44f, stickerW, 7), format1);
            }

            // Cell G3 at 149, 390. Its model line starts at 404.
            x = (boxW + stickerW) * 2 + pad; y = (boxH + stickerH) * 6;

            G3model = vm.strG3_model; G3PN = "PN: " + vm.strG3_pn; G3desc = vm.strG3_desc; G3isprinted = vm.G3_isprinted;

            if (G3isprinted == false && G3desc != "")
            {
                rect.Draw(page, new PointF(x - pad, y));

                g.DrawString(companyName, cor, PdfBrushes.White, new RectangleF(x, y + 4f, stickerW, 8), format1);

                g.DrawString(G3model, fb, PdfBrushes.Black, new RectangleF(x, y + 14f, stickerW, 7), format1);

                g.DrawString(details, fd, PdfBrushes.Black, new RectangleF(2f + x, y + 20f, stickerW, stickerH - 21), format2);

                g.DrawString(G3desc, fd, PdfBrushes.Black, new RectangleF(-2f + x, y + 20f, stickerW, stickerH - 21), format);


                g.DrawString(G3PN, fb, PdfBrushes.Black, new RectangleF(x, y + 44f, stickerW, 7), format1);
            }

            // Cell G4 at 221, 390. Its details run from 410 to 440.43.
            x = (boxW + stickerW) * 3 + pad; y = (boxH + stickerH) * 6;

            G4model = vm.strG4_model; G4PN = "PN: " + vm.strG4_pn; G4desc = vm.strG4_desc; G4isprinted = vm.G4_isprinted;
            if (G4isprinted == false && G4desc != "")
            {
                rect.Draw(page, new PointF(x - pad, y));

                g.DrawString(companyName, cor, PdfBrushes.White, new RectangleF(x, y + 4f, stickerW, 8), format1);

                g.DrawString(G4model, fb, PdfBrushes.Black, new RectangleF(x, y + 14f, stickerW, 7), format1);

                g.DrawString(details, fd, PdfBrushes.Black, new RectangleF(2f + x, y + 20f, stickerW, stickerH - 21), format2);

                g.DrawString(G4desc, fd, PdfBrushes.Black, new RectangleF(-2f + x, y + 20f, stickerW, stickerH - 21), format);


                g.DrawString(G4PN, fb, PdfBrushes.Black, new RectangleF(x, y + 44f, stickerW, 7), format1);

            }

            // Cell G5 at 293, 390. Its part number starts at 434.
            x = (boxW + stickerW) * 4 + pad; y = (boxH + stickerH) * 6;

            G5model = vm.strG5_model; G5PN = "PN: " + vm.strG5_pn; G5desc = vm.strG5_desc; G5isprinted = vm.G5_isprinted;

            if (G5isprinted == false && G5desc != "")
            {
                rect.Draw(page, new PointF(x - pad, y));

                g.DrawString(companyName, cor, PdfBrushes.White, new RectangleF(x, y + 4f, stickerW, 8), format1);

                g.DrawString(G5model, fb, PdfBrushes.Black, new RectangleF(x, y + 14f, stickerW, 7), format1);

                g.DrawString(details, fd, PdfBrushes.Black, new RectangleF(2f + x, y + 20f, stickerW, stickerH - 21), format2);

                g.DrawString(G5desc, fd, PdfBrushes.Black, new RectangleF(-2f + x, y + 20f, stickerW, stickerH - 21), format);


                g.DrawString(G5PN, fb, PdfBrushes.Black, new RectangleF(x, y + 44f, stickerW, 7), format1);
            }

            // Cell G6 at 365, 390. Its sticker ends at 441.43.
            x = (boxW + stickerW) * 5 + pad; y = (boxH + stickerH) * 6;

            G6model = vm.strG6_model; G6PN = "PN: " + vm.strG6_pn; G6desc = vm.strG6_desc; G6isprinted = vm.G6_isprinted;

            if (G6isprinted == false && G6desc != "")
            {

                rect.Draw(page, new PointF(x - pad, y));

                g.DrawString(companyName, cor, PdfBrushes.White, new RectangleF(x, y + 4f, stickerW, 8), format1);

                g.DrawString(G6model, fb, PdfBrushes.Black, new RectangleF(x, y + 14f, stickerW, 7), format1);

                g.DrawString(details, fd, PdfBrushes.Black, new RectangleF(2f + x, y + 20f, stickerW, stickerH - 21), format2);

                g.DrawString(G6desc, fd, PdfBrushes.Black, new RectangleF(-2f + x, y + 20f, stickerW, stickerH - 21), format);


                g.DrawString(G6PN, fb, PdfBrushes.Black, new RectangleF(x, y + 44f, stickerW, 7), format1);
            }


            // Cell G7 at 437, 390, ending row G.
            x = (boxW + stickerW) * 6 + pad; y = (boxH + stickerH) * 6;

            G7model = vm.strG7_model; G7PN = "PN: " + vm.strG7_pn; G7desc = vm.strG7_desc; G7isprinted = vm.G7_isprinted;
            if (G7isprinted == false && G7desc != "")
            {
                rect.Draw(page, new PointF(x - pad, y));

                g.DrawString(companyName, cor, PdfBrushes.White, new RectangleF(x, y + 4f, stickerW, 8), format1);

                g.DrawString(G7model, fb, PdfBrushes.Black, new RectangleF(x, y + 14f, stickerW, 7), format1);

                g.DrawString(details, fd, PdfBrushes.Black, new RectangleF(2f + x, y + 20f, stickerW, stickerH - 21), format2);

                g.DrawString(G7desc, fd, PdfBrushes.Black, new RectangleF(-2f + x, y + 20f, stickerW, stickerH - 21), format);


                g.DrawString(G7PN, fb, PdfBrushes.Black, new RectangleF(x, y + 44f, stickerW, 7), format1);
            }

            /////Seventh LINE/////////////

            x = 0 + pad; y = (boxH + stickerH) * 7;

            // Cell H1: y = 7 * 65 = 455.
            H1model = vm.strH1_model; H1PN = "PN: " + vm.strH1_pn; H1desc = vm.strH1_desc; H1isprinted = vm.H1_isprinted;

            if (H1isprinted == false && H1desc != "")
            {

                rect.Draw(page, new PointF(x - pad, y));

                g.DrawString(companyName, cor, PdfBrushes.White, new RectangleF(x, y + 4f, stickerW, 8), format1);

                g.DrawString(H1model, fb, PdfBrushes.Black, new RectangleF(x, y + 14f, stickerW, 7), format1);

                g.DrawString(details, fd, PdfBrushes.Black, new RectangleF(2f + x, y + 20f, stickerW, stickerH - 21), format2);

                g.DrawString(H1desc, fd, PdfBrushes.Black, new RectangleF(-2f + x, y + 20f, stickerW, stickerH - 21), format);


                g.DrawString(H1PN, fb, PdfBrushes.Black, new RectangleF(x, y + 44f, stickerW, 7), format1);
            }

            // Cell H2 at 77, 455. Its band runs from 455 to 468.
            x = boxW + stickerW + pad; y = (boxH + stickerH) * 7;

            H2model = vm.strH2_model; H2PN = "PN: " + vm.strH2_pn; H2desc = vm.strH2_desc; H2isprinted = vm.H2_isprinted;

            if (H2isprinted == false && H2desc != "")
            {


                rect.Draw(page, new PointF(x - pad, y));

                g.DrawString(companyName, cor, PdfBrushes.White, new RectangleF(x, y + 4f, stickerW, 8), format1);

                g.DrawString(H2model, fb, PdfBrushes.Black, new RectangleF(x, y + 14f, stickerW, 7), format1);

                g.DrawString(details, fd, PdfBrushes.Black, new RectangleF(2f + x, y + 20f, stickerW, stickerH - 21), format2);

                g.DrawString(H2desc, fd, PdfBrushes.Black, new RectangleF(-2f + x, y + 20f, stickerW, stickerH - 21), format);

                g.DrawString(H2PN, fb, PdfBrushes.Black, new RectangleF(x, y + 44f, stickerW, 7), format1);
            }

            // Cell H3 at 149, 455. Its model line starts at 469.
            x = (boxW + stickerW) * 2 + pad; y = (boxH + stickerH) * 7;

            H3model = vm.strH3_model; H3PN = "PN: " + vm.strH3_pn; H3desc = vm.strH3_desc; H3isprinted = vm.H3_isprinted;

            if (H3isprinted == false && H3desc != "")
            {
                rect.Draw(page, new PointF(x - pad, y));

                g.DrawString(companyName, cor, PdfBrushes.White, new RectangleF(x, y + 4f, stickerW, 8), format1);

                g.DrawString(H3model, fb, PdfBrushes.Black, new RectangleF(x, y + 14f, stickerW, 7), format1);

                g.DrawString(details, fd, PdfBrushes.Black, new RectangleF(2f + x, y + 20f, stickerW, stickerH - 21), format2);

                g.DrawString(H3desc, fd, PdfBrushes.Black, new RectangleF(-2f + x, y + 20f, stickerW, stickerH - 21), format);


                g.DrawString(H3PN, fb, PdfBrushes.Black, new RectangleF(x, y + 44f, stickerW, 7), format1);
            }

            // Cell H4 at 221, 455. Its details start at 475.
            x = (boxW + stickerW) * 3 + pad; y = (boxH + stickerH) * 7;

            H4model = vm.strH4_model; H4PN = "PN: " + vm.strH4_pn; H4desc = vm.strH4_desc; H4isprinted = vm.H4_isprinted;
            if (H4isprinted == false && H4desc != "")
            {
                rect.Draw(page, new PointF(x - pad, y));

                g.DrawString(companyName, cor, PdfBrushes.White, new RectangleF(x, y + 4f, stickerW, 8), format1);

                g.DrawString(H4model, fb, PdfBrushes.Black, new RectangleF(x, y + 14f, stickerW, 7), format1);

                g.DrawString(details, fd, PdfBrushes.Black, new RectangleF(2f + x, y + 20f, stickerW, stickerH - 21), format2);

                g.DrawString(H4desc, fd, PdfBrushes.Black, new RectangleF(-2f + x, y + 20f, stickerW, stickerH - 21), format);


                g.DrawString(H4PN, fb, PdfBrushes.Black, new RectangleF(x, y + 44f, stickerW, 7), format1);

            }

            // Cell H5 at 293, 455. Its part number starts at 499.
            x = (boxW + stickerW) * 4 + pad; y = (boxH + stickerH) * 7;

            H5model = vm.strH5_model; H5PN = "PN: " + vm.strH5_pn; H5desc = vm.strH5_desc; H5isprinted = vm.H5_isprinted;

            if (H5isprinted == false && H5desc != "")
            {
                rect.Draw(page, new PointF(x - pad, y));

                g.DrawString(companyName, cor, PdfBrushes.White, new RectangleF(x, y + 4f, stickerW, 8), format1);

                g.DrawString(H5model, fb, PdfBrushes.Black, new RectangleF(x, y + 14f, stickerW, 7), format1);

                g.DrawString(details, fd, PdfBrushes.Black, new RectangleF(2f + x, y + 20f, stickerW, stickerH - 21), format2);

                g.DrawString(H5desc, fd, PdfBrushes.Black, new RectangleF(-2f + x, y + 20f, stickerW, stickerH - 21), format);


                g.DrawString(H5PN, fb, PdfBrushes.Black, new RectangleF(x, y + 44f, stickerW, 7), format1);
            }

            // Cell H6 at 365, 455. Its lower edge is at 506.43.
            x = (boxW + stickerW) * 5 + pad; y = (boxH + stickerH) * 7;

            H6model = vm.strH6_model; H6PN = "PN: " + vm.strH6_pn; H6desc = vm.strH6_desc; H6isprinted = vm.H6_isprinted;

            if (H6isprinted == false && H6desc != "")
            {

                rect.Draw(page, new PointF(x - pad, y));

                g.DrawString(companyName, cor, PdfBrushes.White, new RectangleF(x, y + 4f, stickerW, 8), format1);

                g.DrawString(H6model, fb, PdfBrushes.Black, new RectangleF(x, y + 14f, stickerW, 7), format1);

                g.DrawString(details, fd, PdfBrushes.Black, new RectangleF(2f + x, y + 20f, stickerW, stickerH - 21), format2);

                g.DrawString(H6desc, fd, PdfBrushes.Black, new RectangleF(-2f + x, y + 20f, stickerW, stickerH - 21), format);


                g.DrawString(H6PN, fb, PdfBrushes.Black, new RectangleF(x, y + 44f, stickerW, 7), format1);
            }


            // Cell H7 at 437, 455, closing row H.
            x = (boxW + stickerW) * 6 + pad; y = (boxH + stickerH) * 7;

            H7model = vm.strH7_model; H7PN = "PN: " + vm.strH7_pn; H7desc = vm.strH7_desc; H7isprinted = vm.H7_isprinted;
            if (H7isprinted == false && H7desc != "")
            {
                rect.Draw(page, new PointF(x - pad, y));

                g.DrawString(companyName, cor, PdfBrushes.White, new RectangleF(x, y + 4f, stickerW, 8), format1);

                g.DrawString(H7model, fb, PdfBrushes.Black, new RectangleF(x, y + 14f, stickerW, 7), format1);

                g.DrawString(details, fd, PdfBrushes.Black, new RectangleF(2f + x, y + 20f, stickerW, stickerH - 21), format2);

                g.DrawString(H7desc, fd, PdfBrushes.Black, new RectangleF(-2f + x, y + 20f, stickerW, stickerH - 21), format);


                g.DrawString(H7PN, fb, PdfBrushes.Black, new RectangleF(x, y + 44f, stickerW, 7), format1);
            }

            /////EIGHT LINE/////////////

            x = 0 + pad; y = (boxH + stickerH) * 8;

            // Cell I1: y = 8 * 65 = 520.
            I1model = vm.strI1_model; I1PN = "PN: " + vm.strI1_pn; I1desc = vm.strI1_desc; I1isprinted = vm.I1_isprinted;

            if (I1isprinted == false && I1desc != "")
            {

                rect.Draw(page, new PointF(x - pad, y));

                g.DrawString(companyName, cor, PdfBrushes.White, new RectangleF(x, y + 4f, stickerW, 8), format1);

                g.DrawString(I1model, fb, PdfBrushes.Black, new RectangleF(x, y + 14f, stickerW, 7), format1);

                g.DrawString(details, fd, PdfBrushes.Black, new RectangleF(2f + x, y + 20f, stickerW, stickerH - 21), format2);

                g.DrawString(I1desc, fd, PdfBrushes.Black, new RectangleF(-2f + x, y + 20f, stickerW, stickerH - 21), format);


                g.DrawString(I1PN, fb, PdfBrushes.Black, new RectangleF(x, y + 44f, stickerW, 7), format1);
            }

            // Cell I2 at 77, 520. Its heading is at 524.
            x = boxW + stickerW + pad; y = (boxH + stickerH) * 8;

            I2model = vm.strI2_model; I2PN = "PN: " + vm.strI2_pn; I2desc = vm.strI2_desc; I2isprinted = vm.I2_isprinted;

            if (I2isprinted == false && I2desc != "")
            {


                rect.Draw(page, new PointF(x - pad, y));

                g.DrawString(companyName, cor, PdfBrushes.White, new RectangleF(x, y + 4f, stickerW, 8), format1);

                g.DrawString(I2model, fb, PdfBrushes.Black, new RectangleF(x, y + 14f, stickerW, 7), format1);

                g.DrawString(details, fd, PdfBrushes.Black, new RectangleF(2f + x, y + 20f, stickerW, stickerH - 21), format2);

                g.DrawString(I2desc, fd, PdfBrushes.Black, new RectangleF(-2f + x, y + 20f, stickerW, stickerH - 21), format);

                g.DrawString(I2PN, fb, PdfBrushes.Black, new RectangleF(x, y + 44f, stickerW, 7), format1);
            }

            // Cell I3 at 149, 520. Its model line starts at 534.
            x = (boxW + stickerW) * 2 + pad; y = (boxH + stickerH) * 8;

            I3model = vm.strI3_model; I3PN = "PN: " + vm.strI3_pn; I3desc = vm.strI3_desc; I3isprinted = vm.I3_isprinted;

            if (I3isprinted == false && I3desc != "")
            {
                rect.Draw(page, new PointF(x - pad, y));

                g.DrawString(companyName, cor, PdfBrushes.White, new RectangleF(x, y + 4f, stickerW, 8), format1);

                g.DrawString(I3model, fb, PdfBrushes.Black, new RectangleF(x, y + 14f, stickerW, 7), format1);

                g.DrawString(details, fd, PdfBrushes.Black, new RectangleF(2f + x, y + 20f, stickerW, stickerH - 21), format2);

                g.DrawString(I3desc, fd, PdfBrushes.Black, new RectangleF(-2f + x, y + 20f, stickerW, stickerH - 21), format);


                g.DrawString(I3PN, fb, PdfBrushes.Black, new RectangleF(x, y + 44f, stickerW, 7), format1);
            }

            // Cell I4 at 221, 520. Its details run from 540 to 570.43.
            x = (boxW + stickerW) * 3 + pad; y = (boxH + stickerH) * 8;

            I4model = vm.strI4_model; I4PN = "PN: " + vm.strI4_pn; I4desc = vm.strI4_desc; I4isprinted = vm.I4_isprinted;
            if (I4isprinted == false && I4desc != "")
            {
                rect.Draw(page, new PointF(x - pad, y));

                g.DrawString(companyName, cor, PdfBrushes.White, new RectangleF(x, y + 4f, stickerW, 8), format1);

                g.DrawString(I4model, fb, PdfBrushes.Black, new RectangleF(x, y + 14f, stickerW, 7), format1);

                g.DrawString(details, fd, PdfBrushes.Black, new RectangleF(2f + x, y + 20f, stickerW, stickerH - 21), format2);

                g.DrawString(I4desc, fd, PdfBrushes.Black, new RectangleF(-2f + x, y + 20f, stickerW, stickerH - 21), format);


                g.DrawString(I4PN, fb, PdfBrushes.Black, new RectangleF(x, y + 44f, stickerW, 7), format1);

            }

            // Cell I5 at 293, 520. Its part number starts at 564.
            x = (boxW + stickerW) * 4 + pad; y = (boxH + stickerH) * 8;

            I5model = vm.strI5_model; I5PN = "PN: " + vm.strI5_pn; I5desc = vm.strI5_desc; I5isprinted = vm.I5_isprinted;

            if (I5isprinted == false && I5desc != "")
            {
                rect.Draw(page, new PointF(x - pad, y));

                g.DrawString(companyName, cor, PdfBrushes.White, new RectangleF(x, y + 4f, stickerW, 8), format1);

                g.DrawString(I5model, fb, PdfBrushes.Black, new RectangleF(x, y + 14f, stickerW, 7), format1);

                g.DrawString(details, fd, PdfBrushes.Black, new RectangleF(2f + x, y + 20f, stickerW, stickerH - 21), format2);

                g.DrawString(I5desc, fd, PdfBrushes.Black, new RectangleF(-2f + x, y + 20f, stickerW, stickerH - 21), format);


                g.DrawString(I5PN, fb, PdfBrushes.Black, new RectangleF(x, y + 44f, stickerW, 7), format1);
            }

            // Cell I6 at 365, 520. Its band ends at x 427.14.
            x = (boxW + stickerW) * 5 + pad; y = (boxH + stickerH) * 8;

            I6model = vm.strI6_model; I6PN = "PN: " + vm.strI6_pn; I6desc = vm.strI6_desc; I6isprinted = vm.I6_isprinted;

            if (I6isprinted == false && I6desc != "")
            {

                rect.Draw(page, new PointF(x - pad, y));

                g.DrawString(companyName, cor, PdfBrushes.White, new RectangleF(x, y + 4f, stickerW, 8), format1);

                g.DrawString(I6model, fb, PdfBrushes.Black, new RectangleF(x, y + 14f, stickerW, 7), format1);

                g.DrawString(details, fd, PdfBrushes.Black, new RectangleF(2f + x, y + 20f, stickerW, stickerH - 21), format2);

                g.DrawString(I6desc, fd, PdfBrushes.Black, new RectangleF(-2f + x, y + 20f, stickerW, stickerH - 21), format);


                g.DrawString(I6PN, fb, PdfBrushes.Black, new RectangleF(x, y + 44f, stickerW, 7), format1);
            }


            // Cell I7 at 437, 520, ending row I.
            x = (boxW + stickerW) * 6 + pad; y = (boxH + stickerH) * 8;

            I7model = vm.strI7_model; I7PN = "PN: " + vm.strI7_pn; I7desc = vm.strI7_desc; I7isprinted = vm.I7_isprinted;
            if (I7isprinted == false && I7desc != "")
            {
                rect.Draw(page, new PointF(x - pad, y));

                g.DrawString(companyName, cor, PdfBrushes.White, new RectangleF(x, y + 4f, stickerW, 8), format1);

                g.DrawString(I7model, fb, PdfBrushes.Black, new RectangleF(x, y + 14f, stickerW, 7), format1);

                g.DrawString(details, fd, PdfBrushes.Black, new RectangleF(2f + x, y + 20f, stickerW, stickerH - 21), format2);

                g.DrawString(I7desc, fd, PdfBrushes.Black, new RectangleF(-2f + x, y + 20f, stickerW, stickerH - 21), format);


                g.DrawString(I7PN, fb, PdfBrushes.Black, new RectangleF(x, y + 44f, stickerW, 7), format1);
            }

            /////NINTH LINE/////////////

            x = 0 + pad; y = (boxH + stickerH) * 9;

            // Cell J1: y = 9 * 65 = 585.
            J1model = vm.strJ1_model; J1PN = "PN: " + vm.strJ1_pn; J1desc = vm.strJ1_desc; J1isprinted = vm.J1_isprinted;

            if (J1isprinted == false && J1desc != "")
            {

                rect.Draw(page, new PointF(x - pad, y));

                g.DrawString(companyName, cor, PdfBrushes.White, new RectangleF(x, y + 4f, stickerW, 8), format1);

                g.DrawString(J1model, fb, PdfBrushes.Black, new RectangleF(x, y + 14f, stickerW, 7), format1);

                g.DrawString(details, fd, PdfBrushes.Black, new RectangleF(2f + x, y + 20f, stickerW, stickerH - 21), format2);

                g.DrawString(J1desc, fd, PdfBrushes.Black, new RectangleF(-2f + x, y + 20f, stickerW, stickerH - 21), format);


                g.DrawString(J1PN, fb, PdfBrushes.Black, new RectangleF(x, y + 44f, stickerW, 7), format1);
            }

            // Cell J2 at 77, 585. Its heading is at 589.
            x = boxW + stickerW + pad; y = (boxH + stickerH) * 9;

            J2model = vm.strJ2_model; J2PN = "PN: " + vm.strJ2_pn; J2desc = vm.strJ2_desc; J2isprinted = vm.J2_isprinted;

            if (J2isprinted == false && J2desc != "")
            {


                rect.Draw(page, new PointF(x - pad, y));

                g.DrawString(companyName, cor, PdfBrushes.White, new RectangleF(x, y + 4f, stickerW, 8), format1);

                g.DrawString(J2model, fb, PdfBrushes.Black, new RectangleF(x, y + 14f, stickerW, 7), format1);

                g.DrawString(details, fd, PdfBrushes.Black, new RectangleF(2f + x, y + 20f, stickerW, stickerH - 21), format2);

                g.DrawString(J2desc, fd, PdfBrushes.Black, new RectangleF(-2f + x, y + 20f, stickerW, stickerH - 21), format);

                g.DrawString(J2PN, fb, PdfBrushes.Black, new RectangleF(x, y + 44f, stickerW, 7), format1);
            }

            // Cell J3 at 149, 585. Its model line starts at 599.
            x = (boxW + stickerW) * 2 + pad; y = (boxH + stickerH) * 9;

            J3model = vm.strJ3_model; J3PN = "PN: " + vm.strJ3_pn; J3desc = vm.strJ3_desc; J3isprinted = vm.J3_isprinted;

            if (J3isprinted == false && J3desc != "")
            {
                rect.Draw(page, new PointF(x - pad, y));

                g.DrawString(companyName, cor, PdfBrushes.White, new RectangleF(x, y + 4f, stickerW, 8), format1);

                g.DrawString(J3model, fb, PdfBrushes.Black, new RectangleF(x, y + 14f, stickerW, 7), format1);

                g.DrawString(details, fd, PdfBrushes.Black, new RectangleF(2f + x, y + 20f, stickerW, stickerH - 21), format2);

                g.DrawString(J3desc, fd, PdfBrushes.Black, new RectangleF(-2f + x, y + 20f, stickerW, stickerH - 21), format);


                g.DrawString(J3PN, fb, PdfBrushes.Black, new RectangleF(x, y + 44f, stickerW, 7), format1);
            }

            // Cell J4 at 221, 585. Its details start at 605.
            x = (boxW + stickerW) * 3 + pad; y = (boxH + stickerH) * 9;

            J4model = vm.strJ4_model; J4PN = "PN: " + vm.strJ4_pn; J4desc = vm.strJ4_desc; J4isprinted = vm.J4_isprinted;
            if (J4isprinted == false && J4desc != "")
            {
                rect.Draw(page, new PointF(x - pad, y));

                g.DrawString(companyName, cor, PdfBrushes.White, new RectangleF(x, y + 4f, stickerW, 8), format1);

                g.DrawString(J4model, fb, PdfBrushes.Black, new RectangleF(x, y + 14f, stickerW, 7), format1);

                g.DrawString(details, fd, PdfBrushes.Black, new RectangleF(2f + x, y + 20f, stickerW, stickerH - 21), format2);

                g.DrawString(J4desc, fd, PdfBrushes.Black, new RectangleF(-2f + x, y + 20f, stickerW, stickerH - 21), format);


                g.DrawString(J4PN, fb, PdfBrushes.Black, new RectangleF(x, y + 44f, stickerW, 7), format1);

            }

            // Cell J5 at 293, 585. Its part number starts at 629.
            x = (boxW + stickerW) * 4 + pad; y = (boxH + stickerH) * 9;

            J5model = vm.strJ5_model; J5PN = "PN: " + vm.strJ5_pn; J5desc = vm.strJ5_desc; J5isprinted = vm.J5_isprinted;

            if (J5isprinted == false && J5desc != "")
            {
                rect.Draw(page, new PointF(x - pad, y));

                g.DrawString(companyName, cor, PdfBrushes.White, new RectangleF(x, y + 4f, stickerW, 8), format1);

                g.DrawString(J5model, fb, PdfBrushes.Black, new RectangleF(x, y + 14f, stickerW, 7), format1);

                g.DrawString(details, fd, PdfBrushes.Black, new RectangleF(2f + x, y + 20f, stickerW, stickerH - 21), format2);

                g.DrawString(J5desc, fd, PdfBrushes.Black, new RectangleF(-2f + x, y + 20f, stickerW, stickerH - 21), format);


                g.DrawString(J5PN, fb, PdfBrushes.Black, new RectangleF(x, y + 44f, stickerW, 7), format1);
            }

            // Cell J6 at 365, 585. Its sticker ends at 636.43.
            x = (boxW + stickerW) * 5 + pad; y = (boxH + stickerH) * 9;

            J6model = vm.strJ6_model; J6PN = "PN: " + vm.strJ6_pn; J6desc = vm.strJ6_desc; J6isprinted = vm.J6_isprinted;

            if (J6isprinted == false && J6desc != "")
            {

                rect.Draw(page, new PointF(x - pad, y));

                g.DrawString(companyName, cor, PdfBrushes.White, new RectangleF(x, y + 4f, stickerW, 8), format1);

                g.DrawString(J6model, fb, PdfBrushes.Black, new RectangleF(x, y + 14f, stickerW, 7), format1);

                g.DrawString(details, fd, PdfBrushes.Black, new RectangleF(2f + x, y + 20f, stickerW, stickerH - 21), format2);

                g.DrawString(J6desc, fd, PdfBrushes.Black, new RectangleF(-2f + x, y + 20f, stickerW, stickerH - 21), format);


                g.DrawString(J6PN, fb, PdfBrushes.Black, new RectangleF(x, y + 44f, stickerW, 7), format1);
            }


            // Cell J7 at 437, 585, closing row J.
            x = (boxW + stickerW) * 6 + pad; y = (boxH + stickerH) * 9;

            J7model = vm.strJ7_model; J7PN = "PN: " + vm.strJ7_pn; J7desc = vm.strJ7_desc; J7isprinted = vm.J7_isprinted;
            if (J7isprinted == false && J7desc != "")
            {
                rect.Draw(page, new PointF(x - pad, y));

                g.DrawString(companyName, cor, PdfBrushes.White, new RectangleF(x, y + 4f, stickerW, 8), format1);

                g.DrawString(J7model, fb, PdfBrushes.Black, new RectangleF(x, y + 14f, stickerW, 7), format1);

                g.DrawString(details, fd, PdfBrushes.Black, new RectangleF(2f + x, y + 20f, stickerW, stickerH - 21), format2);

                g.DrawString(J7desc, fd, PdfBrushes.Black, new RectangleF(-2f + x, y + 20f, stickerW, stickerH - 21), format);


                g.DrawString(J7PN, fb, PdfBrushes.Black, new RectangleF(x, y + 44f, stickerW, 7), format1);
            }

            /////TENTH LINE/////////////

            x = 0 + pad; y = (boxH + stickerH) * 10;

            // Cell K1: the last row, at y = 10 * 65 = 650.
            K1model = vm.strK1_model; K1PN = "PN: " + vm.strK1_pn; K1desc = vm.strK1_desc; K1isprinted = vm.K1_isprinted;

            if (K1isprinted == false && K1desc != "")
            {

                rect.Draw(page, new PointF(x - pad, y));

                g.DrawString(companyName, cor, PdfBrushes.White, new RectangleF(x, y + 4f, stickerW, 8), format1);

                g.DrawString(K1model, fb, PdfBrushes.Black, new RectangleF(x, y + 14f, stickerW, 7), format1);

                g.DrawString(details, fd, PdfBrushes.Black, new RectangleF(2f + x, y + 20f, stickerW, stickerH - 21), format2);

                g.DrawString(K1desc, fd, PdfBrushes.Black, new RectangleF(-2f + x, y + 20f, stickerW, stickerH - 21), format);


                g.DrawString(K1PN, fb, PdfBrushes.Black, new RectangleF(x, y + 44f, stickerW, 7), format1);
            }

            // Cell K2 at 77, 650. Its band runs from 650 to 663.
            x = boxW + stickerW + pad; y = (boxH + stickerH) * 10;

            K2model = vm.strK2_model; K2PN = "PN: " + vm.strK2_pn; K2desc = vm.strK2_desc; K2isprinted = vm.K2_isprinted;

            if (K2isprinted == false && K2desc != "")
            {


                rect.Draw(page, new PointF(x - pad, y));

                g.DrawString(companyName, cor, PdfBrushes.White, new RectangleF(x, y + 4f, stickerW, 8), format1);

                g.DrawString(K2model, fb, PdfBrushes.Black, new RectangleF(x, y + 14f, stickerW, 7), format1);

                g.DrawString(details, fd, PdfBrushes.Black, new RectangleF(2f + x, y + 20f, stickerW, stickerH - 21), format2);

                g.DrawString(K2desc, fd, PdfBrushes.Black, new RectangleF(-2f + x, y + 20f, stickerW, stickerH - 21), format);

                g.DrawString(K2PN, fb, PdfBrushes.Black, new RectangleF(x, y + 44f, stickerW, 7), format1);
            }

            // Cell K3 at 149, 650. Its model line starts at 664.
            x = (boxW + stickerW) * 2 + pad; y = (boxH + stickerH) * 10;

            K3model = vm.strK3_model; K3PN = "PN: " + vm.strK3_pn; K3desc = vm.strK3_desc; K3isprinted = vm.K3_isprinted;

            if (K3isprinted == false && K3desc != "")
            {
                rect.Draw(page, new PointF(x - pad, y));

                g.DrawString(companyName, cor, PdfBrushes.White, new RectangleF(x, y + 4f, stickerW, 8), format1);

                g.DrawString(K3model, fb, PdfBrushes.Black, new RectangleF(x, y + 14f, stickerW, 7), format1);

                g.DrawString(details, fd, PdfBrushes.Black, new RectangleF(2f + x, y + 20f, stickerW, stickerH - 21), format2);

                g.DrawString(K3desc, fd, PdfBrushes.Black, new RectangleF(-2f + x, y + 20f, stickerW, stickerH - 21), format);


                g.DrawString(K3PN, fb, PdfBrushes.Black, new RectangleF(x, y + 44f, stickerW, 7), format1);
            }

            // Cell K4 at 221, 650. Its details run from 670 to 700.43.
            x = (boxW + stickerW) * 3 + pad; y = (boxH + stickerH) * 10;

            K4model = vm.strK4_model; K4PN = "PN: " + vm.strK4_pn; K4desc = vm.strK4_desc; K4isprinted = vm.K4_isprinted;
            if (K4isprinted == false && K4desc != "")
            {
                rect.Draw(page, new PointF(x - pad, y));

                g.DrawString(companyName, cor, PdfBrushes.White, new RectangleF(x, y + 4f, stickerW, 8), format1);

                g.DrawString(K4model, fb, PdfBrushes.Black, new RectangleF(x, y + 14f, stickerW, 7), format1);

                g.DrawString(details, fd, PdfBrushes.Black, new RectangleF(2f + x, y + 20f, stickerW, stickerH - 21), format2);

                g.DrawString(K4desc, fd, PdfBrushes.Black, new RectangleF(-2f + x, y + 20f, stickerW, stickerH - 21), format);


                g.DrawString(K4PN, fb, PdfBrushes.Black, new RectangleF(x, y + 44f, stickerW, 7), format1);

            }

            // Cell K5 at 293, 650. Its part number starts at 694.
            x = (boxW + stickerW) * 4 + pad; y = (boxH + stickerH) * 10;

            K5model = vm.strK5_model; K5PN = "PN: " + vm.strK5_pn; K5desc = vm.strK5_desc; K5isprinted = vm.K5_isprinted;

            if (K5isprinted == false && K5desc != "")
            {
                rect.Draw(page, new PointF(x - pad, y));

                g.DrawString(companyName, cor, PdfBrushes.White, new RectangleF(x, y + 4f, stickerW, 8), format1);

                g.DrawString(K5model, fb, PdfBrushes.Black, new RectangleF(x, y + 14f, stickerW, 7), format1);

                g.DrawString(details, fd, PdfBrushes.Black, new RectangleF(2f + x, y + 20f, stickerW, stickerH - 21), format2);

                g.DrawString(K5desc, fd, PdfBrushes.Black, new RectangleF(-2f + x, y + 20f, stickerW, stickerH - 21), format);


                g.DrawString(K5PN, fb, PdfBrushes.Black, new RectangleF(x, y + 44f, stickerW, 7), format1);
            }

            // Cell K6 at 365, 650. Its band spans 360 to 427.14.
            x = (boxW + stickerW) * 5 + pad; y = (boxH + stickerH) * 10;

            K6model = vm.strK6_model; K6PN = "PN: " + vm.strK6_pn; K6desc = vm.strK6_desc; K6isprinted = vm.K6_isprinted;

            if (K6isprinted == false && K6desc != "")
            {

                rect.Draw(page, new PointF(x - pad, y));

                g.DrawString(companyName, cor, PdfBrushes.White, new RectangleF(x, y + 4f, stickerW, 8), format1);

                g.DrawString(K6model, fb, PdfBrushes.Black, new RectangleF(x, y + 14f, stickerW, 7), format1);

                g.DrawString(details, fd, PdfBrushes.Black, new RectangleF(2f + x, y + 20f, stickerW, stickerH - 21), format2);

                g.DrawString(K6desc, fd, PdfBrushes.Black, new RectangleF(-2f + x, y + 20f, stickerW, stickerH - 21), format);


                g.DrawString(K6PN, fb, PdfBrushes.Black, new RectangleF(x, y + 44f, stickerW, 7), format1);
            }


            // Cell K7 at 437, 650, the 77th and last cell. Its part number ends at 701, the lowest
            // point drawn. With a stored top margin of 10 that lands 726.57 from the page top,
            // inside the 792-high Letter page.
            x = (boxW + stickerW) * 6 + pad; y = (boxH + stickerH) * 10;

            K7model = vm.strK7_model; K7PN = "PN: " + vm.strK7_pn; K7desc = vm.strK7_desc; K7isprinted = vm.K7_isprinted;
            if (K7isprinted == false && K7desc != "")
            {
                rect.Draw(page, new PointF(x - pad, y));

                g.DrawString(companyName, cor, PdfBrushes.White, new RectangleF(x, y + 4f, stickerW, 8), format1);

                g.DrawString(K7model, fb, PdfBrushes.Black, new RectangleF(x, y + 14f, stickerW, 7), format1);

                g.DrawString(details, fd, PdfBrushes.Black, new RectangleF(2f + x, y + 20f, stickerW, stickerH - 21), format2);

                g.DrawString(K7desc, fd, PdfBrushes.Black, new RectangleF(-2f + x, y + 20f, stickerW, stickerH - 21), format);


                g.DrawString(K7PN, fb, PdfBrushes.Black, new RectangleF(x, y + 44f, stickerW, 7), format1);
            }

            // GetTempFileName creates an empty file with a unique name and returns its path, and
            // Save writes the PDF over it. Each Print call gets a new path, so one print never
            // overwrites another's file.
            string tempPath = System.IO.Path.GetTempFileName();
            document.Save(tempPath);
            // Close(true) releases the in-memory document after saving. The preview below works
            // from the saved file, so nothing later needs this object.
            document.Close(true);

            //Print Window

            PrintPreview objPrintpreview = new PrintPreview();

            // The application's base directory with a backslash appended, given to the viewer as
            // its reference path.
            String path = AppDomain.CurrentDomain.BaseDirectory + @"\";
            objPrintpreview.pdfviewer1.ReferencePath = path;

            // Set Rendering Engine
            objPrintpreview.pdfviewer1.RenderingEngine = Syncfusion.Windows.PdfViewer.PdfRenderingEngine.Forms; //Forms, WPF, Bitmap

            // Load reads the temporary file written above, so it has to come after document.Save.
            // The FitPage zoom is applied once the file is loaded.
            objPrintpreview.pdfviewer1.Load(tempPath); //loads the pdf and displays in the PdfViewer
            objPrintpreview.pdfviewer1.ZoomMode = Syncfusion.Windows.PdfViewer.ZoomMode.FitPage;

            // Unlike cmdSave_Click, this handler does not close the sheet window after printing.
            objPrintpreview.Show();

        }

        /// <summary>
        /// Closes without calling Savelabels or storing the margin boxes.
        /// </summary>
        private void cmdCancel_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
