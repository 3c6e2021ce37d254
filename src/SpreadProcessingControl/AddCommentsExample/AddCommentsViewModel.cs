/*
 * Lets the user put a comment on a cell of the sample workbook and then open that workbook as an
 * xlsx file. One workbook is made per view model and both commands use it, so comments inserted on
 * several cells all appear in the opened document.
 */
using System.Windows.Input;
using ClosedXML.Excel;
using Xamarin.Forms;

namespace TORRIVEX.Examples.SpreadProcessingControl.AddCommentsExample
{
    public class AddCommentsViewModel : ViewModelBase
    {
        private readonly XLWorkbook workbook = SpreadsheetFiles.CreateSampleWorkbook();
        private string text;
        private string author;
        private string relatedCell;

        public AddCommentsViewModel()
        {
            this.text = "Best seller of the month.";
            this.author = "John Doe";
            this.relatedCell = "A2";
            this.InsertCommentCommand = new Command(async () =>
            {
                var sheet = this.workbook.Worksheet(1);
                // Trims and upper-cases the typed reference, so " b3" becomes "B3"; null is
                // treated as empty and fails the check below.
                var address = (this.RelatedCell ?? "").Trim().ToUpperInvariant();
                if (!XLHelper.IsValidA1Address(address))
                {
                    await Application.Current.MainPage.DisplayAlert("Insert Comment", $"\"{this.RelatedCell}\" is not a cell reference, e.g. B3.", "OK");
                    return;
                }

                var cell = sheet.Cell(address);
                // Removes any comment the cell already has, so inserting twice on A2 leaves only
                // the latest author and text.
                cell.Clear(XLClearOptions.Comments);
                var comment = cell.CreateComment();
                comment.Author = this.Author;
                // Puts the author's name ahead of the comment text, so Author has to be set before
                // this call.
                comment.AddSignature();
                comment.AddText(this.Text);
                await Application.Current.MainPage.DisplayAlert("Insert Comment", $"The comment is inserted in cell {address}.", "OK");
            });
            this.ViewDocumentWithCommentsCommand = new Command(async () =>
                await SpreadsheetFiles.SaveAndOpenAsync(this.workbook, "RadSpreadProcessingFile1", "xlsx"));
        }

        public string Text
        {
            get { return this.text; }
            set { this.UpdateValue(ref this.text, value); }
        }

        public string Author
        {
            get { return this.author; }
            set { this.UpdateValue(ref this.author, value); }
        }

        public string RelatedCell
        {
            get { return this.relatedCell; }
            set { this.UpdateValue(ref this.relatedCell, value); }
        }

        public ICommand InsertCommentCommand { get; }

        public ICommand ViewDocumentWithCommentsCommand { get; }
    }
}
