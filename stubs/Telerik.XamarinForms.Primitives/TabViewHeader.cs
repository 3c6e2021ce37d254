// Stand-in for the controls' library (which cannot be had): the header strip of a tab view. It
// draws nothing.
using Xamarin.Forms;

namespace Telerik.XamarinForms.Primitives
{
    public class TabViewHeader : View
    {
        public static readonly BindableProperty ItemSpacingProperty =
            BindableProperty.Create(nameof(ItemSpacing), typeof(double), typeof(TabViewHeader));

        public static readonly BindableProperty IsScrollableProperty =
            BindableProperty.Create(nameof(IsScrollable), typeof(bool), typeof(TabViewHeader), false);

        public double ItemSpacing
        {
            get { return (double)this.GetValue(ItemSpacingProperty); }
            set { this.SetValue(ItemSpacingProperty, value); }
        }

        public bool IsScrollable
        {
            get { return (bool)this.GetValue(IsScrollableProperty); }
            set { this.SetValue(IsScrollableProperty, value); }
        }
    }
}
