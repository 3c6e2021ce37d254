/*
 * Code-behind for a content view whose constructor only builds its XAML layout, compiled at build
 * time.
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
            // Creates the XAML-declared child elements, so code touching them must run after this
            // call.
            InitializeComponent();
        }
    }
}
