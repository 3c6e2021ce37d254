/*
 * Hosts the date-time picker configuration example as a content view whose markup is compiled at
 * build time.
 */
using TORRIVEX.Examples.Common;
using Telerik.XamarinForms.Common;
using Telerik.XamarinForms.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TORRIVEX.Examples.DateTimePickerControl.ConfigurationExample
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConfigurationView : ContentView
    {
        public ConfigurationView()
        {
            // Builds the controls declared in markup; named elements stay null until this runs.
            this.InitializeComponent();
        }
    }
}
