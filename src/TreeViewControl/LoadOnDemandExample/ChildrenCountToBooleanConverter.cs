using System;
using System.Globalization;
using Xamarin.Forms;

namespace TORRIVEX.Examples.TreeViewControl.LoadOnDemandExample
{
    /// <summary>
    /// True for an empty folder: it shows a plain glyph, as there is nothing to expand.
    /// </summary>
    public class ChildrenCountToBooleanConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is FolderViewModel folder && folder.ChildrenCount == 0;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
