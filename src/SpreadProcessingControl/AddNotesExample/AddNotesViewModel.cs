/*
 * Lets the user write a note for one column header of the sample sheet and opens a workbook that
 * carries it. The column names are read once from row 1 of a freshly built sample workbook, and
 * each command run builds another fresh workbook, so the opened file only ever has the one note
 * just written.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Xamarin.Forms;

namespace TORRIVEX.Examples.SpreadProcessingControl.AddNotesExample
{
    public class AddNotesViewModel : ViewModelBase
    {
        private string author;
        private string description;
        private string selectedItem;

        public AddNotesViewModel()
        {
            // The properties are the columns of the sample sheet; the note goes on the header cell.
            using (var workbook = SpreadsheetFiles.CreateSampleWorkbook())
            {
                this.Items = workbook.Worksheet(1).Row(1).CellsUsed().Select(c => c.GetString()).ToList();
            }

            this.author = "John Doe";
            this.description = "Prices are in US dollars.";
            // Items[3] is the fourth header, "Unit Price", which the default description about
            // dollars fits; this index needs at least four header cells.
            this.selectedItem = this.Items[3];
            this.ViewDocumentWithNotesCommand = new Command(async () =>
            {
                using (var workbook = SpreadsheetFiles.CreateSampleWorkbook())
                {
                    // IndexOf is zero-based and worksheet columns start at 1: "Unit Price" at
                    // index 3 becomes column 4, cell D1.
                    var column = this.Items.IndexOf(this.SelectedItem) + 1;
                    var note = workbook.Worksheet(1).Cell(1, column).CreateComment();
                    note.Author = this.Author;
                    note.AddSignature();
                    note.AddText(this.Description);
                    await SpreadsheetFiles.SaveAndOpenAsync(workbook, "SpreadProcessingNotes", "xlsx");
                }
            });
        }

        /// <summary>
        /// The note as the sheet shows it: its author's name, then its text.
        /// </summary>
        public string Text => $"{this.Author}:\n{this.Description}";

        public string Author
        {
            get { return this.author; }
            set
            {
                if (this.UpdateValue(ref this.author, value))
                {
                    // Text is derived from Author and Description, so it needs its own change
                    // notice whenever either of them changes.
                    this.OnPropertyChanged(nameof(this.Text));
                }
            }
        }

        public string Description
        {
            get { return this.description; }
            set
            {
                if (this.UpdateValue(ref this.description, value))
                {
                    this.OnPropertyChanged(nameof(this.Text));
                }
            }
        }

        public IList<string> Items { get; set; }

        public string SelectedItem
        {
            get { return this.selectedItem; }
            set { this.UpdateValue(ref this.selectedItem, value); }
        }

        public ICommand ViewDocumentWithNotesCommand { get; }
    }
}
