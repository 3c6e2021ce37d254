// Stand-in for the controls' library (which cannot be had): a badge, a small label with rounded
// corners. It draws nothing.
using Xamarin.Forms;

namespace Telerik.XamarinForms.Primitives
{
    public class Badge : Label
    {
        public static readonly BindableProperty CornerRadiusProperty =
            BindableProperty.Create(nameof(CornerRadius), typeof(Thickness), typeof(Badge));

        public Thickness CornerRadius
        {
            get { return (Thickness)this.GetValue(CornerRadiusProperty); }
            set { this.SetValue(CornerRadiusProperty, value); }
        }
    }
}
