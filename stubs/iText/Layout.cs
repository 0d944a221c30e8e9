// Stand-in for iText 7's layout API (Document, Paragraph, Text, Table, Cell, Image, LineSeparator,
// borders, alignments) that the project calls: each element is mapped onto MigraDoc's document
// model and Document.Close renders it with PDFsharp into the writer's file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using M = MigraDoc.DocumentObjectModel;
using MT = MigraDoc.DocumentObjectModel.Tables;
using MDS = MigraDoc.DocumentObjectModel.Shapes;

namespace iText.Layout.Properties
{
    public enum TextAlignment { LEFT, CENTER, RIGHT }
    public enum HorizontalAlignment { LEFT, CENTER, RIGHT }
}

namespace iText.Layout.Borders
{
    using iText.Kernel.Colors;

    public abstract class Border
    {
        public static readonly Border NO_BORDER = null;
        internal DeviceRgb Color;
        internal float Width;
    }

    public class SolidBorder : Border
    {
        public SolidBorder(DeviceRgb color, float width) { Color = color; Width = width; }
    }
}

namespace iText.Layout.Element
{
    using iText.IO.Image;
    using iText.Kernel.Colors;
    using iText.Kernel.Font;
    using iText.Kernel.Pdf.Canvas.Draw;
    using iText.Layout.Borders;
    using iText.Layout.Properties;

    internal static class Units
    {
        internal static M.Unit Pt(float points) => M.Unit.FromPoint(points);
        internal static M.ParagraphAlignment Align(TextAlignment? a) =>
            a == TextAlignment.CENTER ? M.ParagraphAlignment.Center : a == TextAlignment.RIGHT ? M.ParagraphAlignment.Right : M.ParagraphAlignment.Left;
    }

    public class Text
    {
        private readonly string value;
        private PdfFont font;
        private float? size;
        public Text(string text) { value = text; }
        public Text SetFont(PdfFont font) { this.font = font; return this; }
        public Text SetFontSize(float fontSize) { size = fontSize; return this; }

        internal void AddTo(M.Paragraph p)
        {
            var t = p.AddFormattedText();
            if (font != null) { t.Font.Name = font.Family; t.Bold = font.Bold; t.Italic = font.Italic; }
            if (size.HasValue) t.Size = Units.Pt(size.Value);
            string[] lines = value.Split('\n');
            for (int i = 0; i < lines.Length; i++)
            {
                if (i > 0) t.AddLineBreak();
                if (lines[i].Length > 0) t.AddText(lines[i]);
            }
        }
    }

    public class Paragraph
    {
        private readonly List<Text> parts = new List<Text>();
        private PdfFont font;
        private float? size;
        private DeviceRgb color;
        private TextAlignment? alignment;
        private float marginBottom = 4;
        public Paragraph() { }
        public Paragraph(string text) { parts.Add(new Text(text)); }
        public Paragraph Add(Text text) { parts.Add(text); return this; }
        public Paragraph Add(string text) { parts.Add(new Text(text)); return this; }
        public Paragraph SetFont(PdfFont font) { this.font = font; return this; }
        public Paragraph SetFontSize(float fontSize) { size = fontSize; return this; }
        public Paragraph SetFontColor(DeviceRgb fontColor) { color = fontColor; return this; }
        public Paragraph SetTextAlignment(TextAlignment textAlignment) { alignment = textAlignment; return this; }
        public Paragraph SetMarginBottom(float value) { marginBottom = value; return this; }

        // The cell's font colour and alignment apply where the paragraph sets none of its own.
        internal void AddTo(M.Paragraph p, DeviceRgb cellColor, TextAlignment? cellAlignment)
        {
            var f = p.Format;
            f.SpaceBefore = Units.Pt(4);
            f.SpaceAfter = Units.Pt(marginBottom);
            f.Alignment = Units.Align(alignment ?? cellAlignment);
            if (font != null) { f.Font.Name = font.Family; f.Font.Bold = font.Bold; f.Font.Italic = font.Italic; }
            if (size.HasValue) f.Font.Size = Units.Pt(size.Value);
            if ((color ?? cellColor) != null) f.Font.Color = (color ?? cellColor).Value;
            foreach (Text t in parts) t.AddTo(p);
        }
    }

    public class Image
    {
        private readonly ImageData data;
        private readonly float naturalWidth, naturalHeight;
        private float scale = 1, opacity = 1;
        private float? left, bottom;

        public Image(ImageData img)
        {
            data = img;
            using (var b = new System.Drawing.Bitmap(img.Path)) { naturalWidth = b.Width; naturalHeight = b.Height; }
        }
        public Image ScaleToFit(float fitWidth, float fitHeight) { scale = Math.Min(fitWidth / naturalWidth, fitHeight / naturalHeight); return this; }
        public Image SetFixedPosition(float left, float bottom) { this.left = left; this.bottom = bottom; return this; }
        public Image SetOpacity(float opacity) { this.opacity = opacity; return this; }

        internal void AddTo(M.Paragraph p) => Size(p.AddImage(Source()));

        // A fixed position is measured from the page's lower left corner and takes no room in the flow.
        internal void AddTo(M.Section s, float pageHeight)
        {
            if (left == null) { AddTo(s.AddParagraph()); return; }
            var img = s.AddImage(Source());
            Size(img);
            img.RelativeHorizontal = MDS.RelativeHorizontal.Page;
            img.RelativeVertical = MDS.RelativeVertical.Page;
            img.Left = Units.Pt(left.Value);
            img.Top = Units.Pt(pageHeight - bottom.Value - naturalHeight * scale);
            img.WrapFormat.Style = MDS.WrapStyle.Through;
        }

        private void Size(MDS.Image img)
        {
            img.LockAspectRatio = false;
            img.Width = Units.Pt(naturalWidth * scale);
            img.Height = Units.Pt(naturalHeight * scale);
        }

        // Opacity is baked into the image's alpha channel, which PDFsharp writes as a soft mask.
        private string Source()
        {
            if (opacity >= 1) return data.Path;
            using (var src = new System.Drawing.Bitmap(data.Path))
            using (var dst = new System.Drawing.Bitmap(src.Width, src.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb))
            using (var attrs = new System.Drawing.Imaging.ImageAttributes())
            using (var ms = new MemoryStream())
            {
                attrs.SetColorMatrix(new System.Drawing.Imaging.ColorMatrix { Matrix33 = opacity });
                using (var g = System.Drawing.Graphics.FromImage(dst))
                    g.DrawImage(src, new System.Drawing.Rectangle(0, 0, src.Width, src.Height), 0, 0, src.Width, src.Height, System.Drawing.GraphicsUnit.Pixel, attrs);
                dst.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                return "base64:" + Convert.ToBase64String(ms.ToArray());
            }
        }
    }

    public class Cell
    {
        private readonly List<object> content = new List<object>();
        private DeviceRgb background, fontColor;
        private TextAlignment? alignment;
        private Border border = new SolidBorder(new DeviceRgb(0, 0, 0), 0.5f);
        internal float Padding = 2;
        public Cell Add(Paragraph element) { content.Add(element); return this; }
        public Cell Add(Image element) { content.Add(element); return this; }
        public Cell SetBackgroundColor(DeviceRgb backgroundColor) { background = backgroundColor; return this; }
        public Cell SetFontColor(DeviceRgb color) { fontColor = color; return this; }
        public Cell SetTextAlignment(TextAlignment textAlignment) { alignment = textAlignment; return this; }
        public Cell SetBorder(Border border) { this.border = border; return this; }
        public Cell SetPadding(float padding) { Padding = padding; return this; }

        internal void AddTo(MT.Cell c)
        {
            if (background != null) c.Shading.Color = background.Value;
            if (border == null) c.Borders.Visible = false;
            else { c.Borders.Width = Units.Pt(border.Width); c.Borders.Color = border.Color.Value; }
            foreach (object o in content)
                if (o is Paragraph p) p.AddTo(c.AddParagraph(), fontColor, alignment);
                else ((Image)o).AddTo(c.AddParagraph());
        }
    }

    public class Table
    {
        private readonly float[] columns;
        private readonly List<Cell> header = new List<Cell>(), body = new List<Cell>();
        private float? width;
        private HorizontalAlignment horizontalAlignment;
        private float marginTop;

        public Table(int numColumns) { columns = Enumerable.Repeat(1f, numColumns).ToArray(); }
        public Table(float[] pointColumnWidths) { columns = pointColumnWidths; width = pointColumnWidths.Sum(); }
        public Table UseAllAvailableWidth() { width = null; return this; }
        public Table AddHeaderCell(Cell headerCell) { header.Add(headerCell); return this; }
        public Table AddCell(Cell cell) { body.Add(cell); return this; }
        public Table SetWidth(float width) { this.width = width; return this; }
        public Table SetHorizontalAlignment(HorizontalAlignment alignment) { horizontalAlignment = alignment; return this; }
        public Table SetMarginTop(float value) { marginTop = value; return this; }

        // Column widths are shared out in proportion; header rows repeat on every page the table spans.
        internal void AddTo(M.Section s, float availableWidth)
        {
            if (marginTop > 0)
            {
                var gap = s.AddParagraph().Format;
                gap.LineSpacingRule = M.LineSpacingRule.Exactly;
                gap.LineSpacing = Units.Pt(marginTop);
            }
            int n = columns.Length;
            var t = s.AddTable();
            t.Rows.Alignment = horizontalAlignment == HorizontalAlignment.RIGHT ? MT.RowAlignment.Right
                : horizontalAlignment == HorizontalAlignment.CENTER ? MT.RowAlignment.Center : MT.RowAlignment.Left;
            float w = width ?? availableWidth, sum = columns.Sum();
            for (int j = 0; j < n; j++)
            {
                var col = t.AddColumn(Units.Pt(w * columns[j] / sum));
                col.LeftPadding = col.RightPadding = Units.Pt(header.Concat(body).Where((c, k) => k % n == j).Select(c => c.Padding).DefaultIfEmpty(2).Max());
            }
            foreach (var (cells, heading) in new[] { (header, true), (body, false) })
            {
                MT.Row row = null;
                for (int i = 0; i < cells.Count; i++)
                {
                    if (i % n == 0)
                    {
                        row = t.AddRow();
                        row.HeadingFormat = heading;
                        row.TopPadding = row.BottomPadding = Units.Pt(cells.Skip(i).Take(n).Max(c => c.Padding));
                    }
                    cells[i].AddTo(row.Cells[i % n]);
                }
            }
        }
    }

    public class LineSeparator
    {
        private readonly SolidLine line;
        private float marginTop, marginBottom;
        public LineSeparator(SolidLine lineDrawer) { line = lineDrawer; }
        public LineSeparator SetMarginTop(float value) { marginTop = value; return this; }
        public LineSeparator SetMarginBottom(float value) { marginBottom = value; return this; }

        internal void AddTo(M.Section s)
        {
            var f = s.AddParagraph().Format;
            f.SpaceBefore = Units.Pt(marginTop);
            f.SpaceAfter = Units.Pt(marginBottom);
            f.LineSpacingRule = M.LineSpacingRule.Exactly;
            f.LineSpacing = Units.Pt(line.LineWidth);
            f.Borders.Bottom.Width = Units.Pt(line.LineWidth);
            f.Borders.Bottom.Color = M.Colors.Black;
        }
    }
}

namespace iText.Layout
{
    using iText.Kernel.Font;
    using iText.Kernel.Geom;
    using iText.Kernel.Pdf;
    using iText.Layout.Element;

    public class Document : IDisposable
    {
        static Document() { PdfSharp.Fonts.GlobalFontSettings.FontResolver = new LiberationFontResolver(); }

        private readonly PdfDocument pdf;
        private readonly PageSize size;
        private readonly M.Document doc = new M.Document();
        private readonly M.Section section;
        private float leftMargin, rightMargin;
        private bool closed;

        public Document(PdfDocument pdfDoc, PageSize pageSize)
        {
            pdf = pdfDoc;
            size = pageSize;
            var normal = doc.Styles[M.StyleNames.Normal].Font;
            normal.Name = "Helvetica";
            normal.Size = 12;
            section = doc.AddSection();
            section.PageSetup.PageWidth = M.Unit.FromPoint(size.Width);
            section.PageSetup.PageHeight = M.Unit.FromPoint(size.Height);
            SetMargins(36, 36, 36, 36);
        }

        public void SetMargins(float topMargin, float rightMargin, float bottomMargin, float leftMargin)
        {
            var ps = section.PageSetup;
            ps.TopMargin = M.Unit.FromPoint(topMargin);
            ps.RightMargin = M.Unit.FromPoint(rightMargin);
            ps.BottomMargin = M.Unit.FromPoint(bottomMargin);
            ps.LeftMargin = M.Unit.FromPoint(leftMargin);
            this.leftMargin = leftMargin;
            this.rightMargin = rightMargin;
        }

        public Document Add(Paragraph element) { element.AddTo(section.AddParagraph(), null, null); return this; }
        public Document Add(Table element) { element.AddTo(section, size.Width - leftMargin - rightMargin); return this; }
        public Document Add(LineSeparator element) { element.AddTo(section); return this; }
        public Document Add(Image image) { image.AddTo(section, size.Height); return this; }

        public void Close()
        {
            if (closed) return;
            closed = true;
            var renderer = new MigraDoc.Rendering.PdfDocumentRenderer { Document = doc };
            renderer.RenderDocument();
            renderer.PdfDocument.Save(pdf.Writer.Stream, true);
        }

        public void Dispose() => Close();
    }
}
