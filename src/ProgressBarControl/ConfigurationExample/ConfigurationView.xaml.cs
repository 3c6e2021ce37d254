/*
 * A Xamarin.Forms content view with build-time compiled XAML whose code-behind only loads its
 * markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Telerik.XamarinForms.Primitives.ProgressBar;
using TORRIVEX.Converters;

namespace TORRIVEX.Examples.ProgressBarControl.ConfigurationExample
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConfigurationView : ContentView
    {
        public ConfigurationView()
        {
            // Builds the XAML-declared content; any named elements stay null until this call
            // returns.
            InitializeComponent();
        }
    }
}
