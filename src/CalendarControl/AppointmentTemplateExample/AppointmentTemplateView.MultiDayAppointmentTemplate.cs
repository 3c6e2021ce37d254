/*
 * Supplies a property that builds a new DataTemplate on every read, producing a two-row grid with
 * a title label above a detail label, each bound by path to Title, Detail and their text colors on
 * the bound item.
 */
using Xamarin.Forms;
namespace TORRIVEX.Examples.CalendarControl.AppointmentTemplateExample
{
	/// <summary>
	/// The xaml code for the custom appointment view. 
	/// </summary>
	public partial class AppointmentTemplateView : ContentView
	{
		private DataTemplate MultiDayAppointmentTemplate
		{
			get
			{
				// The factory lambda runs once per templated item, so each appointment gets its
				// own grid and labels.
				return new DataTemplate(() =>
				{
					var grid = new Grid
					{
						Padding = new Thickness(2)
					};
					// The Auto row fits the title's height and the default star row gives the
					// detail all remaining space.
					grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
					grid.RowDefinitions.Add(new RowDefinition());

					var titleLabel = new Label();
					titleLabel.SetBinding(Label.TextProperty, "Title");
					titleLabel.SetBinding(Label.TextColorProperty, "TitleTextColor");
					titleLabel.Style = this.FindStyle("TitleLabel");
					// A locally set FontSize takes precedence over any font size the applied style
					// sets.
					titleLabel.FontSize = 10;
					titleLabel.VerticalTextAlignment = TextAlignment.Center;
					titleLabel.HorizontalOptions = LayoutOptions.Start;
					grid.Children.Add(titleLabel);

					var detailLabel = new Label();
					// The title stays in default row 0, so this puts the detail beneath it.
					Grid.SetRow(detailLabel, 1);
					detailLabel.SetBinding(Label.TextProperty, "Detail");
					detailLabel.SetBinding(Label.TextColorProperty, "DetailTextColor");
					detailLabel.Style = this.FindStyle("MultiDayDetailLabel");
					detailLabel.FontSize = 9;
					grid.Children.Add(detailLabel);

					return grid;
				});
			}
		}
	}

}
