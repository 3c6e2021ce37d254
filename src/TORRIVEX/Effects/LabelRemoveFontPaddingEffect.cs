using Xamarin.Forms;

namespace TORRIVEX.Effects
{
    /// <summary>
    /// Resolved by each platform's effect of the same name (it trims the font's own padding around
    /// a label's text); a platform without one leaves the label as it is.
    /// </summary>
    public class LabelRemoveFontPaddingEffect : RoutingEffect
    {
        public LabelRemoveFontPaddingEffect()
            : base("TORRIVEX.LabelRemoveFontPaddingEffect")
        {
        }
    }
}
