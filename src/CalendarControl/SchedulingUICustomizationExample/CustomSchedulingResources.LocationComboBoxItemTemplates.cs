/*
 * Builds, in code, item templates for a combo box inside a resource dictionary whose XAML is
 * loaded at runtime. Both templates put a label bound to FullName inside a RadBorder styled with
 * the ComboBoxBorderStyle resource, and the second template also sets a background that follows
 * the app theme. Style lookup checks this dictionary first, then the application's resources.
 */
using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Telerik.XamarinForms.Primitives;
namespace TORRIVEX.Examples.CalendarControl.SchedulingUICustomizationExample
{
    [global::Xamarin.Forms.Xaml.XamlFilePath("Examples\\CalendarControl\\SchedulingUICustomizationExample\\Resources\\CustomSchedulingResources.xaml")]
    public partial class CustomSchedulingResources : global::Xamarin.Forms.ResourceDictionary
    {
        private void __InitComponentRuntime()
        {
            global::Xamarin.Forms.Xaml.Extensions.LoadFromXaml(this, typeof(CustomSchedulingResources));
        }

        private DataTemplate CreateComboBoxItemTemplate()
        {
            // The factory runs once per item, so each item gets its own border and label.
            return new DataTemplate(() =>
            {
                var border = new RadBorder
                {
                    Style = (Style)this.FindStaticResource("ComboBoxBorderStyle"),
                };
                border.Content = CreateFullNameLabel();
                return border;
            });
        }

        private DataTemplate CreateHighlightedComboBoxItemTemplate()
        {
            return new DataTemplate(() =>
            {
                var border = new RadBorder
                {
                    Style = (Style)this.FindStaticResource("ComboBoxBorderStyle"),
                };
                // The first colour applies in the light theme and the second in the dark theme.
                border.SetOnAppTheme(VisualElement.BackgroundColorProperty, Color.FromHex("#F8F8F8"), Color.FromHex("#686869"));
                border.Content = CreateFullNameLabel();
                return border;
            });
        }

        private static Label CreateFullNameLabel()
        {
            var label = new Label();
            label.SetBinding(Label.TextProperty, "FullName");
            // Thickness order is left, top, right, bottom.
            label.Padding = new Thickness(2, 14, 14, 0);
            label.FontSize = 13;
            return label;
        }

        private object FindStaticResource(string key)
        {
            object value;
            // A value that is found but is not a Style makes the caller's cast throw.
            if (this.TryGetValue(key, out value))
            {
                return value;
            }

            object applicationValue = null;
            // If neither dictionary holds the key, null is returned and the border gets no style.
            Application.Current?.Resources?.TryGetValue(key, out applicationValue);
            return applicationValue;
        }
    }
}
#pragma warning restore 1591
