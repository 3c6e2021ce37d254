/*
 * Keeps the alarm list for the styled time picker page and tracks the one alarm that was added but
 * not yet given a time. AddAlarmCommand appends that alarm with its picker open. AlarmAccepted
 * forgets it so it stays in the list, while AlarmEditCanceled removes it. Both handlers check
 * IsPickerOpened, so they expect to run while the picker is still marked open.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using TORRIVEX.Examples.TimePickerControl.Models;
using Xamarin.Forms;

namespace TORRIVEX.Examples.TimePickerControl.CustomizationExample
{
    public class ViewModel : ViewModelBase
    {
        // The alarm added by Set New Alarm whose time has not been accepted yet.
        private Alarm newAlarm;

        public ViewModel()
        {
            this.Alarms = new ObservableCollection<Alarm>
            {
                new Alarm(new TimeSpan(6, 30, 0), "Wake up", true),
                new Alarm(new TimeSpan(7, 15, 0), "Gym", false),
                new Alarm(new TimeSpan(22, 0, 0), "Bedtime", true)
            };
            this.AddAlarmCommand = new Command(this.AddAlarm);
            this.AlarmAccepted = new Command(this.AcceptAlarm);
            this.AlarmEditCanceled = new Command(this.CancelAlarmEdit);
        }

        public ObservableCollection<Alarm> Alarms { get; }

        public ICommand AddAlarmCommand { get; }

        public ICommand AlarmAccepted { get; }

        public ICommand AlarmEditCanceled { get; }

        private void AddAlarm()
        {
            this.newAlarm = new Alarm(null, "Alarm " + (this.Alarms.Count + 1), true) { IsPickerOpened = true };
            this.Alarms.Add(this.newAlarm);
        }

        private void AcceptAlarm()
        {
            // Clearing the field is what keeps the alarm, because a later cancel no longer matches
            // it. If IsPickerOpened is already false here, the field stays set.
            if (this.newAlarm != null && this.newAlarm.IsPickerOpened)
            {
                this.newAlarm = null;
            }
        }

        // The picker keeps an edited alarm's old time by itself; a new alarm that was never set goes.
        private void CancelAlarmEdit()
        {
            // Only the first alarm marked open is checked, and an existing alarm found here is
            // left in the list.
            var edited = this.Alarms.FirstOrDefault(alarm => alarm.IsPickerOpened);
            if (edited != null && edited == this.newAlarm)
            {
                this.Alarms.Remove(edited);
                this.newAlarm = null;
            }
        }
    }
}
