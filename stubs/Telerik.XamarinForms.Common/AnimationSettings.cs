// Stand-in for the controls' library (which cannot be had): whether and how a control animates its changes.
using Xamarin.Forms;

namespace Telerik.XamarinForms.Common
{
    public class AnimationSettings : BindableObject
    {
        public static readonly BindableProperty EnabledProperty =
            BindableProperty.Create(nameof(Enabled), typeof(bool), typeof(AnimationSettings), true);

        public bool Enabled
        {
            get { return (bool)this.GetValue(EnabledProperty); }
            set { this.SetValue(EnabledProperty, value); }
        }
    }
}
