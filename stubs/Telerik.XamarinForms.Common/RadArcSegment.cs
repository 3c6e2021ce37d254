// Stand-in for the controls' library (which cannot be had): an arc of the ellipse of Size around
// Center, from StartAngle through SweepAngle degrees.
using Xamarin.Forms;

namespace Telerik.XamarinForms.Common
{
    public class RadArcSegment : RadPathSegment
    {
        public Point Center { get; set; }

        [TypeConverter(typeof(SizeTypeConverter))]
        public Size Size { get; set; }

        public double StartAngle { get; set; }

        public double SweepAngle { get; set; }
    }
}
