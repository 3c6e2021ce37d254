using Telerik.XamarinForms.Input;

namespace TORRIVEX.Examples.CalendarControl.MultiDayViewPeopleExample
{
    /// <summary>
    /// An appointment of one person, in that person's colour.
    /// </summary>
    public class PersonAppointment : Appointment
    {
        public Person Person { get; set; }
    }
}
