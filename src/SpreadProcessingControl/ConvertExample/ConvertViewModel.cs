/*
 * Reads the sample document file from the app's data folder, which is written on first use, and
 * saves it again in the format picked on the page, as a file the phone then opens.
 */
using System.Collections.Generic;
using System.Windows.Input;
using ClosedXML.Excel;
using Xamarin.Forms;

namespace TORRIVEX.Examples.SpreadProcessingControl.ConvertExample
{
    public class ConvertViewModel : ViewModelBase
    {
        private string selectedExportFormat;

        public ConvertViewModel()
        {
            // The same array as SpreadsheetFiles.ExportFormats, so every format listed here is one
            // SaveAndOpenAsync can write; the first, xlsx, is the default.
            this.ExportFormats = SpreadsheetFiles.ExportFormats;
            this.selectedExportFormat = this.ExportFormats[0];
            this.Text = "Convert File";
            this.GenerateCommand = new Command(async () =>
            {
                using (var workbook = new XLWorkbook(SpreadsheetFiles.SampleDocumentPath()))
                {
                    await SpreadsheetFiles.SaveAndOpenAsync(workbook, "SpreadProcessingDocument1_Converted", this.SelectedExportFormat);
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
