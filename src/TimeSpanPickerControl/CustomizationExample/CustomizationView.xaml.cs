/*
 * Code-behind for a content view whose layout is defined in compiled XAML markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Telerik.XamarinForms.Input;

namespace TORRIVEX.Examples.TimeSpanPickerControl.CustomizationExample
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CustomizationView : ContentView
    {
        public CustomizationView()
        {
            // Builds the child elements declared in the XAML; named elements are null until this
            // runs.
            InitializeComponent ();
        }
    }
}
