using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TORRIVEX.Examples.TemplatedPickerControl.ConfigurationExample
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConfigurationView : ContentView
    {
        /// <summary>
        /// Partial class; the XAML-generated half supplies InitializeComponent and named elements.
        /// </summary>
        public ConfigurationView()
        {
            // Must run first; named elements from the layout are null until it does.
            InitializeComponent();
        }
    }
}
