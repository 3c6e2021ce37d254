using System;
using System.Globalization;
using Xamarin.Forms;

namespace TORRIVEX.Converters
{
    /// <summary>
    /// A date as a title, e.g. "Sunday, December 13, 2026"; no date shows as nothing.
    /// </summary>
    public class DateToStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is DateTime date ? date.ToString(parameter as string ?? "dddd, MMMM d, yyyy", culture) : string.Empty;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
