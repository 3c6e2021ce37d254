/*
 * Backs a content view whose layout comes from XAML compiled at build time.
 */
using TORRIVEX.Views;

using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Telerik.XamarinForms.Input;
using Telerik.XamarinForms.Input.Calendar.Commands;

namespace TORRIVEX.Examples.CalendarControl.MultiDayViewPeopleExample
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class MultiDayViewPeopleView : ContentView
	{
		public MultiDayViewPeopleView()
		{
			// Builds the XAML-declared element tree, so named elements stay null until this call
			// completes.
			InitializeComponent();
		}
	}
}
