// Stand-in for the controls' library (which cannot be had): a picker that holds its items and the
// selected one. Its popup (see RadPickerBase) lists the items; the one tapped there is taken when
// the user accepts. It draws no spinner.
using System.Collections;
using System.Globalization;
using Xamarin.Forms;

namespace Telerik.XamarinForms.Input
{
    public class RadListPicker : RadPickerBase
    {
        public static readonly BindableProperty ItemsSourceProperty =
            BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(RadListPicker));

        public static readonly BindableProperty SelectedItemProperty =
            BindableProperty.Create(nameof(SelectedItem), typeof(object), typeof(RadListPicker), null, BindingMode.TwoWay,
                propertyChanged: (b, o, n) => ((RadListPicker)b).UpdateDisplay());

        public static readonly BindableProperty DisplayMemberPathProperty =
            BindableProperty.Create(nameof(DisplayMemberPath), typeof(string), typeof(RadListPicker), null,
                propertyChanged: (b, o, n) => ((RadListPicker)b).UpdateDisplay());

        public static readonly BindableProperty ItemStyleProperty =
            BindableProperty.Create(nameof(ItemStyle), typeof(Style), typeof(RadListPicker));

        public static readonly BindableProperty SelectedItemStyleProperty =
            BindableProperty.Create(nameof(SelectedItemStyle), typeof(Style), typeof(RadListPicker));

        public static readonly BindableProperty DisplayLabelStyleProperty =
            BindableProperty.Create(nameof(DisplayLabelStyle), typeof(Style), typeof(RadListPicker));

        public IEnumerable ItemsSource
        {
            get { return (IEnumerable)this.GetValue(ItemsSourceProperty); }
            set { this.SetValue(ItemsSourceProperty, value); }
        }

        public object SelectedItem
        {
            get { return this.GetValue(SelectedItemProperty); }
            set { this.SetValue(SelectedItemProperty, value); }
        }

        public string DisplayMemberPath
        {
            get { return (string)this.GetValue(DisplayMemberPathProperty); }
            set { this.SetValue(DisplayMemberPathProperty, value); }
        }

        public Style ItemStyle
        {
            get { return (Style)this.GetValue(ItemStyleProperty); }
            set { this.SetValue(ItemStyleProperty, value); }
        }

        public Style SelectedItemStyle
        {
            get { return (Style)this.GetValue(SelectedItemStyleProperty); }
            set { this.SetValue(SelectedItemStyleProperty, value); }
        }

        public Style DisplayLabelStyle
        {
            get { return (Style)this.GetValue(DisplayLabelStyleProperty); }
            set { this.SetValue(DisplayLabelStyleProperty, value); }
        }

        public static readonly BindableProperty ItemTemplateProperty =
            BindableProperty.Create(nameof(ItemTemplate), typeof(DataTemplate), typeof(RadListPicker));

        public static readonly BindableProperty SelectionHighlightStyleProperty =
            BindableProperty.Create(nameof(SelectionHighlightStyle), typeof(Style), typeof(RadListPicker));

        public static readonly BindableProperty SelectedItemTemplateProperty =
            BindableProperty.Create(nameof(SelectedItemTemplate), typeof(DataTemplate), typeof(RadListPicker));

        private ListSelectorView selector;

        public DataTemplate ItemTemplate
        {
            get { return (DataTemplate)this.GetValue(ItemTemplateProperty); }
            set { this.SetValue(ItemTemplateProperty, value); }
        }

        public DataTemplate SelectedItemTemplate
        {
            get { return (DataTemplate)this.GetValue(SelectedItemTemplateProperty); }
            set { this.SetValue(SelectedItemTemplateProperty, value); }
        }

        public Style SelectionHighlightStyle
        {
            get { return (Style)this.GetValue(SelectionHighlightStyleProperty); }
            set { this.SetValue(SelectionHighlightStyleProperty, value); }
        }

        protected override bool HasValue => this.SelectedItem != null;

        // Its display and placeholder templates bind the view model's members (the chosen item among them).
        protected override object TemplateContext => this.BindingContext;

        protected override string FormatValue()
        {
            var item = this.SelectedItem;
            if (!string.IsNullOrEmpty(this.DisplayMemberPath))
            {
                foreach (var step in this.DisplayMemberPath.Split('.'))
                {
                    item = item?.GetType().GetProperty(step)?.GetValue(item);
                }
            }

            return string.Format(CultureInfo.CurrentCulture, this.DisplayStringFormat ?? "{0}", item);
        }

        protected override View CreateSelector()
        {
            // ItemStyle, SelectedItemStyle and SelectionHighlightStyle are not handed to the
            // selector, so they change nothing in this stub, unlike the library, where they style
            // the popup's items, the selected item and its highlight.
            this.selector = new ListSelectorView
            {
                ItemsSource = this.ItemsSource,
                ItemTemplate = this.ItemTemplate,
                SelectedItemTemplate = this.SelectedItemTemplate,
                DisplayMemberPath = this.DisplayMemberPath,
                SelectedItem = this.SelectedItem
            };
            return this.selector;
        }

        protected override void Commit()
        {
            this.SelectedItem = this.selector?.SelectedItem;
        }
    }
}
