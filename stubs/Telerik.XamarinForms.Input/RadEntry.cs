// Stand-in for the controls' library (which cannot be had): a text entry with a watermark and a
// border style; it edits its text as a Xamarin.Forms entry does.
using Xamarin.Forms;

namespace Telerik.XamarinForms.Input
{
    public class RadEntry : Entry
    {
        public static readonly BindableProperty WatermarkTextProperty =
            BindableProperty.Create(nameof(WatermarkText), typeof(string), typeof(RadEntry));

        public static readonly BindableProperty BorderStyleProperty =
            BindableProperty.Create(nameof(BorderStyle), typeof(BorderStyle), typeof(RadEntry));

        public string WatermarkText
        {
            get { return (string)this.GetValue(WatermarkTextProperty); }
            set { this.SetValue(WatermarkTextProperty, value); }
        }

        public BorderStyle BorderStyle
        {
            get { return (BorderStyle)this.GetValue(BorderStyleProperty); }
            set { this.SetValue(BorderStyleProperty, value); }
        }

        public static readonly BindableProperty WatermarkTextColorProperty =
            BindableProperty.Create(nameof(WatermarkTextColor), typeof(Color), typeof(RadEntry), Color.Default);

        public Color WatermarkTextColor
        {
            get { return (Color)this.GetValue(WatermarkTextColorProperty); }
            set { this.SetValue(WatermarkTextColorProperty, value); }
        }
    }
}
