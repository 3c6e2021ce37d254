/*
 * Writes the same heading and four text lines into two PDFs in the app data folder. The
 * constructor writes the first with PDFsharp and Arial, and its size in KB is stored once as
 * LoadedFileSize. Each export writes the second with PdfPig and the standard Helvetica fonts,
 * stores its size in ExportedFileSize, and then opens the file in the platform's viewer, so the
 * two sizes can be compared.
 */
using System.IO;
using System.Windows.Input;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using TORRIVEX.Examples.WordsProcessingControl.NumberingFieldsExample;
using UglyToad.PdfPig.Content;
using UglyToad.PdfPig.Core;
using UglyToad.PdfPig.Fonts.Standard14Fonts;
using UglyToad.PdfPig.Writer;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace TORRIVEX.Examples.PdfProcessingControl.NotEmbeddingFontsExample
{
    public class NotEmbeddingFontsViewModel : ViewModelBase
    {
        private static readonly string[] Lines =
        {
            "A PDF document can carry the fonts its text is drawn with.",
            "Embedded fonts make the document look the same everywhere,",
            "but they make the file larger. Left out, the reader uses its own",
            "fonts of the same names, and the file is much smaller."
        };

        private long exportedFileSize;

        public NotEmbeddingFontsViewModel()
        {
            // The loaded document: the text drawn with TrueType fonts embedded in the file.
            var loaded = Path.Combine(FileSystem.AppDataDirectory, "EmbeddedFonts.pdf");
            WriteEmbedded(loaded);
            // Integer division truncates, so a 3,500-byte file shows as 3 KB and any file under
            // 1,024 bytes shows as 0.
            this.LoadedFileSize = new FileInfo(loaded).Length / 1024;
            this.ExportCommand = new Command(async () =>
            {
                var path = Path.Combine(FileSystem.AppDataDirectory, "NotEmbeddedFonts.pdf");
                WriteNotEmbedded(path);
                this.ExportedFileSize = new FileInfo(path).Length / 1024;
                // The path goes to the launcher only after the size is set, so ExportedFileSize
                // already holds the new value when the viewer opens.
                await Launcher.OpenAsync(new OpenFileRequest(Path.GetFileName(path), new ReadOnlyFile(path)));
            });
        }

        /// <summary>
        /// The size of the loaded document, in KB.
        /// </summary>
        public long LoadedFileSize { get; }

        /// <summary>
        /// The size of the exported document, in KB.
        /// </summary>
        public long ExportedFileSize
        {
            get { return this.exportedFileSize; }
            private set { this.UpdateValue(ref this.exportedFileSize, value); }
        }

        public ICommand ExportCommand { get; }

        private static void WriteEmbedded(string path)
        {
            // This runs before any XFont is built, and it runs again on every write.
            FontsProvider.Register();
            using (var document = new PdfDocument())
            {
                var page = document.AddPage();
                using (var graphics = XGraphics.FromPdfPage(page))
                {
                    // PDFsharp measures y downward from the top edge, so the heading sits 80
                    // points below the top and body line i sits at 120 + 20i; the last line (i =
                    // 3) is at 180.
                    graphics.DrawString("Not Embedding Fonts", new XFont("Arial", 20, XFontStyleEx.Bold), XBrushes.Black, 56, 80);
                    for (var i = 0; i < Lines.Length; i++)
                    {
                        graphics.DrawString(Lines[i], new XFont("Arial", 12), XBrushes.Black, 56, 120 + 20 * i);
                    }
                }

                document.Save(path);
            }
        }

        /// <summary>
        /// The same text in Helvetica, one of the standard fonts that every PDF reader has, so the
        /// file names the fonts and carries none.
        /// </summary>
        private static void WriteNotEmbedded(string path)
        {
            var builder = new PdfDocumentBuilder();
            var page = builder.AddPage(PageSize.A4);
            // PdfPig measures y upward from the bottom edge, so positions are taken down from the
            // page height to mirror the other file's layout; on an 842-point-high A4 page the
            // heading lands at 762.
            var top = page.PageSize.Height;
            page.AddText("Not Embedding Fonts", 20, new PdfPoint(56, top - 80), builder.AddStandard14Font(Standard14Font.HelveticaBold));
            // One regular-font handle is added and reused for all four body lines.
            var regular = builder.AddStandard14Font(Standard14Font.Helvetica);
            for (var i = 0; i < Lines.Length; i++)
            {
                page.AddText(Lines[i], 12, new PdfPoint(56, top - 120 - 20 * i), regular);
            }

            // Build returns the whole document as bytes, which are written to the export path in
            // one call.
            File.WriteAllBytes(path, builder.Build());
        }
    }
}
