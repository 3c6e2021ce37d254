/*
 * Xamarin.Forms content view whose content comes from its XAML markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TORRIVEX.Examples.AccordionControl.CustomizationExample
{
	public partial class CustomizationView : ContentView
	{
		public CustomizationView()
		{
			// Without this call, the XAML-declared content is never created.
			this.InitializeComponent();
		}
	}
}
