/*
 * Builds the page from its compiled XAML, then ties its background colour to the app's light or
 * dark theme.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TORRIVEX.Examples.ListViewControl.SelectionExample
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DetailsView : ContentPage
    {
        public DetailsView()
        {
            InitializeComponent();
            // Both resource keys must exist in the application resources, or the indexer throws
            // while the page is constructed.
            this.SetAppThemeColor(BackgroundColorProperty, (Color)Application.Current.Resources["DarkBackgroundColorLight"], (Color)Application.Current.Resources["DarkBackgroundColorDark"]);
        }
    }
}
