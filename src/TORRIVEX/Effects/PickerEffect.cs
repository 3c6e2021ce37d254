using Xamarin.Forms;

namespace TORRIVEX.Effects
{
    /// <summary>
    /// Resolved by each platform's effect of the same name; a platform without one leaves the
    /// picker as it is.
    /// </summary>
    public class PickerEffect : RoutingEffect
    {
        public PickerEffect()
            : base("TORRIVEX.PickerEffect")
        {
        }
    }
}
