using System.Collections.Generic;
using System.IO;
using System.Windows.Input;
using Xamarin.Forms;
using static TORRIVEX.Utility;

namespace TORRIVEX.Examples.RichTextEditorControl.ImportExportExample
{
    public class FileSaveViewModel : ViewModelBase
    {
        private string fileName;
        private FileType fileType;
        private bool isBusy;

        /// <summary>
        /// Saves the given HTML under the name and in the format the user chooses.
        /// </summary>
        public FileSaveViewModel(string html)
        {
            // The first type is the default. Its Extension is appended to the name, and that
            // extension selects Export's format.
            this.FileTypes = new List<FileType>
            {
                new FileType { DisplayName = "HTML", Extension = ".html" },
                new FileType { DisplayName = "Plain Text", Extension = ".txt" },
                new FileType { DisplayName = "Word Document", Extension = ".docx" }
            };
            this.fileName = "Document";
            this.fileType = this.FileTypes[0];
            this.CancelCommand = new Command(async () => await Navigation.NavigateBackAsync());
            this.SaveCommand = new Command(async () =>
            {
                // A null name counts as empty, and surrounding spaces are trimmed before checking
                // and saving.
                var name = (this.FileName ?? "").Trim();
                // An empty name, a name with a character the platform forbids in file names (such
                // as '/'), or no chosen type is rejected.
                if (name.Length == 0 || name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 || this.FileType == null)
                {
                    await Application.Current.MainPage.DisplayAlert("Save", "Enter a file name without / or other special characters, and choose a file type.", "OK");
                    return;
                }

                // For example, "Notes" with Word Document gives Folder/Notes.docx. An existing
                // file of that name is replaced.
                var path = Path.Combine(RichTextFiles.Folder, name + this.FileType.Extension);
                this.IsBusy = true;
                try
                {
                    RichTextFiles.Export(html, path);
                }
                finally
                {
                    // IsBusy is cleared even if Export throws. In that case the page stays open
                    // and no alert shows.
                    this.IsBusy = false;
                }

                // The confirmation comes only after leaving this page.
                await Navigation.NavigateBackAsync();
                await Application.Current.MainPage.DisplayAlert("Save", "The document is saved as " + path, "OK");
            });
        }

        public string FileName
        {
            get { return this.fileName; }
            set { this.UpdateValue(ref this.fileName, value); }
        }

        public IList<FileType> FileTypes { get; }

        public FileType FileType
        {
            get { return this.fileType; }
            set { this.UpdateValue(ref this.fileType, value); }
        }

        public bool IsBusy
        {
            get { return this.isBusy; }
            set { this.UpdateValue(ref this.isBusy, value); }
        }

        public ICommand CancelCommand { get; }

        public ICommand SaveCommand { get; }
    }
}
