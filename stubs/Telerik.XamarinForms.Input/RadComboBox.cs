// Stand-in for the controls' library (which cannot be had): a combo box that holds its items, its
// item templates and its selected item, whose text it shows. It draws nothing; the phone's
// stand-in shows the items. Editable, it searches its items for the typed text; with many chosen,
// it shows them as tokens.
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Linq;
using Telerik.XamarinForms.Common;
using Xamarin.Forms;

namespace Telerik.XamarinForms.Input
{
    public class RadComboBox : View
    {
        public static readonly BindableProperty ItemsSourceProperty =
            BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(RadComboBox), propertyChanged: OnSelectedIndexChanged);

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

        public static readonly BindableProperty SelectedIndexProperty =
            BindableProperty.Create(nameof(SelectedIndex), typeof(int), typeof(RadComboBox), -1, BindingMode.TwoWay, propertyChanged: OnSelectedIndexChanged);

        public static readonly BindableProperty SelectedItemsProperty =
            BindableProperty.Create(nameof(SelectedItems), typeof(IList), typeof(RadComboBox), null, defaultValueCreator: b => new ObservableCollection<object>(), propertyChanged: OnSelectedItemsChanged);

        public static readonly BindableProperty SelectionModeProperty =
            BindableProperty.Create(nameof(SelectionMode), typeof(ComboBoxSelectionMode), typeof(RadComboBox), ComboBoxSelectionMode.Single);

        public static readonly BindableProperty IsEditableProperty =
            BindableProperty.Create(nameof(IsEditable), typeof(bool), typeof(RadComboBox), false);

        /// <summary>
        /// Nothing in this stub reads OpenOnFocus, so focusing the combo box never opens the
        /// drop-down here; the library opens it on focus while this is true.
        /// </summary>
        public static readonly BindableProperty OpenOnFocusProperty =
            BindableProperty.Create(nameof(OpenOnFocus), typeof(bool), typeof(RadComboBox), true);

        public static readonly BindableProperty IsDropDownClosedOnSelectionProperty =
            BindableProperty.Create(nameof(IsDropDownClosedOnSelection), typeof(bool), typeof(RadComboBox), true);

        public static readonly BindableProperty IsDropDownOpenProperty =
            BindableProperty.Create(nameof(IsDropDownOpen), typeof(bool), typeof(RadComboBox), false, BindingMode.TwoWay);

        public static readonly BindableProperty PlaceholderProperty =
            BindableProperty.Create(nameof(Placeholder), typeof(string), typeof(RadComboBox));

        public static readonly BindableProperty PlaceholderColorProperty =
            BindableProperty.Create(nameof(PlaceholderColor), typeof(Color), typeof(RadComboBox), Color.Default);

        public static readonly BindableProperty TextProperty =
            BindableProperty.Create(nameof(Text), typeof(string), typeof(RadComboBox), null, BindingMode.TwoWay, coerceValue: CoerceText, propertyChanged: OnTextChanged);

        public static readonly BindableProperty SearchTextProperty =
            BindableProperty.Create(nameof(SearchText), typeof(string), typeof(RadComboBox), null, BindingMode.TwoWay);

        public static readonly BindableProperty SearchTextPathProperty =
            BindableProperty.Create(nameof(SearchTextPath), typeof(string), typeof(RadComboBox));

        public static readonly BindableProperty SearchModeProperty =
            BindableProperty.Create(nameof(SearchMode), typeof(SearchMode), typeof(RadComboBox), SearchMode.StartsWith);

        public static readonly BindableProperty HighlightTextColorProperty =
            BindableProperty.Create(nameof(HighlightTextColor), typeof(Color), typeof(RadComboBox), Color.Default);

        /// <summary>
        /// The border, drop-down and button styling below, like HighlightTextColor, is only stored:
        /// nothing in this stub reads it, while in the library it changes how the control looks.
        /// </summary>
        public static readonly BindableProperty BorderColorProperty =
            BindableProperty.Create(nameof(BorderColor), typeof(Color), typeof(RadComboBox), Color.Default);

        public static readonly BindableProperty FocusedBorderColorProperty =
            BindableProperty.Create(nameof(FocusedBorderColor), typeof(Color), typeof(RadComboBox), Color.Default);

        public static readonly BindableProperty DropDownBorderColorProperty =
            BindableProperty.Create(nameof(DropDownBorderColor), typeof(Color), typeof(RadComboBox), Color.Default);

        public static readonly BindableProperty DropDownBorderThicknessProperty =
            BindableProperty.Create(nameof(DropDownBorderThickness), typeof(Thickness), typeof(RadComboBox), default(Thickness));

        public static readonly BindableProperty DropDownBackgroundColorProperty =
            BindableProperty.Create(nameof(DropDownBackgroundColor), typeof(Color), typeof(RadComboBox), Color.Default);

        public static readonly BindableProperty ClearButtonStyleProperty =
            BindableProperty.Create(nameof(ClearButtonStyle), typeof(Style), typeof(RadComboBox));

        public static readonly BindableProperty DropDownButtonStyleProperty =
            BindableProperty.Create(nameof(DropDownButtonStyle), typeof(Style), typeof(RadComboBox));

        public static readonly BindableProperty HeaderTemplateProperty =
            BindableProperty.Create(nameof(HeaderTemplate), typeof(DataTemplate), typeof(RadComboBox), propertyChanged: OnHeaderTemplateChanged);

        public static readonly BindableProperty TokenTemplateProperty =
            BindableProperty.Create(nameof(TokenTemplate), typeof(DataTemplate), typeof(RadComboBox));

        public static readonly BindableProperty ShowMoreTemplateProperty =
            BindableProperty.Create(nameof(ShowMoreTemplate), typeof(DataTemplate), typeof(RadComboBox));

        private View headerView;
        private StandInItems tokens;
        private bool showingSelection;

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
        public int SelectedIndex
        {
            get { return (int)this.GetValue(SelectedIndexProperty); }
            set { this.SetValue(SelectedIndexProperty, value); }
        }

        public IList SelectedItems
        {
            get { return (IList)this.GetValue(SelectedItemsProperty); }
            set { this.SetValue(SelectedItemsProperty, value); }
        }

        public ComboBoxSelectionMode SelectionMode
        {
            get { return (ComboBoxSelectionMode)this.GetValue(SelectionModeProperty); }
            set { this.SetValue(SelectionModeProperty, value); }
        }

        public bool IsEditable
        {
            get { return (bool)this.GetValue(IsEditableProperty); }
            set { this.SetValue(IsEditableProperty, value); }
        }

        public bool OpenOnFocus
        {
            get { return (bool)this.GetValue(OpenOnFocusProperty); }
            set { this.SetValue(OpenOnFocusProperty, value); }
        }

        public bool IsDropDownClosedOnSelection
        {
            get { return (bool)this.GetValue(IsDropDownClosedOnSelectionProperty); }
            set { this.SetValue(IsDropDownClosedOnSelectionProperty, value); }
        }

        public bool IsDropDownOpen
        {
            get { return (bool)this.GetValue(IsDropDownOpenProperty); }
            set { this.SetValue(IsDropDownOpenProperty, value); }
        }

        public string Placeholder
        {
            get { return (string)this.GetValue(PlaceholderProperty); }
            set { this.SetValue(PlaceholderProperty, value); }
        }

        public Color PlaceholderColor
        {
            get { return (Color)this.GetValue(PlaceholderColorProperty); }
            set { this.SetValue(PlaceholderColorProperty, value); }
        }

        /// <summary>
        /// The selected item's text, or the typed text, which only an editable combo box takes; not
        /// editable, it takes an item's text only.
        /// </summary>
        public string Text
        {
            get { return (string)this.GetValue(TextProperty); }
            set { this.SetValue(TextProperty, value); }
        }

        public string SearchText
        {
            get { return (string)this.GetValue(SearchTextProperty); }
            set { this.SetValue(SearchTextProperty, value); }
        }

        public string SearchTextPath
        {
            get { return (string)this.GetValue(SearchTextPathProperty); }
            set { this.SetValue(SearchTextPathProperty, value); }
        }

        public SearchMode SearchMode
        {
            get { return (SearchMode)this.GetValue(SearchModeProperty); }
            set { this.SetValue(SearchModeProperty, value); }
        }

        public Color HighlightTextColor
        {
            get { return (Color)this.GetValue(HighlightTextColorProperty); }
            set { this.SetValue(HighlightTextColorProperty, value); }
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

        public Color DropDownBorderColor
        {
            get { return (Color)this.GetValue(DropDownBorderColorProperty); }
            set { this.SetValue(DropDownBorderColorProperty, value); }
        }

        public Thickness DropDownBorderThickness
        {
            get { return (Thickness)this.GetValue(DropDownBorderThicknessProperty); }
            set { this.SetValue(DropDownBorderThicknessProperty, value); }
        }

        public Color DropDownBackgroundColor
        {
            get { return (Color)this.GetValue(DropDownBackgroundColorProperty); }
            set { this.SetValue(DropDownBackgroundColorProperty, value); }
        }

        public Style ClearButtonStyle
        {
            get { return (Style)this.GetValue(ClearButtonStyleProperty); }
            set { this.SetValue(ClearButtonStyleProperty, value); }
        }

        public Style DropDownButtonStyle
        {
            get { return (Style)this.GetValue(DropDownButtonStyleProperty); }
            set { this.SetValue(DropDownButtonStyleProperty, value); }
        }

        public DataTemplate HeaderTemplate
        {
            get { return (DataTemplate)this.GetValue(HeaderTemplateProperty); }
            set { this.SetValue(HeaderTemplateProperty, value); }
        }

        public DataTemplate TokenTemplate
        {
            get { return (DataTemplate)this.GetValue(TokenTemplateProperty); }
            set { this.SetValue(TokenTemplateProperty, value); }
        }

        public DataTemplate ShowMoreTemplate
        {
            get { return (DataTemplate)this.GetValue(ShowMoreTemplateProperty); }
            set { this.SetValue(ShowMoreTemplateProperty, value); }
        }

        /// <summary>
        /// The drop-down's header, made from HeaderTemplate.
        /// </summary>
        public View HeaderView => this.headerView;

        /// <summary>
        /// The chosen items shown as tokens (many chosen, with a TokenTemplate).
        /// </summary>
        public View Tokens
        {
            get
            {
                if (this.SelectionMode != ComboBoxSelectionMode.Multiple || this.TokenTemplate == null)
                {
                    return null;
                }

                if (this.tokens == null)
                {
                    this.tokens = new StandInItems(null);
                    StandInContent.Adopt(this, null, this.tokens);
                }

                this.tokens.ItemTemplate = this.TokenTemplate;
                this.tokens.ItemsSource = this.SelectedItems;
                return this.tokens;
            }
        }

        /// <summary>
        /// What a tap on an item does after it is chosen: the drop-down closes if it should.
        /// </summary>
        public void TapItem(object item)
        {
            if (this.IsDropDownClosedOnSelection)
            {
                this.IsDropDownOpen = false;
            }
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            StandInContent.Inherit(this, this.headerView, this.tokens);
        }

        private static void OnSelectedIndexChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var comboBox = (RadComboBox)bindable;
            var items = comboBox.ItemsSource?.Cast<object>().ToList();
            if (items == null || comboBox.SelectedIndex < 0 || comboBox.SelectedIndex >= items.Count)
            {
                return;
            }

            var item = items[comboBox.SelectedIndex];
            if (comboBox.SelectionMode == ComboBoxSelectionMode.Multiple)
            {
                if (!comboBox.SelectedItems.Contains(item))
                {
                    comboBox.SelectedItems.Add(item);
                }
            }
            else
            {
                comboBox.SelectedItem = item;
            }
        }

        // The box shows the selected item's text; that text is no search.
        private static void OnSelectedItemChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var comboBox = (RadComboBox)bindable;
            comboBox.SelectedIndex = comboBox.IndexOf(newValue);
            comboBox.showingSelection = true;
            comboBox.Text = newValue == null ? null : StandInItems.TextOf(newValue, comboBox.DisplayMemberPath);
            comboBox.showingSelection = false;
        }

        private static void OnSelectedItemsChanged(BindableObject bindable, object oldValue, object newValue)
        {
            ((RadComboBox)bindable).OnPropertyChanged(nameof(Tokens));
        }

        private static void OnHeaderTemplateChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var comboBox = (RadComboBox)bindable;
            var old = comboBox.headerView;
            comboBox.headerView = (newValue as DataTemplate)?.CreateContent() as View;
            StandInContent.Adopt(comboBox, old, comboBox.headerView);
        }

        private static object CoerceText(BindableObject bindable, object value)
        {
            var comboBox = (RadComboBox)bindable;
            return comboBox.IsEditable || comboBox.showingSelection || comboBox.ItemShown((string)value) != null ? value : comboBox.Text;
        }

        /// <summary>
        /// Not editable, the text of an item chooses it. Editable, typing focuses the combo box and
        /// searches the items by SearchTextPath (else DisplayMemberPath) as SearchMode says, opens
        /// the drop-down and, with one item to choose, chooses the first match.
        /// </summary>
        private static void OnTextChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var comboBox = (RadComboBox)bindable;
            var text = (string)newValue;
            if (comboBox.showingSelection)
            {
                return;
            }

            if (!comboBox.IsEditable)
            {
                comboBox.Choose(comboBox.ItemShown(text));
                return;
            }

            comboBox.SetValue(IsFocusedPropertyKey, true);
            comboBox.SearchText = text;
            if (string.IsNullOrEmpty(text) || comboBox.ItemsSource == null)
            {
                return;
            }

            comboBox.IsDropDownOpen = true;
            var path = string.IsNullOrEmpty(comboBox.SearchTextPath) ? comboBox.DisplayMemberPath : comboBox.SearchTextPath;
            var match = comboBox.ItemsSource.Cast<object>().FirstOrDefault(item => comboBox.Matches(StandInItems.TextOf(item, path), text));
            if (match != null && comboBox.SelectionMode == ComboBoxSelectionMode.Single)
            {
                comboBox.SelectedItem = match;
            }
        }

        // The item whose shown text is the text.
        private object ItemShown(string text)
        {
            return this.ItemsSource?.Cast<object>().FirstOrDefault(item => string.Equals(StandInItems.TextOf(item, this.DisplayMemberPath), text, StringComparison.OrdinalIgnoreCase));
        }

        private void Choose(object item)
        {
            if (this.SelectionMode == ComboBoxSelectionMode.Single)
            {
                this.SelectedItem = item;
            }
            else if (!this.SelectedItems.Contains(item))
            {
                this.SelectedItems.Add(item);
            }
        }

        private bool Matches(string itemText, string text)
        {
            switch (this.SearchMode)
            {
                case SearchMode.StartsWithCaseSensitive:
                    return itemText.StartsWith(text, StringComparison.Ordinal);
                case SearchMode.Contains:
                    return itemText.IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0;
                case SearchMode.ContainsCaseSensitive:
                    return itemText.IndexOf(text, StringComparison.Ordinal) >= 0;
                default:
                    return itemText.StartsWith(text, StringComparison.OrdinalIgnoreCase);
            }
        }

        private int IndexOf(object item)
        {
            var index = 0;
            foreach (var each in this.ItemsSource ?? Enumerable.Empty<object>())
            {
                if (Equals(each, item))
                {
                    return index;
                }

                index++;
            }

            return -1;
        }
    }
}
