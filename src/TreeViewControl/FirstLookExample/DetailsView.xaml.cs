/*
 * Code-behind for a XAML page: it loads the page's markup, then gives the page a background color
 * that follows the app's light or dark theme.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
namespace TORRIVEX.Examples.TreeViewControl.FirstLookExample
{
    public partial class DetailsView : ContentPage
    {
        public DetailsView()
        {
            InitializeComponent();

            // The first color applies in light theme and the second in dark; a missing resource
            // key throws, and a non-Color value fails the cast.
            this.SetAppThemeColor(BackgroundColorProperty,
                (Color)Application.Current.Resources["DarkBackgroundColorLight"],
                (Color)Application.Current.Resources["DarkBackgroundColorDark"]);
        }
    }
}
