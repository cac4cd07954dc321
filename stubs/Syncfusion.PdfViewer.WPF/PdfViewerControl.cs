// Stand-in for Syncfusion's PDF viewer control: it renders no PDF. Load shows the path of the
// loaded file as the control's content, so the preview window tells where the PDF was written.
using System.Windows.Controls;

namespace Syncfusion.Windows.PdfViewer
{
    public class PdfViewerControl : ContentControl
    {
        public string ReferencePath { get; set; }

        public PdfRenderingEngine RenderingEngine { get; set; }

        public ZoomMode ZoomMode { get; set; }

        public void Load(string filePath)
        {
            Content = filePath;
        }
    }

    public enum PdfRenderingEngine
    {
        Pdfium,
        SfPdf,
        Syncfusion,
    }

    public enum ZoomMode
    {
        FitPage,
    }
}
