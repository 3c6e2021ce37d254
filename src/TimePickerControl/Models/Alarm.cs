/*
 * A bindable alarm whose setters raise PropertyChanged only when the new value differs from the
 * stored one. IsEnabled drives the two text colours: switching it also sets PickerTextColor and
 * NameTextColor, and each of those raises its own event when it changes. Views can therefore bind
 * to the colours directly instead of converting IsEnabled themselves.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Xamarin.Forms;

namespace TORRIVEX.Examples.TimePickerControl.Models
{
    /// <summary>
    /// An alarm of the alarm list: its time, its name and whether it rings; a switched-off alarm is
    /// greyed out.
    /// </summary>
    public class Alarm : INotifyPropertyChanged
    {
        private static readonly Color EnabledColor = Color.FromHex("#B73562");
        private static readonly Color DisabledColor = Color.FromHex("#B7B7BA");

        private TimeSpan? selectedHour;
        private bool isPickerOpened;
        private string name;
        private bool isEnabled;
        private Color pickerTextColor;
        private Color nameTextColor;

        public Alarm(TimeSpan? selectedHour, string name, bool isEnabled)
        {
            this.selectedHour = selectedHour;
            this.name = name;
            // Going through the property rather than the field fills in both colours. For a false
            // value UpdateValue raises nothing, but the colours are still set because the two
            // lines after it run regardless.
            this.IsEnabled = isEnabled;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public TimeSpan? SelectedHour
        {
            get { return this.selectedHour; }
            set { this.UpdateValue(ref this.selectedHour, value); }
        }

        public bool IsPickerOpened
        {
            get { return this.isPickerOpened; }
            set { this.UpdateValue(ref this.isPickerOpened, value); }
        }

        public string Name
        {
            get { return this.name; }
            set { this.UpdateValue(ref this.name, value); }
        }

        public bool IsEnabled
        {
            get { return this.isEnabled; }
            set
            {
                this.UpdateValue(ref this.isEnabled, value);
                this.PickerTextColor = value ? EnabledColor : DisabledColor;
                // Color.Default leaves an enabled alarm's name in the view's default text colour.
                this.NameTextColor = value ? Color.Default : DisabledColor;
            }
        }

        public Color PickerTextColor
        {
            get { return this.pickerTextColor; }
            set { this.UpdateValue(ref this.pickerTextColor, value); }
        }

        public Color NameTextColor
        {
            get { return this.nameTextColor; }
            set { this.UpdateValue(ref this.nameTextColor, value); }
        }

        private void UpdateValue<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            // EqualityComparer handles null on both sides, so setting a null SelectedHour to null
            // again raises nothing.
            if (!EqualityComparer<T>.Default.Equals(field, value))
            {
                field = value;
                this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
