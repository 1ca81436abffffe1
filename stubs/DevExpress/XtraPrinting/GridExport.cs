// Stand-in for DevExpress WinForms (not served by any registry here): see README.md.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;

namespace DevExpress.XtraPrinting
{
    /// <summary>A grid as shown: the visible columns' captions and widths and each row's display text.</summary>
    internal class GridTable
    {
        public GridTable()
        {
            Captions = new List<string>();
            Widths = new List<int>();
            Rows = new List<string[]>();
        }

        public List<string> Captions { get; private set; }

        public List<int> Widths { get; private set; }

        public List<string[]> Rows { get; private set; }

        /// <summary>
        /// Splits the table into pages of the given size: columns that fit side by side form a band,
        /// and each band's rows run over as many pages as they need.
        /// </summary>
        public List<GridPage> Paginate(float width, float height, float rowHeight, float scale)
        {
            List<GridPage> pages = new List<GridPage>();
            int rowsPerPage = Math.Max(1, (int)(height / rowHeight) - 1);
            int first = 0;
            do
            {
                List<int> band = new List<int>();
                float used = 0;
                while (first < Captions.Count && (band.Count == 0 || used + Widths[first] * scale <= width))
                {
                    used += Widths[first] * scale;
                    band.Add(first++);
                }
                int row = 0;
                do
                {
                    pages.Add(new GridPage(band, row, Math.Min(Rows.Count, row + rowsPerPage)));
                    row += rowsPerPage;
                }
                while (row < Rows.Count);
            }
            while (first < Captions.Count);
            return pages;
        }

        /// <summary>Draws one page through cell(text, bounds, isHeader), starting at the top left.</summary>
        public void DrawPage(GridPage page, float left, float top, float width, float rowHeight, float scale, Action<string, RectangleF, bool> cell)
        {
            float x = left;
            foreach (int column in page.Columns)
            {
                float columnWidth = Math.Min(Widths[column] * scale, width);
                cell(Captions[column], new RectangleF(x, top, columnWidth, rowHeight), true);
                for (int row = page.FirstRow; row < page.EndRow; row++)
                {
                    float y = top + (row - page.FirstRow + 1) * rowHeight;
                    cell(Rows[row][column].Replace("\r", "").Replace('\n', ' '), new RectangleF(x, y, columnWidth, rowHeight), false);
                }
                x += columnWidth;
            }
        }
    }

    /// <summary>One printed page: a band of columns and a range of rows.</summary>
    internal class GridPage
    {
        public GridPage(List<int> columns, int firstRow, int endRow)
        {
            Columns = columns;
            FirstRow = firstRow;
            EndRow = endRow;
        }

        public List<int> Columns { get; private set; }

        public int FirstRow { get; private set; }

        public int EndRow { get; private set; }
    }

    /// <summary>Writes a grid's table to xls, xlsx, html, rtf and pdf files.</summary>
    internal static class GridExport
    {
        /// <summary>An xls (NPOI HSSF) or xlsx (NPOI XSSF) workbook of one sheet: a bold header row, then the rows.</summary>
        public static void ToExcel(GridTable table, string filePath, string sheetName, bool xlsx)
        {
            IWorkbook workbook = xlsx ? (IWorkbook)new NPOI.XSSF.UserModel.XSSFWorkbook() : new NPOI.HSSF.UserModel.HSSFWorkbook();
            ISheet sheet = workbook.CreateSheet(WorkbookUtil.CreateSafeSheetName(string.IsNullOrEmpty(sheetName) ? "Sheet1" : sheetName));
            ICellStyle headerStyle = workbook.CreateCellStyle();
            IFont bold = workbook.CreateFont();
            bold.IsBold = true;
            headerStyle.SetFont(bold);
            IRow header = sheet.CreateRow(0);
            for (int i = 0; i < table.Captions.Count; i++)
            {
                ICell cell = header.CreateCell(i);
                cell.SetCellValue(table.Captions[i]);
                cell.CellStyle = headerStyle;
                sheet.SetColumnWidth(i, Math.Min(255 * 256, table.Widths[i] * 256 / 7));
            }
            for (int r = 0; r < table.Rows.Count; r++)
            {
                IRow row = sheet.CreateRow(r + 1);
                for (int i = 0; i < table.Captions.Count; i++)
                {
                    row.CreateCell(i).SetCellValue(table.Rows[r][i]);
                }
            }
            using (FileStream stream = File.Create(filePath))
            {
                workbook.Write(stream);
            }
            workbook.Close();
        }

        /// <summary>An HTML page holding a table, in the given character set and with the given title.</summary>
        public static void ToHtml(GridTable table, string filePath, string characterSet, string title)
        {
            Encoding encoding = Encoding.GetEncoding(string.IsNullOrEmpty(characterSet) ? "UTF-8" : characterSet);
            StringBuilder html = new StringBuilder();
            html.AppendLine("<!DOCTYPE html>");
            html.AppendLine("<html><head><meta http-equiv=\"Content-Type\" content=\"text/html; charset=" + encoding.WebName + "\">");
            html.AppendLine("<title>" + WebUtility.HtmlEncode(title ?? "") + "</title></head><body>");
            html.AppendLine("<table border=\"1\" cellspacing=\"0\" cellpadding=\"3\">");
            html.Append("<tr>");
            foreach (string caption in table.Captions)
            {
                html.Append("<th>" + WebUtility.HtmlEncode(caption) + "</th>");
            }
            html.AppendLine("</tr>");
            foreach (string[] row in table.Rows)
            {
                html.Append("<tr>");
                foreach (string text in row)
                {
                    html.Append("<td>" + WebUtility.HtmlEncode(text).Replace("\r\n", "<br>").Replace("\n", "<br>") + "</td>");
                }
                html.AppendLine("</tr>");
            }
            html.AppendLine("</table></body></html>");
            File.WriteAllText(filePath, html.ToString(), encoding);
        }

        /// <summary>An RTF document holding a table.</summary>
        public static void ToRtf(GridTable table, string filePath)
        {
            StringBuilder rtf = new StringBuilder();
            rtf.AppendLine(@"{\rtf1\ansi\deff0{\fonttbl{\f0 Arial;}}\fs18");
            RtfRow(rtf, table, table.Captions.ToArray(), true);
            foreach (string[] row in table.Rows)
            {
                RtfRow(rtf, table, row, false);
            }
            rtf.AppendLine("}");
            File.WriteAllText(filePath, rtf.ToString(), Encoding.ASCII);
        }

        /// <summary>A PDF of the table on A4 landscape pages, through PDFsharp.</summary>
        public static void ToPdf(GridTable table, string filePath)
        {
            if (GlobalFontSettings.FontResolver == null)
            {
                GlobalFontSettings.FontResolver = new SystemFontResolver();
            }
            XFont font = new XFont("Sans", 7);
            XFont boldFont = new XFont("Sans", 7, XFontStyleEx.Bold);
            using (PdfDocument document = new PdfDocument())
            {
                const float margin = 30, rowHeight = 12, scale = 0.75f;
                float width = (float)XUnit.FromMillimeter(297).Point - 2 * margin;
                float height = (float)XUnit.FromMillimeter(210).Point - 2 * margin;
                foreach (GridPage page in table.Paginate(width, height, rowHeight, scale))
                {
                    PdfPage pdfPage = document.AddPage();
                    pdfPage.Size = PdfSharp.PageSize.A4;
                    pdfPage.Orientation = PdfSharp.PageOrientation.Landscape;
                    using (XGraphics graphics = XGraphics.FromPdfPage(pdfPage))
                    {
                        table.DrawPage(page, margin, margin, width, rowHeight, scale, (text, bounds, header) =>
                        {
                            XRect rect = new XRect(bounds.X, bounds.Y, bounds.Width, bounds.Height);
                            graphics.DrawRectangle(XPens.Gray, rect);
                            graphics.Save();
                            graphics.IntersectClip(rect);
                            graphics.DrawString(text, header ? boldFont : font, XBrushes.Black,
                                new XRect(rect.X + 2, rect.Y, rect.Width - 2, rect.Height), XStringFormats.CenterLeft);
                            graphics.Restore();
                        });
                    }
                }
                document.Save(filePath);
            }
        }

        private static void RtfRow(StringBuilder rtf, GridTable table, string[] cells, bool header)
        {
            rtf.Append(@"\trowd\trgaph60");
            int right = 0;
            for (int i = 0; i < cells.Length; i++)
            {
                right += table.Widths[i] * 15;
                rtf.Append(@"\clbrdrt\brdrs\clbrdrl\brdrs\clbrdrb\brdrs\clbrdrr\brdrs\cellx" + right);
            }
            rtf.Append(header ? @"\pard\intbl\b " : @"\pard\intbl ");
            foreach (string text in cells)
            {
                rtf.Append(RtfText(text) + @"\cell ");
            }
            rtf.AppendLine(header ? @"\b0\row" : @"\row");
        }

        /// <summary>Escapes RTF's special characters; line breaks become \line, other characters \u.</summary>
        private static string RtfText(string text)
        {
            StringBuilder result = new StringBuilder();
            foreach (char c in text.Replace("\r\n", "\n"))
            {
                if (c == '\\' || c == '{' || c == '}')
                {
                    result.Append('\\').Append(c);
                }
                else if (c == '\n')
                {
                    result.Append(@"\line ");
                }
                else if (c > 127)
                {
                    result.Append(@"\u" + (short)c + "?");
                }
                else
                {
                    result.Append(c);
                }
            }
            return result.ToString();
        }

        /// <summary>Gives PDFsharp a font file from the system: DejaVu Sans on Linux, Arial on Windows.</summary>
        private class SystemFontResolver : IFontResolver
        {
            public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic)
            {
                return new FontResolverInfo(isBold ? "bold" : "regular");
            }

            public byte[] GetFont(string faceName)
            {
                string[] files = faceName == "bold"
                    ? new[] { "/usr/share/fonts/truetype/dejavu/DejaVuSans-Bold.ttf", "arialbd.ttf" }
                    : new[] { "/usr/share/fonts/truetype/dejavu/DejaVuSans.ttf", "arial.ttf" };
                string windowsFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Fonts), files[1]);
                return File.ReadAllBytes(File.Exists(files[0]) ? files[0] : windowsFile);
            }
        }
    }
}
