/*
 * Builds the look of each selected token in the stores combo box: a themed rounded border holding
 * a dock layout with the item's Street text and a remove glyph docked on the right. Tapping the
 * glyph runs RemoveTokenCommand from the combo's binding context, passing the token's item. A
 * trigger hides the glyph while the combo is not focused. Padding, margins and corner radii vary
 * by platform through GetPlatformThickness.
 */
using Telerik.XamarinForms.Input;
using TelerikUI = global::Telerik.XamarinForms;
using TORRIVEX.Services;
using Telerik.XamarinForms.Common;
using Telerik.XamarinForms.Primitives;


using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TORRIVEX.Examples.ComboBoxControl.CustomizationExample
{
    public partial class CustomizationExampleContent : global::Xamarin.Forms.ContentView
    {
        private DataTemplate CreateTokenTemplate()
        {
            // The factory runs once for each token, so each token gets its own border, labels,
            // gesture and trigger.
            return new DataTemplate(() =>
            {
                var border = new RadBorder
                {
                    Margin = new Thickness(1),
                    BorderThickness = new Thickness(0),
                    VerticalOptions = LayoutOptions.Center,
                    Padding = GetPlatformThickness(new Thickness(10, 13), new Thickness(10, 12), new Thickness(10, 12)),
                    CornerRadius = GetPlatformThickness(new Thickness(15), new Thickness(18), new Thickness(13))
                };
                // SetAppThemeColor takes the light-theme color first and the dark-theme color
                // second.
                border.SetAppThemeColor(VisualElement.BackgroundColorProperty, Color.FromHex("#D8EBFF"), Color.FromHex("#2196F3"));

                var dockLayout = new RadDockLayout();

                var removeLabel = new Label
                {
                    FontFamily = TelerikFont.FontFamily,
                    Text = TelerikFont.IconCancel2,
                    VerticalOptions = LayoutOptions.Center,
                    Margin = GetPlatformThickness(new Thickness(6, 0, 0, 0), new Thickness(6, 0, 0, 0), new Thickness(6, 1, 0, 1))
                };
                removeLabel.SetValue(RadDockLayout.DockProperty, Dock.Right);
                removeLabel.SetAppThemeColor(Label.TextColorProperty, Color.FromHex("#FF8E8E93"), Color.FromHex("#D8EBFF"));

                var tapGesture = new TapGestureRecognizer();
                // The token's own binding context is its data item, so the command is reached
                // through the combo's BindingContext instead; the "." parameter passes that item,
                // telling the command which token to remove.
                tapGesture.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.RemoveTokenCommand", source: this.StoresCombo));
                tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
                removeLabel.GestureRecognizers.Add(tapGesture);

                // While IsFocused is false the setter hides the glyph; once focus returns, the
                // trigger's setter is undone and the label shows again.
                var focusTrigger = new DataTrigger(typeof(View))
                {
                    Binding = new Binding("IsFocused", source: this.StoresCombo),
                    Value = false
                };
                focusTrigger.Setters.Add(new Setter { Property = VisualElement.IsVisibleProperty, Value = false });
                removeLabel.Triggers.Add(focusTrigger);

                dockLayout.Children.Add(removeLabel);

                var streetLabel = new Label
                {
                    VerticalOptions = LayoutOptions.Center,
                    FontSize = 14
                };
                // Token items must expose a Street property, or this label stays empty.
                streetLabel.SetBinding(Label.TextProperty, "Street");
                streetLabel.SetAppThemeColor(Label.TextColorProperty, Color.FromHex("#007AFF"), Color.FromHex("#D8EBFF"));

                dockLayout.Children.Add(streetLabel);

                border.Content = dockLayout;
                return border;
            });
        }

        private static Thickness GetPlatformThickness(Thickness iOS, Thickness android, Thickness uwp)
        {
            // Example: on Android the token padding becomes 10,12 and the corner radius 18.
            switch (Device.RuntimePlatform)
            {
                case Device.iOS:
                    return iOS;
                case Device.Android:
                    return android;
                case Device.UWP:
                    return uwp;
                // Any other platform gets a zero Thickness, so padding, margin and corner radius
                // all drop to zero there.
                default:
                    return default(Thickness);
            }
        }
    }
}
#pragma warning restore 105
