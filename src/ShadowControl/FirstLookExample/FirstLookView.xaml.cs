/*
 * Code-behind for a Xamarin.Forms view whose layout is defined entirely in XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TORRIVEX.Examples.ShadowControl.FirstLookExample
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class FirstLookView : ContentView
	{
		public FirstLookView()
		{
			// Builds the content declared in XAML; without this call the view stays empty.
			InitializeComponent();
		}
	}
	
	
}
