// Small working replacement of the outside PDF library (namespace Syncfusion.Pdf), handing on to
// PDFsharp 6: a document of pages with size, orientation and margins, saved to a file. Only the
// members the program's built files call.
using System.Collections.Generic;
using System.Drawing;
using PdfSharp.Drawing;
using Syncfusion.Pdf.Graphics;

namespace Syncfusion.Pdf
{
    public class PdfDocument
    {
        internal readonly PdfSharp.Pdf.PdfDocument Document = new PdfSharp.Pdf.PdfDocument();

        public PdfDocument()
        {
            Pages = new PdfDocumentPageCollection(this);
        }

        public PdfPageSettings PageSettings { get; set; } = new PdfPageSettings();

        public PdfDocumentPageCollection Pages { get; }

        public void Save(string filename)
        {
            // A page's drawing is complete only when its XGraphics is disposed.
            foreach (PdfPage page in Pages.List)
                page.Graphics.Gfx.Dispose();
            Document.Save(filename);
        }

        public void Close(bool completely)
        {
            Document.Dispose();
        }
    }

    public class PdfDocumentPageCollection
    {
        private readonly PdfDocument document;
        internal readonly List<PdfPage> List = new List<PdfPage>();

        internal PdfDocumentPageCollection(PdfDocument document)
        {
            this.document = document;
        }

        // The page takes the document's page settings as they are now.
        public PdfPage Add()
        {
            PdfPage page = new PdfPage(document.Document.AddPage(), document.PageSettings);
            List.Add(page);
            return page;
        }
    }

    public class PdfPage
    {
        internal PdfPage(PdfSharp.Pdf.PdfPage page, PdfPageSettings settings)
        {
            float width = settings.Size.Width, height = settings.Size.Height;
            if ((settings.Orientation == PdfPageOrientation.Landscape) != (width > height))
                (width, height) = (height, width);
            page.Width = XUnit.FromPoint(width);
            page.Height = XUnit.FromPoint(height);

            // Drawing coordinates count from the top-left corner of the margins.
            PdfMargins margins = settings.Margins;
            XGraphics gfx = XGraphics.FromPdfPage(page);
            gfx.TranslateTransform(margins.Left, margins.Top);
            Graphics = new PdfGraphics(gfx, new SizeF(width - margins.Left - margins.Right, height - margins.Top - margins.Bottom));
        }

        public PdfGraphics Graphics { get; }
    }

    public class PdfPageSettings
    {
        public SizeF Size { get; set; } = PdfPageSize.Letter;

        public PdfPageOrientation Orientation { get; set; }

        public PdfMargins Margins { get; set; } = new PdfMargins();
    }

    public class PdfMargins
    {
        public float Left { get; set; }

        public float Top { get; set; }

        public float Right { get; set; }

        public float Bottom { get; set; }

        public float All
        {
            set { Left = Top = Right = Bottom = value; }
        }
    }

    public enum PdfPageOrientation
    {
        Portrait,
        Landscape
    }

    public sealed class PdfPageSize
    {
        // In points, portrait.
        public static readonly SizeF Letter = new SizeF(612, 792);
    }

    public enum PdfGridBuiltinStyle
    {
        PlainTable5
    }
}
