using Xamarin.Forms;

namespace TORRIVEX.Effects
{
    /// <summary>
    /// Resolved by each platform's effect of the same name; a platform without one leaves the
    /// element as it is.
    /// </summary>
    public class BorderEffect : RoutingEffect
    {
        public BorderEffect()
            : base("TORRIVEX.BorderEffect")
        {
        }
    }
}
