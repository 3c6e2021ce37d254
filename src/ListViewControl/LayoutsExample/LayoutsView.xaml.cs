/*
 * Code-behind for a Xamarin.Forms view whose constructor loads its XAML-declared layout.
 */
using Telerik.XamarinForms.Common;
using Telerik.XamarinForms.DataControls;
using Telerik.XamarinForms.DataControls.ListView;
using Xamarin.Forms;

namespace TORRIVEX.Examples.ListViewControl.LayoutsExample
{
    public partial class LayoutsView : ContentView
    {
        public LayoutsView()
        {
            // Builds the XAML-declared controls; without this call the view shows nothing.
            InitializeComponent();
        }
    }
}
