/*
 * Lays out a simple PDF report with PdfSharpCore, saves it to disk and returns where it went.
 * Write first flattens the title, header fields, column header, item rows and totals into a list
 * of lines, each either a single text or a row of cells. It then walks that list, starting a new
 * page whenever the next line would cross the bottom margin. Pages narrower than A5 get smaller
 * fonts and margins.
 */
using PdfSharpCore.Drawing;
using PdfSharpCore.Pdf;

namespace ClientService
{
    /// <summary>
    /// Writes the PDF of every report: a title, the record's header fields, its item rows and its
    /// totals, on pages of the size given in points (A4 unless told), under wwwroot/{ClientId}/Report.
    /// </summary>
    public static class ReportHelper
    {
        /// <summary>
        /// Page sizes in points; only a width below A5Width changes fonts and margins.
        /// </summary>
        public const double A4Width = 595, A4Height = 842, A5Width = 420, A5Height = 595, ReceiptWidth = 227;

        /// <summary>Returns the file's path. A height of 0 makes one page as long as its content.</summary>
        public static string Write(int clientId, string name, string title, IEnumerable<(string Label, object Value)> header,
            string[] columns, IEnumerable<object[]> rows, IEnumerable<(string Label, object Value)> totals,
            double width = A4Width, double height = A4Height)
        {
            // Relative to the process's working directory, with one folder per client;
            // CreateDirectory does nothing when the folder already exists.
            var folder = Path.Combine(Directory.GetCurrentDirectory(), "wwwroot", clientId.ToString(), "Report");
            Directory.CreateDirectory(folder);
            var path = Path.Combine(folder, name + ".pdf");

            // Cells null marks a text line; a non-null array is drawn as equal-width columns.
            var lines = new List<(string Text, XFont Font, string[] Cells)>();
            var font = new XFont("DejaVu Sans", width < A5Width ? 7 : 9);
            var bold = new XFont("DejaVu Sans", width < A5Width ? 7 : 9, XFontStyle.Bold);
            lines.Add((title, new XFont("DejaVu Sans", width < A5Width ? 10 : 14, XFontStyle.Bold), null));
            lines.AddRange(header.Select(h => ($"{h.Label}: {h.Value}", font, (string[])null)));
            lines.Add(("", font, null));
            lines.Add((null, bold, columns));
            // Null cell values stay null here and print as empty text below.
            lines.AddRange(rows.Select(r => ((string)null, font, r.Select(c => c?.ToString()).ToArray())));
            lines.Add(("", font, null));
            lines.AddRange(totals.Select(t => ($"{t.Label}: {t.Value}", bold, (string[])null)));

            var margin = width < A5Width ? 10 : 30;
            // Example: a 9 pt body font gives 14.4 pt per line, and 7 pt gives 11.2 pt.
            var lineHeight = font.Size * 1.6;
            // With height 0 the page is sized from the line count, padded by a fifth because the
            // title line advances more than lineHeight. Example: 12 lines at 7 pt with margin 10
            // give 12 × 11.2 × 1.2 + 20 = 181.28 pt.
            var pageHeight = height > 0 ? height : lines.Count * lineHeight * 1.2 + 2 * margin;
            using var document = new PdfDocument();
            XGraphics gfx = null;
            // Starting at the page height makes the first line open the first page.
            double y = pageHeight;
            foreach (var line in lines)
            {
                // A new page opens when the next line would pass the bottom margin; it has the
                // same width and height as the others.
                if (y + lineHeight > pageHeight - margin)
                {
                    gfx?.Dispose();
                    var page = document.AddPage();
                    page.Width = width;
                    page.Height = pageHeight;
                    gfx = XGraphics.FromPdfPage(page);
                    y = margin;
                }
                // Text is drawn with its baseline one font size below y, so y marks the line's
                // top; cells start at equal steps across the text width, e.g. 4 columns on A4 are
                // (595 − 60) / 4 = 133.75 pt apart.
                if (line.Cells == null)
                    gfx.DrawString(line.Text, line.Font, XBrushes.Black, margin, y + line.Font.Size);
                else
                    for (int i = 0; i < line.Cells.Length; i++)
                        gfx.DrawString(line.Cells[i] ?? "", line.Font, XBrushes.Black, margin + i * (width - 2 * margin) / line.Cells.Length, y + line.Font.Size);
                // Body and bold lines share the body size and advance lineHeight; only a line
                // whose font size differs from the body size, the title here, advances 1.8 times
                // its size, e.g. 14 × 1.8 = 25.2 pt.
                y += line.Font.Size == font.Size ? lineHeight : line.Font.Size * 1.8;
            }
            // Disposes the last page's graphics before the document is saved.
            gfx?.Dispose();
            document.Save(path);
            return path;
        }
    }
}
