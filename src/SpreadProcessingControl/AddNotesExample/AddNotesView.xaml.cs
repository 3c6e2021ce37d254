/*
 * A Xamarin.Forms content view whose layout comes from XAML compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TORRIVEX.Examples.SpreadProcessingControl.AddNotesExample
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AddNotesView : ContentView
    {
        public AddNotesView()
        {
            // Builds the XAML-declared controls; named elements are null until this returns.
            InitializeComponent();
        }
    }
}
