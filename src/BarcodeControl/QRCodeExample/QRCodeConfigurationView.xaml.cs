using Xamarin.Forms;

namespace TORRIVEX.Examples.BarcodeControl.QRCodeExample
{
    public partial class QRCodeConfigurationView : ContentView
    {
        public QRCodeConfigurationView()
        {
            // Edits the QR code's text and options on the BindingContext, the QRCodeViewModel.
            this.InitializeComponent();
        }
    }
}
