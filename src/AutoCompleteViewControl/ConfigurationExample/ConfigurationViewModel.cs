/*
 * Supplies the fixed list of twenty cities that the search box looks through, together with one
 * field and property for each search setting, each of which goes through UpdateValue. Only
 * FormatterPropertyName does more than store its value: when UpdateValue returns true, it replaces
 * Formatter with a CityDisplayTextFormatter for the chosen property. Because of this, the
 * constructor has to set FormatterPropertyName through the property after it builds the list.
 * Until that call Formatter stays null.
 */
using System.Collections.Generic;
using Telerik.XamarinForms.Input.AutoComplete;
using Telerik.XamarinForms.Input.AutoCompleteView;

namespace TORRIVEX.Examples.AutoCompleteViewControl.ConfigurationExample
{
    /// <summary>
    /// The cities searched by name and each setting of the search, which the controls below the
    /// search box change. The chosen formatter property decides what a chosen city shows.
    /// </summary>
    public class ConfigurationViewModel : ViewModelBase
    {
        private CompletionMode completionMode = CompletionMode.StartsWith;
        private SuggestionsDisplayMode displayMode = SuggestionsDisplayMode.Plain;
        private SuggestMode suggestMode = SuggestMode.Suggest;
        /// <summary>
        /// Starts null and is filled only through the property, which is the path that also creates
        /// the formatter.
        /// </summary>
        private string formatterPropertyName;
        /// <summary>
        /// Stays null until the constructor sets FormatterPropertyName, and after that only the
        /// FormatterPropertyName setter replaces it.
        /// </summary>
        private IDisplayTextFormatter formatter;
        private double thresholdValue = 1;
        private string watermarkText = "Search Here...";
        private bool showSuggestionView = true;
        private PopupPosition suggestionViewPosition = PopupPosition.Auto;
        private bool isClearButtonVisible = true;

        public ConfigurationViewModel()
        {
            // A plain List gives no change notices, so cities added or removed later would not
            // reach a bound view; the list is built once here.
            this.Cities = new List<City>
            {
                new City { Name = "Tokyo", Population = 37400068, Country = "Japan" },
                new City { Name = "Delhi", Population = 28514000, Country = "India" },
                new City { Name = "Shanghai", Population = 25582000, Country = "China" },
                new City { Name = "Sao Paulo", Population = 21650000, Country = "Brazil" },
                new City { Name = "Mexico City", Population = 21581000, Country = "Mexico" },
                new City { Name = "Cairo", Population = 20076000, Country = "Egypt" },
                new City { Name = "Mumbai", Population = 19980000, Country = "India" },
                new City { Name = "Beijing", Population = 19618000, Country = "China" },
                new City { Name = "Dhaka", Population = 19578000, Country = "Bangladesh" },
                new City { Name = "Osaka", Population = 19281000, Country = "Japan" },
                new City { Name = "New York", Population = 18819000, Country = "USA" },
                new City { Name = "Karachi", Population = 15400000, Country = "Pakistan" },
                new City { Name = "Buenos Aires", Population = 14967000, Country = "Argentina" },
                new City { Name = "Istanbul", Population = 14751000, Country = "Turkey" },
                new City { Name = "Manila", Population = 13482000, Country = "Philippines" },
                new City { Name = "Moscow", Population = 12410000, Country = "Russia" },
                new City { Name = "Madrid", Population = 6642000, Country = "Spain" },
                new City { Name = "Sofia", Population = 1241000, Country = "Bulgaria" },
                new City { Name = "Seoul", Population = 9963000, Country = "South Korea" },
                new City { Name = "Sydney", Population = 4925000, Country = "Australia" },
            };
            // Goes through the property, not the field, so that the setter builds the first
            // CityDisplayTextFormatter; setting only the field would leave Formatter null.
            this.FormatterPropertyName = nameof(City.Name);
        }

        public List<City> Cities { get; }

        public CompletionMode CompletionMode
        {
            get { return this.completionMode; }
            set { this.UpdateValue(ref this.completionMode, value); }
        }

        public SuggestionsDisplayMode DisplayMode
        {
            get { return this.displayMode; }
            set { this.UpdateValue(ref this.displayMode, value); }
        }

        public SuggestMode SuggestMode
        {
            get { return this.suggestMode; }
            set { this.UpdateValue(ref this.suggestMode, value); }
        }

        /// <summary>
        /// The city property a chosen city shows; choosing one makes a new Formatter.
        /// </summary>
        public string FormatterPropertyName
        {
            get
            {
                return this.formatterPropertyName;
            }
            set
            {
                // A new formatter is made only when UpdateValue returns true; choosing
                // "Population", for example, makes Tokyo show as 37,400,068.
                if (this.UpdateValue(ref this.formatterPropertyName, value))
                {
                    // Each choice makes a new formatter object rather than changing the old one.
                    this.Formatter = new CityDisplayTextFormatter(value);
                }
            }
        }

        public IDisplayTextFormatter Formatter
        {
            get { return this.formatter; }
            // Private, so the FormatterPropertyName setter is the only way to replace the
            // formatter.
            private set { this.UpdateValue(ref this.formatter, value); }
        }

        public double ThresholdValue
        {
            get { return this.thresholdValue; }
            set { this.UpdateValue(ref this.thresholdValue, value); }
        }

        public string WatermarkText
        {
            get { return this.watermarkText; }
            set { this.UpdateValue(ref this.watermarkText, value); }
        }

        public bool ShowSuggestionView
        {
            get { return this.showSuggestionView; }
            set { this.UpdateValue(ref this.showSuggestionView, value); }
        }

        public PopupPosition SuggestionViewPosition
        {
            get { return this.suggestionViewPosition; }
            set { this.UpdateValue(ref this.suggestionViewPosition, value); }
        }

        public bool IsClearButtonVisible
        {
            get { return this.isClearButtonVisible; }
            set { this.UpdateValue(ref this.isClearButtonVisible, value); }
        }
    }
}
