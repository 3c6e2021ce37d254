// Stand-in for the controls' library (which cannot be had): the base of a list's filters; an item
// is shown when every filter passes it.
using Xamarin.Forms;

namespace Telerik.XamarinForms.DataControls.ListView
{
    public abstract class FilterDescriptorBase : BindableObject
    {
        public abstract bool PassesFilter(object item);
    }
}
