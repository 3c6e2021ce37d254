/*
 * Content view whose layout is declared in XAML, compiled at build time rather than parsed at
 * runtime.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TORRIVEX.Examples.SpreadProcessingControl.ConvertExample
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConvertView : ContentView
    {
        public ConvertView()
        {
            // Builds the XAML-declared layout; it must run before the view's content is used.
            InitializeComponent();
        }
    }
}
