// Stand-in for the controls' library (which cannot be had): a text input with a mask and a
// watermark. It holds its text; it does not apply the mask.
using Xamarin.Forms;

namespace Telerik.XamarinForms.Input
{
    public class RadMaskedInput : Entry
    {
        public static readonly BindableProperty WatermarkTextProperty =
            BindableProperty.Create(nameof(WatermarkText), typeof(string), typeof(RadMaskedInput));

        public static readonly BindableProperty WatermarkTextColorProperty =
            BindableProperty.Create(nameof(WatermarkTextColor), typeof(Color), typeof(RadMaskedInput), Color.Default);

        public static readonly BindableProperty MaskProperty =
            BindableProperty.Create(nameof(Mask), typeof(string), typeof(RadMaskedInput));

        public string WatermarkText
        {
            get { return (string)this.GetValue(WatermarkTextProperty); }
            set { this.SetValue(WatermarkTextProperty, value); }
        }

        public Color WatermarkTextColor
        {
            get { return (Color)this.GetValue(WatermarkTextColorProperty); }
            set { this.SetValue(WatermarkTextColorProperty, value); }
        }

        public string Mask
        {
            get { return (string)this.GetValue(MaskProperty); }
            set { this.SetValue(MaskProperty, value); }
        }
    }
}
