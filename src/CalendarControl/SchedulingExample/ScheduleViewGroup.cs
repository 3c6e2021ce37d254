using System.Collections.Generic;
using Xamarin.Forms;

namespace TORRIVEX.Examples.CalendarControl.SchedulingExample
{
    /// <summary>
    /// A named group of the schedule; its items are shown in its colour.
    /// </summary>
    public class ScheduleViewGroup
    {
        private List<ScheduleViewAppointment> items;

        public string Name { get; set; }

        public Color ItemBackgroundColor { get; set; }

        public List<ScheduleViewAppointment> Items
        {
            get
            {
                return this.items;
            }

            set
            {
                this.items = value;
                foreach (var item in value)
                {
                    item.ItemBackgroundColor = this.ItemBackgroundColor;
                }
            }
        }
    }
}
