// Stand-in for the controls' library (which cannot be had): a text input with a watermark; it holds
// and edits its text as a Xamarin.Forms entry does.
using Xamarin.Forms;

namespace Telerik.XamarinForms.Input
{
    public class RadEntry : Entry
    {
        public static readonly BindableProperty WatermarkTextProperty =
            BindableProperty.Create(nameof(WatermarkText), typeof(string), typeof(RadEntry));

        public static readonly BindableProperty WatermarkTextColorProperty =
            BindableProperty.Create(nameof(WatermarkTextColor), typeof(Color), typeof(RadEntry), Color.Default);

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
    }
}
