/*
 * Runs the spreadsheet, word-processing, PDF, zip, PDF-viewer and rich-text examples end to end.
 * Each test drives the phone app with text commands, then opens the file it was handed with
 * ClosedXML, the Open XML SDK, PdfPig or System.IO.Compression. The constructor sends console
 * output into a StringWriter. Handed reads that captured text back to find the path of the last
 * file the app opened or shared. Dispose puts the console writer and reader back, which the test
 * that feeds a path through Console.In relies on.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using ClosedXML.Excel;
using DocumentFormat.OpenXml.Packaging;
using Phone;
using Xunit;
using PdfDocument = UglyToad.PdfPig.PdfDocument;

namespace TORRIVEX.Tests
{
    /// <summary>
    /// The document, archive, PDF viewer and rich-text examples: each makes its file for real and
    /// hands it to the phone, which prints "OPEN path" or "SHARE path".
    /// </summary>
    public class DocumentTests : IDisposable
    {
        /// <summary>
        /// Kept so Dispose can restore the process-wide writer. Console.SetOut affects everything
        /// in the process, so leaving the capture in place would swallow later output.
        /// </summary>
        private readonly TextWriter console = Console.Out;
        /// <summary>
        /// Kept so a test that calls Console.SetIn does not leave its StringReader feeding whatever
        /// reads input afterwards.
        /// </summary>
        private readonly TextReader input = Console.In;
        /// <summary>
        /// Collects everything the app prints during one test, including the "OPEN path" and "SHARE
        /// path" lines that Handed searches.
        /// </summary>
        private readonly StringWriter output = new StringWriter();

        /// <summary>
        /// xUnit builds a new instance for each test, so each test starts with its own empty
        /// capture.
        /// </summary>
        public DocumentTests()
        {
            // Redirects before any app code runs, so no handed-file line is printed outside the
            // capture.
            Console.SetOut(this.output);
        }

        public void Dispose()
        {
            Console.SetOut(this.console);
            Console.SetIn(this.input);
        }

        [Fact]
        public void SpreadFirstLookGeneratesTheSampleWorkbookAsPdf()
        {
            // The picker chooses the export format before Generate. Handed then finds the result
            // by its ".pdf" ending.
            Open("SpreadProcessing", "First Look").Do("set Picker = pdf", "tap Generate");

            using (var pdf = PdfDocument.Open(this.Handed(".pdf")))
            {
                // Pages are joined with spaces so the words are found whichever page they fall on.
                var text = string.Join(" ", pdf.GetPages().Select(p => p.Text));
                Assert.Contains("Coffee", text);
                Assert.Contains("368.10", text);
            }
        }

        [Fact]
        public void SpreadConvertTurnsTheSampleWorkbookIntoText()
        {
            Open("SpreadProcessing", "Convert").Do("set Picker = txt", "tap Convert File");

            // The text export is expected to write one row per line with tab-separated cells and
            // prices formatted to two decimals.
            Assert.Contains("Coffee\tFast roasted beans\t12\t8.50\t102.00", File.ReadAllText(this.Handed(".txt")));
        }

        [Fact]
        public void SpreadCommentGoesOnTheGivenCellWithItsAuthor()
        {
            // The insert shows an alert naming the cell. It must be dismissed with OK before View
            // Document can be tapped.
            var screen = Open("SpreadProcessing", "Add Comments").Do("set Entry = Check the stock", "tap Insert Comment");
            Assert.Contains("inserted in cell A2", screen.Render());
            screen.Do("tap OK", "tap View Document");

            using (var workbook = new XLWorkbook(this.Handed(".xlsx")))
            {
                // Only the comment text is entered, so the cell comes from the example's own
                // reference. The author is expected to be the example's fixed author, not anything
                // typed.
                var comment = workbook.Worksheet(1).Cell("A2").GetComment();
                Assert.Equal("John Doe", comment.Author);
                Assert.Contains("Check the stock", comment.Text);
            }
        }

        [Fact]
        public void SpreadCommentOnAWrongCellReferenceIsRefused()
        {
            var screen = Open("SpreadProcessing", "Add Comments");
            ((dynamic)screen.CurrentPage.BindingContext).RelatedCell = "B-3";
            screen.Do("tap Insert Comment");

            Assert.Contains("\"B-3\" is not a cell reference", screen.Render());
        }

        [Fact]
        public void SpreadNoteGoesOnTheChosenPropertysCell()
        {
            // The entry supplies the note's author, who appears in the rendered page as "Name:".
            // The picker chooses which column header gets the note.
            var screen = Open("SpreadProcessing", "Add Notes").Do("set Entry = Jane Roe", "set Picker = Quantity");
            Assert.Contains("Jane Roe:", screen.Render());
            screen.Do("tap View Document");

            using (var workbook = new XLWorkbook(this.Handed(".xlsx")))
            {
                // Quantity is the third column (the 12 in the sample row), so the note lands on
                // header cell C1. Its text is the example's fixed note, not the entry.
                var note = workbook.Worksheet(1).Cell("C1").GetComment();
                Assert.Equal("Jane Roe", note.Author);
                Assert.Contains("Prices are in US dollars.", note.Text);
            }
        }

        [Fact]
        public void SpreadConditionalFormattingPutsTheFourRulesOnTheirColumns()
        {
            Open("SpreadProcessing", "Conditional Formatting").Do("set Picker = Unique", "tap View Document");

            using (var workbook = new XLWorkbook(this.Handed(".xlsx")))
            {
                // Rules are keyed by range address so each one is checked on its own column.
                // ToDictionary throws if two rules share a range, which would fail the test.
                var formats = workbook.Worksheet(1).ConditionalFormats.ToDictionary(f => f.Range.RangeAddress.ToString());
                Assert.Equal(XLConditionalFormatType.IsUnique, formats["A2:A9"].ConditionalFormatType);
                Assert.Equal("\"Air\"", formats["B2:B9"].Values[1].Value);
                Assert.Equal(XLCFOperator.GreaterThan, formats["C2:C9"].Operator);
                Assert.Equal(XLConditionalFormatType.Top10, formats["D2:D9"].ConditionalFormatType);
            }
        }

        [Fact]
        public void SpreadFindAndReplaceHonoursMatchCase()
        {
            var screen = Open("SpreadProcessing", "Find And Replace").Do("tap View Document");
            // View Document writes the untouched workbook first. The replaced copy is then looked
            // up by its "_Replaced.xlsx" ending.
            Assert.EndsWith("SpreadProcessingDocument1.xlsx", this.Handed(".xlsx"));
            // Match case is ticked, so lowercase "fast" changes only lowercase hits: B2 keeps
            // "Fast" while B3's "fast" becomes "slow".
            screen.Do("set Enter Text to be found = fast", "set Enter Text to be replaced = slow", "set RadCheckBox = true", "tap Replace and Save");

            using (var workbook = new XLWorkbook(this.Handed("_Replaced.xlsx")))
            {
                var sheet = workbook.Worksheet(1);
                Assert.Equal("Fast roasted beans", sheet.Cell("B2").GetString());
                Assert.Equal("Green tea, slow brewing", sheet.Cell("B3").GetString());
            }
        }

        [Fact]
        public void SpreadStreamWritesTheCourseList()
        {
            Open("SpreadStreamProcessing", "Generate Spreadsheet").Do("tap GenerateSpreadsheetButton");

            using (var workbook = new XLWorkbook(this.Handed("Courses.xlsx")))
            {
                var sheet = workbook.Worksheet(1);
                // A header row plus seven course rows puts the last used row at 8.
                Assert.Equal(8, sheet.LastRowUsed().RowNumber());
                Assert.Equal("Machine Learning", sheet.Cell("A2").GetString());
                Assert.Equal(75, sheet.Cell("C2").GetValue<int>());
            }
        }

        [Fact]
        public void WordsFirstLookLeavesOutTheUntickedHeader()
        {
            Open("WordsProcessing", "First Look").Do("set RadCheckBox = false", "tap Generate");

            using (var document = WordprocessingDocument.Open(this.Handed(".docx"), false))
            {
                // The header box is unticked, so no header part may exist. Single also fails the
                // test unless exactly one footer was written.
                Assert.Empty(document.MainDocumentPart.HeaderParts);
                Assert.Contains("Made with", document.MainDocumentPart.FooterParts.Single().Footer.InnerText);
                Assert.Contains("Quarterly Report", document.MainDocumentPart.Document.Body.InnerText);
            }
        }

        [Fact]
        public void WordsExportWritesTheSampleAsPdf()
        {
            Open("WordsProcessing", "Export").Do("set Picker = pdf", "tap RadButton");

            // The Word export's file name is fixed, so the lookup matches the whole name rather
            // than only the extension.
            using (var pdf = PdfDocument.Open(this.Handed("JohnGrisham.pdf")))
            {
                Assert.Contains("A Time to Kill", string.Join(" ", pdf.GetPages().Select(p => p.Text)));
            }
        }

        [Fact]
        public void WordsFindAndReplaceMatchesWholeWordsOnly()
        {
            var screen = Open("WordsProcessing", "Find And Replace");
            ((dynamic)screen.CurrentPage.BindingContext).MatchWholeWord = true;
            screen.Do("set Enter Text to be found = fast", "set Enter Text to be replaced = slow", "tap Replace and Save");

            var text = DocxText(this.Handed("_Replaced.docx"));
            Assert.Contains("A slow car and a slow boat", text);
            Assert.Contains("slow is what", text);
            Assert.Contains("steadfast", text);
            Assert.Contains("Breakfast", text);
        }

        [Fact]
        public void WordsFindAndReplaceTakesAPatternAndRefusesABadOne()
        {
            var screen = Open("WordsProcessing", "Find And Replace");
            ((dynamic)screen.CurrentPage.BindingContext).UseRegex = true;
            // A lone "(" opens a group that never closes, so Regex rejects it. The example must
            // show an alert instead of saving.
            screen.Do("set Enter Text to be found = (", "tap Replace and Save");
            Assert.Contains("The pattern is not valid", screen.Render());

            // In a .NET regex replacement, $1 is the first captured group, so "12 minutes" becomes
            // "12 min".
            screen.Do("tap OK", @"set Enter Text to be found = (\d+) minutes", "set Enter Text to be replaced = $1 min", "tap Replace and Save");
            Assert.Contains("his time was 12 min for 3 km", DocxText(this.Handed("_Replaced.docx")));
        }

        [Fact]
        public void WordsMailMergeMakesOnePagePerRecipient()
        {
            Open("WordsProcessing", "Mail Merge").Do("set Picker = txt", "tap RadButton");

            // The text export separates pages with form feeds. Two recipients give exactly two
            // pieces.
            var pages = File.ReadAllText(this.Handed("MailMerge.txt")).Split('\f');
            Assert.Equal(2, pages.Length);
            Assert.Contains("Dear Anna Smith,", pages[0]);
            Assert.Contains("Tea Set in our store in Denver", pages[1]);
        }

        [Fact]
        public void WordsTableOfContentsListsHeadingsAndTcFieldsWithTheirPages()
        {
            // OK dismisses the alert shown after the TOC is inserted. The combo box then picks txt
            // so the entries can be read as plain lines.
            Open("WordsProcessing", "Table Of Contents").Do("tap Insert TOC", "tap OK", "set exportCombox = txt", "tap Export");

            var text = File.ReadAllText(this.Handed("TableOfContentsSample.txt"));
            // Each entry is followed by a dot leader and its page number. Section 2.2 may land on
            // any page from 2 to 9. The two entries checked last must be left out of the table.
            Assert.Contains("1. Introduction ...... 1", text);
            Assert.Matches(@"2\.2 Section 2 of The Case \.\.\.\.\.\. [2-9]", text);
            Assert.Contains("Appendix A: Exhibits ......", text);
            Assert.DoesNotContain("Details ......", text);
            Assert.DoesNotContain("Note on the hearing ......", text);
        }

        [Fact]
        public void PdfNotEmbeddingFontsMakesASmallerFile()
        {
            var screen = Open("PdfProcessing", "Not Embedding Fonts").Do("tap RadButton");

            var path = this.Handed("NotEmbeddedFonts.pdf");
            dynamic viewModel = screen.CurrentPage.BindingContext;
            // ExportedFileSize is whole kilobytes, matched here by integer division: a 5,300-byte
            // file gives 5.
            Assert.Equal(new FileInfo(path).Length / 1024, (long)viewModel.ExportedFileSize);
            Assert.True(viewModel.ExportedFileSize < viewModel.LoadedFileSize);
            using (var pdf = PdfDocument.Open(path))
            {
                var letter = pdf.GetPage(1).Letters.First();
                // With no embedded font, the first letter is expected to use a standard Helvetica
                // font.
                Assert.Contains("Helvetica", letter.FontName);
                Assert.Contains("Not Embedding Fonts", pdf.GetPage(1).Text);
            }
        }

        [Fact]
        public void PdfPermissionsNeedAPasswordAndEncryptTheFile()
        {
            // Encryption ticked with no password entered is expected to raise an alert instead of
            // writing the file.
            var screen = Open("PdfProcessing", "Permissions And Encryption").Do("set RadCheckBox = true", "tap RadButton");
            Assert.Contains("Enter a password", screen.Render());

            screen.Do("tap OK", "set entryPassword = secret", "tap RadButton");
            using (var pdf = PdfDocument.Open(this.Handed("PermissionsAndEncryption.pdf")))
            {
                Assert.True(pdf.IsEncrypted);
                Assert.Contains("Permissions and Encryption", pdf.GetPage(1).Text);
            }
        }

        [Fact]
        public void ZipHoldsExactlyTheSelectedFiles()
        {
            // Each tap toggles a file, so Notes.txt, tapped twice, ends up unselected. The archive
            // is shared, not opened, hence the "SHARE " verb below.
            Open("ZipLibrary", "Create Archive").Do("tap Notes.txt", "tap Contacts.csv", "tap Readme.md", "tap Notes.txt", "tap Create Zip Archive");

            using (var archive = ZipFile.OpenRead(this.Handed("Archive.zip", "SHARE ")))
            {
                // Names are sorted so the check does not depend on the order of entries in the
                // archive.
                Assert.Equal(new[] { "Contacts.csv", "Readme.md" }, archive.Entries.Select(e => e.FullName).OrderBy(n => n));
            }
        }

        [Fact]
        public void PdfViewerShowsTheSampleAndTurnsItsPages()
        {
            var screen = Open("PdfViewer", "Customization");
            Assert.Contains("Page 1 of 3: Customizing the PDF Viewer", screen.Render());

            screen.Do("tap Next Page");
            Assert.Contains("Page 2 of 3", screen.Render());

            // The Go To Page prompt takes the page number through its entry, and OK jumps to page
            // 3.
            screen.Do("tap Go To Page", "set Entry = 3", "tap OK");
            Assert.Contains("Page 3 of 3: Customizing the PDF Viewer (3)", screen.Render());
            // The search is expected to ignore case, since "busy INDICATOR" must find the
            // lowercase text. The continuous layout renders from the page holding the hit onward.
            screen.Do("tap Search", "set Entry = busy INDICATOR", "tap OK", "tap Layout Mode");
            Assert.Contains("Continuous: Page 2 of 3: Customizing the PDF Viewer (2) Selection and search results are drawn in the accent colour. The busy indicator shows while the document loads. Page 3 of 3", screen.Render());
        }

        [Fact]
        public void PdfViewerSharesAndSavesTheShownDocument()
        {
            // Buttons are tapped by their glyph text. This one shares the shown document, which
            // has two pages.
            var screen = Open("PdfViewer", "Save Share Pdf").Do("tap \u21EA");
            using (var pdf = PdfDocument.Open(this.Handed("pdfviewer-firstlook.pdf", "SHARE ")))
            {
                Assert.Equal(2, pdf.NumberOfPages);
            }

            // This glyph saves the document, and the result is reported in an alert.
            screen.Do("tap \U0001F5AB");
            Assert.Contains("The document is saved as ", screen.Render());
        }

        [Fact]
        public void RichTextToggleHidesTheToolbarAndAPickedImageIsInserted()
        {
            // The lock button hides the toolbar, so no toolbar item may appear in the render.
            var screen = Open("RichTextEditor", "Customization").Do("tap \U0001F512");
            Assert.DoesNotContain("RichTextEditorToolbarItem", screen.Render());

            // The pencil brings the toolbar back, and the pilcrow opens its paragraph group, whose
            // items render indented beneath it.
            screen.Do("tap \u270E", "tap \u00B6");
            Assert.Contains("RichTextEditorToolbarItem \"\u00B6\"\n    AlignLeftToolbarItem \"Align Left\"\n    AlignCenterToolbarItem \"Align Center\"", screen.Render());
            Assert.Contains("UndoToolbarItem \"Undo\"", screen.Render());
            Assert.Contains("    Open Hyperlink\n    Cut\n    Copy", screen.Render());
            var image = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".png");
            File.WriteAllBytes(image, new byte[] { 137, 80, 78, 71 });
            // The image picker reads the path from console input. Dispose restores the original
            // reader afterwards.
            Console.SetIn(new StringReader(image + "\n"));
            screen.Do("tap Insert Image");
            // The inserted img tag must carry the picked file's bytes as a base64 PNG data URI.
            Assert.Contains("<img src=\"data:image/png;base64,iVBORw==\"", screen.Render());
        }

        [Fact]
        public void RichTextOpensAFileAndSavesTheContentInTheChosenFormat()
        {
            // Cancelling the open dialog must return to the example page itself.
            var screen = Open("RichTextEditor", "Import Export").Do("tap Open", "tap Cancel");
            Assert.IsType<Views.ExamplePage>(screen.CurrentPage);

            screen.Do("tap Open", "tap Sample.html", "tap Open");
            Assert.Contains("A sample document that the editor opens.", screen.Render());

            // A fresh GUID name keeps files from earlier runs from matching the search below.
            var name = "Saved" + Guid.NewGuid().ToString("N");
            screen.Do("tap Save", "set RadEntry = " + name, "set RadComboBox = Plain Text", "tap Save");
            // The search is recursive because the subfolder under the app data directory is chosen
            // by the example. Single fails on zero or several matches.
            var saved = Directory.GetFiles(Xamarin.Essentials.FileSystem.AppDataDirectory, name + ".txt", SearchOption.AllDirectories).Single();
            // The plain-text save writes the heading and paragraph each on its own line, using
            // "\n" endings.
            Assert.Equal("Sample\nA sample document that the editor opens.\n", File.ReadAllText(saved));
            Assert.Contains("The document is saved as " + saved, screen.Render());
        }

        private static Screen Open(string control, string example)
        {
            // Starts the app and taps the control, then the example, returning the screen at that
            // example.
            return PhoneStart.App().Do("tap " + control, "tap " + example);
        }

        private static string DocxText(string path)
        {
            using (var document = WordprocessingDocument.Open(path, false))
            {
                // InnerText joins the body's text with no paragraph separators, so phrases can be
                // searched but line structure is lost.
                return document.MainDocumentPart.Document.Body.InnerText;
            }
        }

        /// <summary>
        /// The last file the phone was handed (to open, or to share) whose path ends so.
        /// </summary>
        private string Handed(string ending, string verb = "OPEN ")
        {
            // Lines are split on "\n" and stripped of "\r", so either line ending works. The last
            // match wins: if "Doc1.xlsx" and then "Doc1_Replaced.xlsx" were opened, ".xlsx"
            // returns the second.
            var line = this.output.ToString().Split('\n').Select(l => l.TrimEnd('\r')).LastOrDefault(l => l.StartsWith(verb) && l.EndsWith(ending));
            // Fails the test here, rather than with a null reference, when the app handed over no
            // matching file.
            Assert.NotNull(line);
            // Strips the verb, so a line such as "OPEN /a/b.pdf" yields "/a/b.pdf".
            return line.Substring(verb.Length);
        }
    }
}
