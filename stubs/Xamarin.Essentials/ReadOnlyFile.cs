// Replacement for Xamarin.Essentials' ReadOnlyFile: a file handed to another app to open.
namespace Xamarin.Essentials
{
    public class ReadOnlyFile : FileBase
    {
        public ReadOnlyFile(string fullPath)
            : base(fullPath)
        {
        }
    }
}
