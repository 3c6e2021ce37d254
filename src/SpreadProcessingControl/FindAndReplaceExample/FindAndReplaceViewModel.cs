/*
 * Offers the sample document as it is, or a copy in which text has been found and replaced, saved
 * under its own name and opened on the phone. The sample file is loaded afresh for each replace
 * and is not written back, so every replace starts from the text on disk.
 */
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Input;
using ClosedXML.Excel;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace TORRIVEX.Examples.SpreadProcessingControl.FindAndReplaceExample
{
    public class FindAndReplaceViewModel : ViewModelBase
    {
        private bool matchCase;
        private bool matchEntireCellContents;

        public FindAndReplaceViewModel()
        {
            this.ViewDocumentText = "View Document";
            this.ReplaceAndSaveText = "Replace and Save";
            this.ViewDocumentCommand = new Command(async () =>
            {
                var path = SpreadsheetFiles.SampleDocumentPath();
                await Launcher.OpenAsync(new OpenFileRequest(Path.GetFileName(path), new ReadOnlyFile(path)));
            });
            this.ReplaceAndSaveCommand = new Command(async () =>
            {
                // An empty pattern would match at every position and put ReplaceWith between all
                // characters, so it is refused.
                if (string.IsNullOrEmpty(this.FindWhat))
                {
                    await Application.Current.MainPage.DisplayAlert("Find and Replace", "Enter the text to be found.", "OK");
                    return;
                }

                using (var workbook = new XLWorkbook(SpreadsheetFiles.SampleDocumentPath()))
                {
                    this.Replace(workbook);
                    await SpreadsheetFiles.SaveAndOpenAsync(workbook, "SpreadProcessingDocument1_Replaced", "xlsx");
                }
            });
        }

        public string ViewDocumentText { get; }

        public string ReplaceAndSaveText { get; }

        public ICommand ViewDocumentCommand { get; }

        public ICommand ReplaceAndSaveCommand { get; }

        public string FindWhat { get; set; }

        public string ReplaceWith { get; set; }

        public bool MatchCase
        {
            get { return this.matchCase; }
            set { this.UpdateValue(ref this.matchCase, value); }
        }

        public bool MatchEntireCellContents
        {
            get { return this.matchEntireCellContents; }
            set { this.UpdateValue(ref this.matchEntireCellContents, value); }
        }

        /// <summary>
        /// Replaces every match in the text cells of all worksheets, as the options say.
        /// </summary>
        private void Replace(XLWorkbook workbook)
        {
            // Escaping makes the search literal: "0.9" matches only those three characters, not
            // "0x9".
            var pattern = Regex.Escape(this.FindWhat);
            if (this.MatchEntireCellContents)
            {
                pattern = "^" + pattern + "$";
            }

            var regex = new Regex(pattern, this.MatchCase ? RegexOptions.None : RegexOptions.IgnoreCase);
            // Only text cells without formulas are searched, so numbers and formulas such as C2*D2
            // stay as they are; the headers and the "Total" label are text and are searched.
            foreach (var cell in workbook.Worksheets.SelectMany(s => s.CellsUsed(c => c.DataType == XLDataType.Text && !c.HasFormula)))
            {
                var text = cell.GetString();
                // Doubling "$" keeps the replacement literal, so "$1" is written as $1 rather than
                // read as a group reference. Finding "fast" with "slow" and no Match Case gives
                // "slow roasted beans" and "Green tea, slow brewing".
                var replaced = regex.Replace(text, (this.ReplaceWith ?? "").Replace("$", "$$"));
                if (replaced != text)
                {
                    cell.Value = replaced;
                }
            }
        }
    }
}
