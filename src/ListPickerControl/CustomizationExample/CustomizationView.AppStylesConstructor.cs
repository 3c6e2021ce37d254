/*
 * Supplies the constructor for a partial content view whose XAML markup is compiled at build time.
 */
using Telerik.XamarinForms.Primitives;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TORRIVEX.Examples.ListPickerControl.CustomizationExample
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CustomizationView : ContentView
    {
        public CustomizationView()
        {
            // Builds the XAML-declared content, so anything that uses named elements must run
            // after this call.
            InitializeComponent();
        }
    }
}
