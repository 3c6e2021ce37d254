/*
 * A page whose background follows the app's light or dark theme, and which navigates back on iOS
 * in dark mode.
 */
using TORRIVEX.Services;
using Xamarin.Forms;

namespace TORRIVEX.Views
{
    public partial class ThemesView : ContentPage
    {        
        public ThemesView()
        {
            InitializeComponent();

            // The first resource applies in light theme, the second in dark.
            this.SetAppThemeColor(BackgroundColorProperty, (Color)Application.Current.Resources["DarkBackgroundColorLight"], (Color)Application.Current.Resources["DarkBackgroundColorDark"]);
        }

        protected override void OnAppearing()
        {
            // The back navigation is not awaited, so base.OnAppearing still runs right away.
            if (Device.RuntimePlatform == Device.iOS && Application.Current.RequestedTheme == OSAppTheme.Dark)
            {
                DependencyService.Get<INavigationService>().NavigateBackAsync();
            }

            base.OnAppearing();
        }
    }
}
