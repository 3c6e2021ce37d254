// Stand-in for the controls' library (which cannot be had): one figure of a shape: segments drawn on from its start point.
using System.Collections.ObjectModel;
using Xamarin.Forms;

namespace Telerik.XamarinForms.Common
{
    [ContentProperty(nameof(Segments))]
    public class RadPathFigure
    {
        public Point StartPoint { get; set; }

        public ObservableCollection<RadPathSegment> Segments { get; } = new ObservableCollection<RadPathSegment>();
    }
}
