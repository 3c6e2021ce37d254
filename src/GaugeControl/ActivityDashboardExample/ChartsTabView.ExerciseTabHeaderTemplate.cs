/*
 * Builds in code the control template for an exercise tab header: a transparent grid holding a
 * thin bottom bar, shown only while the tab is selected, and a centered label that mirrors the
 * tab's text. Colors come from a lookup that checks this view's resources before the
 * application's.
 */
using TORRIVEX.Effects;
using Telerik.XamarinForms.Primitives;
using Xamarin.Forms;

namespace TORRIVEX.Examples.GaugeControl.ActivityDashboardExample
{
    public partial class ChartsTabView : ContentView
    {
        // The constructor, which this piece repeated, is built from ChartsTabView.xaml.cs.

        private ControlTemplate CreateTabTemplate()
        {
            return new ControlTemplate(() =>
            {
                var grid = new Grid
                {
                    BackgroundColor = Color.Transparent
                };

                // This 2-unit bar sits at the grid's bottom, in the gap that the label's bottom
                // margin of 2 leaves uncovered.
                var selectionIndicator = new BoxView
                {
                    BackgroundColor = (Color)this.GetResourceValue("exerciseColor"),
                    VerticalOptions = LayoutOptions.End,
                    HeightRequest = 2,
                    Margin = new Thickness(1, 0, 1, 0)
                };
                // Both bindings resolve against the tab that uses this template, so IsSelected and
                // Text come from that tab.
                selectionIndicator.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsSelected", source: RelativeBindingSource.TemplatedParent));
                grid.Children.Add(selectionIndicator);

                var label = new Label
                {
                    BackgroundColor = (Color)this.GetResourceValue("exerciseColor"),
                    HorizontalTextAlignment = TextAlignment.Center,
                    Margin = new Thickness(1, 0, 1, 2)
                };
                label.SetBinding(Label.TextProperty, new Binding("Text", source: RelativeBindingSource.TemplatedParent));
                // The text color follows the app theme, switching between the light and dark chart
                // foreground resources.
                label.SetAppThemeColor(
                    Label.TextColorProperty,
                    (Color)this.GetResourceValue("chartForeground"),
                    (Color)this.GetResourceValue("chartForegroundDark"));
                grid.Children.Add(label);

                return grid;
            });
        }

        /// <summary>
        /// Local resources take precedence over application-wide ones, and a missing key yields
        /// null. Every key passed here with a (Color) cast must therefore exist in one of the two
        /// dictionaries.
        /// </summary>
        private object GetResourceValue(string key)
        {
            object value;
            if (this.Resources != null && this.Resources.TryGetValue(key, out value))
            {
                return value;
            }

            if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
            {
                return value;
            }

            return null;
        }
    }
}
