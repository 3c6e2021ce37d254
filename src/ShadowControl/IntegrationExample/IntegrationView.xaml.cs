/*
 * Xamarin.Forms ContentView code-behind whose contents come from its paired XAML.
 */
using Xamarin.Forms;

namespace TORRIVEX.Examples.ShadowControl.IntegrationExample
{
    public partial class IntegrationView : ContentView
    {
        public IntegrationView()
        {
            // Builds the XAML-declared elements, which stay null until this runs.
            InitializeComponent();
        }
    }
}
