// Replacement for Xamarin.Essentials' Launcher: this device has no other app to open a file in,
// so it prints on its screen the file that the phone would open.
using System;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public static class Launcher
    {
        public static Task OpenAsync(OpenFileRequest request)
        {
            Console.Out.WriteLine("OPEN " + request.File.FullPath);
            return Task.CompletedTask;
        }
    }
}
