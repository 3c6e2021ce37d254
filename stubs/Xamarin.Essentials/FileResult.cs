// Replacement for Xamarin.Essentials' FileResult: a file the user picked.
namespace Xamarin.Essentials
{
    public class FileResult : FileBase
    {
        public FileResult(string fullPath)
            : base(fullPath)
        {
        }
    }
}
