// Stand-in for the controls' library (which cannot be had): the header of a picker's popup, styled
// by the app. It draws nothing.
using Xamarin.Forms;

namespace Telerik.XamarinForms.Input
{
    public class PickerPopupHeaderView : ContentView
    {
    }
}
