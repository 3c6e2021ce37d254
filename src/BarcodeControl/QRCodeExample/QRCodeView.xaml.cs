/*
 * A Xamarin.Forms view whose content is declared in XAML.
 */
using Xamarin.Forms;

namespace TORRIVEX.Examples.BarcodeControl.QRCodeExample
{
    public partial class QRCodeView : ContentView
    {
        public QRCodeView()
        {
            // Creates the XAML-declared child elements.
            this.InitializeComponent();
        }
    }
}
