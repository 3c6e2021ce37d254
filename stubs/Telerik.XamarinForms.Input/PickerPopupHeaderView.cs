// Stand-in for the controls' library (which cannot be had): the header of a picker's popup.
using Xamarin.Forms;

namespace Telerik.XamarinForms.Input
{
    public class PickerPopupHeaderView : ContentView
    {
    }
}
