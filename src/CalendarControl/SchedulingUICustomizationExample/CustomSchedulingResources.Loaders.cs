/*
 * Builds the content of the scheduling dialog's templates in code. Each loader holds the resource
 * dictionary as root and, when asked for content, either instantiates one of the dictionary's
 * DataTemplates or, for the add/edit dialog, assembles the whole view by hand. The dialog takes
 * its styles, converter, item templates and item source from that dictionary by key, so every key
 * must already be in it. Bindings with no explicit source read from the dialog's binding context;
 * the combo boxes' lists read from the dictionary's SourceProvider resource instead.
 */
using Telerik.XamarinForms.Input;
using Telerik.XamarinForms.Primitives;
using Xamarin.Forms;

namespace TORRIVEX.Examples.CalendarControl.SchedulingUICustomizationExample
{
    /// <summary>
    /// The constructor that fills the dictionary, and the loaders that make each template's
    /// content: the combo boxes' items from the dictionary's Create... methods, and the add/edit
    /// appointment dialog.
    /// </summary>
    public partial class CustomSchedulingResources : ResourceDictionary
    {
        public CustomSchedulingResources()
        {
            // Loads the dictionary's XAML resources; every root[...] lookup in the loaders depends
            // on them.
            this.InitializeComponent();
        }

        private sealed class LocationComboBoxItemTemplateLoader
        {
            internal object[] parentValues;
            internal CustomSchedulingResources root;

            /// <summary>
            /// CreateContent builds a new view from the template on each call, so each item gets
            /// its own copy.
            /// </summary>
            internal object LoadDataTemplate() => this.root.CreateComboBoxItemTemplate().CreateContent();
        }

        private sealed class LocationComboBoxSelectedItemTemplateLoader
        {
            internal object[] parentValues;
            internal CustomSchedulingResources root;

            internal object LoadDataTemplate() => this.root.CreateHighlightedComboBoxItemTemplate().CreateContent();
        }

        private sealed class AlertComboBoxItemTemplateLoader
        {
            internal object[] parentValues;
            internal CustomSchedulingResources root;

            internal object LoadDataTemplate() => this.root.LoadDataTemplate();
        }

        private sealed class AlertComboBoxSelectedItemTemplateLoader
        {
            internal object[] parentValues;
            internal CustomSchedulingResources root;

            internal object LoadDataTemplate() => this.root.CreateSelectedAlertTemplate().CreateContent();
        }

        private sealed partial class PriorityComboBoxSelectedItemTemplateLoader
        {
            internal object[] parentValues;
            internal CustomSchedulingResources root;
        }

        /// <summary>
        /// The dialog that adds or edits an appointment: title, location, alert and priority,
        /// colour, times, and Save and Cancel, in the dictionary's styles. It binds the dialog's
        /// context (Title, StartDate, ..., SaveCommand) and its Appointment.
        /// </summary>
        private sealed class AddAppointmentViewControlTemplateLoader
        {
            internal object[] parentValues;
            internal CustomSchedulingResources root;

            /// <summary>
            /// Builds the dialog top to bottom in one vertical stack: header, title, three
            /// combo-box rows, colour buttons, all-day switch, start and end pickers, then Cancel
            /// and Save. The order of the Children.Add calls is the order on screen.
            /// </summary>
            internal object LoadDataTemplate()
            {
                var layout = new StackLayout { Padding = new Thickness(16) };

                var header = new Label { Style = (Style)this.root["EditorTitleLabelStyle"] };
                header.SetBinding(Label.TextProperty, "Header");
                layout.Children.Add(header);

                var title = new Entry { Placeholder = "Title" };
                title.SetBinding(Entry.TextProperty, "Title");
                layout.Children.Add(title);
                layout.Children.Add(new RadBorder { Style = (Style)this.root["EditorSeparatorStyle"] });

                // Each row pairs a list from the provider with a two-way selection on the
                // appointment; for example, Locations fills the box and a pick writes back to
                // Appointment.Location.
                layout.Children.Add(this.CreateComboBoxRow("Location", "Locations", "Appointment.Location", "LocationComboBoxItemTemplate", "LocationComboBoxSelectedItemTemplate"));
                layout.Children.Add(this.CreateComboBoxRow("Alert", "Alerts", "Appointment.Alert", "AlertComboBoxItemTemplate", "AlertComboBoxSelectedItemTemplate"));
                layout.Children.Add(this.CreateComboBoxRow("Priority", "Priorities", "Appointment.Priority", "PriorityComboBoxItemTemplate", "PriorityComboBoxSelectedItemTemplate"));

                var colors = new StackLayout { Orientation = StackOrientation.Horizontal };
                // One button per named colour: the name becomes the caption, and the colour
                // becomes both its text colour and its command parameter.
                foreach (var (name, color) in new[] { ("Blue", Color.FromHex("#2196F3")), ("Red", Color.FromHex("#E53935")), ("Green", Color.FromHex("#43A047")) })
                {
                    var colorButton = new Button { Text = name, TextColor = color, CommandParameter = color };
                    // The converter turns the dialog's Appointment into the command that the
                    // button runs, and the colour reaches that command as its parameter.
                    colorButton.SetBinding(Button.CommandProperty, new Binding("Appointment", converter: (IValueConverter)this.root["AppointmentToCommandConverter"]));
                    colors.Children.Add(colorButton);
                }

                layout.Children.Add(colors);
                layout.Children.Add(new RadBorder { Style = (Style)this.root["EditorSeparatorStyle"] });

                var allDay = new Switch { AutomationId = "AllDay" };
                allDay.SetBinding(Switch.IsToggledProperty, "IsAllDay");
                layout.Children.Add(allDay);
                // Start and end each bind a date and a time separately, so the context must expose
                // StartDate, StartTime, EndDate and EndTime.
                layout.Children.Add(CreatePicker(new DatePicker { AutomationId = "StartDate" }, DatePicker.DateProperty, "StartDate"));
                layout.Children.Add(CreatePicker(new TimePicker { AutomationId = "StartTime" }, TimePicker.TimeProperty, "StartTime"));
                layout.Children.Add(CreatePicker(new DatePicker { AutomationId = "EndDate" }, DatePicker.DateProperty, "EndDate"));
                layout.Children.Add(CreatePicker(new TimePicker { AutomationId = "EndTime" }, TimePicker.TimeProperty, "EndTime"));

                var buttons = new Grid();
                var cancel = new Button { Text = "Cancel", Style = (Style)this.root["DefaultButtonStyle"] };
                cancel.SetBinding(Button.CommandProperty, "CancelCommand");
                buttons.Children.Add(cancel, 0, 0);
                var save = new Button { Text = "Save", Style = (Style)this.root["DefaultButtonStyle"] };
                save.SetBinding(Button.CommandProperty, "SaveCommand");
                buttons.Children.Add(save, 1, 0);
                layout.Children.Add(buttons);

                return layout;
            }

            /// <summary>
            /// Builds one labelled row with the name in column 0 and a combo box in column 1. The
            /// name also becomes the box's AutomationId. itemTemplate and selectedItemTemplate are
            /// dictionary keys whose values must be DataTemplates, or the casts throw.
            /// </summary>
            private View CreateComboBoxRow(string name, string source, string selection, string itemTemplate, string selectedItemTemplate)
            {
                var grid = new Grid { Style = (Style)this.root["EditorGridStyle"] };
                grid.Children.Add(new Label { Text = name, Style = (Style)this.root["PickerLabelStyle"], VerticalOptions = LayoutOptions.Center }, 0, 0);

                var comboBox = new RadComboBox
                {
                    AutomationId = name,
                    Style = (Style)this.root["ComboBoxStyle"],
                    ItemTemplate = (DataTemplate)this.root[itemTemplate],
                    SelectedItemTemplate = (DataTemplate)this.root[selectedItemTemplate]
                };
                // The list binds to the dictionary's SourceProvider resource, not the binding
                // context, so the items do not depend on the dialog's context.
                comboBox.SetBinding(RadComboBox.ItemsSourceProperty, new Binding(source, source: this.root["SourceProvider"]));
                // TwoWay lets a pick write back into the appointment through the dotted path, and
                // lets a change on the appointment show in the box.
                comboBox.SetBinding(RadComboBox.SelectedItemProperty, new Binding(selection, BindingMode.TwoWay));
                grid.Children.Add(comboBox, 1, 0);
                return grid;
            }

            /// <summary>
            /// Binds the given property to path and returns the same picker, so the call fits
            /// inside a single Children.Add.
            /// </summary>
            private static View CreatePicker(View picker, BindableProperty property, string path)
            {
                picker.SetBinding(property, path);
                return picker;
            }
        }
    }
}
