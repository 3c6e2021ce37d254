/*
 * Builds the template for multi-day appointments: a three-row grid that stacks an icon badge, a
 * title and a detail line, each bound to a property of the appointment. The styles are resolved
 * through FindStyle inside the factory, so the lookup runs every time the template creates
 * content.
 */
using Telerik.XamarinForms.Input;
using Telerik.XamarinForms.Primitives;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TORRIVEX.Examples.CalendarControl.AppointmentTemplateExample
{
	public partial class AppointmentTemplateView : ContentView
	{
		private DataTemplate CreateMultiDayIconTemplate ()
		{
			// The factory runs once for each rendered item, so every appointment gets its own grid
			// and labels.
			return new DataTemplate (() =>
			{
				var grid = new Grid { Padding = new Thickness (2, 2, 0, 0) };
				grid.RowDefinitions.Add (new RowDefinition { Height = GridLength.Auto });
				grid.RowDefinitions.Add (new RowDefinition { Height = GridLength.Auto });
				// The first two rows size to the icon and title, and this default star row gives
				// the detail label the remaining height.
				grid.RowDefinitions.Add (new RowDefinition ());

				var iconBorder = new RadBorder
				{
					Style = FindStyle ("IconsBorder"),
					WidthRequest = 25,
					HeightRequest = 25,
					HorizontalOptions = LayoutOptions.Start
				};

				var iconLabel = new Label ();
				iconLabel.SetBinding (Label.TextProperty, "IconSource");
				iconLabel.Style = FindStyle ("IconLabel");
				iconLabel.FontSize = Device.GetNamedSize (NamedSize.Small, typeof (Label));
				iconBorder.Content = iconLabel;
				// No row is set here, so the icon badge sits in row 0.
				grid.Children.Add (iconBorder);

				var titleLabel = new Label ();
				Grid.SetRow (titleLabel, 1);
				titleLabel.SetBinding (Label.TextProperty, "Title");
				titleLabel.SetBinding (Label.TextColorProperty, "TitleTextColor");
				titleLabel.Style = FindStyle ("MultiDayTitleLabel");
				titleLabel.Margin = new Thickness (0, 0, 0, 3);
				grid.Children.Add (titleLabel);

				var detailLabel = new Label ();
				Grid.SetRow (detailLabel, 2);
				detailLabel.SetBinding (Label.TextProperty, "Detail");
				detailLabel.SetBinding (Label.TextColorProperty, "DetailTextColor");
				detailLabel.Style = FindStyle ("MultiDayDetailLabel");
				// A local value beats the style, so this fixed size overrides any size from
				// "MultiDayDetailLabel", as the named size does for the icon.
				detailLabel.FontSize = 8;
				grid.Children.Add (detailLabel);

				return grid;
			});
		}
	}
}
