// Stand-in for the controls' library (which cannot be had): the look of a picker's popup: its
// header and its accept and cancel buttons. It holds the styles and the header's text.
using Xamarin.Forms;

namespace Telerik.XamarinForms.Input
{
    public class PickerPopupSelectorSettings : BindableObject
    {
        public static readonly BindableProperty HeaderLabelTextProperty =
            BindableProperty.Create(nameof(HeaderLabelText), typeof(string), typeof(PickerPopupSelectorSettings));

        public string HeaderLabelText
        {
            get { return (string)this.GetValue(HeaderLabelTextProperty); }
            set { this.SetValue(HeaderLabelTextProperty, value); }
        }

        public Style HeaderLabelStyle { get; set; }

        public Style AcceptButtonStyle { get; set; }

        public Style CancelButtonStyle { get; set; }
    }
}
