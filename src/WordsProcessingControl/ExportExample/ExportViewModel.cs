/*
 * Builds a short biography document from a fixed list of paragraphs and saves and opens it in the
 * format the user picked. ExportCommand rebuilds the document from the static array on every run.
 * The only state kept between runs is the chosen format, which is raised through UpdateValue so a
 * bound picker follows it.
 */
using System.Collections.Generic;
using System.Windows.Input;
using Xamarin.Forms;

namespace TORRIVEX.Examples.WordsProcessingControl.ExportExample
{
    public class ExportViewModel : ViewModelBase
    {
        /// <summary>
        /// Order matters here: index 0 becomes the title, and the headings sit at even indexes
        /// below 5.
        /// </summary>
        private static readonly string[] Biography =
        {
            "John Grisham",
            "John Grisham is an American novelist and former attorney, born in 1955 in Jonesboro, Arkansas.",
            "Early life and law",
            "He studied accounting and law at Mississippi State University and the University of Mississippi, and practised criminal and personal-injury law for about ten years.",
            "Writing",
            "His first novel, A Time to Kill, was published in 1989. The Firm followed in 1991 and became a best seller, as did The Pelican Brief, The Client and The Rainmaker.",
            "Most of his books are legal thrillers set in the courts and law offices of the American South."
        };

        private string selectedExportFormat;

        public ExportViewModel()
        {
            this.ExportFormats = WordsFiles.ExportFormats;
            // Starts on the second format, so ExportFormats needs at least two entries.
            this.selectedExportFormat = this.ExportFormats[1];
            this.ExportCommand = new Command(async () =>
            {
                var docx = WordsFiles.CreateDocument(body =>
                {
                    for (var i = 0; i < Biography.Length; i++)
                    {
                        // The style is chosen by index: 0 gives Title, and 2 and 4 give Heading1.
                        // Index 6, though even, fails i < 5 and stays a plain paragraph, like 1, 3
                        // and 5.
                        body.Append(WordsFiles.Paragraph(Biography[i], i == 0 ? "Title" : i % 2 == 0 && i < 5 ? "Heading1" : null));
                    }
                });
                await WordsFiles.SaveAndOpenAsync(docx, "JohnGrisham", this.SelectedExportFormat);
            });
        }

        public IList<string> ExportFormats { get; }

        public string SelectedExportFormat
        {
            get { return this.selectedExportFormat; }
            set { this.UpdateValue(ref this.selectedExportFormat, value); }
        }

        public ICommand ExportCommand { get; }
    }
}
