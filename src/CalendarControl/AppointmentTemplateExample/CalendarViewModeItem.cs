using Telerik.XamarinForms.Input;

namespace TORRIVEX.Examples.CalendarControl.AppointmentTemplateExample
{
    /// <summary>
    /// A tile that switches the calendar to its view mode: an icon glyph and the mode.
    /// </summary>
    public class CalendarViewModeItem
    {
        public string Text { get; set; }

        public CalendarViewMode CalendarMode { get; set; }
    }
}
