/*
 * Adds a nullable chosen date to the shared picker settings, and sets IsLoopingPickerVisible to
 * true from the start.
 */
using System;
using TORRIVEX.Examples.Common;

namespace TORRIVEX.Examples.DatePickerControl.ConfigurationExample
{
    public class ConfigurationViewModel : PickerConfigurationViewModel
    {
        private DateTime? date;

        public ConfigurationViewModel()
        {
            this.IsLoopingPickerVisible = true;
        }

        public DateTime? Date
        {
            get { return this.date; }
            set { this.UpdateValue(ref this.date, value); }
        }
    }
}
