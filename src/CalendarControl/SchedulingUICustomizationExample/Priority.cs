/*
 * Three levels for an appointment's Priority; CustomAppointment starts at Normal.
 */
namespace TORRIVEX.Examples.CalendarControl.SchedulingUICustomizationExample
{
    public enum Priority
    {
        Low,
        Normal,
        High
    }
}
