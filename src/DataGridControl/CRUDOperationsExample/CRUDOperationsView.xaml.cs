/*
 * Backs a Xamarin.Forms view whose controls are declared in XAML.
 */
using Xamarin.Forms;

namespace TORRIVEX.Examples.DataGridControl.CRUDOperationsExample
{
	public partial class CRUDOperationsView : ContentView
	{
		public CRUDOperationsView ()
		{
			// Loads the XAML layout; named elements stay null until this runs.
			InitializeComponent ();
		}
	}
}
