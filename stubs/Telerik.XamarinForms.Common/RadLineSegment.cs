// Stand-in for the controls' library (which cannot be had): a straight segment to Point.
using Xamarin.Forms;

namespace Telerik.XamarinForms.Common
{
    public class RadLineSegment : RadPathSegment
    {
        public Point Point { get; set; }
    }
}
