/*
 * Code-behind for a Xamarin.Forms content view; its constructor only builds the layout declared in
 * the paired XAML.
 */
using TORRIVEX.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Telerik.XamarinForms.Common.Data;
using Telerik.XamarinForms.DataGrid;
using Xamarin.Forms.Internals;



namespace TORRIVEX.Examples.DataGridControl.AggregatesExample
{
	public partial class AggregatesView : ContentView
	{
		public AggregatesView()
		{
            // Creates the XAML-declared controls; without this call the view stays empty.
            InitializeComponent();
		}


	}
}
