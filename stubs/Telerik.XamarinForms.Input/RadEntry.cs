// Stand-in for the controls' library (which cannot be had): a text entry with a watermark and a
// border style; it edits its text as a Xamarin.Forms entry does, and keeps no more of it than
// MaxLength allows.
using Xamarin.Forms;

namespace Telerik.XamarinForms.Input
{
    public class RadEntry : Entry
    {
        public static readonly BindableProperty WatermarkTextProperty =
            BindableProperty.Create(nameof(WatermarkText), typeof(string), typeof(RadEntry));

        public static readonly BindableProperty BorderStyleProperty =
            BindableProperty.Create(nameof(BorderStyle), typeof(BorderStyle), typeof(RadEntry));

        public static readonly BindableProperty WatermarkTextColorProperty =
            BindableProperty.Create(nameof(WatermarkTextColor), typeof(Color), typeof(RadEntry), Color.Default);

        public static readonly BindableProperty PaddingProperty =
            BindableProperty.Create(nameof(Padding), typeof(Thickness), typeof(RadEntry), default(Thickness));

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

        public Color WatermarkTextColor
        {
            get { return (Color)this.GetValue(WatermarkTextColorProperty); }
            set { this.SetValue(WatermarkTextColorProperty, value); }
        }

        public Thickness Padding
        {
            get { return (Thickness)this.GetValue(PaddingProperty); }
            set { this.SetValue(PaddingProperty, value); }
        }

        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
            if ((propertyName == TextProperty.PropertyName || propertyName == MaxLengthProperty.PropertyName)
                && this.MaxLength >= 0 && this.Text != null && this.Text.Length > this.MaxLength)
            {
                this.Text = this.Text.Substring(0, this.MaxLength);
            }
        }
    }
}
