// Stand-in for the controls' library (which cannot be had): a brush whose colours sweep round
// Center through its stops (offsets in degrees). It paints nothing.
using System.Collections.Generic;
using Xamarin.Forms;

namespace Telerik.XamarinForms.Common
{
    [ContentProperty(nameof(GradientStops))]
    public class RadSweepGradientBrush : Brush
    {
        public Point Center { get; set; }

        public IList<RadSweepGradientStop> GradientStops { get; } = new List<RadSweepGradientStop>();

        public override bool IsEmpty => this.GradientStops.Count == 0;
    }
}
