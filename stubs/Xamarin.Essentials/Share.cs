// Replacement for Xamarin.Essentials' Share: this device has no share sheet, so it prints on its
// screen the file that the phone would share.
using System;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public static class Share
    {
        public static Task RequestAsync(ShareFileRequest request)
        {
            Console.Out.WriteLine("SHARE " + request.File.FullPath);
            return Task.CompletedTask;
        }
    }
}
