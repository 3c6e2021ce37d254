/*
 * Maps each agenda item to one of the style properties by its runtime type, giving null for any
 * other kind of item. Day items are compared by calendar date, and appointment items by the app's
 * theme at the moment of the call.
 */
using System;
using Telerik.XamarinForms.Input;
using Xamarin.Forms;

namespace TORRIVEX.Examples.CalendarControl.AgendaViewCustomizationExample
{
    /// <summary>
    /// A style per kind of agenda item: today's day item has its own, and appointments follow the
    /// app's light or dark theme.
    /// </summary>
    public class AgendaViewStyleSelector : AgendaItemStyleSelector
    {
        public AgendaTextItemStyle MonthItemStyle { get; set; }

        public AgendaTextItemStyle WeekItemStyle { get; set; }

        public AgendaTextItemStyle DayItemStyle { get; set; }

        public AgendaTextItemStyle TodayStyle { get; set; }

        public AgendaAppointmentItemStyle AppointmentItemStyleLight { get; set; }

        public AgendaAppointmentItemStyle AppointmentItemStyleDark { get; set; }

        public override AgendaItemStyle SelectStyle(AgendaItem item)
        {
            switch (item)
            {
                case AgendaMonthItem month:
                    return this.MonthItemStyle;
                case AgendaWeekItem week:
                    return this.WeekItemStyle;
                case AgendaDayItem day:
                    // Date.Date drops the time part, so a day item stamped with any time of today
                    // still gets TodayStyle.
                    return day.Date.Date == DateTime.Today ? this.TodayStyle : this.DayItemStyle;
                case AgendaAppointmentItem appointment:
                    // With no current Application the comparison is false, so the light style is
                    // used.
                    return Application.Current?.RequestedTheme == OSAppTheme.Dark ? this.AppointmentItemStyleDark : this.AppointmentItemStyleLight;
                default:
                    return null;
            }
        }
    }
}
