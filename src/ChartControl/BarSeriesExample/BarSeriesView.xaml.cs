using TORRIVEX.Views;
using Xamarin.Forms;

namespace TORRIVEX.Examples.ChartControl.BarSeriesExample
{
	public partial class BarSeriesView : GalleryExampleViewBase
	{
		public BarSeriesView()
		{
			// Builds the controls declared in this view's paired XAML markup.
			InitializeComponent();
		}
	}
}
