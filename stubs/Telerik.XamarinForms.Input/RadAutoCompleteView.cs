// Stand-in for the controls' library (which cannot be had): a text input that searches its items
// for the typed text and offers the matches as suggestions; a chosen suggestion becomes its text
// (Plain) or a token (Tokens). It draws nothing: the phone's stand-in shows the suggestions and
// the tokens, not every item.
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Linq;
using Telerik.XamarinForms.Common;
using Telerik.XamarinForms.Input.AutoComplete;
using Telerik.XamarinForms.Input.AutoCompleteView;
using Xamarin.Forms;

namespace Telerik.XamarinForms.Input
{
    public class RadAutoCompleteView : View
    {
        // The items are searched, not listed, so they have no ItemsSource property of their own.
        public static readonly BindableProperty ItemsSourceProperty =
            BindableProperty.Create("ItemsSource", typeof(IEnumerable), typeof(RadAutoCompleteView), propertyChanged: OnSearchChanged);

        public static readonly BindableProperty TextProperty =
            BindableProperty.Create(nameof(Text), typeof(string), typeof(RadAutoCompleteView), null, BindingMode.TwoWay, propertyChanged: OnSearchChanged);

        public static readonly BindableProperty TextSearchPathProperty =
            BindableProperty.Create(nameof(TextSearchPath), typeof(string), typeof(RadAutoCompleteView), null, propertyChanged: OnSearchChanged);

        public static readonly BindableProperty CompletionModeProperty =
            BindableProperty.Create(nameof(CompletionMode), typeof(CompletionMode), typeof(RadAutoCompleteView), CompletionMode.StartsWith, propertyChanged: OnSearchChanged);

        public static readonly BindableProperty DisplayModeProperty =
            BindableProperty.Create(nameof(DisplayMode), typeof(SuggestionsDisplayMode), typeof(RadAutoCompleteView), SuggestionsDisplayMode.Plain);

        public static readonly BindableProperty SuggestModeProperty =
            BindableProperty.Create(nameof(SuggestMode), typeof(SuggestMode), typeof(RadAutoCompleteView), SuggestMode.SuggestAppend, propertyChanged: OnSearchChanged);

        public static readonly BindableProperty DisplayTextFormatterProperty =
            BindableProperty.Create(nameof(DisplayTextFormatter), typeof(IDisplayTextFormatter), typeof(RadAutoCompleteView), null);

        public static readonly BindableProperty SearchThresholdProperty =
            BindableProperty.Create(nameof(SearchThreshold), typeof(int), typeof(RadAutoCompleteView), 1, propertyChanged: OnSearchChanged);

        /// <summary>
        /// The watermark and its colour, the clear button, the border colour, the font size, the
        /// suggestion view's position, height and background, and the show-more template are only
        /// stored: nothing in this stub reads them, while the library's control uses them for how
        /// it looks.
        /// </summary>
        public static readonly BindableProperty WatermarkProperty =
            BindableProperty.Create(nameof(Watermark), typeof(string), typeof(RadAutoCompleteView), null);

        public static readonly BindableProperty WatermarkTextColorProperty =
            BindableProperty.Create(nameof(WatermarkTextColor), typeof(Color), typeof(RadAutoCompleteView), Color.Default);

        public static readonly BindableProperty ShowSuggestionViewProperty =
            BindableProperty.Create(nameof(ShowSuggestionView), typeof(bool), typeof(RadAutoCompleteView), true, propertyChanged: OnSearchChanged);

        public static readonly BindableProperty SuggestionViewPositionProperty =
            BindableProperty.Create(nameof(SuggestionViewPosition), typeof(PopupPosition), typeof(RadAutoCompleteView), PopupPosition.Auto);

        public static readonly BindableProperty SuggestionViewHeightProperty =
            BindableProperty.Create(nameof(SuggestionViewHeight), typeof(double), typeof(RadAutoCompleteView), -1d);

        public static readonly BindableProperty SuggestionViewBackgroundColorProperty =
            BindableProperty.Create(nameof(SuggestionViewBackgroundColor), typeof(Color), typeof(RadAutoCompleteView), Color.Default);

        public static readonly BindableProperty IsClearButtonVisibleProperty =
            BindableProperty.Create(nameof(IsClearButtonVisible), typeof(bool), typeof(RadAutoCompleteView), true);

        public static readonly BindableProperty BorderColorProperty =
            BindableProperty.Create(nameof(BorderColor), typeof(Color), typeof(RadAutoCompleteView), Color.Default);

        public static readonly BindableProperty FontSizeProperty =
            BindableProperty.Create(nameof(FontSize), typeof(double), typeof(RadAutoCompleteView), -1d);

        public static readonly BindableProperty SuggestionItemTemplateProperty =
            BindableProperty.Create(nameof(SuggestionItemTemplate), typeof(DataTemplate), typeof(RadAutoCompleteView), null, propertyChanged: OnSearchChanged);

        public static readonly BindableProperty ShowMoreTemplateProperty =
            BindableProperty.Create(nameof(ShowMoreTemplate), typeof(DataTemplate), typeof(RadAutoCompleteView), null);

        private readonly StandInItems suggestions;
        private readonly StandInItems tokens;
        private bool choosing;

        public RadAutoCompleteView()
        {
            this.Tokens = new ObservableCollection<object>();
            this.Tokens.CollectionChanged += (sender, e) => this.Search();
            this.suggestions = new StandInItems(this.Choose) { IsVisible = false };
            this.tokens = new StandInItems(null) { ItemsSource = this.Tokens };
            StandInContent.Adopt(this, null, this.suggestions);
            StandInContent.Adopt(this, null, this.tokens);
        }

        public event EventHandler<SuggestionItemSelectedEventArgs> SuggestionItemSelected;

        public string Text
        {
            get { return (string)this.GetValue(TextProperty); }
            set { this.SetValue(TextProperty, value); }
        }

        public string TextSearchPath
        {
            get { return (string)this.GetValue(TextSearchPathProperty); }
            set { this.SetValue(TextSearchPathProperty, value); }
        }

        public CompletionMode CompletionMode
        {
            get { return (CompletionMode)this.GetValue(CompletionModeProperty); }
            set { this.SetValue(CompletionModeProperty, value); }
        }

        public SuggestionsDisplayMode DisplayMode
        {
            get { return (SuggestionsDisplayMode)this.GetValue(DisplayModeProperty); }
            set { this.SetValue(DisplayModeProperty, value); }
        }

        public SuggestMode SuggestMode
        {
            get { return (SuggestMode)this.GetValue(SuggestModeProperty); }
            set { this.SetValue(SuggestModeProperty, value); }
        }

        public IDisplayTextFormatter DisplayTextFormatter
        {
            get { return (IDisplayTextFormatter)this.GetValue(DisplayTextFormatterProperty); }
            set { this.SetValue(DisplayTextFormatterProperty, value); }
        }

        public int SearchThreshold
        {
            get { return (int)this.GetValue(SearchThresholdProperty); }
            set { this.SetValue(SearchThresholdProperty, value); }
        }

        public string Watermark
        {
            get { return (string)this.GetValue(WatermarkProperty); }
            set { this.SetValue(WatermarkProperty, value); }
        }

        public Color WatermarkTextColor
        {
            get { return (Color)this.GetValue(WatermarkTextColorProperty); }
            set { this.SetValue(WatermarkTextColorProperty, value); }
        }

        public bool ShowSuggestionView
        {
            get { return (bool)this.GetValue(ShowSuggestionViewProperty); }
            set { this.SetValue(ShowSuggestionViewProperty, value); }
        }

        public PopupPosition SuggestionViewPosition
        {
            get { return (PopupPosition)this.GetValue(SuggestionViewPositionProperty); }
            set { this.SetValue(SuggestionViewPositionProperty, value); }
        }

        public double SuggestionViewHeight
        {
            get { return (double)this.GetValue(SuggestionViewHeightProperty); }
            set { this.SetValue(SuggestionViewHeightProperty, value); }
        }

        public Color SuggestionViewBackgroundColor
        {
            get { return (Color)this.GetValue(SuggestionViewBackgroundColorProperty); }
            set { this.SetValue(SuggestionViewBackgroundColorProperty, value); }
        }

        public bool IsClearButtonVisible
        {
            get { return (bool)this.GetValue(IsClearButtonVisibleProperty); }
            set { this.SetValue(IsClearButtonVisibleProperty, value); }
        }

        public Color BorderColor
        {
            get { return (Color)this.GetValue(BorderColorProperty); }
            set { this.SetValue(BorderColorProperty, value); }
        }

        [TypeConverter(typeof(FontSizeConverter))]
        public double FontSize
        {
            get { return (double)this.GetValue(FontSizeProperty); }
            set { this.SetValue(FontSizeProperty, value); }
        }

        public DataTemplate SuggestionItemTemplate
        {
            get { return (DataTemplate)this.GetValue(SuggestionItemTemplateProperty); }
            set { this.SetValue(SuggestionItemTemplateProperty, value); }
        }

        public DataTemplate ShowMoreTemplate
        {
            get { return (DataTemplate)this.GetValue(ShowMoreTemplateProperty); }
            set { this.SetValue(ShowMoreTemplateProperty, value); }
        }

        public ObservableCollection<object> Tokens { get; }

        /// <summary>
        /// The items that match the typed text, as the suggestion view shows them.
        /// </summary>
        public View SuggestionView => this.suggestions;

        /// <summary>
        /// The chosen items, in Tokens mode.
        /// </summary>
        public View TokensView => this.tokens;

        /// <summary>
        /// The text shown for an item: the formatter's, else the searched property.
        /// </summary>
        public string DisplayTextOf(object item)
        {
            return this.DisplayTextFormatter != null ? this.DisplayTextFormatter.FormatText(item) : StandInItems.TextOf(item, this.TextSearchPath);
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            StandInContent.Inherit(this, this.suggestions, this.tokens);
        }

        private static void OnSearchChanged(BindableObject bindable, object oldValue, object newValue)
        {
            ((RadAutoCompleteView)bindable).Search();
        }

        private void Choose(object item)
        {
            this.choosing = true;
            if (this.DisplayMode == SuggestionsDisplayMode.Tokens)
            {
                if (!this.Tokens.Contains(item))
                {
                    this.Tokens.Add(item);
                }

                this.Text = string.Empty;
            }
            else
            {
                this.Text = this.DisplayTextOf(item);
            }

            this.choosing = false;
            this.suggestions.IsVisible = false;
            this.SuggestionItemSelected?.Invoke(this, new SuggestionItemSelectedEventArgs(item));
        }

        /// <summary>
        /// Matches the typed text, once it is SearchThreshold long, against TextSearchPath as
        /// CompletionMode says; suggests the matches unless SuggestMode only appends, and, showing
        /// plain text, appends the first match's rest to the text unless it only suggests.
        /// </summary>
        private void Search()
        {
            if (this.suggestions == null)
            {
                return;
            }

            this.tokens.DisplayMemberPath = this.TextSearchPath;
            this.tokens.IsVisible = this.Tokens.Count > 0;
            if (this.choosing)
            {
                return;
            }

            var text = this.Text ?? string.Empty;
            var items = this.GetValue(ItemsSourceProperty) as IEnumerable;
            var matches = items == null || text.Length == 0 || text.Length < this.SearchThreshold
                ? new object[0]
                : items.Cast<object>().Where(item => !this.Tokens.Contains(item) && this.Matches(StandInItems.TextOf(item, this.TextSearchPath), text)).ToArray();
            this.suggestions.ItemTemplate = this.SuggestionItemTemplate;
            this.suggestions.DisplayMemberPath = this.TextSearchPath;
            this.suggestions.ItemsSource = matches;
            this.suggestions.IsVisible = this.ShowSuggestionView && this.SuggestMode != SuggestMode.Append && matches.Length > 0;

            var first = matches.Length > 0 ? StandInItems.TextOf(matches[0], this.TextSearchPath) : null;
            if (this.SuggestMode != SuggestMode.Suggest && this.DisplayMode == SuggestionsDisplayMode.Plain
                && this.CompletionMode == CompletionMode.StartsWith && first != null && first.Length > text.Length)
            {
                this.choosing = true;
                this.Text = text + first.Substring(text.Length);
                this.choosing = false;
            }
        }

        private bool Matches(string itemText, string text)
        {
            return this.CompletionMode == CompletionMode.Contains
                ? itemText.IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0
                : itemText.StartsWith(text, StringComparison.OrdinalIgnoreCase);
        }
    }
}
