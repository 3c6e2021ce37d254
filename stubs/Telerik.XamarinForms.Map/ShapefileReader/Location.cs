// Stand-in for the controls' library (which cannot be had): a point of a map, by latitude and
// longitude.
namespace Telerik.XamarinForms.ShapefileReader
{
    public struct Location
    {
        public Location(double latitude, double longitude)
        {
            this.Latitude = latitude;
            this.Longitude = longitude;
        }

        public double Latitude { get; }

        public double Longitude { get; }
    }
}
