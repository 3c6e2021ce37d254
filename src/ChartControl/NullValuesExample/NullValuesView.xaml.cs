/*
 * Code-behind for a gallery example page whose layout comes from XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using TORRIVEX.Views;

namespace TORRIVEX.Examples.ChartControl.NullValuesExample
{
    public partial class NullValuesView : GalleryExampleViewBase
    {	
    	public NullValuesView()
    	{
    		// Builds the XAML-declared elements; named controls stay null until this runs.
    		InitializeComponent();
    	}
    }
}
