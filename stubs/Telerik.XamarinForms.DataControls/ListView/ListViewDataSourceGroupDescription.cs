// Stand-in for the controls' library (which cannot be had): a grouping of a list's data by the key
// the named key selector gives. It holds the name.
using Xamarin.Forms;

namespace Telerik.XamarinForms.DataControls.ListView
{
    public class ListViewDataSourceGroupDescription : BindableObject
    {
        public string KeySelector { get; set; }
    }
}
