/*
 * Builds, in code, three item views for a combo box: a plain row per store, a select-all header
 * row and a "+N" chip. Each view binds to whatever binding context it receives, and each colour is
 * picked per light or dark app theme. The select-all row expects its context to expose a
 * SelectAllCommand and a SelectAllChecked property.
 */
using Telerik.XamarinForms.Primitives;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TORRIVEX.Examples.ComboBoxControl.CustomizationExample
{
    public partial class CustomizationExampleContent : ContentView
    {
        /// <summary>
        /// The text binds to the whole binding context ("."), so each item is shown through its
        /// string form rather than through one of its properties.
        /// </summary>
        private static View CreateStoreItemView()
        {
            var label = new Label
            {
                Padding = new Thickness(8, 15, 0, 15),
                FontSize = 14
            };
            label.SetBinding(Label.TextProperty, ".");
            // The first colour applies in the light theme and the second in the dark theme.
            label.SetAppThemeColor(VisualElement.BackgroundColorProperty, Color.FromHex("#E5E5E5"), Color.FromHex("#373737"));
            label.SetAppThemeColor(Label.TextColorProperty, Color.Black, Color.White);
            return label;
        }

        private static View CreateSelectAllView()
        {
            var layout = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Padding = new Thickness(11, 20, 0, 20)
            };
            layout.SetAppThemeColor(VisualElement.BackgroundColorProperty, Color.FromHex("#DADADA"), Color.FromHex("#686869"));

            // The tap is handled on the whole row, so tapping the label or the padding runs
            // SelectAllCommand too.
            var tapGesture = new TapGestureRecognizer();
            tapGesture.SetBinding(TapGestureRecognizer.CommandProperty, "SelectAllCommand");
            layout.GestureRecognizers.Add(tapGesture);

            // InputTransparent lets taps on the check box reach the row's gesture, so the box
            // never toggles itself and only shows SelectAllChecked.
            var checkBox = new RadCheckBox
            {
                Margin = new Thickness(0, 0, 6, 0),
                CheckedColor = Color.FromHex("#0E88F2"),
                IndeterminateColor = Color.FromHex("#0E88F2"),
                InputTransparent = true,
                VerticalOptions = LayoutOptions.Center
            };
            checkBox.SetBinding(RadCheckBox.IsCheckedProperty, "SelectAllChecked");
            layout.Children.Add(checkBox);

            var label = new Label
            {
                Text = "Select All Stores",
                FontAttributes = FontAttributes.Bold,
                VerticalTextAlignment = TextAlignment.Center
            };
            label.SetAppThemeColor(Label.TextColorProperty, Color.Black, Color.White);
            layout.Children.Add(label);

            return layout;
        }

        /// <summary>
        /// The "+N" chip for the stores that no longer fit as tokens: the ShowMoreTemplate of
        /// CustomizationExampleContent.Resources.xaml, which is not loaded.
        /// </summary>
        private static View CreateShowMoreView()
        {
            var label = new Label
            {
                VerticalOptions = LayoutOptions.Center,
                FontSize = 14
            };
            // The bound value is formatted into the text, so a value of 3 shows as "+3".
            label.SetBinding(Label.TextProperty, new Binding(".", stringFormat: "+{0}"));
            label.SetAppThemeColor(Label.TextColorProperty, Color.FromHex("#007AFF"), Color.FromHex("#D8EBFF"));

            // The border gives the chip its background, with zero border thickness and a one-unit
            // margin.
            var border = new RadBorder
            {
                Margin = new Thickness(1),
                BorderThickness = new Thickness(0),
                Content = label
            };
            border.SetAppThemeColor(VisualElement.BackgroundColorProperty, Color.FromHex("#D8EBFF"), Color.FromHex("#2196F3"));
            return border;
        }
    }
}
