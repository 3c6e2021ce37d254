/*
 * Code-behind for a Xamarin.Forms content view whose layout is defined in its compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TORRIVEX.Examples.BadgeViewControl.IntegrationExample
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class IntegrationView : ContentView
    {
        public IntegrationView()
        {
            // Builds the XAML-declared elements; they cannot be used before this call.
            this.InitializeComponent();
        }
    }
}
