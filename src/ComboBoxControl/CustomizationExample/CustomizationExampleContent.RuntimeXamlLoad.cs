using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Telerik.XamarinForms.Input;
using Telerik.XamarinForms.Primitives;

namespace TORRIVEX.Examples.ComboBoxControl.CustomizationExample
{
    public partial class CustomizationExampleContent : global::Xamarin.Forms.ContentView
    {
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
        private global::Telerik.XamarinForms.Input.RadComboBox StoresCombo;

        void __InitComponentRuntime()
        {
            global::Xamarin.Forms.Xaml.Extensions.LoadFromXaml(this, typeof(CustomizationExampleContent));
            StoresCombo = this.FindByName<global::Telerik.XamarinForms.Input.RadComboBox>("StoresCombo");
        }

        private static DataTemplate CreateColorItemTemplate()
        {
            return new DataTemplate(() =>
            {
                var layout = new StackLayout
                {
                    Padding = new Thickness(16, 15, 0, 15),
                    Orientation = StackOrientation.Horizontal
                };
                layout.SetAppThemeColor(VisualElement.BackgroundColorProperty, Color.FromHex("#F8F8F8"), Color.FromHex("#121212"));

                var swatch = new RadBorder
                {
                    HorizontalOptions = LayoutOptions.Center,
                    VerticalOptions = LayoutOptions.Center,
                    HeightRequest = 14,
                    WidthRequest = 14,
                    CornerRadius = new Thickness(7),
                    Margin = new Thickness(0, 0, 10, 0)
                };
                swatch.SetBinding(VisualElement.BackgroundColorProperty, ".");
                layout.Children.Add(swatch);

                var label = new Label
                {
                    FontSize = 14,
                    VerticalTextAlignment = TextAlignment.Center,
                    VerticalOptions = LayoutOptions.Center
                };
                label.SetBinding(Label.TextProperty, ".");
                label.SetAppThemeColor(Label.TextColorProperty, Color.Black, Color.White);
                layout.Children.Add(label);

                return layout;
            });
        }
    }
}
