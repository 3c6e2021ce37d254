// Stand-in for the controls' library (which cannot be had): a colour of a sweep gradient at an
// angle (Offset, in degrees).
using Xamarin.Forms;

namespace Telerik.XamarinForms.Common
{
    public class RadSweepGradientStop
    {
        public Color Color { get; set; }

        public double Offset { get; set; }
    }
}
