// Replacement for Xamarin.Essentials' MediaPicker: this device has no gallery, so it asks on its
// prompt for the path of the photo; an empty answer or a missing file cancels the pick.
using System;
using System.IO;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public static class MediaPicker
    {
        public static Task<FileResult> PickPhotoAsync()
        {
            Console.Out.WriteLine("PICK PHOTO: path?");
            var path = Console.In.ReadLine()?.Trim();
            return Task.FromResult(string.IsNullOrEmpty(path) || !File.Exists(path) ? null : new FileResult(Path.GetFullPath(path)));
        }
    }
}
