/*
 * Code-behind for a Xamarin.Forms content view whose layout comes from XAML markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TORRIVEX.Examples.DataGridControl.LoadOnDemandExample
{
    public partial class LoadOnDemandView : ContentView
    {
        public LoadOnDemandView()
        {
            // Builds the controls declared in XAML, so they exist only after this call.
            InitializeComponent();
        }
    }
}
