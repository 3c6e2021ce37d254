using System;
using System.Diagnostics;
using System.Globalization;
using Xamarin.Forms;

namespace TORRIVEX.Converters
{
    /// <summary>
    /// Hands the value on unchanged and writes it to the debug output, to follow a binding.
    /// </summary>
    public class DebugConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            Debug.WriteLine($"DebugConverter.Convert: {value}");
            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            Debug.WriteLine($"DebugConverter.ConvertBack: {value}");
            return value;
        }
    }
}
