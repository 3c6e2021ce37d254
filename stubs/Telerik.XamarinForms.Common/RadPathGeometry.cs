// Stand-in for the controls' library (which cannot be had): a path geometry, figures in relative
// coordinates (0 to 1 across the shape's box).
using System.Collections.Generic;
using Xamarin.Forms;

namespace Telerik.XamarinForms.Common
{
    [ContentProperty(nameof(Figures))]
    public class RadPathGeometry
    {
        public IList<RadPathFigure> Figures { get; } = new List<RadPathFigure>();
    }
}
