/*
 * Builds a picker popup footer in code: a two-column grid with a cancel button pushed right in the
 * first column and an accept button pushed left in the second, so the pair meets at the centre.
 * Each button's command is bound to the templated control's CancelCommand or AcceptCommand, and
 * styles and icon texts come from FindResource.
 */
using Xamarin.Forms;
using Telerik.XamarinForms.Common;
using Xamarin.Forms.Xaml;

namespace TORRIVEX.Examples.DatePickerControl.CustomizationExample
{
    public partial class CustomizationView : ContentView
    {
        private ControlTemplate CreatePopupFooterTemplate()
        {
            // The factory runs each time the template is applied, so every popup gets its own grid
            // and buttons.
            return new ControlTemplate(this.CreatePopupFooter);
        }

        private object CreatePopupFooter()
        {
            var footer = new Grid
            {
                HeightRequest = 60
            };
            // The first color is used under the light theme and the second under the dark theme.
            footer.SetAppThemeColor(VisualElement.BackgroundColorProperty, Color.FromHex("#F7F7F7"), Color.FromHex("#373737"));
            footer.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            footer.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

            var cancelButton = new Button
            {
                Style = (Style)this.FindResource("PickerPopupFooterCancelButton_Style"),
                HorizontalOptions = LayoutOptions.End,
                Text = (string)this.FindResource("XIcon"),
                Margin = new Thickness(0, 0, 8, 0)
            };
            // TemplateBinding resolves against the control the template is applied to, not this
            // view's BindingContext.
            cancelButton.SetBinding(Button.CommandProperty, new TemplateBinding("CancelCommand"));
            footer.Children.Add(cancelButton);

            var acceptButton = new Button
            {
                Style = (Style)this.FindResource("PickerPopupFooterAcceptButton_Style"),
                HorizontalOptions = LayoutOptions.Start,
                Text = (string)this.FindResource("CheckIcon")
            };
            Grid.SetColumn(acceptButton, 1);
            acceptButton.SetBinding(Button.CommandProperty, new TemplateBinding("AcceptCommand"));
            footer.Children.Add(acceptButton);

            return footer;
        }

        private object FindResource(string key)
        {
            object value;
            if (this.Resources != null && this.Resources.TryGetValue(key, out value))
            {
                return value;
            }

            // The view's own resources win over application-wide ones. A missing key returns null,
            // which the callers' casts pass through, leaving the style or text unset rather than
            // throwing.
            if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
            {
                return value;
            }

            return null;
        }
    }
}
