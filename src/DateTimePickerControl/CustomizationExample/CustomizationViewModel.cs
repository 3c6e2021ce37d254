/*
 * Keeps the pick-up and drop-off moments of a rental within a window that runs from today to six
 * months ahead. A confirm command can run only once both moments are chosen. Each setter
 * re-queries the command on change, and the command shows both values in an alert. StartDate and
 * EndDate are fixed when the view model is built and do not move if the day changes while it
 * lives.
 */
using System;
using System.Windows.Input;
using Xamarin.Forms;

namespace TORRIVEX.Examples.DateTimePickerControl.CustomizationExample
{
    public class CustomizationViewModel : ViewModelBase
    {
        private DateTime? pickUpDate;
        private DateTime? dropOffDate;

        public CustomizationViewModel()
        {
            // Rentals can be booked from today for the next six months.
            this.StartDate = DateTime.Today;
            // AddMonths clamps to the last day of the month. Opened on 31 August, the window ends
            // on 28 February, or 29 in a leap year.
            this.EndDate = DateTime.Today.AddMonths(6);
            // Enabled only once both moments are chosen.
            this.SelectDateCommand = new Command(this.SelectDate, () => this.PickUpDate.HasValue && this.DropOffDate.HasValue);
        }

        public DateTime StartDate { get; }

        public DateTime EndDate { get; }

        public DateTime? PickUpDate
        {
            get { return this.pickUpDate; }
            set
            {
                if (this.UpdateValue(ref this.pickUpDate, value))
                {
                    ((Command)this.SelectDateCommand).ChangeCanExecute();
                }
            }
        }

        public DateTime? DropOffDate
        {
            get { return this.dropOffDate; }
            set
            {
                if (this.UpdateValue(ref this.dropOffDate, value))
                {
                    ((Command)this.SelectDateCommand).ChangeCanExecute();
                }
            }
        }

        public ICommand SelectDateCommand { get; }

        private void SelectDate()
        {
            // "g" gives the culture's short date followed by its short time.
            var message = string.Format("Pick-up: {0:g}\nDrop-off: {1:g}", this.PickUpDate.Value, this.DropOffDate.Value);
            Application.Current.MainPage.DisplayAlert("Rental period", message, "OK");
        }
    }
}
