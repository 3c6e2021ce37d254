// Stand-in for the controls' library (which cannot be had): the functions an aggregate computes.
namespace Telerik.XamarinForms.Common.Data
{
    public enum KnownFunction
    {
        Count,
        Sum,
        Average,
        Min,
        Max
    }
}
