// Stand-in for the controls' library (which cannot be had): a box of a map, from its northwest
// corner to its southeast corner.
namespace Telerik.XamarinForms.ShapefileReader
{
    public struct LocationRect
    {
        public LocationRect(Location northwest, Location southeast)
        {
            this.Northwest = northwest;
            this.Southeast = southeast;
        }

        public Location Northwest { get; }

        public Location Southeast { get; }
    }
}
