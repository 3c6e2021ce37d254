/*
 * Builds a Xamarin.Forms appointment template with bound title and detail text on the left and a
 * bound image in a fixed right column. Label styles come from the view's own resources first, then
 * the application's. The factory runs once for each created item, so each appointment gets its own
 * grid, labels and image.
 */
namespace TORRIVEX.Examples.CalendarControl.AppointmentTemplateExample
{
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;

    public partial class AppointmentTemplateView : ContentView
    {
        private DataTemplate CreateRightAlignImageTemplate()
        {
            return new DataTemplate(() =>
            {
                var grid = new Grid();
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
                // The star column takes the width left after this fixed one; in a 400-wide cell
                // the text panel gets 280.
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(120) });

                var textPanel = new StackLayout
                {
                    Margin = new Thickness(10, 10, 0, 10)
                };

                var titleLabel = new Label();
                titleLabel.SetBinding(Label.TextProperty, "Title");
                titleLabel.Style = this.GetStyle("TitleLabel");
                textPanel.Children.Add(titleLabel);

                var detailLabel = new Label();
                detailLabel.SetBinding(Label.TextProperty, "Detail");
                detailLabel.Style = this.GetStyle("DetailLabel");
                textPanel.Children.Add(detailLabel);

                grid.Children.Add(textPanel);

                var image = new Image
                {
                    Aspect = Aspect.Fill,
                    HorizontalOptions = LayoutOptions.End
                };
                Grid.SetColumn(image, 1);
                image.SetBinding(Image.SourceProperty, "Source");
                grid.Children.Add(image);

                return grid;
            });
        }

        private Style GetStyle(string key)
        {
            object value;
            if (this.Resources != null && this.Resources.TryGetValue(key, out value))
            {
                // A key found here ends the lookup even if its value is not a Style; the cast then
                // yields null and application resources are never checked.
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
