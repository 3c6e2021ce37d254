/*
 * Code-behind for a Xamarin.Forms view whose constructor builds its layout from the paired XAML.
 */
using TORRIVEX.Examples.TreeViewControl.Converters;
using Telerik.XamarinForms.DataControls;
using Xamarin.Forms;

namespace TORRIVEX.Examples.TreeViewControl.FirstLookExample
{
    public partial class FirstLookView : ContentView
    {
        public FirstLookView()
        {
            // Builds the XAML elements, so code touching named elements must come after this call.
            InitializeComponent();
        }
    }
}
