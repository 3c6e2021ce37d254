/*
 * Code-behind for a Xamarin.Forms view whose layout is declared in XAML and compiled at build
 * time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TORRIVEX.Examples.BarcodeControl.DataMatrixExample
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DataMatrixView : ContentView
    {
        public DataMatrixView()
        {
            // Builds the XAML-declared children; without this call the view stays empty.
            this.InitializeComponent();
        }
    }
}
