/*
 * Holds the check-in and check-out dates, both null until chosen. Each setter stores its own value
 * independently through UpdateValue.
 */
using System;

namespace TORRIVEX.Examples.DatePickerControl.CustomizationExample
{
    public class CustomizationViewModel : ViewModelBase
    {
        private DateTime? checkInDate;
        private DateTime? checkOutDate;

        public DateTime? CheckInDate
        {
            get { return this.checkInDate; }
            set { this.UpdateValue(ref this.checkInDate, value); }
        }

        public DateTime? CheckOutDate
        {
            get { return this.checkOutDate; }
            set { this.UpdateValue(ref this.checkOutDate, value); }
        }
    }
}
