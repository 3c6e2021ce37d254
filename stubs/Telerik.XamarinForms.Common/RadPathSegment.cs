// Stand-in for the controls' library (which cannot be had): a segment of a figure.
using Xamarin.Forms;

namespace Telerik.XamarinForms.Common
{
    public abstract class RadPathSegment
    {
    }
}
