// Stand-in for the controls' library (which cannot be had): the popup a picker opens: its header,
// its selector and its accept and cancel buttons.
using Xamarin.Forms;

namespace Telerik.XamarinForms.Input
{
    public class PickerPopupContentView : ContentView
    {
    }
}
