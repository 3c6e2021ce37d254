// Stand-in for the controls' library (which cannot be had): a spinner (a wheel of items); it holds
// its items and the one it is turned to. It draws nothing; the phone's stand-in shows the items.
using System.Collections;
using Xamarin.Forms;

namespace Telerik.XamarinForms.DataControls
{
    public class RadSpinner : View
    {
        public static readonly BindableProperty ItemsSourceProperty =
            BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(RadSpinner));

        public static readonly BindableProperty SelectedItemProperty =
            BindableProperty.Create(nameof(SelectedItem), typeof(object), typeof(RadSpinner), null, BindingMode.TwoWay);

        public static readonly BindableProperty DisplayMemberPathProperty =
            BindableProperty.Create(nameof(DisplayMemberPath), typeof(string), typeof(RadSpinner));

        public static readonly BindableProperty ItemStyleProperty =
            BindableProperty.Create(nameof(ItemStyle), typeof(Style), typeof(RadSpinner));

        public static readonly BindableProperty SelectedItemStyleProperty =
            BindableProperty.Create(nameof(SelectedItemStyle), typeof(Style), typeof(RadSpinner));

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
    }
}
