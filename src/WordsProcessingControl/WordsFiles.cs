/*
 * Builds .docx files with the Open XML SDK and exports them. SaveAndOpenAsync writes the bytes as
 * they are for docx. For the other formats it first reads them into a flat Content: the header,
 * the footer, and one Block per direct body paragraph and per table row. It then writes that as
 * plain text, as HTML, or as a PDF drawn with PdfSharp, and asks the launcher to open the file.
 * SavePdf and Pages run the same Layout pass, so the page numbers Pages reports match the pages of
 * the exported PDF.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using TORRIVEX.Examples.WordsProcessingControl.NumberingFieldsExample;
using Xamarin.Essentials;

namespace TORRIVEX.Examples.WordsProcessingControl
{
    /// <summary>
    /// What the word-processing examples share: making a .docx, and exporting one to a file of the
    /// app's data folder (docx, pdf, html or txt) that the phone then opens.
    /// </summary>
    public static class WordsFiles
    {
        public static readonly string[] ExportFormats = { "docx", "pdf", "html", "txt" };

        /// <summary>
        /// In PDF points (1/72 inch), so about 19.8 mm. Layout uses it for the side margins, the
        /// first line's top and the space kept free at the bottom. SavePdf draws the header and
        /// footer half a margin from the top and bottom edges.
        /// </summary>
        private const double Margin = 56;
        private const double LineHeight = 1.4;

        /// <summary>
        /// A new .docx whose body the caller fills, with the given header and footer, if any.
        /// </summary>
        public static byte[] CreateDocument(Action<Body> fill, string header = null, string footer = null)
        {
            using (var stream = new MemoryStream())
            {
                using (var document = WordprocessingDocument.Create(stream, WordprocessingDocumentType.Document))
                {
                    var main = document.AddMainDocumentPart();
                    main.Document = new Document(new Body());
                    var body = main.Document.Body;
                    // The caller fills the body before the SectionProperties is appended, so the
                    // section properties end up as the body's last child, where WordprocessingML
                    // expects them; they are appended even with no header or footer.
                    fill(body);
                    var section = new SectionProperties();
                    if (header != null)
                    {
                        var part = main.AddNewPart<HeaderPart>();
                        part.Header = new Header(Paragraph(header, "Header"));
                        // The reference uses the relationship id that AddNewPart created from the
                        // main part to the header part; with no first-page or even-page header,
                        // Default applies to every page.
                        section.Append(new HeaderReference { Type = HeaderFooterValues.Default, Id = main.GetIdOfPart(part) });
                    }

                    if (footer != null)
                    {
                        var part = main.AddNewPart<FooterPart>();
                        part.Footer = new Footer(Paragraph(footer, "Footer"));
                        section.Append(new FooterReference { Type = HeaderFooterValues.Default, Id = main.GetIdOfPart(part) });
                    }

                    body.Append(section);
                }

                // Runs after the inner using has disposed the WordprocessingDocument, which is
                // when the package is written into the stream; inside that block the bytes would
                // not yet hold the document.
                return stream.ToArray();
            }
        }

        /// <summary>
        /// Opens the .docx for changes; disposing the returned document writes them to the stream.
        /// </summary>
        public static WordprocessingDocument Edit(MemoryStream stream) => WordprocessingDocument.Open(stream, true);

        public static Paragraph Paragraph(string text, string style = null)
        {
            // Preserve keeps leading and trailing spaces of the text, which Word otherwise trims.
            var paragraph = new Paragraph(new Run(new Text(text) { Space = SpaceProcessingModeValues.Preserve }));
            if (style != null)
            {
                // Paragraph properties must be the paragraph's first child, so they go in front of
                // the run.
                paragraph.PrependChild(new ParagraphProperties(new ParagraphStyleId { Val = style }));
            }

            return paragraph;
        }

        public static Paragraph PageBreak() => new Paragraph(new Run(new Break { Type = BreakValues.Page }));

        /// <summary>
        /// Writes the .docx as name.format under the app's data folder and has the phone open it.
        /// </summary>
        public static async Task<string> SaveAndOpenAsync(byte[] docx, string name, string format)
        {
            // A null format means docx, and lower-casing lets "PDF" work; an unknown format throws
            // before anything is written.
            format = (format ?? ExportFormats[0]).ToLowerInvariant();
            var path = Path.Combine(FileSystem.AppDataDirectory, name + "." + format);
            switch (format)
            {
                case "docx":
                    File.WriteAllBytes(path, docx);
                    break;
                case "pdf":
                    SavePdf(Read(docx), path);
                    break;
                case "html":
                    File.WriteAllText(path, ToHtml(Read(docx)));
                    break;
                case "txt":
                    File.WriteAllText(path, ToText(Read(docx)));
                    break;
                default:
                    throw new NotSupportedException("Format not supported: " + format);
            }

            await Launcher.OpenAsync(new OpenFileRequest(Path.GetFileName(path), new ReadOnlyFile(path)));
            return path;
        }

        /// <summary>
        /// The page (from 1) that each block of the document's body starts on in its PDF export.
        /// </summary>
        public static List<int> Pages(byte[] docx)
        {
            var pages = new List<int>();
            // Layout makes exactly one call with a null line per block, because Wrap gives every
            // text at least one line. The list therefore holds one page number per block, in
            // Blocks order. A page-break block gets the page it closes, not the next one.
            Layout(Read(docx), (block, page, line, y, font) =>
            {
                if (line == null)
                {
                    pages.Add(page);
                }
            });
            return pages;
        }

        /// <summary>
        /// The paragraphs (and table rows) of the body with their styles, and the header and footer.
        /// </summary>
        private static Content Read(byte[] docx)
        {
            using (var stream = new MemoryStream(docx))
            using (var document = WordprocessingDocument.Open(stream, false))
            {
                var main = document.MainDocumentPart;
                // Several header or footer parts are joined with newlines, and InnerText runs a
                // part's paragraphs together; with no part the result is the empty string, which
                // every export checks for.
                var content = new Content
                {
                    Header = string.Join("\n", main.HeaderParts.Select(p => p.Header.InnerText)),
                    Footer = string.Join("\n", main.FooterParts.Select(p => p.Footer.InnerText))
                };
                foreach (var element in main.Document.Body.Elements())
                {
                    if (element is Paragraph paragraph)
                    {
                        // A paragraph counts as a page break if any Break inside it has the Page
                        // type; its text is still read, but ToText, ToHtml and Layout put only the
                        // break in its place.
                        var breaks = paragraph.Descendants<Break>().Any(b => b.Type != null && b.Type.Value == BreakValues.Page);
                        content.Blocks.Add(new Block
                        {
                            Style = paragraph.ParagraphProperties?.ParagraphStyleId?.Val?.Value,
                            Text = string.Concat(paragraph.Descendants<Text>().Select(t => t.Text)),
                            PageBreak = breaks
                        });
                    }
                    else if (element is Table table)
                    {
                        foreach (var row in table.Elements<TableRow>())
                        {
                            // A row's cells are joined by tabs, which Wrap turns into four spaces
                            // in the PDF.
                            content.Blocks.Add(new Block { Style = "TableRow", Text = string.Join("\t", row.Elements<TableCell>().Select(c => c.InnerText)) });
                        }
                    }
                }

                return content;
            }
        }

        private static string ToText(Content content)
        {
            var text = new StringBuilder();
            if (content.Header != "")
            {
                text.AppendLine(content.Header).AppendLine();
            }

            foreach (var block in content.Blocks)
            {
                text.AppendLine(block.PageBreak ? "\f" : block.Text);
            }

            if (content.Footer != "")
            {
                text.AppendLine().AppendLine(content.Footer);
            }

            return text.ToString();
        }

        private static string ToHtml(Content content)
        {
            var html = new StringBuilder("<!DOCTYPE html>\n<html>\n<body>\n");
            if (content.Header != "")
            {
                html.AppendLine("<header>" + WebUtility.HtmlEncode(content.Header) + "</header>");
            }

            foreach (var block in content.Blocks)
            {
                // Title gives h1, and HeadingN gives h(N+1) capped at h6: Heading1 gives h2,
                // Heading5 and beyond give h6, and a Heading without digits counts as level 1. Any
                // other style, TableRow or no style gives p.
                var tag = block.Style == "Title" ? "h1" : block.Style?.StartsWith("Heading") == true ? "h" + Math.Min(6, Level(block.Style) + 1) : "p";
                html.AppendLine(block.PageBreak ? "<hr />" : $"<{tag}>{WebUtility.HtmlEncode(block.Text)}</{tag}>");
            }

            if (content.Footer != "")
            {
                html.AppendLine("<footer>" + WebUtility.HtmlEncode(content.Footer) + "</footer>");
            }

            return html.Append("</body>\n</html>\n").ToString();
        }

        private static void SavePdf(Content content, string path)
        {
            using (var document = new PdfDocument())
            {
                var graphics = new List<XGraphics>();
                // Adds pages until there are number of them, drawing the header and footer once on
                // each new page, and keeps one XGraphics per page so a page is drawn on by its
                // number, counted from 1.
                XGraphics Page(int number)
                {
                    while (graphics.Count < number)
                    {
                        var page = document.AddPage();
                        var g = XGraphics.FromPdfPage(page);
                        var small = new XFont("Arial", 8);
                        if (content.Header != "")
                        {
                            g.DrawString(content.Header, small, XBrushes.Gray, Margin, Margin / 2);
                        }

                        if (content.Footer != "")
                        {
                            g.DrawString(content.Footer, small, XBrushes.Gray, Margin, page.Height.Point - Margin / 2);
                        }

                        graphics.Add(g);
                    }

                    return graphics[number - 1];
                }

                Layout(content, (block, page, line, y, font) =>
                {
                    if (line != null)
                    {
                        Page(page).DrawString(line, font, XBrushes.Black, Margin, y, XStringFormats.TopLeft);
                    }
                });
                // Ensures at least one page when there are no blocks, since PdfSharp will not save
                // a document without pages.
                Page(1);
                graphics.ForEach(g => g.Dispose());
                document.Save(path);
            }
        }

        /// <summary>
        /// Lays the blocks out in lines on A4 pages: calls draw(block, page, null, top, font) where a
        /// block starts, then draw(block, page, line, top, font) for each of its lines.
        /// </summary>
        private static void Layout(Content content, Action<Block, int, string, double, XFont> draw)
        {
            FontsProvider.Register();
            // A4 is 210 by 297 mm, about 595.3 by 841.9 pt, so text is 483.3 pt wide between the
            // side margins and a line may end at most at 785.9 pt, one margin above the bottom
            // edge.
            var width = XUnit.FromMillimeter(210).Point - 2 * Margin;
            var height = XUnit.FromMillimeter(297).Point - Margin;
            var measure = XGraphics.CreateMeasureContext(new XSize(width, height), XGraphicsUnit.Point, XPageDirection.Downwards);
            var page = 1;
            var y = Margin;
            foreach (var block in content.Blocks)
            {
                // A break is reported at the current page and draws nothing; the next block starts
                // at the top of a new page, even when the current page is still empty.
                if (block.PageBreak)
                {
                    draw(block, page, null, y, null);
                    page++;
                    y = Margin;
                    continue;
                }

                // Title is 20 pt and HeadingN is 18 − 2N pt (Heading1 16, Heading2 14, Heading3
                // 12); everything else is 11 pt, and blocks are later spaced by half this size.
                var size = block.Style == "Title" ? 20 : block.Style?.StartsWith("Heading") == true ? 18 - 2 * Level(block.Style) : 11;
                var font = new XFont("Arial", size, block.Style == "Title" || block.Style?.StartsWith("Heading") == true ? XFontStyleEx.Bold : block.Style == "Caption" ? XFontStyleEx.Italic : XFontStyleEx.Regular);
                var lines = Wrap(block.Text, font, width, measure);
                for (var i = 0; i < lines.Count; i++)
                {
                    // A line that would end below the limit moves to a new page. At 11 pt a line
                    // needs 15.4 pt, so one starting at y 775 would end at 790.4, past 785.9, and
                    // starts page 2 instead. The check comes before the block-start call, so a
                    // block is reported on the page of its first line.
                    if (y + size * LineHeight > height)
                    {
                        page++;
                        y = Margin;
                    }

                    if (i == 0)
                    {
                        draw(block, page, null, y, font);
                    }

                    draw(block, page, lines[i], y, font);
                    y += size * LineHeight;
                }

                y += size / 2;
            }
        }

        /// <summary>
        /// Greedy wrap: each newline-separated part starts a new line, and words are added while
        /// the measured width fits. A word too wide on its own still gets a line rather than being
        /// split. Empty text gives one empty line.
        /// </summary>
        private static List<string> Wrap(string text, XFont font, double width, XGraphics measure)
        {
            var lines = new List<string>();
            foreach (var part in text.Replace("\t", "    ").Split('\n'))
            {
                var line = "";
                foreach (var word in part.Split(' '))
                {
                    var next = line.Length == 0 ? word : line + " " + word;
                    if (line.Length > 0 && measure.MeasureString(next, font).Width > width)
                    {
                        lines.Add(line);
                        line = word;
                    }
                    else
                    {
                        line = next;
                    }
                }

                lines.Add(line);
            }

            return lines;
        }

        /// <summary>
        /// Joins all digits of the style name: Heading2 gives 2 and Heading12 gives 12; a name with
        /// no digits fails the parse and counts as 1.
        /// </summary>
        private static int Level(string style) => int.TryParse(new string(style.Where(char.IsDigit).ToArray()), out var level) ? level : 1;

        private class Content
        {
            public string Header { get; set; }

            public string Footer { get; set; }

            public List<Block> Blocks { get; } = new List<Block>();
        }

        private class Block
        {
            public string Style { get; set; }

            public string Text { get; set; }

            public bool PageBreak { get; set; }
        }
    }
}
