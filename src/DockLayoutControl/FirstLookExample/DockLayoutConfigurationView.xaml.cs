/*
 * Code-behind for a XAML-defined content view whose constructor only loads its markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;


namespace TORRIVEX.Examples.DockLayoutControl.FirstLookExample
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class DockLayoutConfigurationView : ContentView
	{
		public DockLayoutConfigurationView()
		{
            // Builds the elements declared in the paired XAML; without it the view stays empty.
            this.InitializeComponent();
		}
	}
}
