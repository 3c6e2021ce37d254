/*
 * Builds a scrolling form of labelled list pickers, each bound by property name to the binding
 * context for its choices and selection.
 */
using Telerik.XamarinForms.DataControls;
using Telerik.XamarinForms.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TORRIVEX.Views.Common
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PickerConfigurationMenuView : ContentView
    {
        /// <summary>
        /// The styles are built first because the pickers below take them by direct reference, not
        /// by resource lookup.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ResourceDictionary();
            this.Resources = resources;

            var iconsFont = new OnPlatform<string>();
            iconsFont.Platforms.Add(new On { Platform = new[] { "iOS" }, Value = "telerikfontexamples" });
            iconsFont.Platforms.Add(new On { Platform = new[] { "Android" }, Value = "Fonts/telerikfontexamples.ttf#telerikfontexamples" });
            iconsFont.Platforms.Add(new On { Platform = new[] { "UWP" }, Value = "/Assets/Fonts/telerikfontexamples.ttf#telerikfontexamples" });
            resources.Add("IconsFont", iconsFont);

            var defaultLabelStyle = new Style(typeof(Label));
            defaultLabelStyle.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = Color.FromHex("#4B4C4C") });
            defaultLabelStyle.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = Device.GetNamedSize(NamedSize.Medium, typeof(Label)) });
            defaultLabelStyle.Setters.Add(new Setter { Property = View.MarginProperty, Value = new Thickness(0, 0, 0, 20) });
            resources.Add("DefaultLabelStyle", defaultLabelStyle);

            var defaultListPickerStyle = new Style(typeof(RadListPicker));
            defaultListPickerStyle.Setters.Add(new Setter { Property = View.MarginProperty, Value = new Thickness(0, 0, 0, 25) });
            resources.Add("DefaultListPickerStyle", defaultListPickerStyle);

            var popupItemsStyle = new Style(typeof(SpinnerItemView));
            popupItemsStyle.Setters.Add(new Setter { Property = SpinnerItemView.FontFamilyProperty, Value = (string)iconsFont });
            resources.Add("PopupItemsStyle", popupItemsStyle);

            var defaultDisplayedLabelStyle = new Style(typeof(Label));
            defaultDisplayedLabelStyle.Setters.Add(new Setter { Property = Label.FontFamilyProperty, Value = (string)iconsFont });
            resources.Add("DefaultDisplayedLabelStyle", defaultDisplayedLabelStyle);

            var stack = new StackLayout { Margin = new Thickness(16, 24, 16, 0) };

            // Is Header Visible
            stack.Children.Add(new Label { Text = "Is Header Visible:", Style = defaultLabelStyle });
            var headerVisiblePicker = new RadListPicker { Style = defaultListPickerStyle, ItemsSource = new bool[] { true, false } };
            headerVisiblePicker.SetBinding(RadListPicker.SelectedItemProperty, "IsHeaderVisible");
            stack.Children.Add(headerVisiblePicker);

            // Is Looping Enabled
            var loopingLabel = new Label { Text = "Is Looping Enabled:", Style = defaultLabelStyle };
            loopingLabel.SetBinding(VisualElement.IsVisibleProperty, "IsLoopingPickerVisible");
            stack.Children.Add(loopingLabel);
            var loopingPicker = new RadListPicker { Style = defaultListPickerStyle, ItemsSource = new bool[] { true, false } };
            loopingPicker.SetBinding(RadListPicker.SelectedItemProperty, "IsLooping");
            loopingPicker.SetBinding(VisualElement.IsVisibleProperty, "IsLoopingPickerVisible");
            stack.Children.Add(loopingPicker);

            // Popup Header Background Color
            stack.Children.Add(new Label { Text = "Popup Header Background Color:", Style = defaultLabelStyle });
            var popupHeaderBackgroundPicker = new RadListPicker { Style = defaultListPickerStyle, DisplayMemberPath = "Name" };
            popupHeaderBackgroundPicker.SetBinding(RadListPicker.ItemsSourceProperty, "PopupHeaderBackgroundColors");
            popupHeaderBackgroundPicker.SetBinding(RadListPicker.SelectedItemProperty, "PopupHeaderBackgroundColor");
            stack.Children.Add(popupHeaderBackgroundPicker);

            // Popup Header Text Color
            stack.Children.Add(new Label { Text = "Popup Header Text Color:", Style = defaultLabelStyle });
            var popupHeaderFontColorPicker = new RadListPicker { Style = defaultListPickerStyle, DisplayMemberPath = "Name" };
            popupHeaderFontColorPicker.SetBinding(RadListPicker.ItemsSourceProperty, "PopupHeaderFontColors");
            popupHeaderFontColorPicker.SetBinding(RadListPicker.SelectedItemProperty, "PopupHeaderFontColor");
            stack.Children.Add(popupHeaderFontColorPicker);

            // Confirmation Button text
            stack.Children.Add(new Label { Text = "Confirmation Button text:", Style = defaultLabelStyle });
            var confirmationTextPicker = new RadListPicker
            {
                Style = defaultListPickerStyle,
                ItemStyle = popupItemsStyle,
                DisplayLabelStyle = defaultDisplayedLabelStyle,
                SelectedItemStyle = popupItemsStyle
            };
            confirmationTextPicker.SetBinding(RadListPicker.ItemsSourceProperty, "ConfirmationButtonTexts");
            confirmationTextPicker.SetBinding(RadListPicker.SelectedItemProperty, "ConfirmationButtonText");
            stack.Children.Add(confirmationTextPicker);

            // Cancellation Button text
            stack.Children.Add(new Label { Text = "Cancellation Button text:", Style = defaultLabelStyle });
            var cancellationTextPicker = new RadListPicker
            {
                Style = defaultListPickerStyle,
                ItemStyle = popupItemsStyle,
                DisplayLabelStyle = defaultDisplayedLabelStyle,
                SelectedItemStyle = popupItemsStyle
            };
            cancellationTextPicker.SetBinding(RadListPicker.ItemsSourceProperty, "CancellationButtonTexts");
            cancellationTextPicker.SetBinding(RadListPicker.SelectedItemProperty, "CancellationButtonText");
            stack.Children.Add(cancellationTextPicker);

            // Selected Item Text Color
            stack.Children.Add(new Label { Text = "Selected Item Text Color:", Style = defaultLabelStyle });
            var selectedItemFontColorPicker = new RadListPicker { Style = defaultListPickerStyle, DisplayMemberPath = "Name" };
            selectedItemFontColorPicker.SetBinding(RadListPicker.ItemsSourceProperty, "SelectedItemFontColors");
            selectedItemFontColorPicker.SetBinding(RadListPicker.SelectedItemProperty, "SelectedItemFontColor");
            stack.Children.Add(selectedItemFontColorPicker);

            // Selected Item Font Size
            stack.Children.Add(new Label { Text = "Selected Item Font Size:", Style = defaultLabelStyle });
            var selectedItemFontSizePicker = new RadListPicker { Style = defaultListPickerStyle };
            selectedItemFontSizePicker.SetBinding(RadListPicker.ItemsSourceProperty, "SelectedItemFontSizes");
            selectedItemFontSizePicker.SetBinding(RadListPicker.SelectedItemProperty, "SelectedItemFontSize");
            stack.Children.Add(selectedItemFontSizePicker);

            // Selected Item Font Attribute
            stack.Children.Add(new Label { Text = "Selected Item Font Attribute:", Style = defaultLabelStyle });
            var selectedItemFontAttributePicker = new RadListPicker { Style = defaultListPickerStyle };
            selectedItemFontAttributePicker.SetBinding(RadListPicker.ItemsSourceProperty, "ItemFontAttributes");
            selectedItemFontAttributePicker.SetBinding(RadListPicker.SelectedItemProperty, "SelectedItemFontAttribute");
            stack.Children.Add(selectedItemFontAttributePicker);

            // Selected Item Background Color
            stack.Children.Add(new Label { Text = "Selected Item Background Color:", Style = defaultLabelStyle });
            var selectedItemBackgroundPicker = new RadListPicker { Style = defaultListPickerStyle, DisplayMemberPath = "Name" };
            selectedItemBackgroundPicker.SetBinding(RadListPicker.ItemsSourceProperty, "SelectedItemBackgroundColors");
            selectedItemBackgroundPicker.SetBinding(RadListPicker.SelectedItemProperty, "SelectedItemBackgroundColor");
            stack.Children.Add(selectedItemBackgroundPicker);

            // Spinner Item Text Color
            stack.Children.Add(new Label { Text = "Spinner Item Text Color:", Style = defaultLabelStyle });
            var spinnerItemFontColorPicker = new RadListPicker { Style = defaultListPickerStyle, DisplayMemberPath = "Name" };
            spinnerItemFontColorPicker.SetBinding(RadListPicker.ItemsSourceProperty, "SpinnerItemFontColors");
            spinnerItemFontColorPicker.SetBinding(RadListPicker.SelectedItemProperty, "SpinnerItemFontColor");
            stack.Children.Add(spinnerItemFontColorPicker);

            // Spinner Item Font Size
            stack.Children.Add(new Label { Text = "Spinner Item Font Size:", Style = defaultLabelStyle });
            var spinnerItemFontSizePicker = new RadListPicker { Style = defaultListPickerStyle };
            spinnerItemFontSizePicker.SetBinding(RadListPicker.ItemsSourceProperty, "SpinnerItemFontSizes");
            spinnerItemFontSizePicker.SetBinding(RadListPicker.SelectedItemProperty, "SpinnerItemFontSize");
            stack.Children.Add(spinnerItemFontSizePicker);

            // Spinner Item Font Attribute
            stack.Children.Add(new Label { Text = "Spinner Item Font Attribute:", Style = defaultLabelStyle });
            var spinnerItemFontAttributePicker = new RadListPicker { Style = defaultListPickerStyle };
            spinnerItemFontAttributePicker.SetBinding(RadListPicker.ItemsSourceProperty, "ItemFontAttributes");
            spinnerItemFontAttributePicker.SetBinding(RadListPicker.SelectedItemProperty, "SpinnerItemFontAttribute");
            stack.Children.Add(spinnerItemFontAttributePicker);

            // Spinner Item Background Color
            stack.Children.Add(new Label { Text = "Spinner Item Background Color:", Style = defaultLabelStyle });
            var spinnerItemBackgroundPicker = new RadListPicker { Style = defaultListPickerStyle, DisplayMemberPath = "Name" };
            spinnerItemBackgroundPicker.SetBinding(RadListPicker.ItemsSourceProperty, "SpinnerItemBackgroundColors");
            spinnerItemBackgroundPicker.SetBinding(RadListPicker.SelectedItemProperty, "SpinnerItemBackgroundColor");
            stack.Children.Add(spinnerItemBackgroundPicker);

            // Confirmation Button Background Color
            stack.Children.Add(new Label { Text = "Confirmation Button Background Color:", Style = defaultLabelStyle });
            var confirmationBackgroundPicker = new RadListPicker { Style = defaultListPickerStyle, DisplayMemberPath = "Name" };
            confirmationBackgroundPicker.SetBinding(RadListPicker.ItemsSourceProperty, "ConfirmationButtonBackgroundColors");
            confirmationBackgroundPicker.SetBinding(RadListPicker.SelectedItemProperty, "ConfirmationButtonBackgroundColor");
            stack.Children.Add(confirmationBackgroundPicker);

            // Cancellation Button Background Color
            stack.Children.Add(new Label { Text = "Cancellation Button Background Color:", Style = defaultLabelStyle });
            var cancellationBackgroundPicker = new RadListPicker { Style = defaultListPickerStyle, DisplayMemberPath = "Name" };
            cancellationBackgroundPicker.SetBinding(RadListPicker.ItemsSourceProperty, "CancellationButtonBackgroundColors");
            cancellationBackgroundPicker.SetBinding(RadListPicker.SelectedItemProperty, "CancellationButtonBackgroundColor");
            stack.Children.Add(cancellationBackgroundPicker);

            this.Content = new ScrollView { Content = stack };
        }
    }
}
