using System;
using System.Globalization;
using Xamarin.Forms;

namespace TORRIVEX.Converters
{
    /// <summary>
    /// Strikes a text through when the bound flag is true (a to-do that is done).
    /// </summary>
    public class BoolToTextDecorationsConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is bool flag && flag ? TextDecorations.Strikethrough : TextDecorations.None;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is TextDecorations decorations && decorations.HasFlag(TextDecorations.Strikethrough);
        }
    }
}
