// Stand-in for the controls' library (which cannot be had): picks the style of each shape of a layer.
using Xamarin.Forms;

namespace Telerik.XamarinForms.Map
{
    public abstract class MapShapeStyleSelector
    {
        public abstract MapShapeStyle SelectStyle(object shape, BindableObject container);
    }
}
