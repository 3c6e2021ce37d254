/*
 * Xamarin.Forms view whose content comes entirely from its paired XAML markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TORRIVEX.Examples.NumericInputControl.FirstLookExample
{
	[XamlFilePath("Examples\\NumericInputControl\\FirstLookExample\\FirstLookView.xaml")]
	public partial class FirstLookView : ContentView
	{
		public FirstLookView()
		{
			// Named XAML elements stay null until this runs.
			InitializeComponent();
		}
	}
}
