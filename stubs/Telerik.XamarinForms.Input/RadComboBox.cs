// Stand-in for the controls' library (which cannot be had): a combo box that holds its items, its
// item templates and its selected item, whose text it shows. It draws nothing; the phone's
// stand-in shows the items.
using System.Collections;
using System.Linq;
using Xamarin.Forms;

namespace Telerik.XamarinForms.Input
{
    public class RadComboBox : View
    {
        public static readonly BindableProperty ItemsSourceProperty =
            BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(RadComboBox));

        public static readonly BindableProperty SelectedItemProperty =
            BindableProperty.Create(nameof(SelectedItem), typeof(object), typeof(RadComboBox), null, BindingMode.TwoWay, propertyChanged: OnSelectedItemChanged);

        public static readonly BindableProperty ItemTemplateProperty =
            BindableProperty.Create(nameof(ItemTemplate), typeof(DataTemplate), typeof(RadComboBox));

        public static readonly BindableProperty SelectedItemTemplateProperty =
            BindableProperty.Create(nameof(SelectedItemTemplate), typeof(DataTemplate), typeof(RadComboBox));

        public static readonly BindableProperty DisplayMemberPathProperty =
            BindableProperty.Create(nameof(DisplayMemberPath), typeof(string), typeof(RadComboBox));

        public static readonly BindableProperty FontSizeProperty =
            BindableProperty.Create(nameof(FontSize), typeof(double), typeof(RadComboBox), -1d);

        public static readonly BindableProperty IsClearButtonVisibleProperty =
            BindableProperty.Create(nameof(IsClearButtonVisible), typeof(bool), typeof(RadComboBox), true);

        public static readonly BindableProperty DropDownHeightProperty =
            BindableProperty.Create(nameof(DropDownHeight), typeof(double), typeof(RadComboBox), -1d);

        public static readonly BindableProperty TextColorProperty =
            BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(RadComboBox), Color.Default);

        public static readonly BindableProperty TextProperty =
            BindableProperty.Create(nameof(Text), typeof(string), typeof(RadComboBox), null, BindingMode.TwoWay);

        public RadComboBox()
        {
            // A typed text that names an item selects that item.
            this.PropertyChanged += (sender, e) =>
            {
                var match = e.PropertyName == nameof(this.Text) ? this.ItemsSource?.Cast<object>().FirstOrDefault(item => item?.ToString() == this.Text) : null;
                if (match != null)
                {
                    this.SelectedItem = match;
                }
            };
        }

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

        public string DisplayMemberPath
        {
            get { return (string)this.GetValue(DisplayMemberPathProperty); }
            set { this.SetValue(DisplayMemberPathProperty, value); }
        }

        [TypeConverter(typeof(FontSizeConverter))]
        public double FontSize
        {
            get { return (double)this.GetValue(FontSizeProperty); }
            set { this.SetValue(FontSizeProperty, value); }
        }

        public Color TextColor
        {
            get { return (Color)this.GetValue(TextColorProperty); }
            set { this.SetValue(TextColorProperty, value); }
        }

        public bool IsClearButtonVisible
        {
            get { return (bool)this.GetValue(IsClearButtonVisibleProperty); }
            set { this.SetValue(IsClearButtonVisibleProperty, value); }
        }

        public double DropDownHeight
        {
            get { return (double)this.GetValue(DropDownHeightProperty); }
            set { this.SetValue(DropDownHeightProperty, value); }
        }

        public Style DropDownButtonStyle { get; set; }

        public static readonly BindableProperty DropDownButtonStyleProperty =
            BindableProperty.Create(nameof(DropDownButtonStyle), typeof(Style), typeof(RadComboBox),
                propertyChanged: (b, o, n) => ((RadComboBox)b).DropDownButtonStyle = (Style)n);

        public static readonly BindableProperty SelectionModeProperty =
            BindableProperty.Create(nameof(SelectionMode), typeof(ComboBoxSelectionMode), typeof(RadComboBox), ComboBoxSelectionMode.Single);

        public static readonly BindableProperty BorderColorProperty =
            BindableProperty.Create(nameof(BorderColor), typeof(Color), typeof(RadComboBox), Color.Default);

        public static readonly BindableProperty FocusedBorderColorProperty =
            BindableProperty.Create(nameof(FocusedBorderColor), typeof(Color), typeof(RadComboBox), Color.Default);

        public ComboBoxSelectionMode SelectionMode
        {
            get { return (ComboBoxSelectionMode)this.GetValue(SelectionModeProperty); }
            set { this.SetValue(SelectionModeProperty, value); }
        }

        public Color BorderColor
        {
            get { return (Color)this.GetValue(BorderColorProperty); }
            set { this.SetValue(BorderColorProperty, value); }
        }

        public Color FocusedBorderColor
        {
            get { return (Color)this.GetValue(FocusedBorderColorProperty); }
            set { this.SetValue(FocusedBorderColorProperty, value); }
        }

        /// <summary>
        /// The text in the box: the selected item's.
        /// </summary>
        public string Text
        {
            get { return (string)this.GetValue(TextProperty); }
            set { this.SetValue(TextProperty, value); }
        }

        private static void OnSelectedItemChanged(BindableObject bindable, object oldValue, object newValue)
        {
            ((RadComboBox)bindable).Text = newValue?.ToString();
        }

        public static readonly BindableProperty PlaceholderProperty =
            BindableProperty.Create(nameof(Placeholder), typeof(string), typeof(RadComboBox));

        public string Placeholder
        {
            get { return (string)this.GetValue(PlaceholderProperty); }
            set { this.SetValue(PlaceholderProperty, value); }
        }

        public static readonly BindableProperty PlaceholderColorProperty =
            BindableProperty.Create(nameof(PlaceholderColor), typeof(Color), typeof(RadComboBox), Color.Default);

        public Color PlaceholderColor
        {
            get { return (Color)this.GetValue(PlaceholderColorProperty); }
            set { this.SetValue(PlaceholderColorProperty, value); }
        }
    }
}
