/*
 * Builds, in code, the list cell for a calendar-mode item: a two-row grid with a large icon-font
 * label bound to Text above a small label bound to CalendarMode through a converter.
 * LoadDataTemplate gets fonts and converters through FindStaticResource, which looks in the view's
 * resources before the application's. It picks margins and colors through GetPlatformValue, so
 * Android, iOS and other platforms each get their own values.
 */
using Telerik.XamarinForms.DataControls.ListView;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TORRIVEX.Examples.CalendarControl.AppointmentTemplateExample
{
    public partial class AppointmentTemplateView : ContentView
    {
        /// <summary>
        /// Each call builds a new cell and grid, so items never share views.
        /// </summary>
        private object LoadDataTemplate()
        {
            RowDefinition rowDefinition1;
            RowDefinition rowDefinition2;

            Label label_CalendarMode;
            Label label_DayNumber;
            Grid grid;
            ListViewTemplateCell listViewTemplateCell;
            // The first row keeps the default star height and takes the space that the Auto-sized
            // second row leaves.
            rowDefinition1 = new RowDefinition();
            rowDefinition2 = new RowDefinition { Height = GridLength.Auto };

            listViewTemplateCell = new ListViewTemplateCell();
            grid = new Grid();
            grid.RowDefinitions.Add(rowDefinition1);
            grid.RowDefinitions.Add(rowDefinition2);

            // On platforms other than Android and iOS the margin is default(Thickness), which is
            // zero on all sides.
            label_DayNumber = new Label
            {
                FontFamily = (string)this.FindStaticResource("IconsFont"),
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center,
                FontSize = 26,
                Margin = GetPlatformValue(new Thickness(42, 5, 42, 0), new Thickness(40, 5, 40, 0), default(Thickness)),
            };
            label_DayNumber.SetBinding(Label.TextProperty, new Binding("Text"));
            // The first color applies to the light theme and the second to the dark one. On
            // Android that means #3F74D3 for light and #2196F3 for dark. Other platforms get
            // Color.Default for both themes.
            label_DayNumber.SetOnAppTheme(
                Label.TextColorProperty,
                GetPlatformValue(Color.FromHex("#3F74D3"), Color.FromHex("#007AFF"), Color.Default),
                GetPlatformValue(Color.FromHex("#2196F3"), Color.FromHex("#2196F3"), Color.Default));
            grid.Children.Add(label_DayNumber);

            label_CalendarMode = new Label
            {
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center,
                Margin = new Thickness(0, 3, 0, 3),
                FontSize = 10,
            };
            // Row 1 puts the mode text under the day number, which stays in row 0 by default.
            Grid.SetRow(label_CalendarMode, 1);
            label_CalendarMode.SetBinding(Label.TextProperty, new Binding("CalendarMode", converter: (IValueConverter)this.FindStaticResource("CalendarModeToStringConverter")));
            label_CalendarMode.SetOnAppTheme(
                Label.TextColorProperty,
                GetPlatformValue(Color.FromHex("#3F74D3"), Color.FromHex("#007AFF"), Color.Default),
                GetPlatformValue(Color.FromHex("#2196F3"), Color.FromHex("#2196F3"), Color.Default));
            grid.Children.Add(label_CalendarMode);

            listViewTemplateCell.View = grid;
            return listViewTemplateCell;
        }

        private object FindStaticResource(string key)
        {
            object value;
            // Keys found in the view's own resources take priority over application-level keys
            // with the same name.
            if (this.Resources != null && this.Resources.TryGetValue(key, out value))
            {
                return value;
            }

            // The indexer misses the keys of merged dictionaries; it is left to throw for a missing key.
            return Application.Current.Resources.TryGetValue(key, out value) ? value : Application.Current.Resources[key];
        }

        /// <summary>
        /// For example, on iOS GetPlatformValue(a, b, c) returns b.
        /// </summary>
        private static T GetPlatformValue<T>(T android, T iOS, T other)
        {
            switch (Device.RuntimePlatform)
            {
                case Device.Android:
                    return android;
                case Device.iOS:
                    return iOS;
                default:
                    return other;
            }
        }
    }
}
