using System.Linq;
using Xamarin.Forms;

namespace TORRIVEX.Effects
{
    /// <summary>
    /// Colours a slider's track and thumb; resolved by each platform's effect of the same name, a
    /// platform without one leaves the slider as it is. Set as SliderColorEffect.SliderColor (in a
    /// style, say), it adds itself to the slider with that colour.
    /// </summary>
    public class SliderColorEffect : RoutingEffect
    {
        public SliderColorEffect()
            : base("TORRIVEX.SliderColorEffect")
        {
        }

        public Color Color { get; set; }

        public static readonly BindableProperty SliderColorProperty =
            BindableProperty.CreateAttached("SliderColor", typeof(Color), typeof(SliderColorEffect), Color.Default, propertyChanged: OnSliderColorChanged);

        public static Color GetSliderColor(BindableObject view)
        {
            return (Color)view.GetValue(SliderColorProperty);
        }

        public static void SetSliderColor(BindableObject view, Color value)
        {
            view.SetValue(SliderColorProperty, value);
        }

        private static void OnSliderColorChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var effects = ((Element)bindable).Effects;
            var effect = effects.OfType<SliderColorEffect>().FirstOrDefault();
            if (effect == null)
            {
                effect = new SliderColorEffect();
                effects.Add(effect);
            }

            effect.Color = (Color)newValue;
        }
    }
}
