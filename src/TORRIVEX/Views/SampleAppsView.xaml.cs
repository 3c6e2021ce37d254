/*
 * Page code-behind that builds its XAML layout, then picks a background color matching the system
 * light or dark theme.
 */
using Xamarin.Forms;

namespace TORRIVEX.Views
{
    public partial class SampleAppsView : ContentPage
    {
        public SampleAppsView()
        {
            InitializeComponent();

            // First color applies in light mode, second in dark; a missing resource key or
            // non-Color value throws during construction.
            this.SetAppThemeColor(BackgroundColorProperty,
                (Color)Application.Current.Resources["DarkBackgroundColorLight"],
                (Color)Application.Current.Resources["DarkBackgroundColorDark"]);
        }
    }
}
