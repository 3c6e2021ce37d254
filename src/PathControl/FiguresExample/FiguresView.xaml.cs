/*
 * Code-behind for a XAML-defined view whose constructor only loads its markup, compiled at build
 * time.
 */
using Telerik.XamarinForms.Primitives;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TORRIVEX.Examples.PathControl.FiguresExample
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FiguresView : ContentView
    {
        public FiguresView()
        {
            // Builds the controls declared in the XAML, so named elements exist only after this
            // call.
            InitializeComponent();
        }
    }
}
