/*
 * Code-behind for a XAML content view whose markup is compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TORRIVEX.Examples.WordsProcessingControl.FirstLookExample
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class FirstLookView : ContentView
	{
		public FirstLookView ()
		{
			// Builds the elements declared in the XAML, so this must run before anything uses
			// them.
			InitializeComponent ();
		}
	}
}
