// Small working replacement of the outside PDF library (namespace Syncfusion.Pdf.Graphics), handing
// on to PDFsharp 6: text at a point or laid out in a rectangle, fonts, brushes, images from files and
// filled rectangles. Only the members the program's built files call.
using System;
using System.Collections.Generic;
using System.Drawing;
using PdfSharp.Drawing;
using PdfSharp.Fonts;

namespace Syncfusion.Pdf.Graphics
{
    public class PdfGraphics
    {
        internal readonly XGraphics Gfx;
        // Width and height inside the page margins, in points.
        internal readonly SizeF ClientSize;

        internal PdfGraphics(XGraphics gfx, SizeF clientSize)
        {
            Gfx = gfx;
            ClientSize = clientSize;
        }

        public void DrawString(string s, PdfFont font, PdfBrush brush, PointF point)
        {
            DrawString(s, font, brush, new RectangleF(point, SizeF.Empty), null);
        }

        // A zero width or height leaves the text unbounded that way. Lines break at line breaks
        // and, in a bounded width, between words; lines that start below the rectangle are left out.
        // RightToLeft is kept, but PDFsharp lays text out left to right only, so it changes
        // nothing; Alignment alone places each line.
        public void DrawString(string s, PdfFont font, PdfBrush brush, RectangleF layoutRectangle, PdfStringFormat format)
        {
            format ??= new PdfStringFormat();
            List<string> lines = Lines(s, font.Font, layoutRectangle.Width);
            double lineHeight = font.Font.GetHeight();
            double y = layoutRectangle.Y;
            if (layoutRectangle.Height > 0)
                y += (layoutRectangle.Height - lines.Count * lineHeight) * (int)format.LineAlignment / 2;
            foreach (string line in lines)
            {
                if (layoutRectangle.Height > 0 && y >= layoutRectangle.Bottom)
                    break;
                double x = layoutRectangle.X;
                if (layoutRectangle.Width > 0)
                    x += (layoutRectangle.Width - Gfx.MeasureString(line, font.Font).Width) * (int)format.Alignment / 2;
                Gfx.DrawString(line, font.Font, brush.Brush, x, y, XStringFormats.TopLeft);
                y += lineHeight;
            }
        }

        internal List<string> Lines(string s, XFont font, float width)
        {
            List<string> lines = new List<string>();
            foreach (string paragraph in (s ?? "").Split(new[] { "\r\n", "\n", "\r" }, StringSplitOptions.None))
            {
                string line = "";
                foreach (string word in paragraph.Split(' '))
                {
                    string longer = line.Length == 0 ? word : line + " " + word;
                    if (width > 0 && line.Length > 0 && Gfx.MeasureString(longer.TrimEnd(), font).Width > width)
                    {
                        lines.Add(line.TrimEnd());
                        line = word;
                    }
                    else
                        line = longer;
                }
                lines.Add(line.TrimEnd());
            }
            return lines;
        }

        // Without a size the image keeps its own size in points, from its pixels and resolution.
        public void DrawImage(PdfImage image, float x, float y)
        {
            Gfx.DrawImage(image.Image, x, y);
        }

        public void DrawImage(PdfImage image, float x, float y, float width, float height)
        {
            Gfx.DrawImage(image.Image, x, y, width, height);
        }
    }

    public abstract class PdfFont
    {
        // PDFsharp's own list of Windows fonts lacks Tahoma, which the labels use, so the fonts are
        // found among those installed, once, before the first font is made.
        static PdfFont()
        {
            GlobalFontSettings.FontResolver = new InstalledFontResolver();
        }

        internal readonly XFont Font;

        private protected PdfFont(string familyName, float size, XFontStyleEx style)
        {
            Font = new XFont(familyName, size, style);
        }
    }

    public class PdfStandardFont : PdfFont
    {
        // TimesRoman, the one family there is, is drawn with the installed Times New Roman.
        public PdfStandardFont(PdfFontFamily fontFamily, float size)
            : base("Times New Roman", size, XFontStyleEx.Regular)
        {
        }

        public PdfStandardFont(PdfFontFamily fontFamily, float size, PdfFontStyle style)
            : base("Times New Roman", size, style == PdfFontStyle.Bold ? XFontStyleEx.Bold : XFontStyleEx.Regular)
        {
        }
    }

    public class PdfTrueTypeFont : PdfFont
    {
        public PdfTrueTypeFont(Font font)
            : base(font.Name, font.SizeInPoints, (font.Bold ? XFontStyleEx.Bold : XFontStyleEx.Regular) | (font.Italic ? XFontStyleEx.Italic : XFontStyleEx.Regular))
        {
        }
    }

    public enum PdfFontFamily
    {
        TimesRoman
    }

    public enum PdfFontStyle
    {
        Bold = 1
    }

    public class PdfBrush
    {
        internal readonly XBrush Brush;

        internal PdfBrush(XBrush brush)
        {
            Brush = brush;
        }
    }

    public sealed class PdfBrushes
    {
        public static PdfBrush Black { get; } = new PdfBrush(XBrushes.Black);

        public static PdfBrush White { get; } = new PdfBrush(XBrushes.White);
    }

    public sealed class PdfStringFormat
    {
        public PdfTextAlignment Alignment { get; set; }

        public PdfVerticalAlignment LineAlignment { get; set; }

        public bool RightToLeft { get; set; }
    }

    // The values are the halves of the free width (or height) put before the text.
    public enum PdfTextAlignment
    {
        Left = 0,
        Center = 1,
        Right = 2
    }

    // Like PdfTextAlignment; the default 0 is the top.
    public enum PdfVerticalAlignment
    {
        Middle = 1
    }

    public abstract class PdfImage
    {
        internal XImage Image { get; private protected set; }
    }

    public class PdfBitmap : PdfImage
    {
        public PdfBitmap(string path)
        {
            Image = XImage.FromFile(path);
        }
    }

    public class PdfRectangle
    {
        private readonly RectangleF rectangle;

        public PdfRectangle(RectangleF rectangle)
        {
            this.rectangle = rectangle;
        }

        public PdfBrush Brush { get; set; }

        // Fills the rectangle moved by location, in the page's margin coordinates.
        public void Draw(PdfPage page, PointF location)
        {
            page.Graphics.Gfx.DrawRectangle(Brush.Brush, location.X + rectangle.X, location.Y + rectangle.Y, rectangle.Width, rectangle.Height);
        }
    }
}
