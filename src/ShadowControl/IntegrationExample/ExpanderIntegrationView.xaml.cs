/*
 * Code-behind for a Xamarin.Forms content view whose layout is defined in XAML.
 */
using Xamarin.Forms;

namespace TORRIVEX.Examples.ShadowControl.IntegrationExample
{
    public partial class ExpanderIntegrationView : ContentView
    {
        public ExpanderIntegrationView()
        {
            // Builds the XAML-declared elements; named elements stay null until this call.
            InitializeComponent();
        }
    }
}
