// Stand-in for the controls' library (which cannot be had): the text of a tree node.
using Xamarin.Forms;

namespace Telerik.XamarinForms.DataControls.TreeView
{
    public class ItemText : Label
    {
    }
}
