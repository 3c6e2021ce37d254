// Stand-in for the controls' library (which cannot be had): a layer of a map.
using Xamarin.Forms;

namespace Telerik.XamarinForms.Map
{
    public abstract class MapLayer : View
    {
    }
}
