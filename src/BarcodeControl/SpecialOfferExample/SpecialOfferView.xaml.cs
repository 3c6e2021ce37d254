/*
 * Code-behind for a Xamarin.Forms view whose layout is declared in XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TORRIVEX.Examples.BarcodeControl.SpecialOfferExample
{
    public partial class SpecialOfferView : ContentView
    {
        public SpecialOfferView()
        {
            // Loads the XAML layout; named child elements are null before this call.
            InitializeComponent();
        }
    }
}
