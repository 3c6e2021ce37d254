/*
 * Builds a fresh sample workbook each time Generate is tapped and saves it in the picked format,
 * as a file the phone then opens; nothing is kept between taps.
 */
using System.Collections.Generic;
using System.Windows.Input;
using Xamarin.Forms;

namespace TORRIVEX.Examples.SpreadProcessingControl.FirstLookExample
{
    public class FirstLookViewModel : ViewModelBase
    {
        private string selectedExportFormat;

        public FirstLookViewModel()
        {
            this.ExportFormats = SpreadsheetFiles.ExportFormats;
            // Starts on the first shared format, xlsx; any format without a case in
            // SaveAndOpenAsync would make it throw.
            this.selectedExportFormat = this.ExportFormats[0];
            this.Text = "Generate";
            this.GenerateCommand = new Command(async () =>
            {
                using (var workbook = SpreadsheetFiles.CreateSampleWorkbook())
                {
                    await SpreadsheetFiles.SaveAndOpenAsync(workbook, "SpreadProcessingFirstLook", this.SelectedExportFormat);
                }
            });
        }

        public IList<string> ExportFormats { get; }

        public string SelectedExportFormat
        {
            get { return this.selectedExportFormat; }
            set { this.UpdateValue(ref this.selectedExportFormat, value); }
        }

        public string Text { get; }

        public ICommand GenerateCommand { get; }
    }
}
