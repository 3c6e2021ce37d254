/*
 * Code-behind for a Xamarin.Forms view whose content is declared in XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TORRIVEX.Examples.ZipLibraryControl.CreateArchiveExample
{
	public partial class CreateArchiveView : ContentView
	{
		public CreateArchiveView()
		{
			// Loads the XAML markup and creates the view's declared child elements.
			InitializeComponent();
		}
	}
}
