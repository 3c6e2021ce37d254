/*
 * A content view whose XAML layout is compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TORRIVEX.Examples.TimeSpanPickerControl.FirstLookExample
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class FirstLookView : ContentView
	{
		public FirstLookView()
		{
			// Named XAML elements stay null until this call runs.
			InitializeComponent();
		}
	}
}
