using System;
using System.Globalization;
using System.IO;
using Xamarin.Forms;

namespace TORRIVEX.Examples.PopupControl.ModalExample.Converters
{
    /// <summary>
    /// Gives a file's name the icon of its kind: picture, document, archive, or a plain page for
    /// any other.
    /// </summary>
    public class FileExtensionToIconConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A null or non-string value counts as having no extension and gets the plain page
            // icon. Case is ignored, so ".JPG" matches ".jpg".
            switch (Path.GetExtension(value as string ?? string.Empty).ToLowerInvariant())
            {
                case ".png":
                case ".jpg":
                case ".jpeg":
                    return "\U0001F5BC";
                case ".doc":
                case ".docx":
                case ".pdf":
                case ".txt":
                    return "\U0001F4C4";
                case ".zip":
                    return "\U0001F5DC";
                default:
                    // Any other extension, or none at all, gets the plain page icon.
                    return "\U0001F4C3";
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The conversion is one-way only.
            throw new NotSupportedException();
        }
    }
}
