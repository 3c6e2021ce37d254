// Stand-in for the controls' library (which cannot be had): the settings of a picker's popup
// (header text and styles). They hold their values.
using Xamarin.Forms;

namespace Telerik.XamarinForms.Input
{
    public class PickerPopupSelectorSettings : BindableObject
    {
        public string HeaderLabelText { get; set; }

        public Style HeaderStyle { get; set; }

        public Style HeaderLabelStyle { get; set; }
    }
}
