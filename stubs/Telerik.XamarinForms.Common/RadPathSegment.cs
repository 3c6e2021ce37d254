// Stand-in for the controls' library (which cannot be had): a segment of a path figure.
namespace Telerik.XamarinForms.Common
{
    public abstract class RadPathSegment
    {
    }
}
