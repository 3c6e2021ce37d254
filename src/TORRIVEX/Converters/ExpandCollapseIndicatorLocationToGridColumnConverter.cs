using System;
using System.Globalization;
using Telerik.XamarinForms.Primitives.Expander;
using Xamarin.Forms;

namespace TORRIVEX.Converters
{
    /// <summary>
    /// Places an expand/collapse indicator in a three-column header: the first column at the
    /// start, the last one at the end.
    /// </summary>
    public class ExpandCollapseIndicatorLocationToGridColumnConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is ExpandCollapseIndicatorLocation location && location == ExpandCollapseIndicatorLocation.Start ? 0 : 2;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
