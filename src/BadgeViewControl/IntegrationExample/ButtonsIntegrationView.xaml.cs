/*
 * Code-behind for a XAML-defined ContentView; its constructor only loads the markup's visual tree.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TORRIVEX.Examples.BadgeViewControl.IntegrationExample
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ButtonsIntegrationView : ContentView
    {
        public ButtonsIntegrationView()
        {
            // Builds the controls declared in the paired XAML; named elements stay null until this
            // runs.
            this.InitializeComponent();
        }
    }
}
