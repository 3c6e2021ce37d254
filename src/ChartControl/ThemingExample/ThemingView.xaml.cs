/*
 * Code-behind for a gallery example page whose content is declared in XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TORRIVEX.Examples.ChartControl.ThemingExample
{
	public partial class ThemingView: TORRIVEX.Views.GalleryExampleViewBase
	{
		public ThemingView()
		{
			// Builds the XAML-declared elements, so it must run before they are used.
			InitializeComponent();
		}
	}
}
