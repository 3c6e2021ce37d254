// Stand-in for the controls' library (which cannot be had): a shape read from a shapefile: its
// points and the attributes of its record in the data source.
using System.Collections.Generic;

namespace Telerik.XamarinForms.ShapefileReader
{
    public interface IShape
    {
        IList<Location> Points { get; }

        object GetAttribute(string name);

        void SetAttribute(string name, object value);
    }
}
