/*
 * Builds one Letter-size PDF page holding up to 77 product labels in a fixed grid, then opens it
 * in a preview window. PrintLabel first has the view model choose a sheet id and load that sheet's
 * values. It then places 11 rows (A to K) by 7 columns (1 to 7), reading strXn_model, strXn_pn,
 * strXn_desc and Xn_isprinted for each position in row-major order. Every cell shares the same
 * fonts, string formats and one black title-bar shape, and its position depends only on its row
 * and column, on a pitch of about 72 by 65 units. A cell that is flagged printed or has an empty
 * description stays blank but keeps its slot, so the other labels stay in place. The page is saved
 * to a temp file, closed and loaded into a PrintPreview window's PDF viewer.
 */
using Syncfusion.Pdf;
using Syncfusion.Pdf.Graphics;
using System;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Shapes;

namespace cyvoZa
{    
    public partial class MainWindow
    {
        // print labels to pdf file and launch print preview window
        public void PrintLabel()
        {
            // ManageSheet runs first because the sheet id it returns is the argument to
            // AssignDbvaluesViewModelProperties. The cell properties of vm are read further down
            // only after both calls return, and each one is read exactly once.
            int sheetId = vm.ManageSheet();
            vm.AssignDbvaluesViewModelProperties(sheetId);

            //labels page and label dimensions                
            float pt = 2.857143f;  // pixels per mm conversion
            // Settings values come back as object, so they are turned into strings and parsed with
            // float.Parse under the current culture. A missing or non-numeric setting throws here,
            // before any PDF object exists. The configured value is scaled by pt: for example, a
            // setting of 10 gives 10 × 2.857143 = 28.57143.
            float topMargin = float.Parse(Properties.Settings.Default["labelTopMargin"].ToString()) * pt;
            // The left margin gets the same scaling and then loses 5 units. Every xPos below
            // carries a +5 indent, so column 1 text starts exactly at the configured distance
            // while its black bar, drawn at xPos − 5, starts 5 units earlier. A setting of 10
            // gives 28.57143 − 5 = 23.57143.
            float leftMargin = float.Parse(Properties.Settings.Default["labelLeftMargin"].ToString()) * pt - 5f;

            // labelWidth (5.2 × pt ≈ 14.857) is used only as the part of the column pitch beyond
            // labelInnerWidth. Together they give 72, so column n (1 to 7) has xPos = 72 × (n − 1)
            // + 5.
            float labelWidth = 5.2f * pt;
            // labelHeight (4.75 × pt ≈ 13.571) plus labelInnerHeight gives the row pitch of 65, so
            // row A sits at y 0 and row K at 10 × 65 = 650.
            float labelHeight = 4.75f * pt;
            // labelInnerWidth (20 × pt ≈ 57.143) is the width of every text box in a cell. Centred
            // and right-aligned text is laid out within 57.143 units from xPos, or from xPos ± 2
            // for the detail columns.
            float labelInnerWidth = 20f * pt;
            // labelInnerHeight (18 × pt ≈ 51.429) sets the height of the caption and description
            // boxes as 51.429 − 21 = 30.429 units, starting 20 below the cell top.
            float labelInnerHeight = 18f * pt;
            
            //initialize PDF document
            PdfDocument doc = new PdfDocument();
            // The page settings are assigned before doc.Pages.Add below, so the added page takes
            // this size, orientation and these margins. Letter portrait measures 612 by 792
            // points.
            doc.PageSettings.Size = PdfPageSize.Letter;
            doc.PageSettings.Orientation = PdfPageOrientation.Portrait;
            // With a top setting of 10, topMargin is 28.57143 and the page margin becomes
            // 25.57143; row A is drawn from that edge down.
            doc.PageSettings.Margins.Top = topMargin - 3;    //adjustment to line up with the Top
            doc.PageSettings.Margins.Left = leftMargin;
            // Right and bottom margins are zero. The lowest text, the PN box of row K, ends at 650
            // + 51 = 701, and that plus the top margin has to stay within the 792-unit page height
            // for the last row to land on the page.
            doc.PageSettings.Margins.Right = 0;
            doc.PageSettings.Margins.Bottom = 0;

            //Add pages to the document and create the graphics
            PdfPage page = doc.Pages.Add();
            // Every cell draws through this one graphics object, so each position below is an
            // offset on the single page. No second page is ever added, so the grid is limited to
            // what fits on this one.
            PdfGraphics graphics = page.Graphics;
            // These four locals are reused by every cell and overwritten just before each test.
            // Each label therefore shows only its own cell's four vm values, as long as every
            // block keeps all four assignments.
            string model = string.Empty;
            string pn = string.Empty;
            string desc = string.Empty;
            bool hasBeenPrinted = false;

            // The same title string is used on every label and drawn in white over the black bar.
            string labelTitle = "DALRANIX® DYNO";
            // This 5.5-point bold Tahoma is used only for the title. PdfTrueTypeFont is built from
            // the System.Drawing font so the PDF can embed and render it.
            PdfFont fontTV = new PdfTrueTypeFont(new System.Drawing.Font("Tahoma", 5.5f, System.Drawing.FontStyle.Bold));
            
            // The bar is 57.143 + 5 × 2 = 67.143 wide and 13 tall, with its origin at (0,0).
            // Drawing it at xPos − 5 makes it reach 5 units past the text box on each side: in
            // column 2 (xPos 77) the bar runs from 72 to 139.143 while the text runs from 77 to
            // 134.143.
            System.Drawing.RectangleF rect1x = new System.Drawing.RectangleF(0, 0, labelInnerWidth + 5 * 2, 13f);  //title line
            // One PdfRectangle is created once and redrawn at a new point for each cell, rather
            // than being rebuilt per label.
            PdfRectangle rect1 = new PdfRectangle(rect1x);
            // The fill is solid black, and the title is then drawn over it in white.
            rect1.Brush = PdfBrushes.Black;
            
            // Four captions separated by CRLF print as four left-aligned lines. The captions carry
            // no values themselves; the values come from desc, drawn beside them.
            string labelDetailText = "RPM: \r\nPower: \r\nEff: \r\nTorque: \r\n";
            		
            // fontH (5-point regular) sets the captions and the description. fontH2 (5-point bold)
            // sets the model line and the PN line.
            PdfFont fontH = new PdfTrueTypeFont(new System.Drawing.Font("Tahoma", 5f, System.Drawing.FontStyle.Regular));
            PdfFont fontH2 = new PdfTrueTypeFont(new System.Drawing.Font("Tahoma", 5f, System.Drawing.FontStyle.Bold));
            
            //Begin iterating label rows and columns, 11 rows by 7 columns
            		
            PdfStringFormat strFormat2 = new PdfStringFormat { RightToLeft = true, Alignment = PdfTextAlignment.Right };
            // strFormat2 (right-aligned, RightToLeft) is used only for desc. strFormat3 centres
            // the title, model and PN, and strFormat4 left-aligns the captions.
            PdfStringFormat strFormat3 = new PdfStringFormat { RightToLeft = false, Alignment = PdfTextAlignment.Center };
            PdfStringFormat strFormat4 = new PdfStringFormat { RightToLeft = false, Alignment = PdfTextAlignment.Left };

            /////////////////////////////////////
            //// Cell A - first row
            ////////////////////////////////////
            float xPos = 0 + 5;  // teeny bit of indentation to left side
            // Row A, column 1: xPos 5 and yPos 0, so the bar covers x 0 to 67.143 and y 0 to 13.
            float yPos = 0;
            // The vm property names follow sheet row letter and column digit; this cell reads the
            // A1 set, and each later block reads the next set in row-major order.
            model = vm.strA1_model; //DB row 1
            pn = "PN: " + vm.strA1_pn;  //DB row 1
            desc = vm.strA1_desc;  //DB row 1
            // When vm.A1_isprinted is true, the whole label is suppressed, not just part of it.
            hasBeenPrinted = vm.A1_isprinted;  //DB row 1

            // The non-short-circuit & evaluates both operands. A null desc compares unequal to ""
            // and so counts as present, and a description of only spaces also draws; only a true
            // flag or an exactly empty string leaves the slot blank.
            if (!hasBeenPrinted & desc != "")  // aka make blank cell if no row in db
            {
                // The bar is drawn before any text so the white title lands on top of it.
                // Reversing the order would bury the title under the black fill.
                rect1.Draw(page, new System.Drawing.PointF(xPos - 5, yPos));

                // The title box is 8 tall and starts 4 below the cell top, which puts it at y 4 to
                // 12 here, inside the 13-unit bar.
                graphics.DrawString(labelTitle, fontTV, PdfBrushes.White, new System.Drawing.RectangleF(xPos, yPos + 4, labelInnerWidth, 8), strFormat3);
                // The model is centred in a 7-unit box from yPos + 14, which is y 14 to 21 here,
                // just below the bar's bottom edge at 13.
                graphics.DrawString(model, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 14, labelInnerWidth, 7), strFormat3);  //has bold

                // The captions start 2 units right of xPos (x 7 here), in a box from y 20 that is
                // 30.429 tall.
                graphics.DrawString(labelDetailText, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight - 21), strFormat4);
                // desc uses the captions' top, height, font and width but is shifted 4 units left
                // (x 3 to 60.143 here) and right-aligned. Its lines therefore sit at the right
                // edge on the same baselines as the left-aligned captions, and the line breaks
                // inside desc decide which caption each part faces.
                graphics.DrawString(desc, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((-2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight -21), strFormat2);
                
                // The PN box runs from y 44 to 51. pn always starts with "PN: ", so this line
                // prints even when vm.strA1_pn is empty.
                graphics.DrawString(pn, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 44, labelInnerWidth, 7), strFormat3);
            }

            // Cell B
            xPos = labelWidth + labelInnerWidth + 5;
            // Row A, column 2: yPos stays 0 for the whole first row. xPos is 14.857 + 57.143 + 5 =
            // 77, written without the column multiplier that columns 3 to 7 use.
            yPos = 0;
            // All four locals are reassigned for each cell; leaving one out would let the A1 value
            // show on this label.
            model = vm.strA2_model;
            pn = "PN: " + vm.strA2_pn;
            desc = vm.strA2_desc;
            hasBeenPrinted = vm.A2_isprinted;

            // Skipping this cell leaves its slot white without moving later cells, because each
            // position comes from fixed row and column indexes and not from what was drawn before.
            if (!hasBeenPrinted & desc != "")  // aka make blank cell if no row in db
            {
                // The bar runs from (72, 0) to (139.143, 13). Column 1's bar ends at 67.143, which
                // leaves a 4.857-unit gap between neighbouring bars.
                rect1.Draw(page, new System.Drawing.PointF(xPos - 5, yPos));

                graphics.DrawString(labelTitle, fontTV, PdfBrushes.White, new System.Drawing.RectangleF(xPos, yPos + 4, labelInnerWidth, 8), strFormat3);
                graphics.DrawString(model, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 14, labelInnerWidth, 7), strFormat3);  //has bold

                graphics.DrawString(labelDetailText, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight -21), strFormat4);
                graphics.DrawString(desc, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((-2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight - 21), strFormat2);

                graphics.DrawString(pn, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 44, labelInnerWidth, 7), strFormat3);
            }

            // Cell C
            xPos = (labelWidth + labelInnerWidth) * 2 + 5;
            // Row A, column 3: xPos = 72 × 2 + 5 = 149, with yPos still 0.
            yPos = 0;
            model = vm.strA3_model;
            pn = "PN: " + vm.strA3_pn;
            desc = vm.strA3_desc;
            hasBeenPrinted = vm.A3_isprinted;

            if (!hasBeenPrinted & desc != "")  // aka make blank cell if no row in db
            {
                // The bar spans x 144 to 211.143.
                rect1.Draw(page, new System.Drawing.PointF(xPos - 5, yPos));

                graphics.DrawString(labelTitle, fontTV, PdfBrushes.White, new System.Drawing.RectangleF(xPos, yPos + 4, labelInnerWidth, 8), strFormat3);
                graphics.DrawString(model, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 14, labelInnerWidth, 7), strFormat3);  //has bold

                graphics.DrawString(labelDetailText, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight -21), strFormat4);
                // The desc box here runs from x 147 to 204.143. Right alignment puts its text end
                // at 204.143, two units short of the centred lines' edge at 206.143.
                graphics.DrawString(desc, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((-2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight - 21), strFormat2);

                // PN is centred across x 149 to 206.143, the same span used by the title and the
                // model.
                graphics.DrawString(pn, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 44, labelInnerWidth, 7), strFormat3);
            }

            // Cell D
            xPos = (labelWidth + labelInnerWidth) * 3 + 5;
            // Row A, column 4, the middle of the seven columns: xPos = 72 × 3 + 5 = 221, and the
            // bar runs from 216 to 283.143.
            yPos = 0;
            model = vm.strA4_model;
            pn = "PN: " + vm.strA4_pn;
            desc = vm.strA4_desc;
            // A4_isprinted is assigned to a bool local, so only desc needs the empty-string check.
            hasBeenPrinted = vm.A4_isprinted;

            if (!hasBeenPrinted & desc != "")  // aka make blank cell if no row in db
            {
                rect1.Draw(page, new System.Drawing.PointF(xPos - 5, yPos));

                graphics.DrawString(labelTitle, fontTV, PdfBrushes.White, new System.Drawing.RectangleF(xPos, yPos + 4, labelInnerWidth, 8), strFormat3);
                // The model line uses the bold 5-point font, centred between x 221 and 278.143 at
                // y 14 to 21.
                graphics.DrawString(model, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 14, labelInnerWidth, 7), strFormat3);  //has bold

                graphics.DrawString(labelDetailText, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight -21), strFormat4);
                graphics.DrawString(desc, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((-2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight - 21), strFormat2);

                graphics.DrawString(pn, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 44, labelInnerWidth, 7), strFormat3);
            }

            // Cell E
            xPos = (labelWidth + labelInnerWidth) * 4 + 5;
            // Row A, column 5: xPos = 72 × 4 + 5 = 293.
            yPos = 0;
            model = vm.strA5_model;
            pn = "PN: " + vm.strA5_pn;
            desc = vm.strA5_desc;
            hasBeenPrinted = vm.A5_isprinted;

            if (!hasBeenPrinted & desc != "")  // aka make blank cell if no row in db
            {
                // The bar spans x 288 to 355.143 and y 0 to 13.
                rect1.Draw(page, new System.Drawing.PointF(xPos - 5, yPos));

                graphics.DrawString(labelTitle, fontTV, PdfBrushes.White, new System.Drawing.RectangleF(xPos, yPos + 4, labelInnerWidth, 8), strFormat3);
                graphics.DrawString(model, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 14, labelInnerWidth, 7), strFormat3);  //has bold

                // The captions start at x 295. The same four-line caption block is drawn on every
                // label, whatever the length of desc.
                graphics.DrawString(labelDetailText, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight -21), strFormat4);
                graphics.DrawString(desc, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((-2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight - 21), strFormat2);

                graphics.DrawString(pn, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 44, labelInnerWidth, 7), strFormat3);
            }

            // Cell F
            xPos = (labelWidth + labelInnerWidth) * 5 + 5;
            // Row A, column 6: xPos = 72 × 5 + 5 = 365, so the bar runs from 360 to 427.143.
            yPos = 0;
            model = vm.strA6_model;
            pn = "PN: " + vm.strA6_pn;
            desc = vm.strA6_desc;
            hasBeenPrinted = vm.A6_isprinted;

            // This cell is skipped when A6 is flagged printed or its description is exactly the
            // empty string.
            if (!hasBeenPrinted & desc != "")  // aka make blank cell if no row in db
            {
                rect1.Draw(page, new System.Drawing.PointF(xPos - 5, yPos));

                graphics.DrawString(labelTitle, fontTV, PdfBrushes.White, new System.Drawing.RectangleF(xPos, yPos + 4, labelInnerWidth, 8), strFormat3);
                graphics.DrawString(model, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 14, labelInnerWidth, 7), strFormat3);  //has bold

                graphics.DrawString(labelDetailText, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight -21), strFormat4);
                // desc is right-aligned within x 363 to 420.143.
                graphics.DrawString(desc, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((-2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight - 21), strFormat2);

                graphics.DrawString(pn, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 44, labelInnerWidth, 7), strFormat3);
            }

            // Cell G
            xPos = (labelWidth + labelInnerWidth) * 6 + 5;
            // Row A, column 7, the last of the row: xPos = 72 × 6 + 5 = 437.
            yPos = 0;
            model = vm.strA7_model;
            pn = "PN: " + vm.strA7_pn;
            desc = vm.strA7_desc;
            hasBeenPrinted = vm.A7_isprinted;

            if (!hasBeenPrinted & desc != "")  // aka make blank cell if no row in db
            {
                // The bar runs from 432 to 499.143, the widest horizontal extent of any label,
                // while the title, model and PN text end at 494.143.
                rect1.Draw(page, new System.Drawing.PointF(xPos - 5, yPos));

                graphics.DrawString(labelTitle, fontTV, PdfBrushes.White, new System.Drawing.RectangleF(xPos, yPos + 4, labelInnerWidth, 8), strFormat3);
                graphics.DrawString(model, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 14, labelInnerWidth, 7), strFormat3);  //has bold

                graphics.DrawString(labelDetailText, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight -21), strFormat4);
                graphics.DrawString(desc, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((-2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight -21), strFormat2);

                // Row A ends here; the next block resets xPos to column 1 and moves yPos down one
                // row.
                graphics.DrawString(pn, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 44, labelInnerWidth, 7), strFormat3);
            }

            // Cell H
            // begin Row 2 B
            xPos = 0 + 5;
            // Row B starts: xPos returns to 5 and yPos = 13.571 + 51.429 = 65. This bar spans y 65
            // to 78 and the title box y 69 to 77.
            yPos = ((labelHeight) + labelInnerHeight);
            model = vm.strB1_model;
            pn = "PN: " + vm.strB1_pn;
            desc = vm.strB1_desc;
            // This block reads the B1 set: the row letter in the property names advances with each
            // grid row and the digit with each column.
            hasBeenPrinted = vm.B1_isprinted;

            if (!hasBeenPrinted & desc != "")  // aka make blank cell if no row in db
            {
                rect1.Draw(page, new System.Drawing.PointF(xPos - 5, yPos));

                graphics.DrawString(labelTitle, fontTV, PdfBrushes.White, new System.Drawing.RectangleF(xPos, yPos + 4, labelInnerWidth, 8), strFormat3);
                graphics.DrawString(model, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 14, labelInnerWidth, 7), strFormat3);  //has bold

                graphics.DrawString(labelDetailText, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight -21), strFormat4);
                graphics.DrawString(desc, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((-2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight - 21), strFormat2);

                // The PN box spans y 109 to 116, leaving 14 units of blank space before row C's
                // bar at 130.
                graphics.DrawString(pn, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 44, labelInnerWidth, 7), strFormat3);
            }

            // Cell I
            xPos = labelWidth + labelInnerWidth + 5;
            // Row B, column 2: xPos 77 and yPos 65, so the text box spans x 77 to 134.143.
            yPos = ((labelHeight) + labelInnerHeight);
            model = vm.strB2_model;
            pn = "PN: " + vm.strB2_pn;
            desc = vm.strB2_desc;
            hasBeenPrinted = vm.B2_isprinted;

            // A true B2_isprinted hides this label even when B2 has a description.
            if (!hasBeenPrinted & desc != "")  // aka make blank cell if no row in db
            {
                // The bar is placed at (72, 65) and is 67.143 wide and 13 tall.
                rect1.Draw(page, new System.Drawing.PointF(xPos - 5, yPos));

                graphics.DrawString(labelTitle, fontTV, PdfBrushes.White, new System.Drawing.RectangleF(xPos, yPos + 4, labelInnerWidth, 8), strFormat3);
                graphics.DrawString(model, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 14, labelInnerWidth, 7), strFormat3);  //has bold

                graphics.DrawString(labelDetailText, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight -21), strFormat4);
                graphics.DrawString(desc, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((-2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight - 21), strFormat2);

                graphics.DrawString(pn, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 44, labelInnerWidth, 7), strFormat3);
            }

            // Cell J
            xPos = (labelWidth + labelInnerWidth) * 2 + 5;
            // Row B, column 3: xPos = 72 × 2 + 5 = 149 and yPos 65.
            yPos = ((labelHeight) + labelInnerHeight);
            model = vm.strB3_model;
            pn = "PN: " + vm.strB3_pn;
            desc = vm.strB3_desc;
            hasBeenPrinted = vm.B3_isprinted;

            if (!hasBeenPrinted & desc != "")  // aka make blank cell if no row in db
            {
                rect1.Draw(page, new System.Drawing.PointF(xPos - 5, yPos));

                graphics.DrawString(labelTitle, fontTV, PdfBrushes.White, new System.Drawing.RectangleF(xPos, yPos + 4, labelInnerWidth, 8), strFormat3);
                // The model line sits at y 79 to 86, one unit below the bar's bottom edge at 78.
                graphics.DrawString(model, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 14, labelInnerWidth, 7), strFormat3);  //has bold

                // The caption box starts at x 151 and spans y 85 to 115.429.
                graphics.DrawString(labelDetailText, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight -21), strFormat4);
                graphics.DrawString(desc, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((-2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight - 21), strFormat2);

                graphics.DrawString(pn, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 44, labelInnerWidth, 7), strFormat3);
            }

            // Cell K
            xPos = (labelWidth + labelInnerWidth) * 3 + 5;
            // Row B, column 4: xPos = 72 × 3 + 5 = 221 and yPos 65.
            yPos = ((labelHeight) + labelInnerHeight);
            model = vm.strB4_model;
            pn = "PN: " + vm.strB4_pn;
            desc = vm.strB4_desc;
            hasBeenPrinted = vm.B4_isprinted;

            // Both operands of & are evaluated even when B4 is already printed. The comparison has
            // no side effects, so the outcome is the same as with &&.
            if (!hasBeenPrinted & desc != "")  // aka make blank cell if no row in db
            {
                rect1.Draw(page, new System.Drawing.PointF(xPos - 5, yPos));

                graphics.DrawString(labelTitle, fontTV, PdfBrushes.White, new System.Drawing.RectangleF(xPos, yPos + 4, labelInnerWidth, 8), strFormat3);
                graphics.DrawString(model, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 14, labelInnerWidth, 7), strFormat3);  //has bold

                graphics.DrawString(labelDetailText, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight -21), strFormat4);
                graphics.DrawString(desc, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((-2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight - 21), strFormat2);

                // The PN line is centred across x 221 to 278.143 at y 109 to 116.
                graphics.DrawString(pn, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 44, labelInnerWidth, 7), strFormat3);
            }

            // Cell L
            xPos = (labelWidth + labelInnerWidth) * 4 + 5;
            // Row B, column 5: xPos 293 and yPos 65, so the bar spans x 288 to 355.143 across y 65
            // to 78.
            yPos = ((labelHeight) + labelInnerHeight);
            model = vm.strB5_model;
            pn = "PN: " + vm.strB5_pn;
            desc = vm.strB5_desc;
            hasBeenPrinted = vm.B5_isprinted;

            if (!hasBeenPrinted & desc != "")  // aka make blank cell if no row in db
            {
                rect1.Draw(page, new System.Drawing.PointF(xPos - 5, yPos));

                graphics.DrawString(labelTitle, fontTV, PdfBrushes.White, new System.Drawing.RectangleF(xPos, yPos + 4, labelInnerWidth, 8), strFormat3);
                graphics.DrawString(model, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 14, labelInnerWidth, 7), strFormat3);  //has bold

                graphics.DrawString(labelDetailText, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight -21), strFormat4);
                // The desc box spans x 291 to 348.143 and y 85 to 115.429.
                graphics.DrawString(desc, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((-2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight - 21), strFormat2);

                graphics.DrawString(pn, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 44, labelInnerWidth, 7), strFormat3);
            }

            // Cell M
            xPos = (labelWidth + labelInnerWidth) * 5 + 5;
            // Row B, column 6: xPos = 72 × 5 + 5 = 365 and yPos 65.
            yPos = ((labelHeight) + labelInnerHeight);
            model = vm.strB6_model;
            pn = "PN: " + vm.strB6_pn;
            desc = vm.strB6_desc;
            hasBeenPrinted = vm.B6_isprinted;

            if (!hasBeenPrinted & desc != "")  // aka make blank cell if no row in db
            {
                // The bar starts at (360, 65).
                rect1.Draw(page, new System.Drawing.PointF(xPos - 5, yPos));

                graphics.DrawString(labelTitle, fontTV, PdfBrushes.White, new System.Drawing.RectangleF(xPos, yPos + 4, labelInnerWidth, 8), strFormat3);
                graphics.DrawString(model, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 14, labelInnerWidth, 7), strFormat3);  //has bold

                graphics.DrawString(labelDetailText, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight -21), strFormat4);
                graphics.DrawString(desc, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((-2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight - 21), strFormat2);
                // The PN line is centred across x 365 to 422.143 at y 109 to 116.
                graphics.DrawString(pn, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 44, labelInnerWidth, 7), strFormat3);
            }

            // Cell N
            xPos = (labelWidth + labelInnerWidth) * 6 + 5;
            // Row B, column 7, the last of row B: xPos 437 and yPos 65.
            yPos = ((labelHeight) + labelInnerHeight);
            model = vm.strB7_model;
            pn = "PN: " + vm.strB7_pn;
            desc = vm.strB7_desc;
            hasBeenPrinted = vm.B7_isprinted;

            // If B7 is printed or has an empty description, the slot from x 432 to 499.143 stays
            // blank.
            if (!hasBeenPrinted & desc != "")  // aka make blank cell if no row in db
            {
                rect1.Draw(page, new System.Drawing.PointF(xPos - 5, yPos));

                // The title is drawn in white at y 69 to 77, over the bar drawn just before it.
                graphics.DrawString(labelTitle, fontTV, PdfBrushes.White, new System.Drawing.RectangleF(xPos, yPos + 4, labelInnerWidth, 8), strFormat3);
                graphics.DrawString(model, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 14, labelInnerWidth, 7), strFormat3);  //has bold

                graphics.DrawString(labelDetailText, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight -21), strFormat4);
                graphics.DrawString(desc, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((-2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight - 21), strFormat2);

                graphics.DrawString(pn, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 44, labelInnerWidth, 7), strFormat3);
            }
                        
            // Cell O
            // Row 3 begin __________________________________________________
            xPos = 0 + 5;
            // Row C starts: xPos returns to 5 and yPos = 65 × 2 = 130. From this row on, the row
            // pitch is multiplied by the row index, where row B used the bare sum.
            yPos = ((labelHeight) + labelInnerHeight) * 2;
            model = vm.strC1_model;
            pn = "PN: " + vm.strC1_pn;
            desc = vm.strC1_desc;
            // The C1 flag is read for row C, column 1.
            hasBeenPrinted = vm.C1_isprinted;

            if (!hasBeenPrinted & desc != "")  // aka make blank cell if no row in db
            {
                rect1.Draw(page, new System.Drawing.PointF(xPos - 5, yPos));

                graphics.DrawString(labelTitle, fontTV, PdfBrushes.White, new System.Drawing.RectangleF(xPos, yPos + 4, labelInnerWidth, 8), strFormat3);
                graphics.DrawString(model, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 14, labelInnerWidth, 7), strFormat3);  //has bold

                graphics.DrawString(labelDetailText, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight -21), strFormat4);
                // The desc box spans x 3 to 60.143 and y 150 to 180.429.
                graphics.DrawString(desc, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((-2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight - 21), strFormat2);

                graphics.DrawString(pn, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 44, labelInnerWidth, 7), strFormat3);
            }

            // Cell P
            xPos = labelWidth + labelInnerWidth + 5;
            // Row C, column 2: xPos 77 and yPos 130.
            yPos = ((labelHeight) + labelInnerHeight) * 2;
            model = vm.strC2_model;
            pn = "PN: " + vm.strC2_pn;
            desc = vm.strC2_desc;
            hasBeenPrinted = vm.C2_isprinted;

            if (!hasBeenPrinted & desc != "")  // aka make blank cell if no row in db
            {
                // The bar runs from (72, 130) to (139.143, 143).
                rect1.Draw(page, new System.Drawing.PointF(xPos - 5, yPos));

                graphics.DrawString(labelTitle, fontTV, PdfBrushes.White, new System.Drawing.RectangleF(xPos, yPos + 4, labelInnerWidth, 8), strFormat3);
                graphics.DrawString(model, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 14, labelInnerWidth, 7), strFormat3);  //has bold

                graphics.DrawString(labelDetailText, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight -21), strFormat4);
                graphics.DrawString(desc, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((-2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight - 21), strFormat2);

                // PN sits at y 174 to 181, centred between x 77 and 134.143.
                graphics.DrawString(pn, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 44, labelInnerWidth, 7), strFormat3);
            }

            // Cell Q
            xPos = (labelWidth + labelInnerWidth) * 2 + 5;
            // Row C, column 3: xPos 149 and yPos 130.
            yPos = ((labelHeight) + labelInnerHeight) * 2;
            model = vm.strC3_model;
            pn = "PN: " + vm.strC3_pn;
            desc = vm.strC3_desc;
            hasBeenPrinted = vm.C3_isprinted;

            // An empty C3 description leaves this slot blank even when C3 is not flagged printed.
            if (!hasBeenPrinted & desc != "")  // aka make blank cell if no row in db
            {
                rect1.Draw(page, new System.Drawing.PointF(xPos - 5, yPos));

                graphics.DrawString(labelTitle, fontTV, PdfBrushes.White, new System.Drawing.RectangleF(xPos, yPos + 4, labelInnerWidth, 8), strFormat3);
                graphics.DrawString(model, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 14, labelInnerWidth, 7), strFormat3);  //has bold

                graphics.DrawString(labelDetailText, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight -21), strFormat4);
                graphics.DrawString(desc, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((-2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight - 21), strFormat2);

                // The PN box spans y 174 to 181 over x 149 to 206.143.
                graphics.DrawString(pn, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 44, labelInnerWidth, 7), strFormat3);
            }

            // Cell R
            xPos = (labelWidth + labelInnerWidth) * 3 + 5;
            // Row C, column 4: xPos 221 and yPos 130.
            yPos = ((labelHeight) + labelInnerHeight) * 2;
            model = vm.strC4_model;
            pn = "PN: " + vm.strC4_pn;
            desc = vm.strC4_desc;
            hasBeenPrinted = vm.C4_isprinted;

            if (!hasBeenPrinted & desc != "")  // aka make blank cell if no row in db
            {
                rect1.Draw(page, new System.Drawing.PointF(xPos - 5, yPos));

                // The title box spans x 221 to 278.143 and y 134 to 142.
                graphics.DrawString(labelTitle, fontTV, PdfBrushes.White, new System.Drawing.RectangleF(xPos, yPos + 4, labelInnerWidth, 8), strFormat3);
                graphics.DrawString(model, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 14, labelInnerWidth, 7), strFormat3);  //has bold

                graphics.DrawString(labelDetailText, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight -21), strFormat4);
                graphics.DrawString(desc, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((-2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight - 21), strFormat2);

                graphics.DrawString(pn, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 44, labelInnerWidth, 7), strFormat3);
            }

            // Cell S
            xPos = (labelWidth + labelInnerWidth) * 4 + 5;
            // Row C, column 5: xPos = 72 × 4 + 5 = 293 and yPos 130.
            yPos = ((labelHeight) + labelInnerHeight) * 2;
            model = vm.strC5_model;
            pn = "PN: " + vm.strC5_pn;
            desc = vm.strC5_desc;
            hasBeenPrinted = vm.C5_isprinted;

            if (!hasBeenPrinted & desc != "")  // aka make blank cell if no row in db
            {
                // The bar covers x 288 to 355.143 and y 130 to 143.
                rect1.Draw(page, new System.Drawing.PointF(xPos - 5, yPos));

                graphics.DrawString(labelTitle, fontTV, PdfBrushes.White, new System.Drawing.RectangleF(xPos, yPos + 4, labelInnerWidth, 8), strFormat3);
                graphics.DrawString(model, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 14, labelInnerWidth, 7), strFormat3);  //has bold

                graphics.DrawString(labelDetailText, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight -21), strFormat4);
                graphics.DrawString(desc, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((-2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight - 21), strFormat2);

                // PN sits at y 174 to 181.
                graphics.DrawString(pn, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 44, labelInnerWidth, 7), strFormat3);
            }


            // Cell T
            xPos = (labelWidth + labelInnerWidth) * 5 + 5;
            // Row C, column 6: xPos 365 and yPos 130.
            yPos = ((labelHeight) + labelInnerHeight) * 2;
            model = vm.strC6_model;
            pn = "PN: " + vm.strC6_pn;
            desc = vm.strC6_desc;
            hasBeenPrinted = vm.C6_isprinted;

            if (!hasBeenPrinted & desc != "")  // aka make blank cell if no row in db
            {
                rect1.Draw(page, new System.Drawing.PointF(xPos - 5, yPos));

                graphics.DrawString(labelTitle, fontTV, PdfBrushes.White, new System.Drawing.RectangleF(xPos, yPos + 4, labelInnerWidth, 8), strFormat3);
                // The model line sits at y 144 to 151, just under the bar ending at 143.
                graphics.DrawString(model, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 14, labelInnerWidth, 7), strFormat3);  //has bold

                graphics.DrawString(labelDetailText, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight -21), strFormat4);
                graphics.DrawString(desc, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((-2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight - 21), strFormat2);

                graphics.DrawString(pn, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 44, labelInnerWidth, 7), strFormat3);
            }

            // Cell U
            xPos = (labelWidth + labelInnerWidth) * 6 + 5;
            // Row C, column 7, the last of row C: xPos 437 and yPos 130.
            yPos = ((labelHeight) + labelInnerHeight) * 2;
            model = vm.strC7_model;
            pn = "PN: " + vm.strC7_pn;
            desc = vm.strC7_desc;
            hasBeenPrinted = vm.C7_isprinted;

            if (!hasBeenPrinted & desc != "")  // aka make blank cell if no row in db
            {
                rect1.Draw(page, new System.Drawing.PointF(xPos - 5, yPos));

                graphics.DrawString(labelTitle, fontTV, PdfBrushes.White, new System.Drawing.RectangleF(xPos, yPos + 4, labelInnerWidth, 8), strFormat3);
                graphics.DrawString(model, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 14, labelInnerWidth, 7), strFormat3);  //has bold
                                      
                graphics.DrawString(labelDetailText, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight -21), strFormat4);
                // The desc box spans x 435 to 492.143 and y 150 to 180.429.
                graphics.DrawString(desc, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((-2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight - 21), strFormat2);

                graphics.DrawString(pn, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 44, labelInnerWidth, 7), strFormat3);
            }

            // Row 4 begin ________________________
            //Cell W - Begin by fourth row
            xPos = 0 + 5;
            // Row D begins: yPos = 65 × 3 = 195 and xPos 5. The cell letters in these comments
            // skip V, but the data is row D, column 1 (the strD1 set).
            yPos = ((labelHeight) + labelInnerHeight) * 3;
            model = vm.strD1_model;
            pn = "PN: " + vm.strD1_pn;
            desc = vm.strD1_desc;
            hasBeenPrinted = vm.D1_isprinted;

            // This test reads D1's flag and description.
            if (!hasBeenPrinted & desc != "")  // aka make blank cell if no row in db
            {
                // The bar covers y 195 to 208.
                rect1.Draw(page, new System.Drawing.PointF(xPos - 5, yPos));

                graphics.DrawString(labelTitle, fontTV, PdfBrushes.White, new System.Drawing.RectangleF(xPos, yPos + 4, labelInnerWidth, 8), strFormat3);
                graphics.DrawString(model, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 14, labelInnerWidth, 7), strFormat3);  //has bold
                                     
                graphics.DrawString(labelDetailText, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight -21), strFormat4);
                graphics.DrawString(desc, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((-2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight - 21), strFormat2);

                graphics.DrawString(pn, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 44, labelInnerWidth, 7), strFormat3);
            }

            // Cell X
            xPos = labelWidth + labelInnerWidth + 5;
            // Row D, column 2: xPos 77 and yPos 195.
            yPos = ((labelHeight) + labelInnerHeight) * 3;
            model = vm.strD2_model;
            pn = "PN: " + vm.strD2_pn;
            desc = vm.strD2_desc;
            hasBeenPrinted = vm.D2_isprinted;

            if (!hasBeenPrinted & desc != "")  // aka make blank cell if no row in db
            {
                // The bar starts at (72, 195).
                rect1.Draw(page, new System.Drawing.PointF(xPos - 5, yPos));

                graphics.DrawString(labelTitle, fontTV, PdfBrushes.White, new System.Drawing.RectangleF(xPos, yPos + 4, labelInnerWidth, 8), strFormat3);
                graphics.DrawString(model, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 14, labelInnerWidth, 7), strFormat3);  //has bold

                graphics.DrawString(labelDetailText, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight -21), strFormat4);
                graphics.DrawString(desc, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((-2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight - 21), strFormat2);

                // The PN box spans y 239 to 246.
                graphics.DrawString(pn, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 44, labelInnerWidth, 7), strFormat3);
            }

            // Cell Y
            xPos = (labelWidth + labelInnerWidth) * 2 + 5;
            // Row D, column 3: xPos 149 and yPos 195.
            yPos = ((labelHeight) + labelInnerHeight) * 3;
            model = vm.strD3_model;
            pn = "PN: " + vm.strD3_pn;
            desc = vm.strD3_desc;
            hasBeenPrinted = vm.D3_isprinted;

            if (!hasBeenPrinted & desc != "")  // aka make blank cell if no row in db
            {
                rect1.Draw(page, new System.Drawing.PointF(xPos - 5, yPos));

                graphics.DrawString(labelTitle, fontTV, PdfBrushes.White, new System.Drawing.RectangleF(xPos, yPos + 4, labelInnerWidth, 8), strFormat3);
                graphics.DrawString(model, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 14, labelInnerWidth, 7), strFormat3);  //has bold

                // The caption box starts at x 151 and spans y 215 to 245.429.
                graphics.DrawString(labelDetailText, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight -21), strFormat4);
                graphics.DrawString(desc, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((-2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight - 21), strFormat2);

                graphics.DrawString(pn, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 44, labelInnerWidth, 7), strFormat3);
            }

            // Cell Z
            xPos = (labelWidth + labelInnerWidth) * 3 + 5;
            // Row D, column 4: xPos 221 and yPos 195.
            yPos = ((labelHeight) + labelInnerHeight) * 3;
            model = vm.strD4_model;
            pn = "PN: " + vm.strD4_pn;
            desc = vm.strD4_desc;
            hasBeenPrinted = vm.D4_isprinted;

            if (!hasBeenPrinted & desc != "")  // aka make blank cell if no row in db
            {
                // The bar starts at (216, 195) and ends at (283.143, 208).
                rect1.Draw(page, new System.Drawing.PointF(xPos - 5, yPos));

                graphics.DrawString(labelTitle, fontTV, PdfBrushes.White, new System.Drawing.RectangleF(xPos, yPos + 4, labelInnerWidth, 8), strFormat3);
                graphics.DrawString(model, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 14, labelInnerWidth, 7), strFormat3);  //has bold
                                      
                graphics.DrawString(labelDetailText, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight -21), strFormat4);
                graphics.DrawString(desc, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((-2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight - 21), strFormat2);

                graphics.DrawString(pn, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 44, labelInnerWidth, 7), strFormat3);
            }

            // Cell AA
            xPos = (labelWidth + labelInnerWidth) * 4 + 5;
            // Row D, column 5: xPos 293 and yPos 195.
            yPos = ((labelHeight) + labelInnerHeight) * 3;
            model = vm.strD5_model;
            pn = "PN: " + vm.strD5_pn;
            desc = vm.strD5_desc;
            hasBeenPrinted = vm.D5_isprinted;

            // A D5 cell that is flagged printed or has an empty description is skipped.
            if (!hasBeenPrinted & desc != "")  // aka make blank cell if no row in db
            {
                rect1.Draw(page, new System.Drawing.PointF(xPos - 5, yPos));

                graphics.DrawString(labelTitle, fontTV, PdfBrushes.White, new System.Drawing.RectangleF(xPos, yPos + 4, labelInnerWidth, 8), strFormat3);
                graphics.DrawString(model, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 14, labelInnerWidth, 7), strFormat3);  //has bold

                graphics.DrawString(labelDetailText, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight -21), strFormat4);
                // desc is right-aligned within x 291 to 348.143.
                graphics.DrawString(desc, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((-2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight - 21), strFormat2);

                graphics.DrawString(pn, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 44, labelInnerWidth, 7), strFormat3);
            }

            // Cell AB
            xPos = (labelWidth + labelInnerWidth) * 5 + 5;
            // Row D, column 6: xPos 365 and yPos 195.
            yPos = ((labelHeight) + labelInnerHeight) * 3;
            model = vm.strD6_model;
            pn = "PN: " + vm.strD6_pn;
            desc = vm.strD6_desc;
            hasBeenPrinted = vm.D6_isprinted;

            if (!hasBeenPrinted & desc != "")  // aka make blank cell if no row in db
            {
                rect1.Draw(page, new System.Drawing.PointF(xPos - 5, yPos));

                graphics.DrawString(labelTitle, fontTV, PdfBrushes.White, new System.Drawing.RectangleF(xPos, yPos + 4, labelInnerWidth, 8), strFormat3);
                graphics.DrawString(model, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 14, labelInnerWidth, 7), strFormat3);  //has bold

                graphics.DrawString(labelDetailText, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight -21), strFormat4);
                // The desc box spans x 363 to 420.143 and y 215 to 245.429.
                graphics.DrawString(desc, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((-2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight - 21), strFormat2);

                graphics.DrawString(pn, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 44, labelInnerWidth, 7), strFormat3);
            }

            // Cell AC
            xPos = (labelWidth + labelInnerWidth) * 6 + 5;
            // Row D, column 7, the last of row D: xPos 437 and yPos 195.
            yPos = ((labelHeight) + labelInnerHeight) * 3;
            model = vm.strD7_model;
            pn = "PN: " + vm.strD7_pn;
            desc = vm.strD7_desc;
            hasBeenPrinted = vm.D7_isprinted;

            if (!hasBeenPrinted & desc != "")  // aka make blank cell if no row in db
            {
                rect1.Draw(page, new System.Drawing.PointF(xPos - 5, yPos));

                graphics.DrawString(labelTitle, fontTV, PdfBrushes.White, new System.Drawing.RectangleF(xPos, yPos + 4, labelInnerWidth, 8), strFormat3);
                graphics.DrawString(model, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 14, labelInnerWidth, 7), strFormat3);  //has bold

                graphics.DrawString(labelDetailText, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight -21), strFormat4);
                graphics.DrawString(desc, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((-2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight - 21), strFormat2);

                // The PN line spans y 239 to 246 and ends row D.
                graphics.DrawString(pn, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 44, labelInnerWidth, 7), strFormat3);
            }

            //Cell AD - begin new fifth row
            xPos = 0 + 5;
            // Row E begins: xPos 5 and yPos = 65 × 4 = 260.
            yPos = ((labelHeight) + labelInnerHeight) * 4;
            model = vm.strE1_model;
            pn = "PN: " + vm.strE1_pn;
            desc = vm.strE1_desc;
            hasBeenPrinted = vm.E1_isprinted;

            if (!hasBeenPrinted & desc != "")  // aka make blank cell if no row in db
            {
                // The bar covers y 260 to 273.
                rect1.Draw(page, new System.Drawing.PointF(xPos - 5, yPos));

                graphics.DrawString(labelTitle, fontTV, PdfBrushes.White, new System.Drawing.RectangleF(xPos, yPos + 4, labelInnerWidth, 8), strFormat3);
                graphics.DrawString(model, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 14, labelInnerWidth, 7), strFormat3);  //has bold

                graphics.DrawString(labelDetailText, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight -21), strFormat4);
                graphics.DrawString(desc, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((-2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight - 21), strFormat2);

                graphics.DrawString(pn, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 44, labelInnerWidth, 7), strFormat3);
            }

            // Cell AE
            xPos = labelWidth + labelInnerWidth + 5;
            // Row E, column 2: xPos 77 and yPos 260, so the bar covers x 72 to 139.143 and y 260
            // to 273.
            yPos = ((labelHeight) + labelInnerHeight) * 4;
            model = vm.strE2_model;
            pn = "PN: " + vm.strE2_pn;
            desc = vm.strE2_desc;
            hasBeenPrinted = vm.E2_isprinted;

            if (!hasBeenPrinted & desc != "")  // aka make blank cell if no row in db
            {
                rect1.Draw(page, new System.Drawing.PointF(xPos - 5, yPos));

                graphics.DrawString(labelTitle, fontTV, PdfBrushes.White, new System.Drawing.RectangleF(xPos, yPos + 4, labelInnerWidth, 8), strFormat3);
                graphics.DrawString(model, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 14, labelInnerWidth, 7), strFormat3);  //has bold

                graphics.DrawString(labelDetailText, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight -21), strFormat4);
                // desc spans x 75 to 132.143.
                graphics.DrawString(desc, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((-2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight - 21), strFormat2);

                graphics.DrawString(pn, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 44, labelInnerWidth, 7), strFormat3);
            }

            // Cell AF
            xPos = (labelWidth + labelInnerWidth) * 2 + 5;
            // Row E, column 3: xPos 149 and yPos 260.
            yPos = ((labelHeight) + labelInnerHeight) * 4;
            model = vm.strE3_model;
            pn = "PN: " + vm.strE3_pn;
            desc = vm.strE3_desc;
            hasBeenPrinted = vm.E3_isprinted;

            if (!hasBeenPrinted & desc != "")  // aka make blank cell if no row in db
            {
                rect1.Draw(page, new System.Drawing.PointF(xPos - 5, yPos));

                graphics.DrawString(labelTitle, fontTV, PdfBrushes.White, new System.Drawing.RectangleF(xPos, yPos + 4, labelInnerWidth, 8), strFormat3);
                // The model line sits at y 274 to 281.
                graphics.DrawString(model, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 14, labelInnerWidth, 7), strFormat3);  //has bold

                graphics.DrawString(labelDetailText, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight -21), strFormat4);
                graphics.DrawString(desc, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((-2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight - 21), strFormat2);

                graphics.DrawString(pn, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 44, labelInnerWidth, 7), strFormat3);
            }

            // Cell AG
            xPos = (labelWidth + labelInnerWidth) * 3 + 5;
            // Row E, column 4: xPos 221 and yPos 260.
            yPos = ((labelHeight) + labelInnerHeight) * 4;
            model = vm.strE4_model;
            pn = "PN: " + vm.strE4_pn;
            desc = vm.strE4_desc;
            hasBeenPrinted = vm.E4_isprinted;

            // This test reads E4's flag and description.
            if (!hasBeenPrinted & desc != "")  // aka make blank cell if no row in db
            {
                rect1.Draw(page, new System.Drawing.PointF(xPos - 5, yPos));

                graphics.DrawString(labelTitle, fontTV, PdfBrushes.White, new System.Drawing.RectangleF(xPos, yPos + 4, labelInnerWidth, 8), strFormat3);
                graphics.DrawString(model, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 14, labelInnerWidth, 7), strFormat3);  //has bold

                graphics.DrawString(labelDetailText, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight -21), strFormat4);
                graphics.DrawString(desc, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((-2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight - 21), strFormat2);

                graphics.DrawString(pn, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 44, labelInnerWidth, 7), strFormat3);
            }

            // Cell AH
            xPos = (labelWidth + labelInnerWidth) * 4 + 5;
            // Row E, column 5: xPos 293 and yPos 260.
            yPos = ((labelHeight) + labelInnerHeight) * 4;
            model = vm.strE5_model;
            pn = "PN: " + vm.strE5_pn;
            desc = vm.strE5_desc;
            hasBeenPrinted = vm.E5_isprinted;

            if (!hasBeenPrinted & desc != "")  // aka make blank cell if no row in db
            {
                rect1.Draw(page, new System.Drawing.PointF(xPos - 5, yPos));

                graphics.DrawString(labelTitle, fontTV, PdfBrushes.White, new System.Drawing.RectangleF(xPos, yPos + 4, labelInnerWidth, 8), strFormat3);
                graphics.DrawString(model, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 14, labelInnerWidth, 7), strFormat3);  //has bold

                graphics.DrawString(labelDetailText, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight -21), strFormat4);
                graphics.DrawString(desc, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((-2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight - 21), strFormat2);

                // The PN box spans y 304 to 311.
                graphics.DrawString(pn, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 44, labelInnerWidth, 7), strFormat3);
            }

            // Cell AI
            xPos = (labelWidth + labelInnerWidth) * 5 + 5;
            // Row E, column 6: xPos 365 and yPos 260.
            yPos = ((labelHeight) + labelInnerHeight) * 4;
            model = vm.strE6_model;
            pn = "PN: " + vm.strE6_pn;
            desc = vm.strE6_desc;
            hasBeenPrinted = vm.E6_isprinted;

            if (!hasBeenPrinted & desc != "")  // aka make blank cell if no row in db
            {
                // The bar covers x 360 to 427.143 and y 260 to 273.
                rect1.Draw(page, new System.Drawing.PointF(xPos - 5, yPos));

                graphics.DrawString(labelTitle, fontTV, PdfBrushes.White, new System.Drawing.RectangleF(xPos, yPos + 4, labelInnerWidth, 8), strFormat3);
                graphics.DrawString(model, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 14, labelInnerWidth, 7), strFormat3);  //has bold
                                      
                graphics.DrawString(labelDetailText, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight -21), strFormat4);
                graphics.DrawString(desc, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((-2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight - 21), strFormat2);

                graphics.DrawString(pn, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 44, labelInnerWidth, 7), strFormat3);
            }

            // Cell AJ
            xPos = (labelWidth + labelInnerWidth) * 6 + 5;
            // Row E, column 7, the last of row E: xPos 437 and yPos 260.
            yPos = ((labelHeight) + labelInnerHeight) * 4;
            model = vm.strE7_model;
            pn = "PN: " + vm.strE7_pn;
            desc = vm.strE7_desc;
            hasBeenPrinted = vm.E7_isprinted;

            if (!hasBeenPrinted & desc != "")  // aka make blank cell if no row in db
            {
                rect1.Draw(page, new System.Drawing.PointF(xPos - 5, yPos));

                graphics.DrawString(labelTitle, fontTV, PdfBrushes.White, new System.Drawing.RectangleF(xPos, yPos + 4, labelInnerWidth, 8), strFormat3);
                graphics.DrawString(model, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 14, labelInnerWidth, 7), strFormat3);  //has bold

                graphics.DrawString(labelDetailText, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight -21), strFormat4);
                graphics.DrawString(desc, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((-2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight - 21), strFormat2);

                // The PN line spans x 437 to 494.143 and y 304 to 311.
                graphics.DrawString(pn, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 44, labelInnerWidth, 7), strFormat3);
            }

            // Cell AK - begin new sixth row
            xPos = 0 + 5;
            // Row F begins: xPos 5 and yPos = 65 × 5 = 325.
            yPos = ((labelHeight) + labelInnerHeight) * 5;
            model = vm.strF1_model;
            pn = "PN: " + vm.strF1_pn;
            desc = vm.strF1_desc;
            hasBeenPrinted = vm.F1_isprinted;

            if (!hasBeenPrinted & desc != "")  // aka make blank cell if no row in db
            {
                rect1.Draw(page, new System.Drawing.PointF(xPos - 5, yPos));

                graphics.DrawString(labelTitle, fontTV, PdfBrushes.White, new System.Drawing.RectangleF(xPos, yPos + 4, labelInnerWidth, 8), strFormat3);
                graphics.DrawString(model, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 14, labelInnerWidth, 7), strFormat3);  //has bold

                graphics.DrawString(labelDetailText, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight -21), strFormat4);
                // The desc box spans y 345 to 375.429.
                graphics.DrawString(desc, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((-2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight - 21), strFormat2);

                graphics.DrawString(pn, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 44, labelInnerWidth, 7), strFormat3);
            }

            // Cell AL
            xPos = labelWidth + labelInnerWidth + 5;
            // Row F, column 2: xPos 77 and yPos 325.
            yPos = ((labelHeight) + labelInnerHeight) * 5;
            model = vm.strF2_model;
            pn = "PN: " + vm.strF2_pn;
            desc = vm.strF2_desc;
            hasBeenPrinted = vm.F2_isprinted;

            if (!hasBeenPrinted & desc != "")  // aka make blank cell if no row in db
            {
                // The bar runs from (72, 325) to (139.143, 338).
                rect1.Draw(page, new System.Drawing.PointF(xPos - 5, yPos));

                graphics.DrawString(labelTitle, fontTV, PdfBrushes.White, new System.Drawing.RectangleF(xPos, yPos + 4, labelInnerWidth, 8), strFormat3);
                graphics.DrawString(model, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 14, labelInnerWidth, 7), strFormat3);  //has bold

                graphics.DrawString(labelDetailText, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight -21), strFormat4);
                graphics.DrawString(desc, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((-2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight - 21), strFormat2);

                graphics.DrawString(pn, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 44, labelInnerWidth, 7), strFormat3);
            }

            // Cell AM
            xPos = (labelWidth + labelInnerWidth) * 2 + 5;
            // Row F, column 3: xPos 149 and yPos 325.
            yPos = ((labelHeight) + labelInnerHeight) * 5;
            model = vm.strF3_model;
            pn = "PN: " + vm.strF3_pn;
            desc = vm.strF3_desc;
            hasBeenPrinted = vm.F3_isprinted;

            if (!hasBeenPrinted & desc != "")  // aka make blank cell if no row in db
            {
                rect1.Draw(page, new System.Drawing.PointF(xPos - 5, yPos));

                // The title box spans y 329 to 337, inside the bar.
                graphics.DrawString(labelTitle, fontTV, PdfBrushes.White, new System.Drawing.RectangleF(xPos, yPos + 4, labelInnerWidth, 8), strFormat3);
                graphics.DrawString(model, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 14, labelInnerWidth, 7), strFormat3);  //has bold

                graphics.DrawString(labelDetailText, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight -21), strFormat4);
                graphics.DrawString(desc, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((-2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight - 21), strFormat2);

                graphics.DrawString(pn, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 44, labelInnerWidth, 7), strFormat3);
            }

            // Cell AN
            xPos = (labelWidth + labelInnerWidth) * 3 + 5;
            // Row F, column 4: xPos 221 and yPos 325.
            yPos = ((labelHeight) + labelInnerHeight) * 5;
            model = vm.strF4_model;
            pn = "PN: " + vm.strF4_pn;
            desc = vm.strF4_desc;
            hasBeenPrinted = vm.F4_isprinted;

            // This test reads F4's flag and description.
            if (!hasBeenPrinted & desc != "")  // aka make blank cell if no row in db
            {
                rect1.Draw(page, new System.Drawing.PointF(xPos - 5, yPos));

                graphics.DrawString(labelTitle, fontTV, PdfBrushes.White, new System.Drawing.RectangleF(xPos, yPos + 4, labelInnerWidth, 8), strFormat3);
                graphics.DrawString(model, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 14, labelInnerWidth, 7), strFormat3);  //has bold

                graphics.DrawString(labelDetailText, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight -21), strFormat4);
                graphics.DrawString(desc, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((-2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight - 21), strFormat2);

                graphics.DrawString(pn, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 44, labelInnerWidth, 7), strFormat3);
            }

            // Cell AO
            xPos = (labelWidth + labelInnerWidth) * 4 + 5;
            // Row F, column 5: xPos 293 and yPos 325.
            yPos = ((labelHeight) + labelInnerHeight) * 5;
            model = vm.strF5_model;
            pn = "PN: " + vm.strF5_pn;
            desc = vm.strF5_desc;
            hasBeenPrinted = vm.F5_isprinted;

            if (!hasBeenPrinted & desc != "")  // aka make blank cell if no row in db
            {
                rect1.Draw(page, new System.Drawing.PointF(xPos - 5, yPos));

                graphics.DrawString(labelTitle, fontTV, PdfBrushes.White, new System.Drawing.RectangleF(xPos, yPos + 4, labelInnerWidth, 8), strFormat3);
                graphics.DrawString(model, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 14, labelInnerWidth, 7), strFormat3);  //has bold

                graphics.DrawString(labelDetailText, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight -21), strFormat4);
                graphics.DrawString(desc, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((-2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight - 21), strFormat2);

                // The PN box spans y 369 to 376.
                graphics.DrawString(pn, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 44, labelInnerWidth, 7), strFormat3);
            }

            // Cell AP
            xPos = (labelWidth + labelInnerWidth) * 5 + 5;
            // Row F, column 6: xPos 365 and yPos 325.
            yPos = ((labelHeight) + labelInnerHeight) * 5;
            model = vm.strF6_model;
            pn = "PN: " + vm.strF6_pn;
            desc = vm.strF6_desc;
            hasBeenPrinted = vm.F6_isprinted;

            if (!hasBeenPrinted & desc != "")  // aka make blank cell if no row in db
            {
                rect1.Draw(page, new System.Drawing.PointF(xPos - 5, yPos));

                graphics.DrawString(labelTitle, fontTV, PdfBrushes.White, new System.Drawing.RectangleF(xPos, yPos + 4, labelInnerWidth, 8), strFormat3);
                graphics.DrawString(model, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 14, labelInnerWidth, 7), strFormat3);  //has bold
                                      
                // The captions start at x 367 and y 345.
                graphics.DrawString(labelDetailText, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight -21), strFormat4);
                graphics.DrawString(desc, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((-2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight - 21), strFormat2);

                graphics.DrawString(pn, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 44, labelInnerWidth, 7), strFormat3);
            }

            // Cell AQ
            xPos = (labelWidth + labelInnerWidth) * 6 + 5;
            // Row F, column 7, the last of row F: xPos 437 and yPos 325.
            yPos = ((labelHeight) + labelInnerHeight) * 5;
            model = vm.strF7_model;
            pn = "PN: " + vm.strF7_pn;
            desc = vm.strF7_desc;
            hasBeenPrinted = vm.F7_isprinted;

            if (!hasBeenPrinted & desc != "")  // aka make blank cell if no row in db
            {
                rect1.Draw(page, new System.Drawing.PointF(xPos - 5, yPos));

                graphics.DrawString(labelTitle, fontTV, PdfBrushes.White, new System.Drawing.RectangleF(xPos, yPos + 4, labelInnerWidth, 8), strFormat3);
                graphics.DrawString(model, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 14, labelInnerWidth, 7), strFormat3);  //has bold

                graphics.DrawString(labelDetailText, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight -21), strFormat4);
                graphics.DrawString(desc, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((-2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight - 21), strFormat2);

                // The PN line spans y 369 to 376 and ends row F.
                graphics.DrawString(pn, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 44, labelInnerWidth, 7), strFormat3);
            }

            // Cell AR - begin new seventh row
            xPos = 0 + 5;
            // Row G begins: xPos 5 and yPos = 65 × 6 = 390.
            yPos = ((labelHeight) + labelInnerHeight) * 6;
            model = vm.strG1_model;
            pn = "PN: " + vm.strG1_pn;
            desc = vm.strG1_desc;
            hasBeenPrinted = vm.G1_isprinted;

            if (!hasBeenPrinted & desc != "")  // aka make blank cell if no row in db
            {
                // The bar covers y 390 to 403.
                rect1.Draw(page, new System.Drawing.PointF(xPos - 5, yPos));

                graphics.DrawString(labelTitle, fontTV, PdfBrushes.White, new System.Drawing.RectangleF(xPos, yPos + 4, labelInnerWidth, 8), strFormat3);
                graphics.DrawString(model, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 14, labelInnerWidth, 7), strFormat3);  //has bold

                graphics.DrawString(labelDetailText, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight -21), strFormat4);
                graphics.DrawString(desc, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((-2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight - 21), strFormat2);

                graphics.DrawString(pn, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 44, labelInnerWidth, 7), strFormat3);
            }

            // Cell AS
            xPos = labelWidth + labelInnerWidth + 5;
            // Row G, column 2: xPos 77 and yPos 390.
            yPos = ((labelHeight) + labelInnerHeight) * 6;
            model = vm.strG2_model;
            pn = "PN: " + vm.strG2_pn;
            desc = vm.strG2_desc;
            hasBeenPrinted = vm.G2_isprinted;

            if (!hasBeenPrinted & desc != "")  // aka make blank cell if no row in db
            {
                rect1.Draw(page, new System.Drawing.PointF(xPos - 5, yPos));

                graphics.DrawString(labelTitle, fontTV, PdfBrushes.White, new System.Drawing.RectangleF(xPos, yPos + 4, labelInnerWidth, 8), strFormat3);
                graphics.DrawString(model, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 14, labelInnerWidth, 7), strFormat3);  //has bold

                graphics.DrawString(labelDetailText, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight -21), strFormat4);
                graphics.DrawString(desc, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((-2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight - 21), strFormat2);

                // The PN box spans y 434 to 441.
                graphics.DrawString(pn, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 44, labelInnerWidth, 7), strFormat3);
            }

            // Cell AT
            xPos = (labelWidth + labelInnerWidth) * 2 + 5;
            // Row G, column 3: xPos 149 and yPos 390.
            yPos = ((labelHeight) + labelInnerHeight) * 6;
            model = vm.strG3_model;
            pn = "PN: " + vm.strG3_pn;
            desc = vm.strG3_desc;
            hasBeenPrinted = vm.G3_isprinted;

            if (!hasBeenPrinted & desc != "")  // aka make blank cell if no row in db
            {
                rect1.Draw(page, new System.Drawing.PointF(xPos - 5, yPos));

                graphics.DrawString(labelTitle, fontTV, PdfBrushes.White, new System.Drawing.RectangleF(xPos, yPos + 4, labelInnerWidth, 8), strFormat3);
                // The model line sits at y 404 to 411.
                graphics.DrawString(model, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 14, labelInnerWidth, 7), strFormat3);  //has bold

                graphics.DrawString(labelDetailText, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight -21), strFormat4);
                graphics.DrawString(desc, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((-2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight - 21), strFormat2);

                graphics.DrawString(pn, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 44, labelInnerWidth, 7), strFormat3);
            }

            // Cell AU
            xPos = (labelWidth + labelInnerWidth) * 3 + 5;
            // Row G, column 4: xPos 221 and yPos 390.
            yPos = ((labelHeight) + labelInnerHeight) * 6;
            model = vm.strG4_model;
            pn = "PN: " + vm.strG4_pn;
            desc = vm.strG4_desc;
            hasBeenPrinted = vm.G4_isprinted;

            // This test reads G4's flag and description.
            if (!hasBeenPrinted & desc != "")  // aka make blank cell if no row in db
            {
                rect1.Draw(page, new System.Drawing.PointF(xPos - 5, yPos));

                graphics.DrawString(labelTitle, fontTV, PdfBrushes.White, new System.Drawing.RectangleF(xPos, yPos + 4, labelInnerWidth, 8), strFormat3);
                graphics.DrawString(model, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 14, labelInnerWidth, 7), strFormat3);  //has bold

                graphics.DrawString(labelDetailText, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight -21), strFormat4);
                graphics.DrawString(desc, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((-2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight - 21), strFormat2);

                graphics.DrawString(pn, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 44, labelInnerWidth, 7), strFormat3);
            }

            // Cell AV
            xPos = (labelWidth + labelInnerWidth) * 4 + 5;
            // Row G, column 5: xPos 293 and yPos 390.
            yPos = ((labelHeight) + labelInnerHeight) * 6;
            model = vm.strG5_model;
            pn = "PN: " + vm.strG5_pn;
            desc = vm.strG5_desc;
            hasBeenPrinted = vm.G5_isprinted;

            if (!hasBeenPrinted & desc != "")  // aka make blank cell if no row in db
            {
                rect1.Draw(page, new System.Drawing.PointF(xPos - 5, yPos));

                graphics.DrawString(labelTitle, fontTV, PdfBrushes.White, new System.Drawing.RectangleF(xPos, yPos + 4, labelInnerWidth, 8), strFormat3);
                graphics.DrawString(model, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 14, labelInnerWidth, 7), strFormat3);  //has bold

                graphics.DrawString(labelDetailText, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight -21), strFormat4);
                // The desc box spans x 291 to 348.143 and y 410 to 440.429.
                graphics.DrawString(desc, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((-2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight - 21), strFormat2);

                graphics.DrawString(pn, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 44, labelInnerWidth, 7), strFormat3);
            }

            // Cell AW
            xPos = (labelWidth + labelInnerWidth) * 5 + 5;
            // Row G, column 6: xPos 365 and yPos 390.
            yPos = ((labelHeight) + labelInnerHeight) * 6;
            model = vm.strG6_model;
            pn = "PN: " + vm.strG6_pn;
            desc = vm.strG6_desc;
            hasBeenPrinted = vm.G6_isprinted;

            if (!hasBeenPrinted & desc != "")  // aka make blank cell if no row in db
            {
                rect1.Draw(page, new System.Drawing.PointF(xPos - 5, yPos));

                // The title box spans y 394 to 402.
                graphics.DrawString(labelTitle, fontTV, PdfBrushes.White, new System.Drawing.RectangleF(xPos, yPos + 4, labelInnerWidth, 8), strFormat3);
                graphics.DrawString(model, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 14, labelInnerWidth, 7), strFormat3);  //has bold

                graphics.DrawString(labelDetailText, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight -21), strFormat4);
                graphics.DrawString(desc, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((-2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight - 21), strFormat2);

                graphics.DrawString(pn, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 44, labelInnerWidth, 7), strFormat3);
            }

            // Cell AX
            xPos = (labelWidth + labelInnerWidth) * 6 + 5;
            // Row G, column 7, the last of row G: xPos 437 and yPos 390.
            yPos = ((labelHeight) + labelInnerHeight) * 6;
            model = vm.strG7_model;
            pn = "PN: " + vm.strG7_pn;
            desc = vm.strG7_desc;
            hasBeenPrinted = vm.G7_isprinted;

            if (!hasBeenPrinted & desc != "")  // aka make blank cell if no row in db
            {
                rect1.Draw(page, new System.Drawing.PointF(xPos - 5, yPos));

                graphics.DrawString(labelTitle, fontTV, PdfBrushes.White, new System.Drawing.RectangleF(xPos, yPos + 4, labelInnerWidth, 8), strFormat3);
                graphics.DrawString(model, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 14, labelInnerWidth, 7), strFormat3);  //has bold
                                      
                graphics.DrawString(labelDetailText, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight -21), strFormat4);
                graphics.DrawString(desc, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((-2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight - 21), strFormat2);

                // The PN line spans y 434 to 441 and ends row G.
                graphics.DrawString(pn, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 44, labelInnerWidth, 7), strFormat3);
            }

            // Cell AY - new row 8
            xPos = 0 + 5;
            // Row H begins: xPos 5 and yPos = 65 × 7 = 455.
            yPos = ((labelHeight) + labelInnerHeight) * 7;
            model = vm.strH1_model;
            pn = "PN: " + vm.strH1_pn;
            desc = vm.strH1_desc;
            hasBeenPrinted = vm.H1_isprinted;

            if (!hasBeenPrinted & desc != "")  // aka make blank cell if no row in db
            {
                // The bar covers y 455 to 468.
                rect1.Draw(page, new System.Drawing.PointF(xPos - 5, yPos));

                graphics.DrawString(labelTitle, fontTV, PdfBrushes.White, new System.Drawing.RectangleF(xPos, yPos + 4, labelInnerWidth, 8), strFormat3);
                graphics.DrawString(model, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 14, labelInnerWidth, 7), strFormat3);  //has bold
                                      
                graphics.DrawString(labelDetailText, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight -21), strFormat4);
                graphics.DrawString(desc, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((-2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight - 21), strFormat2);

                graphics.DrawString(pn, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 44, labelInnerWidth, 7), strFormat3);
            }

            // Cell AZ
            xPos = labelWidth + labelInnerWidth + 5;
            // Row H, column 2: xPos 77 and yPos 455.
            yPos = ((labelHeight) + labelInnerHeight) * 7;
            model = vm.strH2_model;
            pn = "PN: " + vm.strH2_pn;
            desc = vm.strH2_desc;
            hasBeenPrinted = vm.H2_isprinted;

            if (!hasBeenPrinted & desc != "")  // aka make blank cell if no row in db
            {
                rect1.Draw(page, new System.Drawing.PointF(xPos - 5, yPos));

                graphics.DrawString(labelTitle, fontTV, PdfBrushes.White, new System.Drawing.RectangleF(xPos, yPos + 4, labelInnerWidth, 8), strFormat3);
                // The model line sits at y 469 to 476.
                graphics.DrawString(model, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 14, labelInnerWidth, 7), strFormat3);  //has bold                  

                graphics.DrawString(labelDetailText, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight -21), strFormat4);
                graphics.DrawString(desc, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((-2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight - 21), strFormat2);

                graphics.DrawString(pn, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 44, labelInnerWidth, 7), strFormat3);
            }

            // Cell BA
            xPos = (labelWidth + labelInnerWidth) * 2 + 5;
            // Row H, column 3: xPos 149 and yPos 455.
            yPos = ((labelHeight) + labelInnerHeight) * 7;
            model = vm.strH3_model;
            pn = "PN: " + vm.strH3_pn;
            desc = vm.strH3_desc;
            hasBeenPrinted = vm.H3_isprinted;

            if (!hasBeenPrinted & desc != "")  // aka make blank cell if no row in db
            {
                rect1.Draw(page, new System.Drawing.PointF(xPos - 5, yPos));

                graphics.DrawString(labelTitle, fontTV, PdfBrushes.White, new System.Drawing.RectangleF(xPos, yPos + 4, labelInnerWidth, 8), strFormat3);
                graphics.DrawString(model, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 14, labelInnerWidth, 7), strFormat3);  //has bold
                                      
                graphics.DrawString(labelDetailText, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight -21), strFormat4);
                graphics.DrawString(desc, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((-2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight - 21), strFormat2);

                // The PN box spans y 499 to 506.
                graphics.DrawString(pn, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 44, labelInnerWidth, 7), strFormat3);
            }

            // Cell BB
            xPos = (labelWidth + labelInnerWidth) * 3 + 5;
            // Row H, column 4: xPos 221 and yPos 455.
            yPos = ((labelHeight) + labelInnerHeight) * 7;
            model = vm.strH4_model;
            pn = "PN: " + vm.strH4_pn;
            desc = vm.strH4_desc;
            hasBeenPrinted = vm.H4_isprinted;

            // This test reads H4's flag and description.
            if (!hasBeenPrinted & desc != "")  // aka make blank cell if no row in db
            {
                rect1.Draw(page, new System.Drawing.PointF(xPos - 5, yPos));

                graphics.DrawString(labelTitle, fontTV, PdfBrushes.White, new System.Drawing.RectangleF(xPos, yPos + 4, labelInnerWidth, 8), strFormat3);
                graphics.DrawString(model, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 14, labelInnerWidth, 7), strFormat3);  //has bold
                                      
                graphics.DrawString(labelDetailText, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight -21), strFormat4);
                graphics.DrawString(desc, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((-2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight - 21), strFormat2);

                graphics.DrawString(pn, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 44, labelInnerWidth, 7), strFormat3);
            }

            // Cell BC
            xPos = (labelWidth + labelInnerWidth) * 4 + 5;
            // Row H, column 5: xPos 293 and yPos 455.
            yPos = ((labelHeight) + labelInnerHeight) * 7;
            model = vm.strH5_model;
            pn = "PN: " + vm.strH5_pn;
            desc = vm.strH5_desc;
            hasBeenPrinted = vm.H5_isprinted;

            if (!hasBeenPrinted & desc != "")  // aka make blank cell if no row in db
            {
                rect1.Draw(page, new System.Drawing.PointF(xPos - 5, yPos));

                graphics.DrawString(labelTitle, fontTV, PdfBrushes.White, new System.Drawing.RectangleF(xPos, yPos + 4, labelInnerWidth, 8), strFormat3);
                graphics.DrawString(model, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 14, labelInnerWidth, 7), strFormat3);  //has bold
                                      
                graphics.DrawString(labelDetailText, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight -21), strFormat4);
                // The desc box spans y 475 to 505.429.
                graphics.DrawString(desc, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((-2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight - 21), strFormat2);

                graphics.DrawString(pn, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 44, labelInnerWidth, 7), strFormat3);
            }

            // Cell BD
            xPos = (labelWidth + labelInnerWidth) * 5 + 5;
            // Row H, column 6: xPos 365 and yPos 455.
            yPos = ((labelHeight) + labelInnerHeight) * 7;
            model = vm.strH6_model;
            pn = "PN: " + vm.strH6_pn;
            desc = vm.strH6_desc;
            hasBeenPrinted = vm.H6_isprinted;

            if (!hasBeenPrinted & desc != "")  // aka make blank cell if no row in db
            {
                // The bar starts at (360, 455).
                rect1.Draw(page, new System.Drawing.PointF(xPos - 5, yPos));

                graphics.DrawString(labelTitle, fontTV, PdfBrushes.White, new System.Drawing.RectangleF(xPos, yPos + 4, labelInnerWidth, 8), strFormat3);
                graphics.DrawString(model, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 14, labelInnerWidth, 7), strFormat3);  //has bold
                                      
                graphics.DrawString(labelDetailText, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight -21), strFormat4);
                graphics.DrawString(desc, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((-2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight - 21), strFormat2);

                graphics.DrawString(pn, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 44, labelInnerWidth, 7), strFormat3);
            }

            // Cell BE
            xPos = (labelWidth + labelInnerWidth) * 6 + 5;
            // Row H, column 7, the last of row H: xPos 437 and yPos 455.
            yPos = ((labelHeight) + labelInnerHeight) * 7;
            model = vm.strH7_model;
            pn = "PN: " + vm.strH7_pn;
            desc = vm.strH7_desc;
            hasBeenPrinted = vm.H7_isprinted;

            if (!hasBeenPrinted & desc != "")  // aka make blank cell if no row in db
            {
                rect1.Draw(page, new System.Drawing.PointF(xPos - 5, yPos));

                graphics.DrawString(labelTitle, fontTV, PdfBrushes.White, new System.Drawing.RectangleF(xPos, yPos + 4, labelInnerWidth, 8), strFormat3);
                graphics.DrawString(model, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 14, labelInnerWidth, 7), strFormat3);  //has bold
                                      
                graphics.DrawString(labelDetailText, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight -21), strFormat4);
                graphics.DrawString(desc, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((-2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight - 21), strFormat2);

                // The PN line spans y 499 to 506 and ends row H.
                graphics.DrawString(pn, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 44, labelInnerWidth, 7), strFormat3);
            }

            // Cell BF - new row 9
            xPos = 0 + 5;
            yPos = ((labelHeight) + labelInnerHeight) * 8;
            model = vm.strI1_model;
            pn = "PN: " + vm.strI1_pn;
            desc = vm.strI1_desc;
            hasBeenPrinted = vm.I1_isprinted;

            if (!hasBeenPrinted & desc != "")  // aka make blank cell if no row in db
            {
                // The bar covers y 520 to 533.
                rect1.Draw(page, new System.Drawing.PointF(xPos - 5, yPos));

                graphics.DrawString(labelTitle, fontTV, PdfBrushes.White, new System.Drawing.RectangleF(xPos, yPos + 4, labelInnerWidth, 8), strFormat3);
                graphics.DrawString(model, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 14, labelInnerWidth, 7), strFormat3);  //has bold
                                      
                graphics.DrawString(labelDetailText, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight -21), strFormat4);
                graphics.DrawString(desc, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((-2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight - 21), strFormat2);

                graphics.DrawString(pn, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 44, labelInnerWidth, 7), strFormat3);
            }

            // Cell BG
            xPos = labelWidth + labelInnerWidth + 5;
            // Row I, column 2: xPos 77 and yPos 520.
            yPos = ((labelHeight) + labelInnerHeight) * 8;
            model = vm.strI2_model;
            pn = "PN: " + vm.strI2_pn;
            desc = vm.strI2_desc;
            hasBeenPrinted = vm.I2_isprinted;

            if (!hasBeenPrinted & desc != "")  // aka make blank cell if no row in db
            {
                rect1.Draw(page, new System.Drawing.PointF(xPos - 5, yPos));

                graphics.DrawString(labelTitle, fontTV, PdfBrushes.White, new System.Drawing.RectangleF(xPos, yPos + 4, labelInnerWidth, 8), strFormat3);
                graphics.DrawString(model, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 14, labelInnerWidth, 7), strFormat3);  //has bold                  

                graphics.DrawString(labelDetailText, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight -21), strFormat4);
                graphics.DrawString(desc, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((-2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight - 21), strFormat2);

                // The PN box spans y 564 to 571.
                graphics.DrawString(pn, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 44, labelInnerWidth, 7), strFormat3);
            }

            // Cell BH
            xPos = (labelWidth + labelInnerWidth) * 2 + 5;
            // Row I, column 3: xPos 149 and yPos 520.
            yPos = ((labelHeight) + labelInnerHeight) * 8;
            model = vm.strI3_model;
            pn = "PN: " + vm.strI3_pn;
            desc = vm.strI3_desc;
            hasBeenPrinted = vm.I3_isprinted;

            if (!hasBeenPrinted & desc != "")  // aka make blank cell if no row in db
            {
                rect1.Draw(page, new System.Drawing.PointF(xPos - 5, yPos));

                // The title box spans y 524 to 532.
                graphics.DrawString(labelTitle, fontTV, PdfBrushes.White, new System.Drawing.RectangleF(xPos, yPos + 4, labelInnerWidth, 8), strFormat3);
                graphics.DrawString(model, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 14, labelInnerWidth, 7), strFormat3);  //has bold    

                graphics.DrawString(labelDetailText, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight -21), strFormat4);
                graphics.DrawString(desc, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((-2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight - 21), strFormat2);

                graphics.DrawString(pn, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 44, labelInnerWidth, 7), strFormat3);
            }

            // Cell BI
            xPos = (labelWidth + labelInnerWidth) * 3 + 5;
            // Row I, column 4: xPos 221 and yPos 520.
            yPos = ((labelHeight) + labelInnerHeight) * 8;
            model = vm.strI4_model;
            pn = "PN: " + vm.strI4_pn;
            desc = vm.strI4_desc;
            hasBeenPrinted = vm.I4_isprinted;

            // This test reads I4's flag and description.
            if (!hasBeenPrinted & desc != "")  // aka make blank cell if no row in db
            {
                rect1.Draw(page, new System.Drawing.PointF(xPos - 5, yPos));

                graphics.DrawString(labelTitle, fontTV, PdfBrushes.White, new System.Drawing.RectangleF(xPos, yPos + 4, labelInnerWidth, 8), strFormat3);
                graphics.DrawString(model, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 14, labelInnerWidth, 7), strFormat3);  //has bold                  

                graphics.DrawString(labelDetailText, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight -21), strFormat4);
                graphics.DrawString(desc, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((-2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight - 21), strFormat2);

                graphics.DrawString(pn, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 44, labelInnerWidth, 7), strFormat3);
            }

            // Cell BJ
            xPos = (labelWidth + labelInnerWidth) * 4 + 5;
            // Row I, column 5: xPos 293 and yPos 520.
            yPos = ((labelHeight) + labelInnerHeight) * 8;
            model = vm.strI5_model;
            pn = "PN: " + vm.strI5_pn;
            desc = vm.strI5_desc;
            hasBeenPrinted = vm.I5_isprinted;

            if (!hasBeenPrinted & desc != "")  // aka make blank cell if no row in db
            {
                rect1.Draw(page, new System.Drawing.PointF(xPos - 5, yPos));

                graphics.DrawString(labelTitle, fontTV, PdfBrushes.White, new System.Drawing.RectangleF(xPos, yPos + 4, labelInnerWidth, 8), strFormat3);
                graphics.DrawString(model, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 14, labelInnerWidth, 7), strFormat3);  //has bold                  

                // The caption box spans y 540 to 570.429.
                graphics.DrawString(labelDetailText, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight -21), strFormat4);
                graphics.DrawString(desc, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((-2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight - 21), strFormat2);

                graphics.DrawString(pn, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 44, labelInnerWidth, 7), strFormat3);
            }

            // Cell BK
            xPos = (labelWidth + labelInnerWidth) * 5 + 5;
            // Row I, column 6: xPos 365 and yPos 520.
            yPos = ((labelHeight) + labelInnerHeight) * 8;
            model = vm.strI6_model;
            pn = "PN: " + vm.strI6_pn;
            desc = vm.strI6_desc;
            hasBeenPrinted = vm.I6_isprinted;

            if (!hasBeenPrinted & desc != "")  // aka make blank cell if no row in db
            {
                rect1.Draw(page, new System.Drawing.PointF(xPos - 5, yPos));

                graphics.DrawString(labelTitle, fontTV, PdfBrushes.White, new System.Drawing.RectangleF(xPos, yPos + 4, labelInnerWidth, 8), strFormat3);
                graphics.DrawString(model, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 14, labelInnerWidth, 7), strFormat3);  //has bold                  

                graphics.DrawString(labelDetailText, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight -21), strFormat4);
                // desc spans x 363 to 420.143.
                graphics.DrawString(desc, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((-2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight - 21), strFormat2);

                graphics.DrawString(pn, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 44, labelInnerWidth, 7), strFormat3);
            }

            // Cell BL
            xPos = (labelWidth + labelInnerWidth) * 6 + 5;
            // Row I, column 7, the last of row I: xPos 437 and yPos 520.
            yPos = ((labelHeight) + labelInnerHeight) * 8;
            model = vm.strI7_model;
            pn = "PN: " + vm.strI7_pn;
            desc = vm.strI7_desc;
            hasBeenPrinted = vm.I7_isprinted;

            if (!hasBeenPrinted & desc != "")  // aka make blank cell if no row in db
            {
                rect1.Draw(page, new System.Drawing.PointF(xPos - 5, yPos));

                graphics.DrawString(labelTitle, fontTV, PdfBrushes.White, new System.Drawing.RectangleF(xPos, yPos + 4, labelInnerWidth, 8), strFormat3);
                graphics.DrawString(model, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 14, labelInnerWidth, 7), strFormat3);  //has bold  
                                      
                graphics.DrawString(labelDetailText, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight -21), strFormat4);
                graphics.DrawString(desc, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((-2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight - 21), strFormat2);

                // The PN line spans y 564 to 571 and ends row I.
                graphics.DrawString(pn, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 44, labelInnerWidth, 7), strFormat3);
            }

            // now goes to J

            // Cell BM - new row 10
            xPos = 0 + 5;
            // Row J begins: xPos 5 and yPos = 65 × 9 = 585.
            yPos = ((labelHeight) + labelInnerHeight) * 9;
            model = vm.strJ1_model;
            pn = "PN: " + vm.strJ1_pn;
            desc = vm.strJ1_desc;
            hasBeenPrinted = vm.J1_isprinted;

            if (!hasBeenPrinted & desc != "")  // aka make blank cell if no row in db
            {
                // The bar covers y 585 to 598.
                rect1.Draw(page, new System.Drawing.PointF(xPos - 5, yPos));

                graphics.DrawString(labelTitle, fontTV, PdfBrushes.White, new System.Drawing.RectangleF(xPos, yPos + 4, labelInnerWidth, 8), strFormat3);
                graphics.DrawString(model, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 14, labelInnerWidth, 7), strFormat3);  //has bold

                graphics.DrawString(labelDetailText, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight -21), strFormat4);
                graphics.DrawString(desc, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((-2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight - 21), strFormat2);

                graphics.DrawString(pn, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 44, labelInnerWidth, 7), strFormat3);
            }

            // Cell BN
            xPos = labelWidth + labelInnerWidth + 5;
            // Row J, column 2: xPos 77 and yPos 585.
            yPos = ((labelHeight) + labelInnerHeight) * 9;
            model = vm.strJ2_model;
            pn = "PN: " + vm.strJ2_pn;
            desc = vm.strJ2_desc;
            hasBeenPrinted = vm.J2_isprinted;

            if (!hasBeenPrinted & desc != "")  // aka make blank cell if no row in db
            {
                rect1.Draw(page, new System.Drawing.PointF(xPos - 5, yPos));

                graphics.DrawString(labelTitle, fontTV, PdfBrushes.White, new System.Drawing.RectangleF(xPos, yPos + 4, labelInnerWidth, 8), strFormat3);
                graphics.DrawString(model, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 14, labelInnerWidth, 7), strFormat3);  //has bold

                graphics.DrawString(labelDetailText, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight -21), strFormat4);
                graphics.DrawString(desc, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((-2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight - 21), strFormat2);

                // The PN box spans y 629 to 636.
                graphics.DrawString(pn, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 44, labelInnerWidth, 7), strFormat3);
            }

            // Cell BO
            xPos = (labelWidth + labelInnerWidth) * 2 + 5;
            // Row J, column 3: xPos 149 and yPos 585.
            yPos = ((labelHeight) + labelInnerHeight) * 9;
            model = vm.strJ3_model;
            pn = "PN: " + vm.strJ3_pn;
            desc = vm.strJ3_desc;
            hasBeenPrinted = vm.J3_isprinted;

            if (!hasBeenPrinted & desc != "")  // aka make blank cell if no row in db
            {
                rect1.Draw(page, new System.Drawing.PointF(xPos - 5, yPos));

                graphics.DrawString(labelTitle, fontTV, PdfBrushes.White, new System.Drawing.RectangleF(xPos, yPos + 4, labelInnerWidth, 8), strFormat3);
                // The model line sits at y 599 to 606.
                graphics.DrawString(model, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 14, labelInnerWidth, 7), strFormat3);  //has bold

                graphics.DrawString(labelDetailText, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight -21), strFormat4);
                graphics.DrawString(desc, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((-2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight - 21), strFormat2);

                graphics.DrawString(pn, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 44, labelInnerWidth, 7), strFormat3);
            }

            // Cell BP
            xPos = (labelWidth + labelInnerWidth) * 3 + 5;
            // Row J, column 4: xPos 221 and yPos 585.
            yPos = ((labelHeight) + labelInnerHeight) * 9;
            model = vm.strJ4_model;
            pn = "PN: " + vm.strJ4_pn;
            desc = vm.strJ4_desc;
            hasBeenPrinted = vm.J4_isprinted;

            // This test reads J4's flag and description.
            if (!hasBeenPrinted & desc != "")  // aka make blank cell if no row in db
            {
                rect1.Draw(page, new System.Drawing.PointF(xPos - 5, yPos));

                graphics.DrawString(labelTitle, fontTV, PdfBrushes.White, new System.Drawing.RectangleF(xPos, yPos + 4, labelInnerWidth, 8), strFormat3);
                graphics.DrawString(model, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 14, labelInnerWidth, 7), strFormat3);  //has bold

                graphics.DrawString(labelDetailText, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight -21), strFormat4);
                graphics.DrawString(desc, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((-2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight - 21), strFormat2);

                graphics.DrawString(pn, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 44, labelInnerWidth, 7), strFormat3);
            }

            // Cell BQ
            xPos = (labelWidth + labelInnerWidth) * 4 + 5;
            // Row J, column 5: xPos 293 and yPos 585.
            yPos = ((labelHeight) + labelInnerHeight) * 9;
            model = vm.strJ5_model;
            pn = "PN: " + vm.strJ5_pn;
            desc = vm.strJ5_desc;
            hasBeenPrinted = vm.J5_isprinted;

            if (!hasBeenPrinted & desc != "")  // aka make blank cell if no row in db
            {
                rect1.Draw(page, new System.Drawing.PointF(xPos - 5, yPos));

                graphics.DrawString(labelTitle, fontTV, PdfBrushes.White, new System.Drawing.RectangleF(xPos, yPos + 4, labelInnerWidth, 8), strFormat3);
                graphics.DrawString(model, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 14, labelInnerWidth, 7), strFormat3);  //has bold                  

                graphics.DrawString(labelDetailText, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight -21), strFormat4);
                // The desc box spans y 605 to 635.429.
                graphics.DrawString(desc, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((-2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight - 21), strFormat2);

                graphics.DrawString(pn, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 44, labelInnerWidth, 7), strFormat3);
            }

            // Cell BR
            xPos = (labelWidth + labelInnerWidth) * 5 + 5;
            // Row J, column 6: xPos 365 and yPos 585.
            yPos = ((labelHeight) + labelInnerHeight) * 9;
            model = vm.strJ6_model;
            pn = "PN: " + vm.strJ6_pn;
            desc = vm.strJ6_desc;
            hasBeenPrinted = vm.J6_isprinted;

            if (!hasBeenPrinted & desc != "")  // aka make blank cell if no row in db
            {
                // The bar starts at (360, 585).
                rect1.Draw(page, new System.Drawing.PointF(xPos - 5, yPos));

                graphics.DrawString(labelTitle, fontTV, PdfBrushes.White, new System.Drawing.RectangleF(xPos, yPos + 4, labelInnerWidth, 8), strFormat3);
                graphics.DrawString(model, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 14, labelInnerWidth, 7), strFormat3);  //has bold

                graphics.DrawString(labelDetailText, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight -21), strFormat4);
                graphics.DrawString(desc, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((-2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight - 21), strFormat2);

                graphics.DrawString(pn, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 44, labelInnerWidth, 7), strFormat3);
            }

            // Cell BS
            xPos = (labelWidth + labelInnerWidth) * 6 + 5;
            // Row J, column 7, the last of row J: xPos 437 and yPos 585.
            yPos = ((labelHeight) + labelInnerHeight) * 9;
            model = vm.strJ7_model;
            pn = "PN: " + vm.strJ7_pn;
            desc = vm.strJ7_desc;
            hasBeenPrinted = vm.J7_isprinted;

            if (!hasBeenPrinted & desc != "")  // aka make blank cell if no row in db
            {
                rect1.Draw(page, new System.Drawing.PointF(xPos - 5, yPos));

                graphics.DrawString(labelTitle, fontTV, PdfBrushes.White, new System.Drawing.RectangleF(xPos, yPos + 4, labelInnerWidth, 8), strFormat3);
                graphics.DrawString(model, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 14, labelInnerWidth, 7), strFormat3);  //has bold  
                                      
                graphics.DrawString(labelDetailText, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight -21), strFormat4);
                graphics.DrawString(desc, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((-2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight - 21), strFormat2);

                // The PN line spans y 629 to 636 and ends row J.
                graphics.DrawString(pn, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 44, labelInnerWidth, 7), strFormat3);
            }
            // Cell BT - new row 11
            xPos = 0 + 5;
            // Row K, the last row, begins: xPos 5 and yPos = 65 × 10 = 650.
            yPos = ((labelHeight) + labelInnerHeight) * 10;
            model = vm.strK1_model;
            pn = "PN: " + vm.strK1_pn;
            desc = vm.strK1_desc;
            hasBeenPrinted = vm.K1_isprinted;

            if (!hasBeenPrinted & desc != "")  // aka make blank cell if no row in db
            {
                // The bar covers y 650 to 663.
                rect1.Draw(page, new System.Drawing.PointF(xPos - 5, yPos));

                graphics.DrawString(labelTitle, fontTV, PdfBrushes.White, new System.Drawing.RectangleF(xPos, yPos + 4, labelInnerWidth, 8), strFormat3);
                graphics.DrawString(model, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 14, labelInnerWidth, 7), strFormat3);  //has bold                  

                graphics.DrawString(labelDetailText, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight -21), strFormat4);
                graphics.DrawString(desc, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((-2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight - 21), strFormat2);

                graphics.DrawString(pn, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 44, labelInnerWidth, 7), strFormat3);
            }

            // Cell BU
            xPos = labelWidth + labelInnerWidth + 5;
            // Row K, column 2: xPos 77 and yPos 650.
            yPos = ((labelHeight) + labelInnerHeight) * 10;
            model = vm.strK2_model;
            pn = "PN: " + vm.strK2_pn;
            desc = vm.strK2_desc;
            hasBeenPrinted = vm.K2_isprinted;

            if (!hasBeenPrinted & desc != "")  // aka make blank cell if no row in db
            {
                rect1.Draw(page, new System.Drawing.PointF(xPos - 5, yPos));

                graphics.DrawString(labelTitle, fontTV, PdfBrushes.White, new System.Drawing.RectangleF(xPos, yPos + 4, labelInnerWidth, 8), strFormat3);
                graphics.DrawString(model, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 14, labelInnerWidth, 7), strFormat3);  //has bold

                graphics.DrawString(labelDetailText, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight -21), strFormat4);
                graphics.DrawString(desc, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((-2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight - 21), strFormat2);

                // The PN box spans y 694 to 701.
                graphics.DrawString(pn, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 44, labelInnerWidth, 7), strFormat3);
            }

            // Cell BV
            xPos = (labelWidth + labelInnerWidth) * 2 + 5;
            // Row K, column 3: xPos 149 and yPos 650.
            yPos = ((labelHeight) + labelInnerHeight) * 10;
            model = vm.strK3_model;
            pn = "PN: " + vm.strK3_pn;
            desc = vm.strK3_desc;
            hasBeenPrinted = vm.K3_isprinted;

            if (!hasBeenPrinted & desc != "")  // aka make blank cell if no row in db
            {
                rect1.Draw(page, new System.Drawing.PointF(xPos - 5, yPos));

                graphics.DrawString(labelTitle, fontTV, PdfBrushes.White, new System.Drawing.RectangleF(xPos, yPos + 4, labelInnerWidth, 8), strFormat3);
                // The model line sits at y 664 to 671.
                graphics.DrawString(model, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 14, labelInnerWidth, 7), strFormat3);  //has bold

                graphics.DrawString(labelDetailText, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight -21), strFormat4);
                graphics.DrawString(desc, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((-2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight - 21), strFormat2);

                graphics.DrawString(pn, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 44, labelInnerWidth, 7), strFormat3);
            }

            // Cell BW
            xPos = (labelWidth + labelInnerWidth) * 3 + 5;
            // Row K, column 4: xPos 221 and yPos 650.
            yPos = ((labelHeight) + labelInnerHeight) * 10;
            model = vm.strK4_model;
            pn = "PN: " + vm.strK4_pn;
            desc = vm.strK4_desc;
            hasBeenPrinted = vm.K4_isprinted;

            // This test reads K4's flag and description.
            if (!hasBeenPrinted & desc != "")  // aka make blank cell if no row in db
            {
                rect1.Draw(page, new System.Drawing.PointF(xPos - 5, yPos));

                graphics.DrawString(labelTitle, fontTV, PdfBrushes.White, new System.Drawing.RectangleF(xPos, yPos + 4, labelInnerWidth, 8), strFormat3);
                graphics.DrawString(model, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 14, labelInnerWidth, 7), strFormat3);  //has bold

                graphics.DrawString(labelDetailText, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight -21), strFormat4);
                graphics.DrawString(desc, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((-2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight - 21), strFormat2);

                graphics.DrawString(pn, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 44, labelInnerWidth, 7), strFormat3);
            }

            // Cell BX
            xPos = (labelWidth + labelInnerWidth) * 4 + 5;
            // Row K, column 5: xPos 293 and yPos 650.
            yPos = ((labelHeight) + labelInnerHeight) * 10;
            model = vm.strK5_model;
            pn = "PN: " + vm.strK5_pn;
            desc = vm.strK5_desc;
            hasBeenPrinted = vm.K5_isprinted;

            if (!hasBeenPrinted & desc != "")  // aka make blank cell if no row in db
            {
                rect1.Draw(page, new System.Drawing.PointF(xPos - 5, yPos));

                graphics.DrawString(labelTitle, fontTV, PdfBrushes.White, new System.Drawing.RectangleF(xPos, yPos + 4, labelInnerWidth, 8), strFormat3);
                graphics.DrawString(model, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 14, labelInnerWidth, 7), strFormat3);  //has bold                  

                graphics.DrawString(labelDetailText, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight -21), strFormat4);
                // The desc box spans y 670 to 700.429.
                graphics.DrawString(desc, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((-2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight - 21), strFormat2);

                graphics.DrawString(pn, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 44, labelInnerWidth, 7), strFormat3);
            }

            // Cell BY
            xPos = (labelWidth + labelInnerWidth) * 5 + 5;
            // Row K, column 6: xPos 365 and yPos 650.
            yPos = ((labelHeight) + labelInnerHeight) * 10;
            model = vm.strK6_model;
            pn = "PN: " + vm.strK6_pn;
            desc = vm.strK6_desc;
            hasBeenPrinted = vm.K6_isprinted;

            if (!hasBeenPrinted & desc != "")  // aka make blank cell if no row in db
            {
                // The bar starts at (360, 650).
                rect1.Draw(page, new System.Drawing.PointF(xPos - 5, yPos));

                graphics.DrawString(labelTitle, fontTV, PdfBrushes.White, new System.Drawing.RectangleF(xPos, yPos + 4, labelInnerWidth, 8), strFormat3);
                graphics.DrawString(model, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 14, labelInnerWidth, 7), strFormat3);  //has bold                  

                graphics.DrawString(labelDetailText, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight -21), strFormat4);
                graphics.DrawString(desc, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((-2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight - 21), strFormat2);

                graphics.DrawString(pn, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 44, labelInnerWidth, 7), strFormat3);
            }

            // Cell BZ
            xPos = (labelWidth + labelInnerWidth) * 6 + 5;
            // Row K, column 7 is the 77th and final cell: xPos 437 and yPos 650.
            yPos = ((labelHeight) + labelInnerHeight) * 10;
            model = vm.strK7_model;
            pn = "PN: " + vm.strK7_pn;
            desc = vm.strK7_desc;
            hasBeenPrinted = vm.K7_isprinted;

            if (!hasBeenPrinted & desc != "")  // aka make blank cell if no row in db
            {
                rect1.Draw(page, new System.Drawing.PointF(xPos - 5, yPos));

                graphics.DrawString(labelTitle, fontTV, PdfBrushes.White, new System.Drawing.RectangleF(xPos, yPos + 4, labelInnerWidth, 8), strFormat3);
                graphics.DrawString(model, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 14, labelInnerWidth, 7), strFormat3);  //has bold                                      
                graphics.DrawString(labelDetailText, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight -21), strFormat4);
                graphics.DrawString(desc, fontH, PdfBrushes.Black, new System.Drawing.RectangleF((-2 + xPos), yPos + 20, labelInnerWidth, labelInnerHeight - 21), strFormat2);

                // This PN box ends at y 701, the lowest text on the page; with the top margin
                // added it has to stay within 792.
                graphics.DrawString(pn, fontH2, PdfBrushes.Black, new System.Drawing.RectangleF(xPos, yPos + 44, labelInnerWidth, 7), strFormat3);
            }
            
            /////////////////////////////////
            //after filling with all products, saving as PDF locally
            //to serve as print preview document
            /////////////////////////////////

            string tmpPdfFile = System.IO.Path.GetTempFileName();
            // GetTempFileName creates an empty, uniquely named .tmp file and returns its path.
            // Save then writes the PDF into that file, which keeps the .tmp name.
            doc.Save(tmpPdfFile);
            // Close(true) closes the document and releases its objects, so doc is not used after
            // this line. The preview works only from the saved file.
            doc.Close(true);
                        
            // A new preview window is created on each call, so repeated prints open separate
            // windows.
            PrintPreview dlg3 = new PrintPreview();
            // The path is the application domain's base directory with a backslash appended.
            string basePath = AppDomain.CurrentDomain.BaseDirectory + "\\";
            dlg3.pdfviewer1.ReferencePath = basePath;
            // The Pdfium rendering engine is selected before Load, so the file is rendered with it
            // from the start.
            dlg3.pdfviewer1.RenderingEngine = Syncfusion.Windows.PdfViewer.PdfRenderingEngine.Pdfium;
            // Load reads the temp file written above, so it has to come after Save; before that,
            // the file exists but is empty.
            dlg3.pdfviewer1.Load(tmpPdfFile);
            // FitPage scales the whole Letter page into the viewer, so the full 7 by 11 grid is
            // visible at once.
            dlg3.pdfviewer1.ZoomMode = Syncfusion.Windows.PdfViewer.ZoomMode.FitPage;
            // Show opens the window without blocking, so PrintLabel returns while the preview
            // stays open.
            dlg3.Show();           

        } //END PRINT METHOD    
    }
}
