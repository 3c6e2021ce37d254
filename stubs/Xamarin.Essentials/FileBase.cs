// Replacement for Xamarin.Essentials' FileBase: a file on the device named by its full path.
using System.IO;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public class FileBase
    {
        public FileBase(string fullPath)
        {
            this.FullPath = fullPath;
        }

        public string FullPath { get; }

        public string FileName => Path.GetFileName(this.FullPath);

        public Task<Stream> OpenReadAsync() => Task.FromResult<Stream>(File.OpenRead(this.FullPath));
    }
}
