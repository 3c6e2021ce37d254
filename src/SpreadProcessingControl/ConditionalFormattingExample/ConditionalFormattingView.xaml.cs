/*
 * Code-behind for a compiled XAML view that only loads the layout declared in its markup.
 */
using Telerik.XamarinForms.Input;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TORRIVEX.Examples.SpreadProcessingControl.ConditionalFormattingExample
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class ConditionalFormattingView : ContentView
	{
		public ConditionalFormattingView ()
		{
			// Builds the XAML-declared controls; named elements stay null until this runs.
			InitializeComponent ();
		}
	}
}
