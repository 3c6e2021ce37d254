/*
 * Xamarin.Forms content view whose layout is loaded from its paired XAML when constructed.
 */
using Xamarin.Forms;

namespace TORRIVEX.Examples.BarcodeControl.SwissQRCodeExample
{
    public partial class SwissQRCodeView : ContentView
    {
        public SwissQRCodeView()
        {
            InitializeComponent();
        }
    }
}
