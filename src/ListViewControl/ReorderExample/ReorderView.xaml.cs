/*
 * Code-behind for a view whose button click ends the item swipe on its Telerik list.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Telerik.XamarinForms.DataControls;
namespace TORRIVEX.Examples.ListViewControl.ReorderExample
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class ReorderView : ContentView
	{
		public ReorderView ()
		{
			InitializeComponent ();
		}

		void OnButtonClicked (object sender, EventArgs eventArgs){
			// The list field is set up by InitializeComponent in the constructor.
			list.EndItemSwipe(false);
		}
	}
}
