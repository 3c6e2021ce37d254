// Replacement for Xamarin.Essentials' Preferences, whose served build throws on this machine: the
// values are kept in a JSON file under the user's local data folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Json;

namespace Xamarin.Essentials
{
    public static class Preferences
    {
        private static readonly object Sync = new object();

        public static string FilePath { get; set; } = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create),
            "TORRIVEX", "preferences.json");

        public static string Get(string key, string defaultValue) => Read(key) ?? defaultValue;

        public static bool Get(string key, bool defaultValue) => bool.TryParse(Read(key), out var value) ? value : defaultValue;

        /// <summary>
        /// Setting null stores a JSON null here, which Get then treats as missing and answers with
        /// the default; Xamarin.Essentials removes the key instead.
        /// </summary>
        public static void Set(string key, string value) => Write(key, value);

        public static void Set(string key, bool value) => Write(key, value.ToString());

        private static string Read(string key)
        {
            lock (Sync)
            {
                return Load().TryGetValue(key, out var value) ? value : null;
            }
        }

        private static void Write(string key, string value)
        {
            lock (Sync)
            {
                var values = Load();
                values[key] = value;
                Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
                using (var stream = File.Create(FilePath))
                {
                    Serializer().WriteObject(stream, values);
                }
            }
        }

        private static Dictionary<string, string> Load()
        {
            if (!File.Exists(FilePath))
            {
                return new Dictionary<string, string>();
            }

            using (var stream = File.OpenRead(FilePath))
            {
                return (Dictionary<string, string>)Serializer().ReadObject(stream);
            }
        }

        private static DataContractJsonSerializer Serializer() =>
            new DataContractJsonSerializer(typeof(Dictionary<string, string>), new DataContractJsonSerializerSettings { UseSimpleDictionaryFormat = true });
    }
}
