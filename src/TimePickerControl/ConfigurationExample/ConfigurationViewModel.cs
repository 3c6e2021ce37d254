/*
 * Holds the alarm list for the time picker configuration page, starting with three sample alarms.
 * AddAlarmCommand appends a new alarm with no time and its picker already open, named from the
 * list size: with three alarms, the next one is "Alarm 4".
 */
using System;
using System.Collections.ObjectModel;
using System.Windows.Input;
using TORRIVEX.Examples.Common;
using TORRIVEX.Examples.TimePickerControl.Models;
using Xamarin.Forms;

namespace TORRIVEX.Examples.TimePickerControl.ConfigurationExample
{
    public class ConfigurationViewModel : PickerConfigurationViewModel
    {
        public ConfigurationViewModel()
        {
            this.Alarms = new ObservableCollection<Alarm>
            {
                new Alarm(new TimeSpan(6, 30, 0), "Wake up", true),
                new Alarm(new TimeSpan(7, 15, 0), "Gym", false),
                new Alarm(new TimeSpan(22, 0, 0), "Bedtime", true)
            };
            this.AddAlarmCommand = new Command(this.AddAlarm);
        }

        public ObservableCollection<Alarm> Alarms { get; }

        public ICommand AddAlarmCommand { get; }

        private void AddAlarm()
        {
            this.Alarms.Add(new Alarm(null, "Alarm " + (this.Alarms.Count + 1), true) { IsPickerOpened = true });
        }
    }
}
