/*
 * Holds the combo box's city list and one property for each of its settings, each starting at the
 * value the example opens with. Each setter passes its backing field by reference, with the new
 * value, to the base class's UpdateValue, so the pickers and switches bound here and the combo box
 * that reads the same properties share one set of values.
 */
using System.Collections.Generic;
using Telerik.XamarinForms.Input;

namespace TORRIVEX.Examples.ComboBoxControl.ConfigurationExample
{
    /// <summary>
    /// The cities of the combo box and each of its settings, which the pickers and switches
    /// below it change.
    /// </summary>
    public class ConfigurationViewModel : ViewModelBase
    {
        /// <summary>
        /// Display and search both start on City.Name. City has two string properties, Name and
        /// Country, and these are the paths that either value can name.
        /// </summary>
        private string displayMemberPath = "Name";
        private string searchTextPath = "Name";
        /// <summary>
        /// The box starts in single selection, matches search text at the start of an item, and is
        /// not editable, because isEditable keeps bool's default of false.
        /// </summary>
        private ComboBoxSelectionMode selectionMode = ComboBoxSelectionMode.Single;
        private SearchMode searchMode = SearchMode.StartsWith;
        private bool isEditable;
        /// <summary>
        /// These three switches start on: the box opens when focused, closes after a pick, and
        /// shows its clear button.
        /// </summary>
        private bool openOnFocus = true;
        private bool isDropDownClosedOnSelection = true;
        private bool isClearButtonVisible = true;
        /// <summary>
        /// False at start, so the drop-down begins closed.
        /// </summary>
        private bool isDropDownOpen;
        private string placeholder = "Select City";

        public ConfigurationViewModel()
        {
            // Sixteen cities, with Japan, India and China each appearing twice, so a search by
            // Country can match more than one city.
            this.Cities = new List<City>
            {
                new City { Name = "Tokyo", Country = "Japan" },
                new City { Name = "Delhi", Country = "India" },
                new City { Name = "Shanghai", Country = "China" },
                new City { Name = "Sao Paulo", Country = "Brazil" },
                new City { Name = "Mexico City", Country = "Mexico" },
                new City { Name = "Cairo", Country = "Egypt" },
                new City { Name = "Mumbai", Country = "India" },
                new City { Name = "Beijing", Country = "China" },
                new City { Name = "Osaka", Country = "Japan" },
                new City { Name = "New York", Country = "USA" },
                new City { Name = "Buenos Aires", Country = "Argentina" },
                new City { Name = "Istanbul", Country = "Turkey" },
                new City { Name = "London", Country = "United Kingdom" },
                new City { Name = "Paris", Country = "France" },
                new City { Name = "Sofia", Country = "Bulgaria" },
                new City { Name = "Berlin", Country = "Germany" },
            };
        }

        /// <summary>
        /// A plain List: its contents are set once here, and changes made to it later raise no
        /// collection notifications.
        /// </summary>
        public List<City> Cities { get; }

        public string DisplayMemberPath
        {
            get { return this.displayMemberPath; }
            set { this.UpdateValue(ref this.displayMemberPath, value); }
        }

        public string SearchTextPath
        {
            get { return this.searchTextPath; }
            set { this.UpdateValue(ref this.searchTextPath, value); }
        }

        public ComboBoxSelectionMode SelectionMode
        {
            get { return this.selectionMode; }
            set { this.UpdateValue(ref this.selectionMode, value); }
        }

        public SearchMode SearchMode
        {
            get { return this.searchMode; }
            set { this.UpdateValue(ref this.searchMode, value); }
        }

        public bool IsEditable
        {
            get { return this.isEditable; }
            set { this.UpdateValue(ref this.isEditable, value); }
        }

        public bool OpenOnFocus
        {
            get { return this.openOnFocus; }
            set { this.UpdateValue(ref this.openOnFocus, value); }
        }

        public bool IsDropDownClosedOnSelection
        {
            get { return this.isDropDownClosedOnSelection; }
            set { this.UpdateValue(ref this.isDropDownClosedOnSelection, value); }
        }

        public bool IsClearButtonVisible
        {
            get { return this.isClearButtonVisible; }
            set { this.UpdateValue(ref this.isClearButtonVisible, value); }
        }

        public bool IsDropDownOpen
        {
            get { return this.isDropDownOpen; }
            set { this.UpdateValue(ref this.isDropDownOpen, value); }
        }

        /// <summary>
        /// The drop-down can be opened from its switch at any time.
        /// </summary>
        public bool IsDropDownSwitchEnabled => true;

        public string Placeholder
        {
            get { return this.placeholder; }
            set { this.UpdateValue(ref this.placeholder, value); }
        }
    }
}
