/*
 * Builds the tab header template for the charts tab view in code. Each header is a grid holding a
 * thin bar at the bottom, shown only while its tab is selected, and a centered label with the
 * tab's text. Colors come from resources looked up on the view first, then on the application.
 */
using Xamarin.Forms;

namespace TORRIVEX.Examples.GaugeControl.ActivityDashboardExample
{
    public partial class ChartsTabView : ContentView
    {
        // The constructor, which this piece repeated, is built from ChartsTabView.xaml.cs.

        private ControlTemplate CreateTabHeaderTemplate()
        {
            // The factory runs each time the template is applied, so every header gets its own
            // grid and bindings.
            return new ControlTemplate(() => this.CreateTabHeaderContent());
        }

        private View CreateTabHeaderContent()
        {
            // If neither dictionary holds the key, FindResource returns null and this cast throws.
            var moveColor = (Color)this.FindResource("moveColor");

            var grid = new Grid
            {
                BackgroundColor = Color.Transparent
            };

            var selectionIndicator = new BoxView
            {
                BackgroundColor = moveColor,
                VerticalOptions = LayoutOptions.End,
                HeightRequest = 2d,
                Margin = new Thickness(1d, 0d, 1d, 0d)
            };
            // TemplatedParent reads IsSelected from the tab the template is applied to.
            selectionIndicator.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsSelected", source: RelativeBindingSource.TemplatedParent));
            grid.Children.Add(selectionIndicator);

            // The 2-unit bottom margin matches the indicator's height, so the label never covers
            // the bar.
            var title = new Label
            {
                BackgroundColor = moveColor,
                HorizontalTextAlignment = TextAlignment.Center,
                Margin = new Thickness(1d, 0d, 1d, 2d)
            };
            title.SetBinding(Label.TextProperty, new Binding("Text", source: RelativeBindingSource.TemplatedParent));
            title.SetOnAppTheme(Label.TextColorProperty,
                (Color)this.FindResource("chartForeground"),
                (Color)this.FindResource("chartForegroundDark"));
            grid.Children.Add(title);

            return grid;
        }

        private object FindResource(string key)
        {
            if (this.Resources != null && this.Resources.TryGetValue(key, out var value))
            {
                return value;
            }

            // A key on the view itself wins over the same key on the application.
            if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
            {
                return value;
            }

            return null;
        }
    }
}
