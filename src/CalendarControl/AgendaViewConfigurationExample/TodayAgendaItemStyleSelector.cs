using System;
using Telerik.XamarinForms.Input;

namespace TORRIVEX.Examples.CalendarControl.AgendaViewConfigurationExample
{
    /// <summary>
    /// Gives today's day item TodayStyle; every other item keeps the agenda's default look.
    /// </summary>
    public class TodayAgendaItemStyleSelector : AgendaItemStyleSelector
    {
        public AgendaTextItemStyle TodayStyle { get; set; }

        public override AgendaItemStyle SelectStyle(AgendaItem item)
        {
            return item is AgendaDayItem day && day.Date.Date == DateTime.Today ? this.TodayStyle : null;
        }
    }
}
