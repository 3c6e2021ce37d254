/*
 * Code-behind for a Xamarin.Forms view whose XAML layout is compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TORRIVEX.Examples.WordsProcessingControl.ExportExample
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ExportView : ContentView
    {
        public ExportView()
        {
            // Builds the XAML-declared children, which don't exist before this call.
            InitializeComponent();
        }
    }
}
