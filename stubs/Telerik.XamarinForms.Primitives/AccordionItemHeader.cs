// Stand-in for the controls' library (which cannot be had): the header of an accordion item; it
// shows whether its item is expanded, and a tap on it (ToggleExpandCommand) toggles the item. It
// draws nothing.
using System.Windows.Input;
using Telerik.XamarinForms.Primitives.Expander;
using Xamarin.Forms;

namespace Telerik.XamarinForms.Primitives
{
    public class AccordionItemHeader : ContentView
    {
        private AccordionItem item;

        public static readonly BindableProperty IsExpandedProperty =
            BindableProperty.Create(nameof(IsExpanded), typeof(bool), typeof(AccordionItemHeader));

        public static readonly BindableProperty BorderColorProperty =
            BindableProperty.Create(nameof(BorderColor), typeof(Color), typeof(AccordionItemHeader), Color.Default);

        public static readonly BindableProperty BorderThicknessProperty =
            BindableProperty.Create(nameof(BorderThickness), typeof(Thickness), typeof(AccordionItemHeader));

        /// <summary>
        /// The indicator properties are only stored: the stub draws no indicator, unlike the real
        /// header, which shows one at IndicatorLocation.
        /// </summary>
        public static readonly BindableProperty IndicatorLocationProperty =
            BindableProperty.Create(nameof(IndicatorLocation), typeof(ExpandCollapseIndicatorLocation), typeof(AccordionItemHeader), ExpandCollapseIndicatorLocation.End);

        public static readonly BindableProperty IndicatorColorProperty =
            BindableProperty.Create(nameof(IndicatorColor), typeof(Color), typeof(AccordionItemHeader), Color.Default);

        public static readonly BindableProperty IndicatorTextProperty =
            BindableProperty.Create(nameof(IndicatorText), typeof(string), typeof(AccordionItemHeader));

        public static readonly BindableProperty IndicatorFontFamilyProperty =
            BindableProperty.Create(nameof(IndicatorFontFamily), typeof(string), typeof(AccordionItemHeader));

        public static readonly BindableProperty IndicatorFontSizeProperty =
            BindableProperty.Create(nameof(IndicatorFontSize), typeof(double), typeof(AccordionItemHeader), -1d);

        public static readonly BindableProperty IndicatorMarginProperty =
            BindableProperty.Create(nameof(IndicatorMargin), typeof(Thickness), typeof(AccordionItemHeader));

        public bool IsExpanded
        {
            get { return (bool)this.GetValue(IsExpandedProperty); }
            set { this.SetValue(IsExpandedProperty, value); }
        }

        public Color BorderColor
        {
            get { return (Color)this.GetValue(BorderColorProperty); }
            set { this.SetValue(BorderColorProperty, value); }
        }

        public Thickness BorderThickness
        {
            get { return (Thickness)this.GetValue(BorderThicknessProperty); }
            set { this.SetValue(BorderThicknessProperty, value); }
        }

        public ExpandCollapseIndicatorLocation IndicatorLocation
        {
            get { return (ExpandCollapseIndicatorLocation)this.GetValue(IndicatorLocationProperty); }
            set { this.SetValue(IndicatorLocationProperty, value); }
        }

        public Color IndicatorColor
        {
            get { return (Color)this.GetValue(IndicatorColorProperty); }
            set { this.SetValue(IndicatorColorProperty, value); }
        }

        public string IndicatorText
        {
            get { return (string)this.GetValue(IndicatorTextProperty); }
            set { this.SetValue(IndicatorTextProperty, value); }
        }

        public string IndicatorFontFamily
        {
            get { return (string)this.GetValue(IndicatorFontFamilyProperty); }
            set { this.SetValue(IndicatorFontFamilyProperty, value); }
        }

        public double IndicatorFontSize
        {
            get { return (double)this.GetValue(IndicatorFontSizeProperty); }
            set { this.SetValue(IndicatorFontSizeProperty, value); }
        }

        public Thickness IndicatorMargin
        {
            get { return (Thickness)this.GetValue(IndicatorMarginProperty); }
            set { this.SetValue(IndicatorMarginProperty, value); }
        }

        public AccordionItemHeader()
        {
            this.ToggleExpandCommand = new Command(() => this.Item?.ToggleExpand());
            this.GestureRecognizers.Add(new TapGestureRecognizer { Command = this.ToggleExpandCommand });
        }

        public ICommand ToggleExpandCommand { get; }

        internal AccordionItem Item
        {
            get
            {
                return this.item;
            }

            set
            {
                this.item = value;
                this.IsExpanded = value.IsExpanded;
            }
        }
    }
}
