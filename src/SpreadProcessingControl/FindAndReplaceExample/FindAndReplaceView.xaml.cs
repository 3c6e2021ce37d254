/*
 * Code-behind for a Xamarin.Forms view whose layout comes entirely from its XAML, compiled at
 * build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TORRIVEX.Examples.SpreadProcessingControl.FindAndReplaceExample
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FindAndReplaceView : ContentView
    {
        public FindAndReplaceView()
        {
            // Builds the controls declared in the XAML; skipping this call leaves the view empty.
            InitializeComponent();
        }
    }
}
