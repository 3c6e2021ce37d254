// Replacement for Xamarin.Essentials' OpenFileRequest: what Launcher opens.
namespace Xamarin.Essentials
{
    public class OpenFileRequest
    {
        /// <summary>
        /// The only constructor in this stub; Xamarin.Essentials also has a parameterless one.
        /// </summary>
        public OpenFileRequest(string title, ReadOnlyFile file)
        {
            this.Title = title;
            this.File = file;
        }

        public string Title { get; set; }

        public ReadOnlyFile File { get; set; }
    }
}
