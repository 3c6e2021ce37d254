// Replacement for Xamarin.Essentials' FileSystem, whose served build throws on this machine: the
// app's folders lie under the user's local data folder.
using System;
using System.IO;

namespace Xamarin.Essentials
{
    public static class FileSystem
    {
        public static string AppDataDirectory => Folder("files");

        public static string CacheDirectory => Folder("cache");

        private static string Folder(string name)
        {
            var path = Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create),
                "TORRIVEX", name);
            Directory.CreateDirectory(path);
            return path;
        }
    }
}
