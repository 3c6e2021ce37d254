/*
 * Code-behind for a Xamarin.Forms view whose layout is declared in XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TORRIVEX.Examples.ExpanderControl.ConfigurationExample
{
    public partial class ConfigurationView : ContentView
    {
        public ConfigurationView()
        {
            // Builds the XAML-declared content; without it the view is empty.
            InitializeComponent();
        }
    }
}
