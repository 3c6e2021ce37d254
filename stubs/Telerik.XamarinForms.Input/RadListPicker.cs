// Stand-in for the controls' library (which cannot be had): a picker that holds its items and the
// selected one. It draws no spinner or popup.
using System.Collections;
using Xamarin.Forms;

namespace Telerik.XamarinForms.Input
{
    public class RadListPicker : View
    {
        public static readonly BindableProperty ItemsSourceProperty =
            BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(RadListPicker));

        public static readonly BindableProperty SelectedItemProperty =
            BindableProperty.Create(nameof(SelectedItem), typeof(object), typeof(RadListPicker), null, BindingMode.TwoWay);

        public static readonly BindableProperty DisplayMemberPathProperty =
            BindableProperty.Create(nameof(DisplayMemberPath), typeof(string), typeof(RadListPicker));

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

        public string Placeholder { get; set; }

        public Style PlaceholderLabelStyle { get; set; }

        public Style SelectionHighlightStyle { get; set; }

        public PickerPopupSelectorSettings SelectorSettings { get; set; }
    }
}
