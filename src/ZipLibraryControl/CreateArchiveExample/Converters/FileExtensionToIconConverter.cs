using System;
using System.Globalization;
using Xamarin.Forms;

namespace TORRIVEX.Examples.ZipLibraryControl.CreateArchiveExample.Converters
{
    /// <summary>
    /// The icon of a file type: the image named after the extension, e.g. "txt.png".
    /// </summary>
    public class FileExtensionToIconConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var extension = (value as string)?.TrimStart('.').ToLowerInvariant();
            return string.IsNullOrEmpty(extension) ? null : ImageSource.FromFile(extension + ".png");
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
