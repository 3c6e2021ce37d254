/*
 * Formats a byte count in steps of 1024: whole bytes below 1024, KB below 1 MiB, MB above, with at
 * most one decimal in the given culture, e.g. 1536 gives 1.5 KB and 2048 gives 2 KB.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace TORRIVEX.Examples.ZipLibraryControl.CreateArchiveExample.Converters
{
    /// <summary>
    /// A size in bytes as the user reads it: B, KB or MB.
    /// </summary>
    public class FileSizeConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A null value counts as 0 bytes.
            var bytes = System.Convert.ToDouble(value ?? 0, CultureInfo.InvariantCulture);
            if (bytes < 1024)
            {
                return string.Format(culture, "{0} B", bytes);
            }

            if (bytes < 1024 * 1024)
            {
                return string.Format(culture, "{0:0.#} KB", bytes / 1024);
            }

            return string.Format(culture, "{0:0.#} MB", bytes / (1024 * 1024));
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
