/*
 * Keeps a heating start and end time and a command that can run only when both are chosen. Each
 * setter re-queries the command on change. Running it shows both times in an alert. The two values
 * are not compared, so an end earlier than the start, such as 22:00 to 06:00, is accepted as
 * given.
 */
using System;
using System.Windows.Input;
using Xamarin.Forms;

namespace TORRIVEX.Examples.DateTimePickerControl.TimeModeExample
{
    public class TimeModeViewModel : ViewModelBase
    {
        private DateTime? startTime;
        private DateTime? endTime;

        public TimeModeViewModel()
        {
            // Both times must have values; clearing either disables the command.
            this.SetHeatingTimeCommand = new Command(this.SetHeatingTime, () => this.StartTime.HasValue && this.EndTime.HasValue);
        }

        public DateTime? StartTime
        {
            get { return this.startTime; }
            set
            {
                if (this.UpdateValue(ref this.startTime, value))
                {
                    ((Command)this.SetHeatingTimeCommand).ChangeCanExecute();
                }
            }
        }

        public DateTime? EndTime
        {
            get { return this.endTime; }
            set
            {
                if (this.UpdateValue(ref this.endTime, value))
                {
                    ((Command)this.SetHeatingTimeCommand).ChangeCanExecute();
                }
            }
        }

        public ICommand SetHeatingTimeCommand { get; }

        private void SetHeatingTime()
        {
            // "t" shows only the culture's short time, so any date part of the values is left out.
            var message = string.Format("The heater runs from {0:t} to {1:t}.", this.StartTime.Value, this.EndTime.Value);
            Application.Current.MainPage.DisplayAlert("Heating time set", message, "OK");
        }
    }
}
