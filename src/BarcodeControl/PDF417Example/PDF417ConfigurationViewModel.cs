/*
 * Keeps the order and shipping fields and, from them, Value, the text that the PDF417 code
 * carries. Every editable setter sends its value through UpdateValue and, only when that returns
 * true, calls ComposeValue, so Value follows each change. The constructor writes the backing
 * fields directly and calls ComposeValue once at the end, rather than rebuilding Value once for
 * each field.
 */
using System;
using System.Collections.Generic;

namespace TORRIVEX.Examples.BarcodeControl.PDF417Example
{
    /// <summary>
    /// The shipping and order data that the PDF417 code carries: PDF417View shows the code, and
    /// PDF417ConfigurationView, opened from the app bar, edits the data.
    /// </summary>
    public class PDF417ConfigurationViewModel : ViewModelBase
    {
        private string selectedCountry;
        private string city;
        private string address;
        private DateTime selectedDate;
        private string fullName;
        private string phoneNumber;
        /// <summary>
        /// Holds the composed text and is written only through Value's private setter, from
        /// ComposeValue.
        /// </summary>
        private string value;

        public PDF417ConfigurationViewModel()
        {
            // The country choices; selectedCountry below has to match one of them for a picker to
            // show it as chosen.
            this.CountrySource = new List<string> { "Bulgaria", "Germany", "United Kingdom", "United States" };
            this.selectedCountry = "United States";
            this.city = "Boston";
            this.address = "201 Jones Rd";
            // DateTime.Today is the local date at midnight.
            this.selectedDate = DateTime.Today;
            this.fullName = "John Smith";
            this.phoneNumber = "+1 617 555 0134";
            // Has to be set before ComposeValue runs, or the first line would read just "Order: ".
            this.OrderNumber = "TX-4170-2086";
            this.ComposeValue();
        }

        public List<string> CountrySource { get; }

        public string SelectedCountry
        {
            get { return this.selectedCountry; }
            set
            {
                if (this.UpdateValue(ref this.selectedCountry, value))
                {
                    this.ComposeValue();
                }
            }
        }

        public string City
        {
            get { return this.city; }
            set
            {
                if (this.UpdateValue(ref this.city, value))
                {
                    this.ComposeValue();
                }
            }
        }

        public string Address
        {
            get { return this.address; }
            set
            {
                if (this.UpdateValue(ref this.address, value))
                {
                    this.ComposeValue();
                }
            }
        }

        public DateTime SelectedDate
        {
            get { return this.selectedDate; }
            set
            {
                if (this.UpdateValue(ref this.selectedDate, value))
                {
                    this.ComposeValue();
                }
            }
        }

        public string FullName
        {
            get { return this.fullName; }
            set
            {
                if (this.UpdateValue(ref this.fullName, value))
                {
                    this.ComposeValue();
                }
            }
        }

        public string PhoneNumber
        {
            get { return this.phoneNumber; }
            set
            {
                if (this.UpdateValue(ref this.phoneNumber, value))
                {
                    this.ComposeValue();
                }
            }
        }

        /// <summary>
        /// Get-only, so it is fixed after the constructor, and no setter here recomposes on its
        /// account.
        /// </summary>
        public string OrderNumber { get; }

        /// <summary>
        /// What the code carries: the order number and the shipping data, a line each.
        /// </summary>
        public string Value
        {
            get { return this.value; }
            // Private, so ComposeValue is the only writer.
            private set { this.UpdateValue(ref this.value, value); }
        }

        private void ComposeValue()
        {
            // Seven "Label: value" lines joined by "\n" with no trailing newline; the date uses a
            // four-digit year, then month and day as two digits each, separated by dashes; a null
            // field adds nothing, so a null FullName gives "Name: ".
            this.Value = string.Join("\n",
                "Order: " + this.OrderNumber,
                "Date: " + this.SelectedDate.ToString("yyyy-MM-dd"),
                "Name: " + this.FullName,
                "Phone: " + this.PhoneNumber,
                "Address: " + this.Address,
                "City: " + this.City,
                "Country: " + this.SelectedCountry);
        }
    }
}
