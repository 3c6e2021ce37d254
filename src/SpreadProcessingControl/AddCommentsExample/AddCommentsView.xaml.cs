/*
 * Code-behind for a Xamarin.Forms content view whose layout comes from XAML compiled at build
 * time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TORRIVEX.Examples.SpreadProcessingControl.AddCommentsExample
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AddCommentsView : ContentView
    {
        public AddCommentsView()
        {
            // Builds the elements declared in the paired XAML; named elements are null until this
            // runs.
            InitializeComponent();
        }
    }
}
