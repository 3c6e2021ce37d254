/*
 * Code-behind for a Xamarin.Forms view whose layout is declared in compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TORRIVEX.Examples.DatePickerControl.FirstLookExample
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FirstLookView : ContentView
    {
        public FirstLookView()
        {
            // Builds the XAML-declared controls; they are unavailable before this call.
            this.InitializeComponent();
        }
    }
}
