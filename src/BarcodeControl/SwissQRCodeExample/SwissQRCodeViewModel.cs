using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;

namespace TORRIVEX.Examples.BarcodeControl.SwissQRCodeExample
{
    /// <summary>
    /// The invoice of the payment slip: creditor, debtor, order lines and total, and the Swiss QR
    /// code's data made from them. The code reports back whether it can carry the data.
    /// </summary>
    public class SwissQRCodeViewModel : ViewModelBase
    {
        private const string Iban = "CH5800791123000889012";
        private bool isValid;
        private string errorMessage;

        public SwissQRCodeViewModel()
        {
            this.OrderItems = new ObservableCollection<OrderItem>
            {
                new OrderItem { No = 1, Name = "Office chair", QuantityType = "pcs", Quantity = 2, Price = 149.90m },
                new OrderItem { No = 2, Name = "Desk lamp", QuantityType = "pcs", Quantity = 3, Price = 39.50m },
                new OrderItem { No = 3, Name = "Printer paper A4", QuantityType = "box", Quantity = 5, Price = 24.00m },
            };
            this.Total = this.OrderItems.Sum(item => item.Total);

            // The Swiss QR code's data, a field a line: header, creditor account and address,
            // no ultimate creditor, amount and currency, debtor address, no reference, the
            // message and the trailer.
            this.Value = string.Join("\n",
                "SPC", "0200", "1",
                Iban,
                "S", this.CreditorName, this.CreditorStreet, this.CreditorHouseNumber, this.CreditorZipCode, this.CreditorCity, this.CreditorCountry,
                "", "", "", "", "", "", "",
                this.Total.ToString("0.00", CultureInfo.InvariantCulture), this.CodeCurrency,
                "S", this.DebtorName, this.DebtorStreet, this.DebtorHouseNumber, this.DebtorZipCode, this.DebtorCity, this.DebtorCountry,
                "NON", "",
                this.UnstructuredMessage,
                "EPD");
        }

        public string UnstructuredMessage => "Order of 15 June 2026";

        public string Value { get; }

        public bool IsValid
        {
            get { return this.isValid; }
            set { this.UpdateValue(ref this.isValid, value); }
        }

        public string ErrorMessage
        {
            get { return this.errorMessage; }
            set { this.UpdateValue(ref this.errorMessage, value); }
        }

        /// <summary>
        /// The IBAN as it is printed: in groups of four.
        /// </summary>
        public string IbanText => string.Join(" ", Enumerable.Range(0, (Iban.Length + 3) / 4).Select(i => Iban.Substring(i * 4, System.Math.Min(4, Iban.Length - i * 4))));

        public string CreditorName => "Robert Schneider AG";

        public string CreditorStreet => "Rue du Lac";

        public string CreditorHouseNumber => "1268";

        public string CreditorZipCode => "2501";

        public string CreditorCity => "Biel";

        public string CreditorCountry => "CH";

        public string DebtorName => "Pia-Maria Rutschmann-Schnyder";

        public string DebtorStreet => "Grosse Marktgasse";

        public string DebtorHouseNumber => "28";

        public string DebtorZipCode => "9400";

        public string DebtorCity => "Rorschach";

        public string DebtorCountry => "CH";

        public string CodeCurrency => "CHF";

        public ObservableCollection<OrderItem> OrderItems { get; }

        public decimal Total { get; }
    }
}
