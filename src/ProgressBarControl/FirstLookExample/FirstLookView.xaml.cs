/*
 * Code-behind for a compiled-XAML content view with no logic of its own.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TORRIVEX.Examples.ProgressBarControl.FirstLookExample
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class FirstLookView : ContentView
	{
		public FirstLookView()
		{
			// Builds the child controls declared in the paired XAML file.
			InitializeComponent();
		}
	}
}
