/*
 * Converts a bool binding into one of two configured values, for one-way use only.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace TORRIVEX.Examples.TabViewControl.RestaurantMenuExample
{
    /// <summary>
    /// Picks TrueValue or FalseValue by a bool (a colour, a picture).
    /// </summary>
    public class BooleanValueConverter : IValueConverter
    {
        public object TrueValue { get; set; }

        public object FalseValue { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Anything that is not a bool true, including null, gives FalseValue.
            return value is bool flag && flag ? this.TrueValue : this.FalseValue;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The converter therefore only serves bindings that flow from source to target.
            throw new NotSupportedException();
        }
    }
}
