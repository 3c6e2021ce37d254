// Stand-in for the controls' library (which cannot be had): the unit of a date axis's step.
namespace Telerik.XamarinForms.Chart
{
    public enum TimeInterval
    {
        Year,
        Quarter,
        Month,
        Week,
        Day,
        Hour,
        Minute,
        Second,
        Millisecond
    }
}
