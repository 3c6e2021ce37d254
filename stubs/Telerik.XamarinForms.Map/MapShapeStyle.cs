// Stand-in for the controls' library (which cannot be had): how a shape is filled and stroked.
using Xamarin.Forms;

namespace Telerik.XamarinForms.Map
{
    public class MapShapeStyle : BindableObject
    {
        public static readonly BindableProperty FillColorProperty =
            BindableProperty.Create(nameof(FillColor), typeof(Color), typeof(MapShapeStyle), Color.Default);

        public static readonly BindableProperty StrokeColorProperty =
            BindableProperty.Create(nameof(StrokeColor), typeof(Color), typeof(MapShapeStyle), Color.Default);

        public static readonly BindableProperty StrokeWidthProperty =
            BindableProperty.Create(nameof(StrokeWidth), typeof(double), typeof(MapShapeStyle));

        public Color FillColor
        {
            get { return (Color)this.GetValue(FillColorProperty); }
            set { this.SetValue(FillColorProperty, value); }
        }

        public Color StrokeColor
        {
            get { return (Color)this.GetValue(StrokeColorProperty); }
            set { this.SetValue(StrokeColorProperty, value); }
        }

        public double StrokeWidth
        {
            get { return (double)this.GetValue(StrokeWidthProperty); }
            set { this.SetValue(StrokeWidthProperty, value); }
        }
    }
}
