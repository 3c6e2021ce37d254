/*
 * Code-behind for a XAML-defined content view whose constructor only builds the markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TORRIVEX.Examples.AutoCompleteViewControl.ConfigurationExample
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConfigurationView : ContentView
    {
        public ConfigurationView()
        {
            // Builds the child controls declared in the paired XAML; named elements stay null
            // until then.
            InitializeComponent ();
        }
    }
}
