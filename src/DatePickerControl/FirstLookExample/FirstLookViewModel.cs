/*
 * Keeps a start and end date and a send-request command that can run only once both are set. Each
 * date setter re-queries the command when its value changes, so a bound button follows along.
 * Running the command shows an alert with both dates.
 */
using System;
using System.Windows.Input;
using Xamarin.Forms;

namespace TORRIVEX.Examples.DatePickerControl.FirstLookExample
{
    public class FirstLookViewModel : ViewModelBase
    {
        private DateTime? startDate;
        private DateTime? endDate;

        public FirstLookViewModel()
        {
            // The can-execute check needs both dates; clearing either disables the command again.
            this.SendRequestCommand = new Command(this.SendRequest, () => this.StartDate.HasValue && this.EndDate.HasValue);
        }

        public DateTime? StartDate
        {
            get { return this.startDate; }
            set
            {
                // Without this, a bound button would keep the enabled state it had before the date
                // changed.
                if (this.UpdateValue(ref this.startDate, value))
                {
                    ((Command)this.SendRequestCommand).ChangeCanExecute();
                }
            }
        }

        public DateTime? EndDate
        {
            get { return this.endDate; }
            set
            {
                if (this.UpdateValue(ref this.endDate, value))
                {
                    ((Command)this.SendRequestCommand).ChangeCanExecute();
                }
            }
        }

        public ICommand SendRequestCommand { get; }

        private void SendRequest()
        {
            // "d" formats as the short date of the current culture.
            var message = string.Format("Remote work requested from {0:d} to {1:d}.", this.StartDate.Value, this.EndDate.Value);
            Application.Current.MainPage.DisplayAlert("Request sent", message, "OK");
        }
    }
}
