/*
 * Code-behind for a Xamarin.Forms content view whose constructor just loads its XAML layout.
 */
using Telerik.XamarinForms.Common;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TORRIVEX.Examples.AccordionControl.ConfigurationExample
{
	public partial class AccordionConfigurationView : ContentView
	{
		public AccordionConfigurationView()
		{
			// Builds the controls declared in the paired XAML file.
			InitializeComponent();
		}
	}
}
