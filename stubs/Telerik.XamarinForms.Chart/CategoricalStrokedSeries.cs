// Stand-in for the controls' library (which cannot be had): a categorical series drawn with a stroke of its own colour.
using Xamarin.Forms;

namespace Telerik.XamarinForms.Chart
{
    public abstract class CategoricalStrokedSeries : CategoricalSeries
    {
        public static readonly BindableProperty StrokeProperty =
            BindableProperty.Create(nameof(Stroke), typeof(Color), typeof(CategoricalStrokedSeries), Color.Default);

        public Color Stroke
        {
            get { return (Color)this.GetValue(StrokeProperty); }
            set { this.SetValue(StrokeProperty, value); }
        }
    }
}
