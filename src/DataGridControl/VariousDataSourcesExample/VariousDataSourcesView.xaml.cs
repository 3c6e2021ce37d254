/*
 * Code-behind for a Xamarin.Forms view whose XAML layout is compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TORRIVEX.Examples.DataGridControl.VariousDataSourcesExample
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class VariousDataSourcesView : ContentView
    {
        public VariousDataSourcesView()
        {
            // Builds the controls declared in the paired XAML; without this call the view stays
            // empty.
            this.InitializeComponent();
        }
    }
}
