/*
 * Builds the search page by loading its XAML-declared layout.
 */
using TORRIVEX.ViewModels;
using Xamarin.Forms;

namespace TORRIVEX.Views
{
    public partial class SearchView : ContentPage
    {
        public SearchView()
        {
            // Must run before touching any XAML-named control.
            InitializeComponent();
        }
    }
}
