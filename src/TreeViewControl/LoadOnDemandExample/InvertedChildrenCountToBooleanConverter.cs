using System;
using System.Globalization;
using Xamarin.Forms;

namespace TORRIVEX.Examples.TreeViewControl.LoadOnDemandExample
{
    /// <summary>
    /// True for a folder that holds something: it shows the expand and collapse indicator.
    /// </summary>
    public class InvertedChildrenCountToBooleanConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is FolderViewModel folder && folder.ChildrenCount > 0;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
