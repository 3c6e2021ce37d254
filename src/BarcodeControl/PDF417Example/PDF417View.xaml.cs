/*
 * Code-behind for a Xamarin.Forms view whose content is declared in XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TORRIVEX.Examples.BarcodeControl.PDF417Example
{
    public partial class PDF417View : ContentView
    {
        public PDF417View()
        {
            // Loads the XAML-declared elements into this view.
            InitializeComponent();
        }
    }
}
