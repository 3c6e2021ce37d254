using System;
using System.Globalization;
using Xamarin.Forms;

namespace TORRIVEX.Examples.ProgressBarControl.ConfigurationExample
{
    /// <summary>
    /// Paints with the chosen colour: a colour becomes a solid brush of it.
    /// </summary>
    public class ColorToBrushConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is Color color ? new SolidColorBrush(color) : null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return (value as SolidColorBrush)?.Color;
        }
    }
}
