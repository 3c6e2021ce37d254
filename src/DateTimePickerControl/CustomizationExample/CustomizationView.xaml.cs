/*
 * Code-behind for a content view whose layout comes from its XAML, compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TORRIVEX.Examples.DateTimePickerControl.CustomizationExample
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class CustomizationView : ContentView
	{
		public CustomizationView()
		{
			// Loads the XAML-declared children; without it the view stays empty.
			InitializeComponent();
		}
	}
}
