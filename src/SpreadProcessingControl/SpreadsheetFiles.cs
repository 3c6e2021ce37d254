/*
 * Builds the sample sales workbook, stores it once as the sample file, and writes any workbook as
 * xlsx, csv, txt or pdf into the app's data folder before asking the platform to open it. Callers
 * take CreateSampleWorkbook for a fresh copy or SampleDocumentPath for the stored file, and hand
 * the workbook to SaveAndOpenAsync with a name and one of ExportFormats; csv and txt go through
 * ToText, pdf through SavePdf.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using ClosedXML.Excel;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using TORRIVEX.Examples.WordsProcessingControl.NumberingFieldsExample;
using Xamarin.Essentials;

namespace TORRIVEX.Examples.SpreadProcessingControl
{
    /// <summary>
    /// What the spreadsheet examples share: the sample workbook they open, and the export of a
    /// workbook to a file of the app's data folder that the phone then opens.
    /// </summary>
    public static class SpreadsheetFiles
    {
        public static readonly string[] ExportFormats = { "xlsx", "csv", "pdf", "txt" };

        /// <summary>
        /// The sample workbook (SpreadProcessingDocument1.xlsx): a product sales sheet.
        /// </summary>
        public static XLWorkbook CreateSampleWorkbook()
        {
            var workbook = new XLWorkbook();
            var sheet = workbook.Worksheets.Add("Sales");
            var header = new[] { "Product", "Description", "Quantity", "Unit Price", "Total" };
            for (var i = 0; i < header.Length; i++)
            {
                sheet.Cell(1, i + 1).Value = header[i];
            }

            var rows = new (string Product, string Description, int Quantity, double Price)[]
            {
                ("Coffee", "Fast roasted beans", 12, 8.5),
                ("Tea", "Green tea, fast brewing", 30, 4.2),
                ("Cocoa", "Slow melting cocoa", 7, 6.9),
                ("Juice", "Fresh orange juice", 18, 3.1),
                ("Water", "Sparkling water", 40, 0.9)
            };
            // Data starts in row 2, below the headers; each Total cell is a formula over its own
            // row, so row 2 holds C2*D2, 12 × 8.5 = 102.
            for (var r = 0; r < rows.Length; r++)
            {
                var row = r + 2;
                sheet.Cell(row, 1).Value = rows[r].Product;
                sheet.Cell(row, 2).Value = rows[r].Description;
                sheet.Cell(row, 3).Value = rows[r].Quantity;
                sheet.Cell(row, 4).Value = rows[r].Price;
                sheet.Cell(row, 5).FormulaA1 = $"C{row}*D{row}";
            }

            // With five products the sum goes in row 7 as SUM(E2:E6), with its label in column D.
            var totalRow = rows.Length + 2;
            sheet.Cell(totalRow, 4).Value = "Total";
            sheet.Cell(totalRow, 5).FormulaA1 = $"SUM(E2:E{totalRow - 1})";
            sheet.Row(1).Style.Font.Bold = true;
            sheet.Range(2, 4, totalRow, 5).Style.NumberFormat.Format = "0.00";
            sheet.Columns().AdjustToContents();
            return workbook;
        }

        /// <summary>
        /// The sample document as a file of the app's data folder, written on first use.
        /// </summary>
        public static string SampleDocumentPath()
        {
            var path = Path.Combine(FileSystem.AppDataDirectory, "SpreadProcessingDocument1.xlsx");
            // Writes the file only when it is missing; once it exists it is reused as it is, so a
            // change to CreateSampleWorkbook shows up here only after the file is deleted.
            if (!File.Exists(path))
            {
                using (var workbook = CreateSampleWorkbook())
                {
                    workbook.SaveAs(path);
                }
            }

            return path;
        }

        /// <summary>
        /// Writes the workbook as name.format under the app's data folder and has the phone open it.
        /// </summary>
        public static async Task<string> SaveAndOpenAsync(XLWorkbook workbook, string name, string format)
        {
            // A null format means xlsx, and the format is lower-cased, so "PDF" writes name.pdf; a
            // file of that name from an earlier run is written over.
            format = (format ?? "xlsx").ToLowerInvariant();
            var path = Path.Combine(FileSystem.AppDataDirectory, name + "." + format);
            switch (format)
            {
                case "xlsx":
                    workbook.SaveAs(path);
                    break;
                case "csv":
                    // csv and txt hold only the first worksheet.
                    File.WriteAllText(path, ToText(workbook.Worksheet(1), ",", Quote));
                    break;
                case "txt":
                    File.WriteAllText(path, ToText(workbook.Worksheet(1), "\t", v => v));
                    break;
                case "pdf":
                    SavePdf(workbook, path);
                    break;
                default:
                    // An unknown format throws before any file is written or opened.
                    throw new NotSupportedException("Format not supported: " + format);
            }

            await Launcher.OpenAsync(new OpenFileRequest(Path.GetFileName(path), new ReadOnlyFile(path)));
            return path;
        }

        private static string ToText(IXLWorksheet sheet, string separator, Func<string, string> field)
        {
            var text = new StringBuilder();
            var used = sheet.RangeUsed();
            // RangeUsed gives null for a sheet with no used cells; that sheet becomes empty text.
            if (used == null)
            {
                return "";
            }

            foreach (var row in used.Rows())
            {
                // Each row has one field per column of the used range, blank cells included, so
                // the columns line up; fields carry the cell's formatted text, such as 8.50 for
                // 8.5 under "0.00".
                text.AppendLine(string.Join(separator, row.Cells().Select(c => field(c.GetFormattedString()))));
            }

            return text.ToString();
        }

        private static string Quote(string value)
        {
            // A field with a comma, quote or line break is wrapped in quotes with its own quotes
            // doubled: Green tea, fast brewing becomes "Green tea, fast brewing".
            return value.IndexOfAny(new[] { ',', '"', '\n', '\r' }) < 0 ? value : "\"" + value.Replace("\"", "\"\"") + "\"";
        }

        /// <summary>
        /// Each worksheet as a table of its used cells, over as many pages as it takes.
        /// </summary>
        private static void SavePdf(XLWorkbook workbook, string path)
        {
            FontsProvider.Register();
            var font = new XFont("Arial", 9);
            var bold = new XFont("Arial", 9, XFontStyleEx.Bold);
            using (var document = new PdfDocument())
            {
                foreach (var sheet in workbook.Worksheets)
                {
                    var used = sheet.RangeUsed();
                    if (used == null)
                    {
                        continue;
                    }

                    var rows = used.Rows().Select(r => r.Cells().Select(c => c.GetFormattedString()).ToArray()).ToList();
                    // Every column gets the same width, the usable width split evenly: on a page
                    // 595 points wide, five columns get (595 - 80) / 5 = 103 points each.
                    var columns = rows.Max(r => r.Length);
                    PdfPage page = null;
                    XGraphics graphics = null;
                    double y = 0;
                    for (var i = 0; i < rows.Count; i++)
                    {
                        // Starts a new page before the first row and whenever the next row would
                        // start lower than 40 points above the bottom edge; each page is headed
                        // with the sheet name and rows restart at y = 60.
                        if (page == null || y > page.Height.Point - 40)
                        {
                            graphics?.Dispose();
                            page = document.AddPage();
                            graphics = XGraphics.FromPdfPage(page);
                            graphics.DrawString(sheet.Name, bold, XBrushes.Black, 40, 40);
                            y = 60;
                        }

                        var width = (page.Width.Point - 80) / columns;
                        for (var c = 0; c < rows[i].Length; c++)
                        {
                            graphics.DrawRectangle(XPens.LightGray, 40 + c * width, y, width, 16);
                            // Only row 0 of a sheet is bold, so the headers appear on its first
                            // page only.
                            graphics.DrawString(rows[i][c], i == 0 ? bold : font, XBrushes.Black, new XRect(42 + c * width, y + 2, width - 4, 14), XStringFormats.TopLeft);
                        }

                        y += 16;
                    }

                    graphics?.Dispose();
                }

                // When every sheet is empty, a blank page is added so the saved document still has
                // a page.
                if (document.PageCount == 0)
                {
                    document.AddPage();
                }

                document.Save(path);
            }
        }
    }
}
