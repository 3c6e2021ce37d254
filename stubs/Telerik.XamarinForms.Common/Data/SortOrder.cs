// Stand-in for the controls' library (which cannot be had): the order of a sort or group descriptor.
namespace Telerik.XamarinForms.Common.Data
{
    public enum SortOrder
    {
        Ascending,
        Descending
    }
}
