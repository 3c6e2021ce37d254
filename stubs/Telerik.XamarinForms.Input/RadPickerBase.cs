// Stand-in for the controls' library (which cannot be had): what every picker shares. Closed, it
// shows its display string (or placeholder) through its display (or placeholder) template; a tap
// toggles its popup, which shows the header, a selector of the picker's kind and the accept and
// cancel buttons. Accept commits the selector's value and runs SelectorSettings.AcceptCommand;
// cancel keeps the old value and runs SelectorSettings.CancelCommand. It draws nothing.
using System.Windows.Input;
using Telerik.XamarinForms.Common;
using Xamarin.Forms;

namespace Telerik.XamarinForms.Input
{
    public abstract class RadPickerBase : PickerContentView
    {
        public static readonly BindableProperty PlaceholderProperty =
            BindableProperty.Create(nameof(Placeholder), typeof(string), typeof(RadPickerBase), null, propertyChanged: OnDisplayChanged);

        public static readonly BindableProperty DisplayStringFormatProperty =
            BindableProperty.Create(nameof(DisplayStringFormat), typeof(string), typeof(RadPickerBase), null, propertyChanged: OnDisplayChanged);

        public static readonly BindableProperty DisplayStringProperty =
            BindableProperty.Create(nameof(DisplayString), typeof(string), typeof(RadPickerBase));

        public static readonly BindableProperty DisplayTemplateProperty =
            BindableProperty.Create(nameof(DisplayTemplate), typeof(ControlTemplate), typeof(RadPickerBase), null, propertyChanged: OnDisplayChanged);

        public static readonly BindableProperty PlaceholderTemplateProperty =
            BindableProperty.Create(nameof(PlaceholderTemplate), typeof(ControlTemplate), typeof(RadPickerBase), null, propertyChanged: OnDisplayChanged);

        public static readonly BindableProperty PlaceholderLabelStyleProperty =
            BindableProperty.Create(nameof(PlaceholderLabelStyle), typeof(Style), typeof(RadPickerBase));

        public static readonly BindableProperty SelectorSettingsProperty =
            BindableProperty.Create(nameof(SelectorSettings), typeof(PickerPopupSelectorSettings), typeof(RadPickerBase), null,
                propertyChanged: (b, o, n) => StandInContent.Inherit(b, (BindableObject)n));

        public static readonly BindableProperty IsOpenProperty =
            BindableProperty.Create(nameof(IsOpen), typeof(bool), typeof(RadPickerBase), false, BindingMode.TwoWay,
                propertyChanged: (b, o, n) => ((RadPickerBase)b).OnIsOpenChanged((bool)n));

        /// <summary>
        /// IsLooping is held but read nowhere in this stub, unlike the library, where it lets the
        /// popup's spinners wrap from their last item back to their first.
        /// </summary>
        public static readonly BindableProperty IsLoopingProperty =
            BindableProperty.Create(nameof(IsLooping), typeof(bool), typeof(RadPickerBase), false);

        private static readonly ControlTemplate DefaultDisplayTemplate = new ControlTemplate(() => CreateLabel("DisplayString", "DisplayLabelStyle"));

        private static readonly ControlTemplate DefaultPlaceholderTemplate = new ControlTemplate(() => CreateLabel("Placeholder", "PlaceholderLabelStyle"));

        private View popup;

        protected RadPickerBase()
        {
            this.SelectorSettings = new PickerPopupSelectorSettings();
            this.ToggleCommand = new Command(() => this.IsOpen = !this.IsOpen);
            this.AcceptCommand = new Command(this.Accept);
            this.CancelCommand = new Command(this.Cancel);
            this.GestureRecognizers.Add(new TapGestureRecognizer { Command = this.ToggleCommand });
            this.UpdateDisplay();
        }

        public string Placeholder
        {
            get { return (string)this.GetValue(PlaceholderProperty); }
            set { this.SetValue(PlaceholderProperty, value); }
        }

        public string DisplayStringFormat
        {
            get { return (string)this.GetValue(DisplayStringFormatProperty); }
            set { this.SetValue(DisplayStringFormatProperty, value); }
        }

        public string DisplayString
        {
            get { return (string)this.GetValue(DisplayStringProperty); }
            private set { this.SetValue(DisplayStringProperty, value); }
        }

        public ControlTemplate DisplayTemplate
        {
            get { return (ControlTemplate)this.GetValue(DisplayTemplateProperty); }
            set { this.SetValue(DisplayTemplateProperty, value); }
        }

        public ControlTemplate PlaceholderTemplate
        {
            get { return (ControlTemplate)this.GetValue(PlaceholderTemplateProperty); }
            set { this.SetValue(PlaceholderTemplateProperty, value); }
        }

        public Style PlaceholderLabelStyle
        {
            get { return (Style)this.GetValue(PlaceholderLabelStyleProperty); }
            set { this.SetValue(PlaceholderLabelStyleProperty, value); }
        }

        public PickerPopupSelectorSettings SelectorSettings
        {
            get { return (PickerPopupSelectorSettings)this.GetValue(SelectorSettingsProperty); }
            set { this.SetValue(SelectorSettingsProperty, value); }
        }

        public bool IsOpen
        {
            get { return (bool)this.GetValue(IsOpenProperty); }
            set { this.SetValue(IsOpenProperty, value); }
        }

        public bool IsLooping
        {
            get { return (bool)this.GetValue(IsLoopingProperty); }
            set { this.SetValue(IsLoopingProperty, value); }
        }

        public ICommand ToggleCommand { get; }

        public ICommand AcceptCommand { get; }

        public ICommand CancelCommand { get; }

        /// <summary>
        /// The open popup; null while the picker is closed.
        /// </summary>
        public View Popup
        {
            get { return this.popup; }
            private set
            {
                StandInContent.Adopt(this, this.popup, value);
                this.popup = value;
                this.OnPropertyChanged();
            }
        }

        /// <summary>
        /// Whether the picker holds a value (else it shows its placeholder).
        /// </summary>
        protected abstract bool HasValue { get; }

        /// <summary>
        /// What the app's own display or placeholder template binds to: the string it shows.
        /// </summary>
        protected virtual object TemplateContext => this.HasValue ? this.DisplayString : this.Placeholder;

        /// <summary>
        /// The picker's value as DisplayStringFormat (or the picker's own format) writes it.
        /// </summary>
        protected abstract string FormatValue();

        /// <summary>
        /// The popup's selector, starting from the picker's value.
        /// </summary>
        protected abstract View CreateSelector();

        /// <summary>
        /// Takes the selector's value as the picker's value.
        /// </summary>
        protected abstract void Commit();

        protected void UpdateDisplay()
        {
            this.DisplayString = this.HasValue ? this.FormatValue() : null;
            this.ControlTemplate = this.HasValue
                ? this.DisplayTemplate ?? DefaultDisplayTemplate
                : this.PlaceholderTemplate ?? DefaultPlaceholderTemplate;
            this.UpdateTemplateContext();
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            StandInContent.Inherit(this, this.SelectorSettings, this.popup);
            this.UpdateTemplateContext();
        }

        protected override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            this.UpdateTemplateContext();
        }

        private static void OnDisplayChanged(BindableObject bindable, object oldValue, object newValue)
        {
            ((RadPickerBase)bindable).UpdateDisplay();
        }

        private static View CreateLabel(string textPath, string stylePath)
        {
            var label = new Label();
            label.SetBinding(Label.TextProperty, new TemplateBinding(textPath));
            label.SetBinding(StyleProperty, new TemplateBinding(stylePath));
            return label;
        }

        // An app's own display or placeholder template binds {Binding} to TemplateContext.
        private void UpdateTemplateContext()
        {
            var custom = this.HasValue ? this.DisplayTemplate : this.PlaceholderTemplate;
            if (custom == null || this.Children.Count == 0)
            {
                return;
            }

            var root = this.Children[0];
            var context = this.TemplateContext;
            if (!ReferenceEquals(root.BindingContext, context))
            {
                root.BindingContext = context;
            }
        }

        private void OnIsOpenChanged(bool isOpen)
        {
            this.Popup = isOpen ? this.CreatePopup() : null;
        }

        private View CreatePopup()
        {
            var settings = this.SelectorSettings ?? new PickerPopupSelectorSettings();
            var layout = new StackLayout();
            if (settings.IsHeaderVisible)
            {
                if (settings.HeaderTemplate?.CreateContent() is View header)
                {
                    layout.Children.Add(header);
                }
                else
                {
                    var headerLabel = new Label { Text = settings.HeaderLabelText, Style = settings.HeaderLabelStyle };
                    layout.Children.Add(new PickerPopupHeaderView { Style = settings.HeaderStyle, Content = headerLabel });
                }
            }

            layout.Children.Add(this.CreateSelector());
            if (settings.FooterTemplate != null)
            {
                layout.Children.Add(new PickerPopupFooterView
                {
                    AcceptCommand = this.AcceptCommand,
                    CancelCommand = this.CancelCommand,
                    ControlTemplate = settings.FooterTemplate
                });
            }
            else
            {
                var footer = new StackLayout { Orientation = StackOrientation.Horizontal };
                footer.Children.Add(new RadButton { AutomationId = "PickerCancelButton", Text = settings.CancelButtonText, Style = settings.CancelButtonStyle, Command = this.CancelCommand });
                footer.Children.Add(new RadButton { AutomationId = "PickerAcceptButton", Text = settings.AcceptButtonText, Style = settings.AcceptButtonStyle, Command = this.AcceptCommand });
                layout.Children.Add(footer);
            }

            return new PickerPopupContentView { Style = settings.PopupViewStyle, Content = layout };
        }

        private void Accept()
        {
            this.Commit();
            this.UpdateDisplay();
            this.SelectorSettings?.AcceptCommand?.Execute(null);
            this.IsOpen = false;
        }

        private void Cancel()
        {
            this.SelectorSettings?.CancelCommand?.Execute(null);
            this.IsOpen = false;
        }
    }
}
