// Replacement for Xamarin.Essentials' ShareFileRequest: what Share hands on.
namespace Xamarin.Essentials
{
    public class ShareFileRequest
    {
        public ShareFileRequest(string title, ShareFile file)
        {
            this.Title = title;
            this.File = file;
        }

        public string Title { get; set; }

        public ShareFile File { get; set; }
    }
}
