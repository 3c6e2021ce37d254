// Stand-in for the controls' library (which cannot be had): a check box that holds whether it is
// checked. It draws nothing.
using Xamarin.Forms;

namespace Telerik.XamarinForms.Primitives
{
    public class RadCheckBox : View
    {
        public static readonly BindableProperty IsCheckedProperty =
            BindableProperty.Create(nameof(IsChecked), typeof(bool), typeof(RadCheckBox), false, BindingMode.TwoWay);

        public static readonly BindableProperty CheckedColorProperty =
            BindableProperty.Create(nameof(CheckedColor), typeof(Color), typeof(RadCheckBox), Color.Default);

        public bool IsChecked
        {
            get { return (bool)this.GetValue(IsCheckedProperty); }
            set { this.SetValue(IsCheckedProperty, value); }
        }

        public Color CheckedColor
        {
            get { return (Color)this.GetValue(CheckedColorProperty); }
            set { this.SetValue(CheckedColorProperty, value); }
        }
    }
}
