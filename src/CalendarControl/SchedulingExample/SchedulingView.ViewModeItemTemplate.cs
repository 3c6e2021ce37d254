/*
 * Builds, in code, the list view cell for picking a calendar view mode: a two-row grid with an
 * icon glyph above a small caption, both tinted by platform and app theme. The icon font and the
 * caption converter come from FindResource. It searches the parent elements in parentValues first,
 * then falls back to application resources.
 */
using Telerik.XamarinForms.DataControls.ListView;
using Xamarin.Forms;

namespace TORRIVEX.Examples.CalendarControl.SchedulingExample
{
    public partial class SchedulingView : ContentView
    {
        private sealed partial class ViewModeItemTemplateLoader
        {
            internal object LoadDataTemplate()
            {
                var cell = new ListViewTemplateCell();

                var grid = new Grid
                {
                    BackgroundColor = Color.Transparent
                };
                grid.RowDefinitions.Add(new RowDefinition());
                // The first row is star-sized and takes the remaining space for the icon, while
                // the second row sizes to the caption text.
                grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

                var iconLabel = new Label
                {
                    FontFamily = (string)this.FindResource("IconsFont"),
                    HorizontalTextAlignment = TextAlignment.Center,
                    VerticalTextAlignment = TextAlignment.Center,
                    FontSize = 26,
                    Margin = Device.RuntimePlatform == Device.Android
                        ? new Thickness(21, 5, 21, 0)
                        : new Thickness(18, 5, 18, 0)
                };
                iconLabel.SetBinding(Label.TextProperty, "Text");
                // The platform accent color applies in the light theme and a fixed color in the
                // dark theme.
                iconLabel.SetOnAppTheme(Label.TextColorProperty, GetAccentColor(), Color.FromHex("#2196F3"));
                grid.Children.Add(iconLabel);

                var modeLabel = new Label
                {
                    HorizontalTextAlignment = TextAlignment.Center,
                    VerticalTextAlignment = TextAlignment.Center,
                    Margin = new Thickness(0, 3, 0, 3),
                    FontSize = 10
                };
                Grid.SetRow(modeLabel, 1);
                // The caption shows CalendarMode turned into text by the looked-up converter, and
                // Grid.SetRow above places it in the second row.
                modeLabel.SetBinding(Label.TextProperty, new Binding("CalendarMode", converter: (IValueConverter)this.FindResource("CalendarModeToStringConverter")));
                modeLabel.SetOnAppTheme(Label.TextColorProperty, GetAccentColor(), Color.FromHex("#2196F3"));
                grid.Children.Add(modeLabel);

                cell.View = grid;
                return cell;
            }

            private static Color GetAccentColor()
            {
                return Device.RuntimePlatform == Device.Android
                    ? Color.FromHex("#3F74D3")
                    : Color.FromHex("#007AFF");
            }

            private object FindResource(string key)
            {
                // Parents are checked in enumeration order, so the first element whose Resources
                // holds the key wins over later parents and the application.
                if (this.parentValues != null)
                {
                    foreach (var parent in this.parentValues)
                    {
                        if (parent is VisualElement element && element.Resources != null && element.Resources.TryGetValue(key, out var value))
                        {
                            return value;
                        }
                    }
                }

                if (Application.Current != null && Application.Current.Resources != null && Application.Current.Resources.TryGetValue(key, out var appValue))
                {
                    return appValue;
                }

                return null;
            }
        }
    }
}
