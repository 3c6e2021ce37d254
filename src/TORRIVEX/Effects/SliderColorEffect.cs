using Xamarin.Forms;

namespace TORRIVEX.Effects
{
    /// <summary>
    /// Colours a slider's track and thumb; resolved by each platform's effect of the same name, a
    /// platform without one leaves the slider as it is.
    /// </summary>
    public class SliderColorEffect : RoutingEffect
    {
        public SliderColorEffect()
            : base("TORRIVEX.SliderColorEffect")
        {
        }

        public Color Color { get; set; }
    }
}
