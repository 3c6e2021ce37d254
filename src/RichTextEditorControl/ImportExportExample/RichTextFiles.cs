using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Xamarin.Essentials;

namespace TORRIVEX.Examples.RichTextEditorControl.ImportExportExample
{
    /// <summary>
    /// The editor's documents: the folder they are kept in, and their reading into and writing from
    /// the editor's HTML as .html, .txt or .docx.
    /// </summary>
    public static class RichTextFiles
    {
        /// <summary>
        /// The entries are lower case because callers lower the file's extension before comparing
        /// it with them.
        /// </summary>
        public static readonly string[] Extensions = { ".html", ".txt", ".docx" };

        public static string Folder
        {
            get
            {
                var folder = Path.Combine(FileSystem.AppDataDirectory, "RichTextEditor");
                // CreateDirectory does nothing when the folder exists, so each read of Folder
                // makes sure it is there.
                Directory.CreateDirectory(folder);
                return folder;
            }
        }

        /// <summary>
        /// Any extension other than .txt and .docx, including a missing one, is read as HTML.
        /// </summary>
        public static string Import(string path)
        {
            switch (Path.GetExtension(path).ToLowerInvariant())
            {
                case ".txt":
                    // Each line, empty ones included, becomes one encoded paragraph. For example,
                    // "a<b" gives <p>a&lt;b</p>.
                    return string.Concat(File.ReadAllLines(path).Select(line => "<p>" + WebUtility.HtmlEncode(line) + "</p>"));
                case ".docx":
                    using (var document = WordprocessingDocument.Open(path, false))
                    {
                        return string.Concat(document.MainDocumentPart.Document.Body.Elements<Paragraph>().Select(p =>
                        {
                            // A paragraph without a style id counts as body text.
                            var style = p.ParagraphProperties?.ParagraphStyleId?.Val?.Value ?? "";
                            // Only an 8-character style starting with "Heading" becomes a heading,
                            // taking its last character: "Heading2" gives h2, while "Heading10" or
                            // "Title" gives p.
                            var tag = style.StartsWith("Heading") && style.Length == 8 ? "h" + style[7] : "p";
                            // Only a paragraph's text survives. Bold, links and other run
                            // formatting are dropped.
                            return $"<{tag}>{WebUtility.HtmlEncode(p.InnerText)}</{tag}>";
                        }));
                    }

                default:
                    var html = File.ReadAllText(path);
                    // The match is greedy and spans lines, so it keeps everything between the
                    // first <body…> and the last </body>. A file without a body is used whole.
                    var body = Regex.Match(html, "<body[^>]*>(.*)</body>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                    return body.Success ? body.Groups[1].Value.Trim() : html;
            }
        }

        public static void Export(string html, string path)
        {
            switch (Path.GetExtension(path).ToLowerInvariant())
            {
                case ".txt":
                    // Each block becomes one line, and the file ends with a newline. Inline tags
                    // are already stripped by Blocks.
                    File.WriteAllText(path, string.Join("\n", Blocks(html).Select(b => b.Text)) + "\n");
                    break;
                case ".docx":
                    using (var document = WordprocessingDocument.Create(path, DocumentFormat.OpenXml.WordprocessingDocumentType.Document))
                    {
                        var body = new Body();
                        foreach (var (level, text) in Blocks(html))
                        {
                            // Preserve keeps leading and trailing spaces in the run's text.
                            var paragraph = new Paragraph(new Run(new Text(text) { Space = DocumentFormat.OpenXml.SpaceProcessingModeValues.Preserve }));
                            if (level > 0)
                            {
                                // Headings are written back as "HeadingN" styles, so a later
                                // Import turns them into hN again.
                                paragraph.PrependChild(new ParagraphProperties(new ParagraphStyleId { Val = "Heading" + level }));
                            }

                            body.Append(paragraph);
                        }

                        // The main part is added once the body is complete. Disposing the document
                        // writes the file.
                        document.AddMainDocumentPart().Document = new Document(body);
                    }

                    break;
                default:
                    // The fragment is wrapped in a minimal page. Import's body match strips the
                    // wrapper again.
                    File.WriteAllText(path, "<!DOCTYPE html>\n<html>\n<body>\n" + html + "\n</body>\n</html>\n", Encoding.UTF8);
                    break;
            }
        }

        /// <summary>
        /// The headings (level 1 to 6) and paragraphs (level 0) of the HTML, as plain text.
        /// </summary>
        private static IEnumerable<(int Level, string Text)> Blocks(string html)
        {
            // Only h1–h6 and p blocks whose closing tag matches the opening are taken, so text
            // outside them, such as lists, is dropped. A null html yields nothing.
            foreach (Match match in Regex.Matches(html ?? "", @"<(h[1-6]|p)\b[^>]*>(.*?)</\1>", RegexOptions.IgnoreCase | RegexOptions.Singleline))
            {
                var tag = match.Groups[1].Value.ToLowerInvariant();
                // <br> becomes a newline before other tags are stripped, then entities are
                // decoded. For example, "<b>a</b>&amp;b" gives "a&b".
                var text = WebUtility.HtmlDecode(Regex.Replace(Regex.Replace(match.Groups[2].Value, @"<br\s*/?>", "\n", RegexOptions.IgnoreCase), "<[^>]+>", ""));
                // A heading's level comes from its digit: "h3" gives 3.
                yield return (tag == "p" ? 0 : tag[1] - '0', text);
            }
        }
    }
}
