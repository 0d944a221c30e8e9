// Stand-in for iText 7's kernel and IO types (writer, document, page size, fonts, colours, line
// drawer, image data) that the project calls; the layout and the file are handed to PDFsharp.
using System;
using System.IO;
using PdfSharp.Fonts;

namespace iText.Kernel.Pdf
{
    public class PdfWriter : IDisposable
    {
        internal readonly Stream Stream;
        public PdfWriter(string filename) { Stream = new FileStream(filename, FileMode.Create, FileAccess.Write); }
        public void Dispose() => Stream.Dispose();
    }

    public class PdfDocument : IDisposable
    {
        internal readonly PdfWriter Writer;
        public PdfDocument(PdfWriter writer) { Writer = writer; }
        public void Dispose() => Writer.Dispose();
    }
}

namespace iText.Kernel.Geom
{
    public class PageSize
    {
        public static readonly PageSize A4 = new PageSize(595, 842);
        internal readonly float Width, Height;
        private PageSize(float width, float height) { Width = width; Height = height; }
    }
}

namespace iText.Kernel.Font
{
    public class PdfFont
    {
        internal string Family;
        internal bool Bold, Italic;
    }

    public static class PdfFontFactory
    {
        // Standard names such as Helvetica-Bold or Times-BoldItalic: family before the dash, style after it.
        public static PdfFont CreateFont(string fontProgram)
        {
            int dash = fontProgram.IndexOf('-');
            string style = dash < 0 ? "" : fontProgram.Substring(dash + 1);
            return new PdfFont
            {
                Family = dash < 0 ? fontProgram : fontProgram.Substring(0, dash),
                Bold = style.Contains("Bold"),
                Italic = style.Contains("Oblique") || style.Contains("Italic")
            };
        }
    }

    // Every family PdfFontFactory names is drawn with Debian's Liberation Sans (metric twin of Helvetica).
    internal sealed class LiberationFontResolver : IFontResolver
    {
        private const string Dir = "/usr/share/fonts/truetype/liberation/";
        public FontResolverInfo ResolveTypeface(string familyName, bool bold, bool italic) =>
            new FontResolverInfo("LiberationSans-" + (bold ? (italic ? "BoldItalic" : "Bold") : (italic ? "Italic" : "Regular")));
        public byte[] GetFont(string faceName) => File.ReadAllBytes(Dir + faceName + ".ttf");
    }
}

namespace iText.Kernel.Colors
{
    public class DeviceRgb
    {
        internal readonly MigraDoc.DocumentObjectModel.Color Value;
        public DeviceRgb(int r, int g, int b) { Value = new MigraDoc.DocumentObjectModel.Color((byte)r, (byte)g, (byte)b); }
    }

    public static class ColorConstants
    {
        public static readonly DeviceRgb WHITE = new DeviceRgb(255, 255, 255);
        public static readonly DeviceRgb LIGHT_GRAY = new DeviceRgb(192, 192, 192);
    }
}

namespace iText.Kernel.Pdf.Canvas.Draw
{
    public class SolidLine
    {
        internal readonly float LineWidth;
        public SolidLine(float lineWidth) { LineWidth = lineWidth; }
    }
}

namespace iText.IO.Image
{
    public class ImageData
    {
        internal readonly string Path;
        internal ImageData(string path) { Path = path; }
    }

    public static class ImageDataFactory
    {
        public static ImageData Create(string filename) => new ImageData(filename);
    }
}
