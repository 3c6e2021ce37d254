// Stand-in for the controls' library (which cannot be had): the shapes a rating can be made of,
// each drawn in a 1 x 1 box.
using Xamarin.Forms.Shapes;

namespace Telerik.XamarinForms.Input
{
    public static class Geometries
    {
        public static Geometry Star { get; } = Parse("M0.5,0 L0.62,0.35 L1,0.38 L0.7,0.6 L0.8,1 L0.5,0.76 L0.2,1 L0.3,0.6 L0,0.38 L0.38,0.35 Z");

        public static Geometry Circle { get; } = new EllipseGeometry(new Xamarin.Forms.Point(0.5, 0.5), 0.5, 0.5);

        public static Geometry Diamond { get; } = Parse("M0.5,0 L1,0.5 L0.5,1 L0,0.5 Z");

        public static Geometry Heart { get; } = Parse("M0.5,1 L0.08,0.55 C-0.1,0.3 0.1,0 0.3,0.05 C0.4,0.08 0.47,0.15 0.5,0.25 C0.53,0.15 0.6,0.08 0.7,0.05 C0.9,0 1.1,0.3 0.92,0.55 Z");

        private static Geometry Parse(string data) => (Geometry)new PathGeometryConverter().ConvertFromInvariantString(data);
    }
}
