/*
 * Builds a bold date header label for grouped items in a scheduling view, with text bound to each
 * group's key and colors that follow the light or dark app theme.
 */
using TORRIVEX.Services;
using TORRIVEX.ViewModels;
using Telerik.XamarinForms.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TORRIVEX.Examples.CalendarControl.SchedulingExample
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class SchedulingView : ContentView
	{
		private static DataTemplate CreateGroupHeaderTemplate()
		{
			// The factory runs each time the template is used, so every header gets its own label.
			return new DataTemplate(() =>
			{
				var label = new Label
				{
					FontSize = 15,
					FontAttributes = FontAttributes.Bold,
					Margin = new Thickness(0, 20, 0, 10),
					VerticalTextAlignment = TextAlignment.Center
				};

				// Shows the group's Key as weekday, month name and day, so Key should be a date
				// value.
				label.SetBinding(Label.TextProperty, new Binding("Key", stringFormat: "{0:dddd, MMMM d}"));
				// The first color applies in the light theme and the second in the dark theme.
				label.SetAppThemeColor(Label.TextColorProperty, Color.Black, Color.White);
				label.SetAppThemeColor(VisualElement.BackgroundColorProperty, Color.White, Color.Default);

				return label;
			});
		}
	}
}
