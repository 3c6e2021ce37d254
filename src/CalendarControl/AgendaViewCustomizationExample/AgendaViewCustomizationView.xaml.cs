/*
 * Code-behind for a Xamarin.Forms content view whose layout comes from XAML.
 */
using Xamarin.Forms;

namespace TORRIVEX.Examples.CalendarControl.AgendaViewCustomizationExample
{
	public partial class AgendaViewCustomizationView : ContentView
	{
		public AgendaViewCustomizationView ()
		{
			InitializeComponent ();
		}
	}
}
