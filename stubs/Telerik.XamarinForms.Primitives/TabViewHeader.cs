// Stand-in for the controls' library (which cannot be had): the strip of tab headers, styled by
// the app.
using Xamarin.Forms;

namespace Telerik.XamarinForms.Primitives
{
    public class TabViewHeader : View
    {
        public static readonly BindableProperty ItemSpacingProperty =
            BindableProperty.Create(nameof(ItemSpacing), typeof(double), typeof(TabViewHeader), 0d);

        public double ItemSpacing
        {
            get { return (double)this.GetValue(ItemSpacingProperty); }
            set { this.SetValue(ItemSpacingProperty, value); }
        }
    }
}
