/*
 * Code-behind for a Xamarin.Forms view whose content is declared in build-time compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TORRIVEX.Examples.AutoCompleteViewControl.RemoteSearchExample
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DetailsView : ContentView
    {
        public DetailsView()
        {
            // Builds the XAML content, so named elements stay unset until this call.
            InitializeComponent();
        }
    }
}
