// Stand-in for the controls' library (which cannot be had): a shape drawn from a path geometry,
// filled and stroked. It draws nothing.
using Telerik.XamarinForms.Common;
using Xamarin.Forms;

namespace Telerik.XamarinForms.Primitives
{
    public class RadPath : View
    {
        public static readonly BindableProperty GeometryProperty =
            BindableProperty.Create(nameof(Geometry), typeof(RadPathGeometry), typeof(RadPath));

        public static readonly BindableProperty FillProperty =
            BindableProperty.Create(nameof(Fill), typeof(Brush), typeof(RadPath));

        public static readonly BindableProperty StrokeProperty =
            BindableProperty.Create(nameof(Stroke), typeof(Color), typeof(RadPath), Color.Default);

        public static readonly BindableProperty StrokeThicknessProperty =
            BindableProperty.Create(nameof(StrokeThickness), typeof(double), typeof(RadPath), 1d);

        public RadPathGeometry Geometry
        {
            get { return (RadPathGeometry)this.GetValue(GeometryProperty); }
            set { this.SetValue(GeometryProperty, value); }
        }

        public Brush Fill
        {
            get { return (Brush)this.GetValue(FillProperty); }
            set { this.SetValue(FillProperty, value); }
        }

        public Color Stroke
        {
            get { return (Color)this.GetValue(StrokeProperty); }
            set { this.SetValue(StrokeProperty, value); }
        }

        public double StrokeThickness
        {
            get { return (double)this.GetValue(StrokeThicknessProperty); }
            set { this.SetValue(StrokeThicknessProperty, value); }
        }
    }
}
