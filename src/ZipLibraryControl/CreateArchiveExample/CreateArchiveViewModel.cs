/*
 * Backs the zip example's page. The constructor writes sample files to the app data folder and
 * lists them. A tap toggles an item's IsSelected, and the create command zips the selected files
 * into one archive in the app data folder. It then opens the system share sheet for that archive.
 * With nothing selected, the command only shows an alert.
 */
using System.Collections.ObjectModel;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Windows.Input;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace TORRIVEX.Examples.ZipLibraryControl.CreateArchiveExample
{
    public class CreateArchiveViewModel : ViewModelBase
    {
        private const string ArchiveName = "Archive.zip";

        public CreateArchiveViewModel()
        {
            // Sizes are read from disk once, here; the list does not follow later changes to the
            // files.
            this.Files = new ObservableCollection<FileItem>(CreateSampleFiles().Select(path => new FileItem
            {
                FilePath = path,
                FileName = Path.GetFileName(path),
                FileExtension = Path.GetExtension(path),
                FileSize = new FileInfo(path).Length
            }));
            this.ItemTapCommand = new Command<FileItem>(item => item.IsSelected = !item.IsSelected);
            this.CreateArchiveCommand = new Command(async () =>
            {
                var selected = this.Files.Where(f => f.IsSelected).ToList();
                if (selected.Count == 0)
                {
                    await Application.Current.MainPage.DisplayAlert("Create Zip Archive", "Tap the files to put in the archive.", "OK");
                    return;
                }

                var path = Path.Combine(FileSystem.AppDataDirectory, ArchiveName);
                // ZipArchiveMode.Create cannot open an existing file, so the previous archive is
                // removed first; File.Delete does nothing when it is absent.
                File.Delete(path);
                using (var archive = ZipFile.Open(path, ZipArchiveMode.Create))
                {
                    foreach (var file in selected)
                    {
                        // The entry name is the bare file name, so every entry sits at the
                        // archive's root.
                        archive.CreateEntryFromFile(file.FilePath, file.FileName);
                    }
                }

                await Share.RequestAsync(new ShareFileRequest(ArchiveName, new ShareFile(path)));
            });
        }

        public ObservableCollection<FileItem> Files { get; }

        public ICommand ItemTapCommand { get; }

        public ICommand CreateArchiveCommand { get; }

        /// <summary>
        /// The files the example offers: written once to the app's data folder.
        /// </summary>
        private static string[] CreateSampleFiles()
        {
            var folder = Path.Combine(FileSystem.AppDataDirectory, "ZipLibrary");
            Directory.CreateDirectory(folder);
            var samples = new[]
            {
                ("Notes.txt", "Meeting notes\nThe archive holds the files you tap.\n"),
                ("Contacts.csv", "Name,Phone\nAnna Smith,555-0101\nJohn Doe,555-0102\n"),
                ("Settings.xml", "<settings><theme>Light</theme><language>en</language></settings>\n"),
                ("Report.json", "{ \"title\": \"Report\", \"pages\": 3 }\n"),
                ("Readme.md", "# Readme\nA sample file for the zip archive example.\n")
            };
            foreach (var (name, content) in samples)
            {
                var path = Path.Combine(folder, name);
                // Only missing samples are written, so a sample already on disk keeps its content
                // across runs.
                if (!File.Exists(path))
                {
                    File.WriteAllText(path, content);
                }
            }

            return samples.Select(s => Path.Combine(folder, s.Item1)).ToArray();
        }
    }
}
