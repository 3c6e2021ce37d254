// Stand-in for the controls' library (which cannot be had): a rating made of shapes; its value is
// the number of shapes the user tapped up to. It holds its shape and colours and draws nothing.
using Telerik.XamarinForms.Common;
using Xamarin.Forms;

namespace Telerik.XamarinForms.Input
{
    public class RadShapeRating : View
    {
        public static readonly BindableProperty ValueProperty =
            BindableProperty.Create(nameof(Value), typeof(double), typeof(RadShapeRating), 0d, BindingMode.TwoWay, coerceValue: (b, v) => System.Math.Max(0d, System.Math.Min((double)v, ((RadShapeRating)b).ItemsCount)));

        public static readonly BindableProperty ItemsCountProperty =
            BindableProperty.Create(nameof(ItemsCount), typeof(int), typeof(RadShapeRating), 5);

        public static readonly BindableProperty ItemShapeProperty =
            BindableProperty.Create(nameof(ItemShape), typeof(RadPathGeometry), typeof(RadShapeRating), Geometries.Star);

        public static readonly BindableProperty ItemFillProperty =
            BindableProperty.Create(nameof(ItemFill), typeof(Color), typeof(RadShapeRating), Color.Default);

        public static readonly BindableProperty SelectedItemFillProperty =
            BindableProperty.Create(nameof(SelectedItemFill), typeof(Color), typeof(RadShapeRating), Color.Default);

        public static readonly BindableProperty ItemStrokeThicknessProperty =
            BindableProperty.Create(nameof(ItemStrokeThickness), typeof(double), typeof(RadShapeRating), 1d);

        public static readonly BindableProperty SelectedItemStrokeThicknessProperty =
            BindableProperty.Create(nameof(SelectedItemStrokeThickness), typeof(double), typeof(RadShapeRating), 1d);

        public static readonly BindableProperty ItemsSpacingProperty =
            BindableProperty.Create(nameof(ItemsSpacing), typeof(double), typeof(RadShapeRating), 0d);

        /// <summary>
        /// Nothing in this stub sets Value from a tap, unlike the library, where tapping a shape
        /// sets the rating; here only code or a binding changes it, clamped to 0 through
        /// ItemsCount.
        /// </summary>
        public double Value
        {
            get { return (double)this.GetValue(ValueProperty); }
            set { this.SetValue(ValueProperty, value); }
        }

        public int ItemsCount
        {
            get { return (int)this.GetValue(ItemsCountProperty); }
            set { this.SetValue(ItemsCountProperty, value); }
        }

        public RadPathGeometry ItemShape
        {
            get { return (RadPathGeometry)this.GetValue(ItemShapeProperty); }
            set { this.SetValue(ItemShapeProperty, value); }
        }

        public Color ItemFill
        {
            get { return (Color)this.GetValue(ItemFillProperty); }
            set { this.SetValue(ItemFillProperty, value); }
        }

        public Color SelectedItemFill
        {
            get { return (Color)this.GetValue(SelectedItemFillProperty); }
            set { this.SetValue(SelectedItemFillProperty, value); }
        }

        public double ItemStrokeThickness
        {
            get { return (double)this.GetValue(ItemStrokeThicknessProperty); }
            set { this.SetValue(ItemStrokeThicknessProperty, value); }
        }

        public double SelectedItemStrokeThickness
        {
            get { return (double)this.GetValue(SelectedItemStrokeThicknessProperty); }
            set { this.SetValue(SelectedItemStrokeThicknessProperty, value); }
        }

        public double ItemsSpacing
        {
            get { return (double)this.GetValue(ItemsSpacingProperty); }
            set { this.SetValue(ItemsSpacingProperty, value); }
        }
    }
}
