/*
 * Code-behind for a compiled XAML view that pushes each date chosen in its date picker into the
 * bound view model's SelectedDate.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Telerik.XamarinForms.Common;


namespace TORRIVEX.Examples.BarcodeControl.PDF417Example
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class PDF417ConfigurationView : ContentView
	{
		public PDF417ConfigurationView()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Requires BindingContext to be a PDF417ConfigurationViewModel whenever a date is
		/// selected, or the cast throws.
		/// </summary>
		void DatePicker_DateSelected(object sender, Xamarin.Forms.DateChangedEventArgs e)
		{
			((PDF417ConfigurationViewModel)this.BindingContext).SelectedDate = e.NewDate;
		}
	}
}
