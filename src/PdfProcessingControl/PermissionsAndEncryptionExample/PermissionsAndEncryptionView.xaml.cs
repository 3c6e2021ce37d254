/*
 * Code-behind for a Xamarin.Forms view whose XAML markup is compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
namespace TORRIVEX.Examples.PdfProcessingControl.PermissionsAndEncryptionExample
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PermissionsAndEncryptionView : ContentView
    {
        public PermissionsAndEncryptionView()
        {
            // Loads the controls defined in XAML; they are null until this call runs.
            InitializeComponent();
        }
    }
}
