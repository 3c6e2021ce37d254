/*
 * Constructs the customization content view by loading its XAML-declared layout and child
 * elements.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TORRIVEX.Examples.AccordionControl.CustomizationExample
{
	public partial class CustomizationView : ContentView
	{
		public CustomizationView()
		{
			InitializeComponent();
		}
	}
}
