/*
 * Builds a scrolling form in code with five input controls, four of them wrapped in shadows, using
 * theme-aware colors and styles kept in the view's resource dictionary. InitializeComponent fills
 * the resources first, then creates the controls, and sets the scroll view as content last.
 * CreateThemeSetter turns a light/dark value pair into a Setter value by running
 * AppThemeBindingExtension against the setter's Value property.
 */
using System.Collections.Generic;
using Telerik.XamarinForms.Input;
using Telerik.XamarinForms.Primitives;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;
using Xamarin.Forms.Xaml.Internals;

namespace TORRIVEX.Examples.ShadowControl.IntegrationExample
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class InputsIntegrationView : ContentView
    {
        private RadListPicker genrePicker;

        public InputsIntegrationView()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            var watermarkTextColor = Color.FromHex("#8A000000");
            var watermarkTextColorDark = Color.FromHex("#99FFFFFF");
            var darkBackgroundColor = Color.FromHex("#121212");

            var resources = new ResourceDictionary();
            resources.Add("WatermarkTextColor", watermarkTextColor);
            resources.Add("WatermarkTextColorDark", watermarkTextColorDark);
            resources.Add("ButtonWidth", new GridLength(44));

            var controlHeaderLabelStyle = new Style(typeof(Label));
            controlHeaderLabelStyle.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = 16d });
            controlHeaderLabelStyle.Setters.Add(new Setter { Property = View.MarginProperty, Value = new Thickness(0, 12, 0, 10) });
            controlHeaderLabelStyle.Setters.Add(CreateThemeSetter(Label.TextColorProperty, Color.Black, Color.Default));
            resources.Add("ControlHeaderLabelStyle", controlHeaderLabelStyle);

            var placeholderLabelStyle = new Style(typeof(Label));
            placeholderLabelStyle.Setters.Add(CreateThemeSetter(Label.TextColorProperty, watermarkTextColor, watermarkTextColorDark));
            resources.Add("PlaceholderLabelStyle", placeholderLabelStyle);

            var selectionHighlightStyle = new Style(typeof(RadBorder));
            selectionHighlightStyle.Setters.Add(CreateThemeSetter(RadBorder.BorderColorProperty, Color.LightGray, Color.FromHex("#373737")));
            selectionHighlightStyle.Setters.Add(new Setter { Property = RadBorder.CornerRadiusProperty, Value = new Thickness(2) });
            resources.Add("SelectionHighlightStyle", selectionHighlightStyle);

            var headerLabelStyle = new Style(typeof(Label));
            headerLabelStyle.Setters.Add(CreateThemeSetter(Label.TextColorProperty, Color.Black));
            headerLabelStyle.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = 21d });
            headerLabelStyle.Setters.Add(new Setter { Property = View.HorizontalOptionsProperty, Value = LayoutOptions.Center });
            headerLabelStyle.Setters.Add(new Setter { Property = View.VerticalOptionsProperty, Value = LayoutOptions.Center });
            resources.Add("HeaderLabelStyle", headerLabelStyle);

            var headerStyle = new Style(typeof(PickerPopupHeaderView));
            headerStyle.Setters.Add(CreateThemeSetter(PickerContentView.BackgroundColorProperty, Color.FromHex("#F8F8F8"), Color.FromHex("#373737")));
            headerStyle.Setters.Add(new Setter { Property = VisualElement.HeightRequestProperty, Value = 64d });
            resources.Add("HeaderStyle", headerStyle);

            var shadowBlurRadius = new OnPlatform<double>();
            shadowBlurRadius.Platforms.Add(new On { Platform = new List<string> { Device.iOS }, Value = 2d });
            shadowBlurRadius.Platforms.Add(new On { Platform = new List<string> { Device.Android }, Value = 6d });
            shadowBlurRadius.Platforms.Add(new On { Platform = new List<string> { Device.UWP }, Value = 6d });

            var shadowStyle = new Style(typeof(RadShadow));
            shadowStyle.Setters.Add(new Setter { Property = RadShadow.BlurRadiusProperty, Value = (double)shadowBlurRadius });
            shadowStyle.Setters.Add(new Setter { Property = RadShadow.ShadowOpacityProperty, Value = 0.1 });
            shadowStyle.Setters.Add(new Setter { Property = RadShadow.OffsetYProperty, Value = 3d });
            resources.Add(shadowStyle);

            this.SetAppThemeColor(VisualElement.BackgroundColorProperty, Color.White, darkBackgroundColor);
            Resources = resources;

            var stackLayout = new StackLayout { Padding = new Thickness(16) };
            var scrollView = new ScrollView();

            stackLayout.Children.Add(new Label { Text = "Entry:", Style = controlHeaderLabelStyle });

            var entry = new RadEntry { WatermarkText = "Enter value" };
            entry.SetAppThemeColor(VisualElement.BackgroundColorProperty, Color.White, darkBackgroundColor);
            entry.SetAppThemeColor(RadEntry.WatermarkTextColorProperty, watermarkTextColor, watermarkTextColorDark);
            stackLayout.Children.Add(new RadShadow { HeightRequest = 44, Content = entry });

            stackLayout.Children.Add(new Label { Text = "Masked Input:", Style = controlHeaderLabelStyle });

            var maskedInputHeight = new OnPlatform<double>();
            maskedInputHeight.Platforms.Add(new On { Platform = new List<string> { Device.Android }, Value = 44d });
            maskedInputHeight.Platforms.Add(new On { Platform = new List<string> { Device.iOS }, Value = 33d });

            var maskedInput = new RadMaskedInput
            {
                WatermarkText = "Phone Number",
                Keyboard = Keyboard.Numeric,
                Mask = "(000) 00000 - 00000"
            };
            maskedInput.SetAppThemeColor(RadMaskedInput.WatermarkTextColorProperty, watermarkTextColor, watermarkTextColorDark);
            maskedInput.SetAppThemeColor(VisualElement.BackgroundColorProperty, Color.White, darkBackgroundColor);
            stackLayout.Children.Add(new RadShadow { HeightRequest = (double)maskedInputHeight, Content = maskedInput });

            stackLayout.Children.Add(new Label { Text = "Numeric Input:", Style = controlHeaderLabelStyle });

            var numericInput = new RadNumericInput();
            var numericInputTemplate = new ControlTemplate();
            ((IDataTemplate)numericInputTemplate).LoadTemplate = new NumericInputControlTemplate
            {
                parentValues = new object[] { numericInputTemplate, numericInput, stackLayout, scrollView, this },
                root = this
            }.LoadDataTemplate;
            numericInput.ControlTemplate = numericInputTemplate;
            stackLayout.Children.Add(numericInput);

            stackLayout.Children.Add(new Label { Text = "Combo Box:", Style = controlHeaderLabelStyle });

            var comboBox = new RadComboBox
            {
                Placeholder = "Choose Value",
                ItemsSource = new string[] { "Fig", "Cherry", "Blackberry", "Banana", "Apple" }
            };
            comboBox.SetAppThemeColor(RadComboBox.PlaceholderColorProperty, watermarkTextColor, watermarkTextColorDark);
            comboBox.SetAppThemeColor(RadComboBox.BackgroundColorProperty, Color.White, darkBackgroundColor);
            stackLayout.Children.Add(new RadShadow { HeightRequest = 44, Content = comboBox });

            stackLayout.Children.Add(new Label { Text = "List Picker:", Style = controlHeaderLabelStyle });

            genrePicker = new RadListPicker
            {
                StyleId = "genrePicker",
                Placeholder = "Select Item",
                SelectionHighlightStyle = selectionHighlightStyle,
                PlaceholderLabelStyle = placeholderLabelStyle,
                ItemsSource = new string[] { "Punk rock", "Pop Rock", "Alternative Rock", "Progressive House", "Jazz" },
                SelectorSettings = new PickerPopupSelectorSettings
                {
                    HeaderLabelText = "Genre",
                    HeaderStyle = headerStyle,
                    HeaderLabelStyle = headerLabelStyle
                }
            };
            genrePicker.SetAppThemeColor(PickerContentView.BackgroundColorProperty, Color.White, darkBackgroundColor);
            stackLayout.Children.Add(new RadShadow { HeightRequest = 44, Content = genrePicker });

            scrollView.Content = stackLayout;
            Content = scrollView;
        }

        private static Setter CreateThemeSetter(BindableProperty property, object light, object dark = null)
        {
            var setter = new Setter { Property = property };
            var themeBinding = new AppThemeBindingExtension { Light = light };
            // When no dark value is passed, only Light is set on the binding.
            if (dark != null)
            {
                themeBinding.Dark = dark;
            }

            var serviceProvider = new XamlServiceProvider();
            // The target object and property tell the markup extension which setter Value it is
            // producing a binding for.
            serviceProvider.Add(typeof(IProvideValueTarget), new SimpleValueTargetProvider(new object[] { setter }, typeof(Setter).GetProperty("Value"), null));
            setter.Value = ((IMarkupExtension<BindingBase>)themeBinding).ProvideValue(serviceProvider);
            return setter;
        }
    }
}
