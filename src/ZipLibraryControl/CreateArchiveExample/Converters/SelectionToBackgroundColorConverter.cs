/*
 * Turns a bound bool into a row background: true gives a fixed tinted colour, while false or any
 * value that is not a bool gives Transparent.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace TORRIVEX.Examples.ZipLibraryControl.CreateArchiveExample.Converters
{
    /// <summary>
    /// A selected row gets a tinted background; the others none.
    /// </summary>
    public class SelectionToBackgroundColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is bool selected && selected ? Color.FromHex("#339CC64A") : Color.Transparent;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
