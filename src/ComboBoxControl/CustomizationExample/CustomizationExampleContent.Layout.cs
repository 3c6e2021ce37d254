/*
 * Builds the whole combo box customization view in code. InitializeComponent registers label,
 * combo box and button styles in Resources, then stacks a themed header and three RadComboBox
 * controls bound to Colors, Sizes and Stores. The Stores box allows multiple, editable selection.
 * Setter colors that follow the light or dark theme come from CreateThemeBinding.
 */
using System.Reflection;
using Telerik.XamarinForms.Input;
using Telerik.XamarinForms.Primitives;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Forms.Xaml.Internals;

namespace TORRIVEX.Examples.ComboBoxControl.CustomizationExample
{
    public partial class CustomizationExampleContent : ContentView
    {
        private RadComboBox StoresCombo;

        public CustomizationExampleContent()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            Resources = new ResourceDictionary();

            var titleStyle = new Style(typeof(Label));
            titleStyle.Setters.Add(new Setter { Property = Label.PaddingProperty, Value = new Thickness(20, 24, 0, 8) });
            var titleColorSetter = new Setter { Property = Label.TextColorProperty };
            titleColorSetter.Value = CreateThemeBinding(titleColorSetter, Color.Black, Color.White);
            titleStyle.Setters.Add(titleColorSetter);
            titleStyle.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = 14d });
            titleStyle.Setters.Add(new Setter { Property = Label.FontAttributesProperty, Value = FontAttributes.Bold });
            Resources.Add("ComboBoxTitleStyle", titleStyle);

            var backgroundColorLight = Color.FromHex("#F8F8F8");
            var backgroundColorDark = Color.FromHex("#121212");
            Resources.Add("ComboBoxBackgroundColorLight", backgroundColorLight);
            Resources.Add("ComboBoxBackgroundColorDark", backgroundColorDark);

            var borderColor = Color.FromHex("#D9D9D9");
            var comboBoxStyle = new Style(typeof(RadComboBox));
            comboBoxStyle.Setters.Add(new Setter { Property = RadBorder.CornerRadiusProperty, Value = new Thickness(12, 12, 0, 0) });
            var dropDownBackgroundSetter = new Setter { Property = RadComboBox.DropDownBackgroundColorProperty };
            dropDownBackgroundSetter.Value = CreateThemeBinding(dropDownBackgroundSetter, Color.FromHex("#F8F8F8"), Color.FromHex("#121212"));
            comboBoxStyle.Setters.Add(dropDownBackgroundSetter);
            comboBoxStyle.Setters.Add(new Setter { Property = RadComboBox.DropDownBorderThicknessProperty, Value = new Thickness(0, 0, 0, 1) });
            comboBoxStyle.Setters.Add(new Setter { Property = RadComboBox.DropDownBorderColorProperty, Value = borderColor });
            comboBoxStyle.Setters.Add(new Setter { Property = RadComboBox.BorderColorProperty, Value = borderColor });
            comboBoxStyle.Setters.Add(new Setter { Property = RadComboBox.FocusedBorderColorProperty, Value = borderColor });
            comboBoxStyle.Setters.Add(new Setter { Property = RadBorder.BorderThicknessProperty, Value = new Thickness(0, 0, 0, 1) });
            Resources.Add("ComboBoxStyle", comboBoxStyle);

            var buttonStyle = new Style(typeof(Button));
            buttonStyle.Setters.Add(new Setter
            {
                Property = VisualElement.HeightRequestProperty,
                Value = new OnPlatform<double>
                {
                    Platforms =
                    {
                        new On { Platform = new[] { "UWP", "Android" }, Value = 50d },
                        new On { Platform = new[] { "iOS" }, Value = 34d },
                    },
                },
            });
            Resources.Add("ComboBoxButtonStyle", buttonStyle);

            var dropDownButtonStyle = new Style(typeof(Button));
            dropDownButtonStyle.BasedOn = buttonStyle;
            dropDownButtonStyle.Setters.Add(new Setter { Property = Button.FontFamilyProperty, Value = Application.Current.Resources["IconsFont"] });
            dropDownButtonStyle.Setters.Add(new Setter { Property = Button.TextProperty, Value = "\uE816" });
            dropDownButtonStyle.Setters.Add(new Setter { Property = Button.FontSizeProperty, Value = 18d });
            Resources.Add("ComboBoxDropDownButtonStyle", dropDownButtonStyle);

            var layout = new StackLayout();

            var headerBorder = new RadBorder();
            headerBorder.SetAppThemeColor(VisualElement.BackgroundColorProperty, Color.FromHex("#F8F8F8"), Color.FromHex("#121212"));

            var headerLayout = new StackLayout
            {
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                Margin = new Thickness(0, 16),
            };

            var headerImage = new Image
            {
                Margin = new Thickness(0, 0, 0, 16),
                Source = new OnPlatform<ImageSource>
                {
                    Platforms =
                    {
                        new On { Platform = new[] { "iOS", "Android" }, Value = ImageSource.FromFile("ComboBox_Customization_HeaderImage.png") },
                        new On { Platform = new[] { "UWP" }, Value = ImageSource.FromFile("Assets/ComboBox_Customization_HeaderImage.png") },
                    },
                },
            };
            headerLayout.Children.Add(headerImage);

            var productLabel = new Label
            {
                Text = "Women's Short Sleeve Top",
                FontSize = 22,
                TextColor = Color.FromHex("#0E88F2"),
                HorizontalTextAlignment = TextAlignment.Center,
            };
            headerLayout.Children.Add(productLabel);

            var availabilityLabel = new Label
            {
                Text = "Product available offline only",
                FontSize = 14,
                HorizontalTextAlignment = TextAlignment.Center,
            };
            availabilityLabel.SetAppThemeColor(Label.TextColorProperty, Color.FromHex("#919191"), Color.Default);
            headerLayout.Children.Add(availabilityLabel);

            headerBorder.Content = headerLayout;
            layout.Children.Add(headerBorder);

            layout.Children.Add(new Label { Text = "Color:", Style = titleStyle });

            var colorsCombo = new RadComboBox();
            colorsCombo.SetBinding(RadComboBox.ItemsSourceProperty, new Binding("Colors"));
            colorsCombo.SetBinding(RadComboBox.SelectedIndexProperty, new Binding("SelectedColorIndex", BindingMode.TwoWay));
            colorsCombo.SetAppThemeColor(RadComboBox.BackgroundColorProperty, backgroundColorLight, backgroundColorDark);
            colorsCombo.Style = comboBoxStyle;
            colorsCombo.ClearButtonStyle = buttonStyle;
            colorsCombo.DropDownButtonStyle = dropDownButtonStyle;
            colorsCombo.Placeholder = "Select Color";
            colorsCombo.Margin = new Thickness(16, 0);
            colorsCombo.DropDownHeight = new OnPlatform<double>
            {
                Platforms =
                {
                    new On { Platform = new[] { "iOS" }, Value = 235d },
                    new On { Platform = new[] { "Android", "UWP" }, Value = 244d },
                },
            };
            colorsCombo.ItemTemplate = CreateColorItemTemplate();
            colorsCombo.SelectedItemTemplate = CreateColorItemTemplate();
            layout.Children.Add(colorsCombo);

            layout.Children.Add(new Label { Text = "Size:", Style = titleStyle });

            var sizesCombo = new RadComboBox();
            sizesCombo.SetBinding(RadComboBox.ItemsSourceProperty, new Binding("Sizes"));
            sizesCombo.SetBinding(RadComboBox.SelectedIndexProperty, new Binding("SelectedSizeIndex", BindingMode.TwoWay));
            sizesCombo.SetAppThemeColor(RadComboBox.BackgroundColorProperty, backgroundColorLight, backgroundColorDark);
            sizesCombo.Style = comboBoxStyle;
            sizesCombo.ClearButtonStyle = buttonStyle;
            sizesCombo.DropDownButtonStyle = dropDownButtonStyle;
            sizesCombo.Placeholder = "Select Size";
            sizesCombo.Margin = new Thickness(16, 0);
            sizesCombo.DropDownHeight = new OnPlatform<double>
            {
                Platforms =
                {
                    new On { Platform = new[] { "iOS" }, Value = 140d },
                    new On { Platform = new[] { "Android", "UWP" }, Value = 145d },
                },
            };
            sizesCombo.ItemTemplate = CreateTextItemTemplate();
            sizesCombo.SelectedItemTemplate = new DataTemplate(CreateStoreItemView);
            layout.Children.Add(sizesCombo);

            layout.Children.Add(new Label { Text = "Show Availability in stores:", Style = titleStyle });

            StoresCombo = new RadComboBox();
            StoresCombo.SetBinding(RadComboBox.ItemsSourceProperty, new Binding("Stores"));
            StoresCombo.SetBinding(RadComboBox.SelectedItemsProperty, new Binding("SelectedStores"));
            StoresCombo.SetBinding(RadComboBox.SelectedIndexProperty, new Binding("SelectedStoreIndex", BindingMode.TwoWay));
            StoresCombo.SetAppThemeColor(RadComboBox.BackgroundColorProperty, backgroundColorLight, backgroundColorDark);
            StoresCombo.Style = comboBoxStyle;
            StoresCombo.ClearButtonStyle = buttonStyle;
            StoresCombo.DropDownButtonStyle = dropDownButtonStyle;
            StoresCombo.Placeholder = "Find Store";
            StoresCombo.SelectionMode = ComboBoxSelectionMode.Multiple;
            StoresCombo.DisplayMemberPath = "Street";
            StoresCombo.IsDropDownClosedOnSelection = false;
            StoresCombo.IsEditable = true;
            StoresCombo.SearchTextPath = "City";
            StoresCombo.Margin = new Thickness(16, 0, 16, 18);
            StoresCombo.DropDownHeight = new OnPlatform<double>
            {
                Platforms =
                {
                    new On { Platform = new[] { "iOS" }, Value = 238d },
                    new On { Platform = new[] { "UWP" }, Value = 244d },
                    new On { Platform = new[] { "Android" }, Value = 248d },
                },
            };
            StoresCombo.HeaderTemplate = new DataTemplate(CreateSelectAllView);
            StoresCombo.ItemTemplate = CreateStoreItemTemplate();
            StoresCombo.SelectedItemTemplate = CreateStoreItemTemplate();
            StoresCombo.TokenTemplate = CreateTokenTemplate();
            StoresCombo.ShowMoreTemplate = new DataTemplate(CreateShowMoreView);
            layout.Children.Add(StoresCombo);

            Content = layout;
        }

        private static BindingBase CreateThemeBinding(Setter setter, Color light, Color dark)
        {
            var themeBinding = new AppThemeBindingExtension { Light = light, Dark = dark };
            var serviceProvider = new XamlServiceProvider();
            // Gives the markup extension the setter's Value property as its target, which
            // ProvideValue reads when it builds the light/dark binding.
            serviceProvider.Add(typeof(IProvideValueTarget), new SimpleValueTargetProvider(new object[] { setter }, typeof(Setter).GetRuntimeProperty("Value"), null));
            return ((IMarkupExtension<BindingBase>)themeBinding).ProvideValue(serviceProvider);
        }
    }
}
