/*
 * Copies every page of the PDF the viewer has loaded into a new file with PdfPig. Sharing writes
 * the copy to the cache directory and opens the share sheet; saving writes it to app data and
 * reports the path. Both commands go through WriteAsync, which shows an alert and returns false
 * while Document is still null, so nothing is written or shared before the viewer hands its
 * document over.
 */
using System.IO;
using System.Threading.Tasks;
using System.Windows.Input;
using UglyToad.PdfPig;
using UglyToad.PdfPig.Writer;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace TORRIVEX.Examples.PdfViewerControl.SaveSharePdfExample
{
    public class SaveSharePdfViewModel : ViewModelBase
    {
        private const string FileName = "pdfviewer-firstlook.pdf";

        public SaveSharePdfViewModel()
        {
            this.ShareDocumentCommand = new Command(async () =>
            {
                var path = Path.Combine(FileSystem.CacheDirectory, FileName);
                if (await this.WriteAsync(path))
                {
                    await Share.RequestAsync(new ShareFileRequest(FileName, new ShareFile(path)));
                }
            });
            this.SaveDocumentCommand = new Command(async () =>
            {
                var path = Path.Combine(FileSystem.AppDataDirectory, FileName);
                if (await this.WriteAsync(path))
                {
                    await Application.Current.MainPage.DisplayAlert("Save", "The document is saved as " + path, "OK");
                }
            });
        }

        /// <summary>
        /// The document the viewer shows; the viewer hands it on once loaded.
        /// </summary>
        public PdfDocument Document { get; set; }

        public ICommand ShareDocumentCommand { get; }

        public ICommand SaveDocumentCommand { get; }

        /// <summary>
        /// Writes the shown document's pages to the file; false, with a word to the user, while no
        /// document is loaded.
        /// </summary>
        private async Task<bool> WriteAsync(string path)
        {
            if (this.Document == null)
            {
                await Application.Current.MainPage.DisplayAlert("PDF Viewer", "The document is still loading.", "OK");
                return false;
            }

            var builder = new PdfDocumentBuilder();
            // PdfPig page numbers start at 1, so the loop runs from 1 to NumberOfPages inclusive;
            // a three-page document copies pages 1, 2 and 3 in order.
            for (var page = 1; page <= this.Document.NumberOfPages; page++)
            {
                builder.AddPage(this.Document, page);
            }

            File.WriteAllBytes(path, builder.Build());
            return true;
        }
    }
}
