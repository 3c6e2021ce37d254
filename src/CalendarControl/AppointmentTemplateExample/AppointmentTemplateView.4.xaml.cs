using Telerik.XamarinForms.Input.Calendar;
using Telerik.XamarinForms.Primitives;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TORRIVEX.Examples.CalendarControl.AppointmentTemplateExample
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class AppointmentTemplateView : ContentView
	{	
		public AppointmentTemplateView()
		{
			InitializeComponent();
		}

		private DataTemplate CreateAppointmentTemplate()
		{
			// The factory runs once per appointment, so each one gets its own grid and labels.
			return new DataTemplate(() =>
			{
				var grid = new Grid();
				grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
				grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

				var textLayout = new StackLayout { Style = this.FindStyle("AppointmentStacklayoutMargin") };

				var titleLabel = new Label { Style = this.FindStyle("TitleLabel") };
				// Bindings resolve against each appointment's binding context, which must expose
				// these property names.
				titleLabel.SetBinding(Label.TextProperty, "Title");
				titleLabel.SetBinding(Label.TextColorProperty, "TitleTextColor");
				textLayout.Children.Add(titleLabel);

				var detailLabel = new Label { Style = this.FindStyle("DetailLabel") };
				detailLabel.SetBinding(Label.TextProperty, "Detail");
				detailLabel.SetBinding(Label.TextColorProperty, "DetailTextColor");
				textLayout.Children.Add(detailLabel);

				grid.Children.Add(textLayout);

				var iconLabel = new Label { Style = this.FindStyle("IconLabel") };
				iconLabel.SetBinding(Label.TextProperty, "IconSource");

				var iconBorder = new RadBorder { Style = this.FindStyle("IconsBorder") };
				// The border goes in the Auto-width column, so the icon takes only the width it
				// needs and the text stack in the Star column gets the rest.
				Grid.SetColumn(iconBorder, 1);
				iconBorder.Content = iconLabel;

				grid.Children.Add(iconBorder);

				return grid;
			});
		}

		/// <summary>
		/// Looks up a style by key, checking this view's own resources before the application-wide
		/// ones, so a local style with the same key wins. Returns null when neither dictionary has
		/// the key, or when the stored value is not a Style.
		/// </summary>
		private Style FindStyle(string key)
		{
			object value;

			if (this.Resources != null && this.Resources.TryGetValue(key, out value))
			{
				return value as Style;
			}

			if (Application.Current != null && Application.Current.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
			{
				return value as Style;
			}

			return null;
		}
	}
}
