// Stand-in for the controls' library (which cannot be had): the base view of the pickers, whose
// background the app styles. It draws nothing.
using Xamarin.Forms;

namespace Telerik.XamarinForms.Input
{
    public class PickerContentView : ContentView
    {
    }
}
