using System;
using System.Globalization;
using System.Linq;
using Xamarin.Forms;

namespace TORRIVEX.Examples.AutoCompleteViewControl.FirstLookExample
{
    /// <summary>
    /// A contact's initials for its avatar: the first letter of each word of the name.
    /// </summary>
    public class NameToAbbreviationConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var words = (value as string ?? string.Empty).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            return string.Concat(words.Select(word => char.ToUpper(word[0], culture)));
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
