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
				// A new grid is built for each appointment the template is applied to.
				return new DataTemplate(() =>
				{
					var grid = new Grid
					{
						Padding = new Thickness(2)
					};
					grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
					// Row 0 fits the title; the detail row takes the remaining height.
					grid.RowDefinitions.Add(new RowDefinition());

					var titleLabel = new Label();
					titleLabel.SetBinding(Label.TextProperty, "Title");
					titleLabel.SetBinding(Label.TextColorProperty, "TitleTextColor");
					titleLabel.Style = this.FindStyle("TitleLabel");
					// Set after Style, so this font size overrides any size the shared style
					// gives.
					titleLabel.FontSize = 10;
					titleLabel.VerticalTextAlignment = TextAlignment.Center;
					titleLabel.HorizontalOptions = LayoutOptions.Start;
					grid.Children.Add(titleLabel);

					var detailLabel = new Label();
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

		/// <summary>
		/// Walks from this view up through its parents, then falls back to the application
		/// resources; the nearest dictionary holding the key wins. Returns null when no level has
		/// the key or the value found is not a Style.
		/// </summary>
		private Style FindStyle(string key)
		{
			object value;
			Element element = this;
			while (element != null)
			{
				var visualElement = element as VisualElement;
				if (visualElement != null && visualElement.Resources != null && visualElement.Resources.TryGetValue(key, out value))
				{
					return value as Style;
				}

				element = element.Parent;
			}

			if (Application.Current != null && Application.Current.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
			{
				return value as Style;
			}

			return null;
		}
	}

}
