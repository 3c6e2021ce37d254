/*
 * Code-behind for a view whose constructor only loads the layout defined in XAML.
 */
using Xamarin.Forms.Xaml;
using Telerik.XamarinForms.DataControls;

namespace TORRIVEX.Examples.SpreadStreamProcessingControl.GenerateSpreadsheetExample
{
    public partial class GenerateSpreadsheetView	
    {
        public GenerateSpreadsheetView()
        {
            // Builds the XAML elements; named controls stay null until this runs.
            InitializeComponent();
        }
    }
}
