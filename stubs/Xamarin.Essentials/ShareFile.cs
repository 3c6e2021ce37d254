// Replacement for Xamarin.Essentials' ShareFile: a file handed to the share sheet.
namespace Xamarin.Essentials
{
    public class ShareFile : FileBase
    {
        public ShareFile(string fullPath)
            : base(fullPath)
        {
        }
    }
}
