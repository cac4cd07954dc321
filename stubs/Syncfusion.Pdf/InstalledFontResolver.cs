// Part of the small working replacement of the outside PDF library on PDFsharp 6: finds a font
// among those installed on Windows through WPF and hands its file to PDFsharp.
using System.IO;
using System.Windows;
using System.Windows.Media;
using PdfSharp.Fonts;

namespace Syncfusion.Pdf.Graphics
{
    internal class InstalledFontResolver : IFontResolver
    {
        // The face name is the font file's path; null if no such font is installed.
        public FontResolverInfo ResolveTypeface(string familyName, bool bold, bool italic)
        {
            Typeface typeface = new Typeface(new FontFamily(familyName), italic ? FontStyles.Italic : FontStyles.Normal,
                bold ? FontWeights.Bold : FontWeights.Normal, FontStretches.Normal);
            if (!typeface.TryGetGlyphTypeface(out GlyphTypeface glyphTypeface))
                return null;
            return new FontResolverInfo(glyphTypeface.FontUri.LocalPath, false, (glyphTypeface.StyleSimulations & StyleSimulations.ItalicSimulation) != 0);
        }

        public byte[] GetFont(string faceName)
        {
            return File.ReadAllBytes(faceName);
        }
    }
}
