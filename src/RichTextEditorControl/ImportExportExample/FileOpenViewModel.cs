using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Windows.Input;
using Xamarin.Forms;
using static TORRIVEX.Utility;

namespace TORRIVEX.Examples.RichTextEditorControl.ImportExportExample
{
    public class FileOpenViewModel : ViewModelBase
    {
        private FileEntry fileEntry;
        private bool isBusy;

        /// <summary>
        /// Lists the documents of the editor's folder; open receives the chosen one as HTML.
        /// </summary>
        public FileOpenViewModel(Action<string> open)
        {
            // Reading Folder creates the directory if it is missing, so enumerating it below does
            // not fail on first use.
            var folder = RichTextFiles.Folder;
            var sample = Path.Combine(folder, "Sample.html");
            // A sample is written on first use, so the list has at least one entry.
            if (!File.Exists(sample))
            {
                File.WriteAllText(sample, "<h1>Sample</h1><p>A sample document that the editor opens.</p>");
            }

            // Only .html, .txt and .docx files are listed, with the extension compared in lower
            // case, so ".HTML" counts too. The newest files by last write time come first.
            this.FileEntries = new ObservableCollection<FileEntry>(Directory.EnumerateFiles(folder)
                .Where(path => RichTextFiles.Extensions.Contains(Path.GetExtension(path).ToLowerInvariant()))
                .OrderByDescending(File.GetLastWriteTimeUtc)
                .Select(path => new FileEntry { FileName = Path.GetFileName(path), FilePath = path }));
            this.CancelCommand = new Command(async () => await Navigation.NavigateBackAsync());
            this.OpenCommand = new Command(async () =>
            {
                // With nothing chosen, the user gets an alert and the page stays open.
                if (this.FileEntry == null)
                {
                    await Application.Current.MainPage.DisplayAlert("Open", "Choose a file to open.", "OK");
                    return;
                }

                // The finally clears IsBusy even if Import throws. The exception still propagates,
                // so open is not called and the page stays open.
                this.IsBusy = true;
                try
                {
                    open(RichTextFiles.Import(this.FileEntry.FilePath));
                }
                finally
                {
                    this.IsBusy = false;
                }

                await Navigation.NavigateBackAsync();
            });
        }

        public ObservableCollection<FileEntry> FileEntries { get; }

        public FileEntry FileEntry
        {
            get { return this.fileEntry; }
            set
            {
                // On a real change, only the new entry is marked selected. Setting null clears
                // every mark.
                if (this.UpdateValue(ref this.fileEntry, value))
                {
                    foreach (var entry in this.FileEntries)
                    {
                        entry.IsSelected = entry == value;
                    }
                }
            }
        }

        public bool IsBusy
        {
            get { return this.isBusy; }
            set { this.UpdateValue(ref this.isBusy, value); }
        }

        public ICommand CancelCommand { get; }

        public ICommand OpenCommand { get; }
    }
}
