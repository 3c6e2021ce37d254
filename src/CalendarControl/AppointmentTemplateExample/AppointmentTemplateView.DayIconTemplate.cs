/*
 * Builds the data template for one appointment as a two-column grid. The left column stacks title
 * and detail labels bound to the item's Title, Detail and their text colors. The right column
 * holds a label showing IconSource inside a RadBorder. Each call to the template's CreateContent
 * runs the lambda, so every appointment gets its own views.
 */
using Telerik.XamarinForms.Input.Calendar;
using Telerik.XamarinForms.Primitives;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TORRIVEX.Examples.CalendarControl.AppointmentTemplateExample
{
	public partial class AppointmentTemplateView : ContentView
	{	
		private DataTemplate CreateDayIconTemplate()
		{
			return new DataTemplate(() =>
			{
				var grid = new Grid();
				// The star column takes whatever width the icon column leaves.
				grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
				grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

				var textLayout = new StackLayout { Style = this.FindStyle("AppointmentStacklayoutMargin") };

				var titleLabel = new Label { Style = this.FindStyle("TitleLabel") };
				titleLabel.SetBinding(Label.TextProperty, "Title");
				titleLabel.SetBinding(Label.TextColorProperty, "TitleTextColor");
				textLayout.Children.Add(titleLabel);

				var detailLabel = new Label { Style = this.FindStyle("DetailLabel") };
				detailLabel.SetBinding(Label.TextProperty, "Detail");
				detailLabel.SetBinding(Label.TextColorProperty, "DetailTextColor");
				textLayout.Children.Add(detailLabel);

				// With no column set, the text stack falls into column 0.
				grid.Children.Add(textLayout);

				var iconLabel = new Label { Style = this.FindStyle("IconLabel") };
				iconLabel.SetBinding(Label.TextProperty, "IconSource");

				var iconBorder = new RadBorder { Style = this.FindStyle("IconsBorder") };
				// Puts the icon in the auto-sized second column.
				Grid.SetColumn(iconBorder, 1);
				iconBorder.Content = iconLabel;

				grid.Children.Add(iconBorder);

				return grid;
			});
		}
	}
}
