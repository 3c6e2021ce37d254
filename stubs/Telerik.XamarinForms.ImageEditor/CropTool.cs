// Stand-in for the controls' library (which cannot be had): the crop tool of an image editor; it
// holds the shape the picture is cut to, and that shape's width to height (NaN: any).
using Xamarin.Forms;
using Xamarin.Forms.Shapes;

namespace Telerik.XamarinForms.ImageEditor
{
    public class CropTool : BindableObject
    {
        public static readonly BindableProperty GeometryProperty =
            BindableProperty.Create(nameof(Geometry), typeof(Geometry), typeof(CropTool), new RectangleGeometry(new Rect(0, 0, 1, 1)));

        public static readonly BindableProperty AspectRatioProperty =
            BindableProperty.Create(nameof(AspectRatio), typeof(double), typeof(CropTool), double.NaN);

        public Geometry Geometry
        {
            get { return (Geometry)this.GetValue(GeometryProperty); }
            set { this.SetValue(GeometryProperty, value); }
        }

        public double AspectRatio
        {
            get { return (double)this.GetValue(AspectRatioProperty); }
            set { this.SetValue(AspectRatioProperty, value); }
        }
    }
}
