/*
 * Code-behind for a content view whose layout is defined in compiled XAML and built at
 * construction.
 */
using TORRIVEX.Examples.ComboBoxControl.LoadOnDemand;
using Telerik.XamarinForms.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TORRIVEX.Examples.ComboBoxControl.CustomizationExample
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class CustomizationExampleContent : ContentView
	{
		public CustomizationExampleContent ()
		{
			// Builds the XAML-declared elements; named fields stay null until this call runs.
			InitializeComponent ();
		}
	}
}
