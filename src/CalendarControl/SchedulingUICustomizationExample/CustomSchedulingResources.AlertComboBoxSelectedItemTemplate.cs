/*
 * Builds the template for the alert combo box's selected item: a border holding a horizontal row
 * with the alert text and a check icon. Styles, fonts, icons and the converter are looked up by
 * key, first in this dictionary and then in the application's resources.
 */
using Telerik.XamarinForms.Primitives;
using Xamarin.Forms;

namespace TORRIVEX.Examples.CalendarControl.SchedulingUICustomizationExample
{
  public partial class CustomSchedulingResources : ResourceDictionary
  {
    private DataTemplate CreateSelectedAlertTemplate()
    {
      // The factory runs each time the template is instantiated, so every use gets its own labels
      // and border.
      return new DataTemplate(() =>
      {
        var alertLabel = new Label
        {
          HorizontalOptions = LayoutOptions.StartAndExpand,
          VerticalOptions = LayoutOptions.Center,
          VerticalTextAlignment = TextAlignment.Center,
          FontSize = 13
        };
        // The path "." hands the whole bound item to the converter, which turns it into the
        // displayed text.
        alertLabel.SetBinding(Label.TextProperty, new Binding(".", converter: (IValueConverter)this.GetStaticResource("AlertToTextConverter")));

        var checkLabel = new Label
        {
          HorizontalOptions = LayoutOptions.End,
          FontFamily = (string)this.GetStaticResource("IconsFont"),
          VerticalTextAlignment = TextAlignment.Center,
          FontSize = 13,
          Text = (string)this.GetStaticResource("CheckIcon")
        };
        // The check icon's color follows the appointment color, reached through the templated
        // parent's binding context.
        checkLabel.SetBinding(Label.TextColorProperty, new TemplateBinding("BindingContext.Appointment.Color"));

        var layout = new StackLayout
        {
          Orientation = StackOrientation.Horizontal
        };
        layout.Children.Add(alertLabel);
        layout.Children.Add(checkLabel);

        return new RadBorder
        {
          Style = (Style)this.GetStaticResource("ComboBoxBorderStyle"),
          Padding = new Thickness(5, 0),
          Content = layout
        };
      });
    }

    /// <summary>
    /// A key in this dictionary shadows the same key in the application resources; null is returned
    /// when neither holds it.
    /// </summary>
    private object GetStaticResource(string key)
    {
      object value;
      if (this.TryGetValue(key, out value))
      {
        return value;
      }

      if (Application.Current != null && Application.Current.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
      {
        return value;
      }

      return null;
    }
  }
}
