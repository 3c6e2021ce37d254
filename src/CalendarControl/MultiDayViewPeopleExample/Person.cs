using Xamarin.Forms;

namespace TORRIVEX.Examples.CalendarControl.MultiDayViewPeopleExample
{
    /// <summary>
    /// Someone whose appointments the calendar shows while they are selected.
    /// </summary>
    public class Person : ViewModelBase
    {
        private bool isSelected = true;

        public string Name { get; set; }

        public Color Color { get; set; }

        public bool IsSelected
        {
            get { return this.isSelected; }
            set { this.UpdateValue(ref this.isSelected, value); }
        }
    }
}
