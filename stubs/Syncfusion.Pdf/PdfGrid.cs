// Small working replacement of the outside PDF library (namespace Syncfusion.Pdf.Grid), handing on
// to PDFsharp 6: a table filled from a DataTable and drawn as a plain ruled table, a header row of
// the column names over the data rows. Only the members the program's built files call.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using PdfSharp.Drawing;
using Syncfusion.Pdf.Graphics;

namespace Syncfusion.Pdf.Grid
{
    public class PdfGrid
    {
        // Space between a cell's text and its rules, in points.
        private const float Padding = 2;
        private static readonly XPen Rule = new XPen(XColors.Black, 0.5);
        // For the header row, and for rows without a style.
        private static readonly PdfFont DefaultFont = new PdfStandardFont(PdfFontFamily.TimesRoman, 8);
        private object dataSource;

        public PdfGridRowCollection Rows { get; } = new PdfGridRowCollection();

        public PdfGridColumnCollection Columns { get; } = new PdfGridColumnCollection();

        // One column per DataTable column and one row per DataRow, as text.
        public object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                DataTable table = (DataTable)value;
                Columns.List.Clear();
                Rows.List.Clear();
                foreach (DataColumn column in table.Columns)
                    Columns.List.Add(new PdfGridColumn(column.ColumnName));
                foreach (DataRow row in table.Rows)
                    Rows.List.Add(new PdfGridRow(Array.ConvertAll(row.ItemArray, item => Convert.ToString(item))));
            }
        }

        // The style is kept; the table is drawn plain whatever it is.
        public void ApplyBuiltinStyle(PdfGridBuiltinStyle gridStyle)
        {
            BuiltinStyle = gridStyle;
        }

        internal PdfGridBuiltinStyle BuiltinStyle { get; private set; }

        // The columns share the width from location to the right margin equally. A row is as
        // high as its Height, or as its tallest cell text if that is more.
        public void Draw(PdfPage page, PointF location)
        {
            PdfGraphics graphics = page.Graphics;
            float width = (graphics.ClientSize.Width - location.X) / Columns.List.Count;
            float y = location.Y;
            y += DrawRow(graphics, location.X, y, width, Columns.List.ConvertAll(column => column.HeaderText).ToArray(), 0, DefaultFont, PdfBrushes.Black);
            foreach (PdfGridRow row in Rows.List)
                y += DrawRow(graphics, location.X, y, width, row.Cells, row.Height, row.Style?.Font ?? DefaultFont, row.Style?.TextBrush ?? PdfBrushes.Black);
        }

        private float DrawRow(PdfGraphics graphics, float x, float y, float width, string[] cells, float height, PdfFont font, PdfBrush brush)
        {
            foreach (string cell in cells)
                height = Math.Max(height, (float)(graphics.Lines(cell, font.Font, width - 2 * Padding).Count * font.Font.GetHeight()) + 2 * Padding);
            for (int i = 0; i < cells.Length; i++)
            {
                RectangleF text = new RectangleF(x + i * width + Padding, y + Padding, width - 2 * Padding, height - 2 * Padding);
                graphics.DrawString(cells[i], font, brush, text, Columns[i].Format);
                graphics.Gfx.DrawRectangle(Rule, x + i * width, y, width, height);
            }
            return height;
        }
    }

    public class PdfGridRowCollection
    {
        internal readonly List<PdfGridRow> List = new List<PdfGridRow>();

        public PdfGridRow this[int index] => List[index];
    }

    public class PdfGridRow
    {
        internal readonly string[] Cells;

        internal PdfGridRow(string[] cells)
        {
            Cells = cells;
        }

        public float Height { get; set; }

        public PdfGridRowStyle Style { get; set; }
    }

    public class PdfGridColumnCollection
    {
        internal readonly List<PdfGridColumn> List = new List<PdfGridColumn>();

        public PdfGridColumn this[int index] => List[index];
    }

    public class PdfGridColumn
    {
        internal readonly string HeaderText;

        internal PdfGridColumn(string headerText)
        {
            HeaderText = headerText;
        }

        public PdfStringFormat Format { get; set; }
    }

    public class PdfGridRowStyle
    {
        public PdfFont Font { get; set; }

        public PdfBrush TextBrush { get; set; }
    }

    // Made and set by the callers but never handed to the grid.
    public class PdfGridBuiltinStyleSettings
    {
        public bool ApplyStyleForBandedRows { get; set; }

        public bool ApplyStyleForHeaderRow { get; set; }
    }
}
