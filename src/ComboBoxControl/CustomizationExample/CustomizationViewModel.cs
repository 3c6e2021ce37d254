/*
 * Supplies the combo boxes' colours, sizes and stores, and tracks which stores are chosen.
 * SelectedStores is the shared state: the Select All command fills or empties it, a token's remove
 * command takes one store out, and every change to it recomputes SelectAllChecked. The check mark
 * therefore follows the collection however it changed.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Xamarin.Forms;

namespace TORRIVEX.Examples.ComboBoxControl.CustomizationExample
{
    /// <summary>
    /// A product's colours and sizes, and the stores that hold it: the stores chosen, all at once
    /// by Select All Stores or one by one, and taken out again by a token's remove.
    /// </summary>
    public class CustomizationViewModel : ViewModelBase
    {
        /// <summary>
        /// An index of -1 leaves each of the three single-choice boxes with nothing selected at
        /// start.
        /// </summary>
        private int selectedColorIndex = -1;
        private int selectedSizeIndex = -1;
        private int selectedStoreIndex = -1;
        private bool selectAllChecked;

        public CustomizationViewModel()
        {
            this.Colors = new List<Color> { Color.FromHex("#F44336"), Color.FromHex("#2196F3"), Color.FromHex("#4CAF50"), Color.FromHex("#FFEB3B"), Color.Black, Color.White };
            this.Sizes = new List<string> { "XS", "S", "M", "L", "XL", "XXL" };
            this.Stores = new List<Store>
            {
                new Store { City = "London", Street = "221 Baker Street", Code = "NW1 6XE", WorkHours = "Mon - Sat: 9:00 - 20:00" },
                new Store { City = "London", Street = "15 Oxford Street", Code = "W1D 1AN", WorkHours = "Mon - Sun: 10:00 - 22:00" },
                new Store { City = "Manchester", Street = "48 Market Street", Code = "M1 1PW", WorkHours = "Mon - Sat: 9:00 - 19:00" },
                new Store { City = "Liverpool", Street = "12 Bold Street", Code = "L1 4DS", WorkHours = "Mon - Fri: 9:00 - 18:00" },
                new Store { City = "Leeds", Street = "7 Briggate", Code = "LS1 6HD", WorkHours = "Mon - Sat: 9:30 - 19:30" },
                new Store { City = "Lincoln", Street = "3 High Street", Code = "LN5 7ET", WorkHours = "Mon - Sat: 9:00 - 17:30" },
            };
            this.SelectedStores = new ObservableCollection<object>();
            // Recomputed on each change: true only when every store in Stores is in
            // SelectedStores, for example six of six. Removing any one token drops it back to
            // false.
            this.SelectedStores.CollectionChanged += (sender, e) =>
                this.SelectAllChecked = this.Stores.All(this.SelectedStores.Contains);
            this.SelectAllCommand = new Command(this.SelectAll);
            // Remove returns false and raises no change event when the store is not chosen, so
            // SelectAllChecked is left as it was.
            this.RemoveTokenCommand = new Command<Store>(store => this.SelectedStores.Remove(store));
        }

        public List<Color> Colors { get; }

        public List<string> Sizes { get; }

        public List<Store> Stores { get; }

        public ObservableCollection<object> SelectedStores { get; }

        public int SelectedColorIndex
        {
            get { return this.selectedColorIndex; }
            set { this.UpdateValue(ref this.selectedColorIndex, value); }
        }

        public int SelectedSizeIndex
        {
            get { return this.selectedSizeIndex; }
            set { this.UpdateValue(ref this.selectedSizeIndex, value); }
        }

        public int SelectedStoreIndex
        {
            get { return this.selectedStoreIndex; }
            set { this.UpdateValue(ref this.selectedStoreIndex, value); }
        }

        /// <summary>
        /// True while every store is chosen.
        /// </summary>
        public bool SelectAllChecked
        {
            get { return this.selectAllChecked; }
            // Private, so only the collection handler sets it, keeping it in step with
            // SelectedStores.
            private set { this.UpdateValue(ref this.selectAllChecked, value); }
        }

        public ICommand SelectAllCommand { get; }

        public ICommand RemoveTokenCommand { get; }

        /// <summary>
        /// Chooses every store, or none when all were chosen.
        /// </summary>
        private void SelectAll()
        {
            // When all stores are chosen, a single Clear empties the collection and raises one
            // Reset change, which sets SelectAllChecked to false.
            if (this.SelectAllChecked)
            {
                this.SelectedStores.Clear();
                return;
            }

            // Adds only the stores that are missing, so none is added twice. Each Add fires the
            // handler, so with two of six chosen, four adds follow and only the fourth makes
            // SelectAllChecked true.
            foreach (var store in this.Stores.Where(s => !this.SelectedStores.Contains(s)))
            {
                this.SelectedStores.Add(store);
            }
        }
    }
}
