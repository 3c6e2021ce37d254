/*
 * Loads the page's XAML layout, then binds its background color to the system light or dark theme.
 */
using TORRIVEX.ViewModels;
using Xamarin.Forms;

namespace TORRIVEX.Views
{
    public partial class SearchView : ContentPage
    {
        public SearchView()
        {
            InitializeComponent();
            // The first resource color applies in light mode and the second in dark mode; both
            // keys must exist in the application resources.
            this.SetAppThemeColor(BackgroundColorProperty, (Color)Application.Current.Resources["DarkBackgroundColorLight"], (Color)Application.Current.Resources["DarkBackgroundColorDark"]);
        }
    }
}
