using System;
using System.Globalization;
using Xamarin.Forms;

namespace TORRIVEX.Converters
{
    /// <summary>
    /// Rounds a number to the count of decimals given as parameter (none by default), both ways, so
    /// a slider hands whole numbers to its source.
    /// </summary>
    public class DoubleRoundConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var decimals = parameter == null ? 0 : System.Convert.ToInt32(parameter, CultureInfo.InvariantCulture);
            return Math.Round(System.Convert.ToDouble(value, culture), decimals);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return this.Convert(value, targetType, parameter, culture);
        }
    }
}
