/*
 * An iTextSharp page event handler that writes one centred line of 12-point Helvetica at the top
 * and bottom of every page. When a page starts, it writes a header built from SolName, filename
 * and the page number. When a page ends, it writes a fixed footer. Centring always uses the width
 * of a landscape A3 page, whatever page size the document has. Set SolName and filename before any
 * page opens.
 */
using System;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace AlsaRel
{
    internal class ITextEvents : PdfPageEventHelper
    {
        public string filename;
        public string SolName;

        public override void OnEndPage(PdfWriter writer, Document document)
        {
            PdfContentByte content = writer.DirectContent;
            BaseFont font = FontFactory.GetFont("Helvetica").BaseFont;
            string footer = "Generated with Guideline Pro by Contoso Labs";
            float textWidth = font.GetWidthPoint(footer, 12f);
            float pageWidth = PageSize.A3.Rotate().Width;
            content.BeginText();
            content.SetFontAndSize(font, 12f);
            // For example, on landscape A3 (1191 points wide) a 400-point footer starts at (1191 −
            // 400) × 0.5 = 395.5. The baseline sits 6 points below the bottom margin.
            content.SetTextMatrix((float)(((double)pageWidth - (double)textWidth) * 0.5), document.BottomMargin - 6f);
            content.ShowText(string.Format("{0}", footer));
            content.EndText();
            GC.KeepAlive(this);
        }

        public override void OnStartPage(PdfWriter writer, Document document)
        {
            PdfContentByte content = writer.DirectContent;
            BaseFont font = FontFactory.GetFont("Helvetica").BaseFont;
            string header = "Solution: " + SolName;
            // For example, "Solution: S1   -   a.pdf   -   PAGE 3". The page number is read as the
            // page starts.
            header = header + ("   -   " + filename + "   -   PAGE " + document.PageNumber);
            float textWidth = font.GetWidthPoint(header, 12f);
            float pageWidth = PageSize.A3.Rotate().Width;
            content.BeginText();
            content.SetFontAndSize(font, 12f);
            double pageHeight = PageSize.A3.Rotate().Height;
            // The baseline goes halfway into the top margin, measured down from the height of
            // landscape A3.
            content.SetTextMatrix((float)(((double)pageWidth - (double)textWidth) * 0.5), (float)(pageHeight - document.TopMargin * 0.5));
            content.ShowText(string.Format("{0}", header));
            content.EndText();
            GC.KeepAlive(this);
        }
    }
}
