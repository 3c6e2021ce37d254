/*
 * Builds the appointment editor's resource dictionary in code: converters, styles that mostly bind
 * colors to Appointment.Color, picker settings and templates loaded on demand. Entries read back
 * by key, such as DropDownButtonStyle or ButtonStyle, must be added before the entries that use
 * them.
 */
using System;
using System.Reflection;
using Telerik.XamarinForms.Common;
using Telerik.XamarinForms.Input;
using Telerik.XamarinForms.Primitives;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;
using Xamarin.Forms.Xaml.Internals;

namespace TORRIVEX.Examples.CalendarControl.SchedulingUICustomizationExample
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CustomSchedulingResources : ResourceDictionary
    {
        private void InitializeComponent()
        {
            this.Add("InvertedBooleanConverter", new InvertedBooleanConverter());
            this.Add("SourceProvider", SourceProvider.Shared);
            this.Add("AlertToTextConverter", new AlertToTextConverter());
            this.Add("PriorityToColorConverter", new PriorityToColorConverter());
            this.Add("PriorityToTextConverter", new PriorityToTextConverter());
            this.Add("PriorityToIconConverter", new PriorityToIconConverter());
            this.Add("AppointmentToCommandConverter", new AppointmentToCommandConverter());

            var repeatAppointmentViewStyle = new Style(typeof(RepeatAppointmentView));
            repeatAppointmentViewStyle.Setters.Add(new Setter { Property = RepeatAppointmentView.ButtonTextColorProperty, Value = new Binding("Appointment.Color") });
            this.Add(repeatAppointmentViewStyle);

            var endRepeatAppointmentViewStyle = new Style(typeof(EndRepeatAppointmentView));
            endRepeatAppointmentViewStyle.Setters.Add(new Setter { Property = EndRepeatAppointmentView.SelectionSymbolColorProperty, Value = new Binding("Appointment.Color") });
            endRepeatAppointmentViewStyle.Setters.Add(new Setter { Property = EndRepeatAppointmentView.ButtonTextColorProperty, Value = new Binding("Appointment.Color") });
            this.Add(endRepeatAppointmentViewStyle);

            var customRecurrenceViewStyle = new Style(typeof(CustomRecurrenceView));
            customRecurrenceViewStyle.Setters.Add(new Setter { Property = CustomRecurrenceView.ButtonTextColorProperty, Value = new Binding("Appointment.Color") });
            this.Add(customRecurrenceViewStyle);

            var appointmentSummaryViewStyle = new Style(typeof(AppointmentSummaryView));
            appointmentSummaryViewStyle.Setters.Add(new Setter { Property = AppointmentSummaryView.ButtonTextColorProperty, Value = new Binding("Appointment.Color") });
            this.Add(appointmentSummaryViewStyle);

            var pickerLabelStyle = new Style(typeof(Label));
            pickerLabelStyle.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = 13d });
            this.Add("PickerLabelStyle", pickerLabelStyle);

            var buttonStyle = new Style(typeof(Button));
            buttonStyle.Setters.Add(new Setter { Property = Button.TextColorProperty, Value = new Binding("Appointment.Color") });
            this.Add("ButtonStyle", buttonStyle);

            var headerLabelStyle = new Style(typeof(Label));
            headerLabelStyle.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = new Binding("Appointment.Color") });
            this.Add("HeaderLabelStyle", headerLabelStyle);

            var dropDownButtonStyle = new Style(typeof(Button));
            dropDownButtonStyle.Setters.Add(new Setter { Property = Button.TextColorProperty, Value = new Binding("Appointment.Color") });
            this.Add("DropDownButtonStyle", dropDownButtonStyle);

            var editorTitleLabelStyle = new Style(typeof(Label));
            editorTitleLabelStyle.Setters.Add(new Setter { Property = View.VerticalOptionsProperty, Value = LayoutOptions.Center });
            editorTitleLabelStyle.Setters.Add(new Setter { Property = Label.FontAttributesProperty, Value = FontAttributes.Bold });
            editorTitleLabelStyle.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = Device.GetNamedSize(NamedSize.Medium, typeof(Label)) });
            editorTitleLabelStyle.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = new TemplateBinding("EditorTextColor") });
            this.Add("EditorTitleLabelStyle", editorTitleLabelStyle);

            var editorSeparatorStyle = new Style(typeof(RadBorder));
            editorSeparatorStyle.Setters.Add(new Setter { Property = RadBorder.BorderColorProperty, Value = new TemplateBinding("SeparatorColor") });
            editorSeparatorStyle.Setters.Add(new Setter { Property = RadBorder.BorderThicknessProperty, Value = new TemplateBinding("SeparatorThickness") });
            this.Add("EditorSeparatorStyle", editorSeparatorStyle);

            var editorGridStyle = new Style(typeof(Grid));
            editorGridStyle.Setters.Add(new Setter { Property = VisualElement.HeightRequestProperty, Value = Device.RuntimePlatform == Device.iOS ? 44d : 48d });
            this.Add("EditorGridStyle", editorGridStyle);

            var defaultButtonStyle = new Style(typeof(Button));
            defaultButtonStyle.Setters.Add(new Setter { Property = View.MarginProperty, Value = new Thickness(0) });
            defaultButtonStyle.Setters.Add(new Setter { Property = Button.CornerRadiusProperty, Value = 0 });
            defaultButtonStyle.Setters.Add(new Setter { Property = VisualElement.BackgroundColorProperty, Value = new TemplateBinding("ButtonBackgroundColor") });
            defaultButtonStyle.Setters.Add(new Setter { Property = Button.TextColorProperty, Value = new TemplateBinding("ButtonTextColor") });
            defaultButtonStyle.Setters.Add(new Setter { Property = VisualElement.HeightRequestProperty, Value = 44d });
            this.Add("DefaultButtonStyle", defaultButtonStyle);

            var comboBoxBorderStyle = new Style(typeof(RadBorder));
            comboBoxBorderStyle.Setters.Add(new Setter { Property = RadBorder.BorderThicknessProperty, Value = new Thickness(0, 0, 0, 1) });
            comboBoxBorderStyle.Setters.Add(new Setter { Property = VisualElement.HeightRequestProperty, Value = Device.RuntimePlatform == Device.iOS ? 44d : 48d });
            comboBoxBorderStyle.Setters.Add(new Setter { Property = RadBorder.BorderColorProperty, Value = Color.FromHex("#8E8E93") });
            this.Add("ComboBoxBorderStyle", comboBoxBorderStyle);

            var comboBoxStyle = new Style(typeof(RadComboBox));
            comboBoxStyle.Setters.Add(new Setter { Property = RadComboBox.DropDownButtonStyleProperty, Value = this["DropDownButtonStyle"] });
            comboBoxStyle.Setters.Add(new Setter { Property = RadComboBox.IsClearButtonVisibleProperty, Value = false });
            comboBoxStyle.Setters.Add(new Setter { Property = RadComboBox.SelectionModeProperty, Value = ComboBoxSelectionMode.Single });
            comboBoxStyle.Setters.Add(new Setter { Property = View.HorizontalOptionsProperty, Value = LayoutOptions.EndAndExpand });
            comboBoxStyle.Setters.Add(new Setter { Property = RadBorder.BorderThicknessProperty, Value = new Thickness(0, 0, 0, 1) });
            comboBoxStyle.Setters.Add(new Setter { Property = VisualElement.WidthRequestProperty, Value = 140d });
            comboBoxStyle.Setters.Add(new Setter { Property = RadComboBox.FocusedBorderColorProperty, Value = Color.White });
            var comboBoxBorderColorSetter = new Setter { Property = RadComboBox.BorderColorProperty };
            comboBoxBorderColorSetter.Value = this.CreateThemeBinding(comboBoxBorderColorSetter, comboBoxStyle, Color.White, Color.FromHex("#373737"));
            comboBoxStyle.Setters.Add(comboBoxBorderColorSetter);
            this.Add("ComboBoxStyle", comboBoxStyle);

            var timePickerPopupSelectorSettings = new PickerPopupSelectorSettings();
            timePickerPopupSelectorSettings.HeaderLabelStyle = (Style)this["HeaderLabelStyle"];
            timePickerPopupSelectorSettings.AcceptButtonStyle = (Style)this["ButtonStyle"];
            timePickerPopupSelectorSettings.CancelButtonStyle = (Style)this["ButtonStyle"];
            this.Add("TimePickerPopupSelectorSettings", timePickerPopupSelectorSettings);

            var datePickerPopupSelectorSettings = new PickerPopupSelectorSettings();
            datePickerPopupSelectorSettings.HeaderLabelStyle = (Style)this["HeaderLabelStyle"];
            datePickerPopupSelectorSettings.AcceptButtonStyle = (Style)this["ButtonStyle"];
            datePickerPopupSelectorSettings.CancelButtonStyle = (Style)this["ButtonStyle"];
            datePickerPopupSelectorSettings.SetValue(PickerPopupSelectorSettings.HeaderLabelTextProperty, "Select Date");
            this.Add("DatePickerPopupSelectorSettings", datePickerPopupSelectorSettings);

            var locationComboBoxItemTemplate = new DataTemplate();
            ((IDataTemplate)locationComboBoxItemTemplate).LoadTemplate = new LocationComboBoxItemTemplateLoader
            {
                parentValues = new object[] { locationComboBoxItemTemplate, this },
                root = this
            }.LoadDataTemplate;
            this.Add("LocationComboBoxItemTemplate", locationComboBoxItemTemplate);

            var locationComboBoxSelectedItemTemplate = new DataTemplate();
            ((IDataTemplate)locationComboBoxSelectedItemTemplate).LoadTemplate = new LocationComboBoxSelectedItemTemplateLoader
            {
                parentValues = new object[] { locationComboBoxSelectedItemTemplate, this },
                root = this
            }.LoadDataTemplate;
            this.Add("LocationComboBoxSelectedItemTemplate", locationComboBoxSelectedItemTemplate);

            var alertComboBoxItemTemplate = new DataTemplate();
            ((IDataTemplate)alertComboBoxItemTemplate).LoadTemplate = new AlertComboBoxItemTemplateLoader
            {
                parentValues = new object[] { alertComboBoxItemTemplate, this },
                root = this
            }.LoadDataTemplate;
            this.Add("AlertComboBoxItemTemplate", alertComboBoxItemTemplate);

            var alertComboBoxSelectedItemTemplate = new DataTemplate();
            ((IDataTemplate)alertComboBoxSelectedItemTemplate).LoadTemplate = new AlertComboBoxSelectedItemTemplateLoader
            {
                parentValues = new object[] { alertComboBoxSelectedItemTemplate, this },
                root = this
            }.LoadDataTemplate;
            this.Add("AlertComboBoxSelectedItemTemplate", alertComboBoxSelectedItemTemplate);

            var priorityComboBoxItemTemplate = new DataTemplate();
            ((IDataTemplate)priorityComboBoxItemTemplate).LoadTemplate = new PriorityComboBoxItemTemplateLoader
            {
                parentValues = new object[] { priorityComboBoxItemTemplate, this },
                root = this
            }.LoadDataTemplate;
            this.Add("PriorityComboBoxItemTemplate", priorityComboBoxItemTemplate);

            var priorityComboBoxSelectedItemTemplate = new DataTemplate();
            ((IDataTemplate)priorityComboBoxSelectedItemTemplate).LoadTemplate = new PriorityComboBoxSelectedItemTemplateLoader
            {
                parentValues = new object[] { priorityComboBoxSelectedItemTemplate, this },
                root = this
            }.LoadDataTemplate;
            this.Add("PriorityComboBoxSelectedItemTemplate", priorityComboBoxSelectedItemTemplate);

            var addAppointmentViewControlTemplate = new ControlTemplate();
            ((IDataTemplate)addAppointmentViewControlTemplate).LoadTemplate = new AddAppointmentViewControlTemplateLoader
            {
                parentValues = new object[] { addAppointmentViewControlTemplate, this },
                root = this
            }.LoadDataTemplate;
            this.Add("AddAppointmentViewControlTemplate", addAppointmentViewControlTemplate);

            var addAppointmentViewStyle = new Style(typeof(AddAppointmentView));
            var addAppointmentViewBackgroundSetter = new Setter { Property = AddAppointmentView.BackgroundColorProperty };
            addAppointmentViewBackgroundSetter.Value = this.CreateThemeBinding(addAppointmentViewBackgroundSetter, addAppointmentViewStyle, Color.White, Color.FromHex("#121212"));
            addAppointmentViewStyle.Setters.Add(addAppointmentViewBackgroundSetter);
            addAppointmentViewStyle.Setters.Add(new Setter { Property = AddAppointmentView.TitleFontSizeProperty, Value = 22d });
            addAppointmentViewStyle.Setters.Add(new Setter { Property = AddAppointmentView.EditorFontSizeProperty, Value = 13d });
            addAppointmentViewStyle.Setters.Add(new Setter { Property = AddAppointmentView.ButtonTextColorProperty, Value = new Binding("Appointment.Color") });
            addAppointmentViewStyle.Setters.Add(new Setter { Property = AddAppointmentView.SeparatorThicknessProperty, Value = new Thickness(0) });
            addAppointmentViewStyle.Setters.Add(new Setter { Property = AddAppointmentView.ControlTemplateProperty, Value = this["AddAppointmentViewControlTemplate"] });
            this.Add(addAppointmentViewStyle);
        }

        private BindingBase CreateThemeBinding(Setter setter, Style style, object light, object dark)
        {
            var serviceProvider = new XamlServiceProvider();
            // The extension receives the setter, its style and this dictionary as parents, with
            // Setter.Value as the target property.
            serviceProvider.Add(typeof(IProvideValueTarget), new SimpleValueTargetProvider(new object[] { setter, style, this }, typeof(Setter).GetRuntimeProperty("Value"), null));

            var extension = new AppThemeBindingExtension { Light = light, Dark = dark };
            // The result switches between the light and dark value as the app theme changes.
            return ((IMarkupExtension<BindingBase>)extension).ProvideValue(serviceProvider);
        }
    }
}
