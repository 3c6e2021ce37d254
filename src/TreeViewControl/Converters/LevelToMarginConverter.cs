/*
 * Turns a node's level into a left margin of 20 per level, so level 3 gives 60; any value that is
 * not an int gives no indent.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace TORRIVEX.Examples.TreeViewControl.Converters
{
    /// <summary>
    /// Indents a tree node by its level.
    /// </summary>
    public class LevelToMarginConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return new Thickness(value is int level ? level * 20 : 0, 0, 0, 0);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
