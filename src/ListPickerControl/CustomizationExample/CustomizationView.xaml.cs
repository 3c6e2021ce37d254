using Telerik.XamarinForms.Input.Picker;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TORRIVEX.Examples.ListPickerControl.CustomizationExample
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [XamlFilePath("Examples\\ListPickerControl\\CustomizationExample\\CustomizationView.xaml")]
    public partial class CustomizationView : ContentView
    {
        /// <summary>
        /// Layout and the picker's customized setup are defined in the matching XAML; this
        /// code-behind adds no logic.
        /// </summary>
        public CustomizationView()
        {
            // Must run first: builds the XAML tree compiled at build time, so named elements exist
            // only afterwards.
            InitializeComponent();
        }
    }
}
