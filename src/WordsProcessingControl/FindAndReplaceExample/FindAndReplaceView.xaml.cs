/*
 * Code-behind for a Xamarin.Forms view whose XAML layout is compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TORRIVEX.Examples.WordsProcessingControl.FindAndReplaceExample
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FindAndReplaceView : ContentView
    {
        public FindAndReplaceView()
        {
            // Loads the elements declared in the paired XAML; skipping this leaves the view
            // without content.
            this.InitializeComponent();
        }
    }
}
