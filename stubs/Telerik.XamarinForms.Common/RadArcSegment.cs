// Stand-in for the controls' library (which cannot be had): an arc of an ellipse of a size about a centre, from a start angle through a sweep angle.
using Xamarin.Forms;

namespace Telerik.XamarinForms.Common
{
    public class RadArcSegment : RadPathSegment
    {
        public Point Center { get; set; }

        public Size Size { get; set; }

        public double StartAngle { get; set; }

        public double SweepAngle { get; set; }
    }
}
