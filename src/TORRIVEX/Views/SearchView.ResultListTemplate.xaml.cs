/*
 * Xamarin.Forms page whose constructor loads its XAML layout, compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TORRIVEX.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SearchView : ContentPage
    {
        public SearchView()
        {
            // Builds the elements declared in XAML, which stay unset until this runs.
            InitializeComponent();
        }
    }
}
