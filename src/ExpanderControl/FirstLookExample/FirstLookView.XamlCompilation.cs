using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TORRIVEX.Examples.ExpanderControl.FirstLookExample
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class FirstLookView : ContentView
	{
	}
}
