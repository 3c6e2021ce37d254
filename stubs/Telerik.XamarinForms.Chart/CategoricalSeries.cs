// Stand-in for the controls' library (which cannot be had): a series whose points have a category and a value.
using Xamarin.Forms;

namespace Telerik.XamarinForms.Chart
{
    /// <summary>
    /// Nothing reads CategoryBinding, ValueBinding or CombineMode, so no points are plotted or
    /// combined, unlike the library.
    /// </summary>
    public abstract class CategoricalSeries : ChartSeries
    {
        public static readonly BindableProperty CategoryBindingProperty =
            BindableProperty.Create(nameof(CategoryBinding), typeof(DataPointBinding), typeof(CategoricalSeries));

        public static readonly BindableProperty ValueBindingProperty =
            BindableProperty.Create(nameof(ValueBinding), typeof(DataPointBinding), typeof(CategoricalSeries));

        public static readonly BindableProperty CombineModeProperty =
            BindableProperty.Create(nameof(CombineMode), typeof(SeriesCombineMode), typeof(CategoricalSeries));

        public DataPointBinding CategoryBinding
        {
            get { return (DataPointBinding)this.GetValue(CategoryBindingProperty); }
            set { this.SetValue(CategoryBindingProperty, value); }
        }

        public DataPointBinding ValueBinding
        {
            get { return (DataPointBinding)this.GetValue(ValueBindingProperty); }
            set { this.SetValue(ValueBindingProperty, value); }
        }

        public SeriesCombineMode CombineMode
        {
            get { return (SeriesCombineMode)this.GetValue(CombineModeProperty); }
            set { this.SetValue(CombineModeProperty, value); }
        }
    }
}
