/*
 * Code-behind for a XAML-compiled content view whose constructor only loads the layout declared in
 * markup.
 */
using Telerik.XamarinForms.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TORRIVEX.Examples.ListPickerControl.FirstLookExample
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FirstLookView : ContentView
    {
        public FirstLookView()
        {
            // Builds the controls defined in the paired XAML; without this call the view renders
            // empty.
            InitializeComponent();
        }
    }
}
