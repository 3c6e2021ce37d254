/*
 * Code-behind for a Xamarin.Forms content view whose layout is defined in XAML and compiled at
 * build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TORRIVEX.Examples.AccordionControl.ConfigurationExample
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConfigurationView : ContentView
    {
        public ConfigurationView()
        {
            // Builds the view's XAML-declared content; without this call the view stays empty.
            InitializeComponent();
        }
    }
}
