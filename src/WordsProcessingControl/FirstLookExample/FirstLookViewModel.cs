/*
 * Generates a sample quarterly report and saves it in the chosen export format. The report has a
 * title, headings, a ruled revenue table, and optional header and footer text. GenerateCommand
 * reads IncludeHeader, IncludeFooter and SelectedExportFormat at the moment it runs, so toggling
 * them affects only the next file. Each run builds the whole document anew through
 * WordsFiles.CreateDocument, with CreateSampleBody filling the body.
 */
using System.Collections.Generic;
using System.Windows.Input;
using DocumentFormat.OpenXml.Wordprocessing;
using Xamarin.Forms;

namespace TORRIVEX.Examples.WordsProcessingControl.FirstLookExample
{
    public class FirstLookViewModel : ViewModelBase
    {
        private string selectedExportFormat;
        private bool includeHeader;
        private bool includeFooter;

        public FirstLookViewModel()
        {
            this.ExportFormats = WordsFiles.ExportFormats;
            // The first listed format is preselected, and both header and footer start switched
            // on.
            this.selectedExportFormat = this.ExportFormats[0];
            this.includeHeader = true;
            this.includeFooter = true;
            this.GenerateCommand = new Command(async () =>
            {
                // A switch that is off passes null in place of its text.
                var docx = WordsFiles.CreateDocument(
                    CreateSampleBody,
                    this.IncludeHeader ? "Quarterly report - Sales department" : null,
                    this.IncludeFooter ? "Made with the WordsProcessing example" : null);
                await WordsFiles.SaveAndOpenAsync(docx, "WordsProcessingFirstLook", this.SelectedExportFormat);
            });
        }

        public IList<string> ExportFormats { get; }

        public string SelectedExportFormat
        {
            get { return this.selectedExportFormat; }
            set { this.UpdateValue(ref this.selectedExportFormat, value); }
        }

        public bool IncludeHeader
        {
            get { return this.includeHeader; }
            set { this.UpdateValue(ref this.includeHeader, value); }
        }

        public bool IncludeFooter
        {
            get { return this.includeFooter; }
            set { this.UpdateValue(ref this.includeFooter, value); }
        }

        public ICommand GenerateCommand { get; }

        private static void CreateSampleBody(Body body)
        {
            body.Append(WordsFiles.Paragraph("Quarterly Report", "Title"));
            body.Append(WordsFiles.Paragraph("Summary", "Heading1"));
            body.Append(WordsFiles.Paragraph("Sales grew in every region this quarter. The table below lists the revenue of each region, in thousands of dollars."));
            // Only the top, bottom and inside horizontal borders are set, so rows are ruled but no
            // vertical lines separate the columns.
            var table = new Table(new TableProperties(new TableBorders(new TopBorder { Val = BorderValues.Single }, new BottomBorder { Val = BorderValues.Single }, new InsideHorizontalBorder { Val = BorderValues.Single })));
            // The first row holds the column names; the others give each region's revenue in
            // thousands, as the paragraph above states.
            foreach (var row in new[] { new[] { "Region", "Revenue" }, new[] { "North", "420" }, new[] { "South", "315" }, new[] { "East", "280" }, new[] { "West", "390" } })
            {
                var tableRow = new TableRow();
                foreach (var value in row)
                {
                    // Each value is wrapped in a paragraph, since a Word table cell holds block
                    // content rather than bare text.
                    tableRow.Append(new TableCell(WordsFiles.Paragraph(value)));
                }

                table.Append(tableRow);
            }

            body.Append(table);
            body.Append(WordsFiles.Paragraph("Outlook", "Heading1"));
            body.Append(WordsFiles.Paragraph("Next quarter the department plans to open two new stores and to extend its online shop."));
        }
    }
}
