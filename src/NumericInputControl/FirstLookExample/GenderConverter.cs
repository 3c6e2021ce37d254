using System;
using System.Globalization;
using Xamarin.Forms;

namespace TORRIVEX.Examples.NumericInputControl.FirstLookExample
{
    /// <summary>
    /// A gender to the index of its segment, and back.
    /// </summary>
    public class GenderConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return (int)(Gender)value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return (Gender)(int)value;
        }
    }
}
