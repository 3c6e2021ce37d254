/*
 * Code-behind for a gallery example page whose XAML is compiled at build time.
 */
using Telerik.XamarinForms.Chart;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TORRIVEX.Examples.ChartControl.AreaSeriesExample
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class AreaSeriesView : Views.GalleryExampleViewBase
	{
		public AreaSeriesView()
		{
			// Builds the XAML-declared controls; named elements stay null until this call.
			InitializeComponent();
		}
	}
}
