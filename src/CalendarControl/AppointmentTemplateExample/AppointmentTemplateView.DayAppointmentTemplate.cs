/*
 * Builds a data template that shows an appointment as a vertical stack of a title label over a
 * detail label, each bound to text and color properties and styled through named dynamic
 * resources.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TORRIVEX.Examples.CalendarControl.AppointmentTemplateExample
{
    public partial class AppointmentTemplateView : ContentView
    {
        private static DataTemplate CreateDayAppointmentTemplate()
        {
            // The factory runs each time the template is instantiated, so every rendered
            // appointment gets its own layout and labels.
            return new DataTemplate(() =>
            {
                var appointmentLayout = new StackLayout();
                // Dynamic resources are looked up by key and reapplied if that resource entry
                // changes later.
                appointmentLayout.SetDynamicResource(VisualElement.StyleProperty, "AppointmentStacklayoutMargin");

                var titleLabel = new Label();
                // Bindings resolve against whatever BindingContext the template's consumer assigns
                // to the created view.
                titleLabel.SetBinding(Label.TextProperty, new Binding("Title"));
                titleLabel.SetBinding(Label.TextColorProperty, new Binding("TitleTextColor"));
                titleLabel.SetDynamicResource(VisualElement.StyleProperty, "TitleLabel");
                appointmentLayout.Children.Add(titleLabel);

                var detailLabel = new Label();
                detailLabel.SetBinding(Label.TextProperty, new Binding("Detail"));
                detailLabel.SetBinding(Label.TextColorProperty, new Binding("DetailTextColor"));
                detailLabel.SetDynamicResource(VisualElement.StyleProperty, "DetailLabel");
                // Set locally, this 10-unit right margin overrides any Margin setter in the
                // DetailLabel style.
                detailLabel.Margin = new Thickness(0, 0, 10, 0);
                appointmentLayout.Children.Add(detailLabel);

                return appointmentLayout;
            });
        }
    }
}
