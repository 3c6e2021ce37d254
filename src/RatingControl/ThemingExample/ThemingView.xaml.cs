/*
 * Xamarin.Forms code-behind for a content view whose layout comes from its XAML.
 */
namespace TORRIVEX.Examples.RatingControl.ThemingExample
{
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ThemingView : ContentView
    {
        public ThemingView()
        {
            // Builds the XAML-declared child views, which are compiled at build time.
            InitializeComponent();
        }
    }
}
