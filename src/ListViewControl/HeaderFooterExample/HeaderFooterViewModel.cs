/*
 * Shows five bills that can be ticked and paid together, with a pay button that shows the ticked
 * total. The constructor subscribes to every bill's PropertyChanged, so ticking one raises a
 * change for Label. Pay removes the ticked bills, unsubscribes them and raises Label once.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows.Input;
using Xamarin.Forms;

namespace TORRIVEX.Examples.ListViewControl.HeaderFooterExample
{
    public class HeaderFooterViewModel : ViewModelBase
    {
        public HeaderFooterViewModel()
        {
            this.Items = new ObservableCollection<Bill>
            {
                new Bill { Icon = "\u266B", Name = "Music", Company = "Tunes Unlimited", Amount = 9.99 },
                new Bill { Icon = "\u25B6", Name = "Movies", Company = "Stream Box", Amount = 12.99 },
                new Bill { Icon = "\u2601", Name = "Cloud Storage", Company = "Sky Drive Co.", Amount = 2.99 },
                new Bill { Icon = "\u260E", Name = "Phone", Company = "Call Mobile", Amount = 25 },
                new Bill { Icon = "\u2709", Name = "Newspaper", Company = "Daily News", Amount = 7.5 },
            };
            foreach (var bill in this.Items)
            {
                bill.PropertyChanged += this.OnBillChanged;
            }

            this.TapCommand = new Command<Bill>(bill => bill.IsSelected = !bill.IsSelected);
            this.PayCommand = new Command(this.Pay);
        }

        public ObservableCollection<Bill> Items { get; }

        public ICommand TapCommand { get; }

        public ICommand PayCommand { get; }

        /// <summary>
        /// The pay button's text: the amount of the ticked bills.
        /// </summary>
        public string Label
        {
            get
            {
                // Label is computed on every read. Ticking Music (9.99) and Phone (25) gives
                // 34.99, formatted as Pay $34.99; with nothing ticked it reads Pay $0.00.
                var total = this.Items.Where(b => b.IsSelected).Sum(b => b.Amount);
                // InvariantCulture keeps the point as the decimal separator whatever the device's
                // culture.
                return string.Format(CultureInfo.InvariantCulture, "Pay ${0:0.00}", total);
            }
        }

        /// <summary>
        /// Pays the ticked bills: they leave the list.
        /// </summary>
        private void Pay()
        {
            // ToList copies the ticked bills first, because removing from Items while the Where
            // query is still enumerating it would throw.
            foreach (var bill in this.Items.Where(b => b.IsSelected).ToList())
            {
                bill.PropertyChanged -= this.OnBillChanged;
                this.Items.Remove(bill);
            }

            this.OnPropertyChanged(nameof(this.Label));
        }

        private void OnBillChanged(object sender, PropertyChangedEventArgs e)
        {
            // Other property changes on a bill leave the total unchanged, so they are ignored.
            if (e.PropertyName == nameof(Bill.IsSelected))
            {
                this.OnPropertyChanged(nameof(this.Label));
            }
        }
    }
}
