/*
 * Code-behind for a content view whose layout comes from XAML that is compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TORRIVEX.Examples.BadgeViewControl.IntegrationExample
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SideDrawerIntegrationView : ContentView
    {
        public SideDrawerIntegrationView()
        {
            // Builds the XAML-declared children, so named elements are null until this runs.
            InitializeComponent();
        }
    }
}
