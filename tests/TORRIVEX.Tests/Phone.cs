using System.IO;
using Phone;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TORRIVEX.Tests
{
    /// <summary>
    /// Starts the app on the phone's stand-in with preferences of its own, as a first run does.
    /// </summary>
    public static class PhoneStart
    {
        public static Screen App(string preferencesFile = null, TextWriter output = null)
        {
            Platform.Init();
            if (preferencesFile == null)
            {
                preferencesFile = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            }

            Xamarin.Essentials.Preferences.FilePath = preferencesFile;
            return new Screen(new App(), output ?? TextWriter.Null);
        }

        /// <summary>
        /// Runs the commands, failing on the first one the screen refuses.
        /// </summary>
        public static Screen Do(this Screen screen, params string[] commands)
        {
            foreach (var command in commands)
            {
                Assert.Equal("", screen.Run(command));
            }

            return screen;
        }
    }
}
