// Stand-in for the controls' library (which cannot be had): one figure of a path geometry, a start
// point and the segments drawn from it.
using System.Collections.Generic;
using Xamarin.Forms;

namespace Telerik.XamarinForms.Common
{
    [ContentProperty(nameof(Segments))]
    public class RadPathFigure
    {
        public Point StartPoint { get; set; }

        public bool IsClosed { get; set; }

        public IList<RadPathSegment> Segments { get; } = new List<RadPathSegment>();
    }
}
