namespace TORRIVEX.Examples.CalendarControl.SchedulingUICustomizationExample
{
    /// <summary>
    /// A place an appointment can be held at.
    /// </summary>
    public class Location
    {
        public string FullName { get; set; }

        public override string ToString() => this.FullName;
    }
}
