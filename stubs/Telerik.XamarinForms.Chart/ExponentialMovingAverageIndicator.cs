// Stand-in for the controls' library (which cannot be had): a financial indicator: the exponential moving average of the items' values over its period.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using Xamarin.Forms;

namespace Telerik.XamarinForms.Chart
{
    public class ExponentialMovingAverageIndicator : ChartSeries
    {
        public static readonly BindableProperty CategoryBindingProperty =
            BindableProperty.Create(nameof(CategoryBinding), typeof(DataPointBinding), typeof(ExponentialMovingAverageIndicator));

        public static readonly BindableProperty ValueBindingProperty =
            BindableProperty.Create(nameof(ValueBinding), typeof(DataPointBinding), typeof(ExponentialMovingAverageIndicator));

        public static readonly BindableProperty PeriodProperty =
            BindableProperty.Create(nameof(Period), typeof(int), typeof(ExponentialMovingAverageIndicator));

        public static readonly BindableProperty StrokeProperty =
            BindableProperty.Create(nameof(Stroke), typeof(Color), typeof(ExponentialMovingAverageIndicator), Color.Default);

        public static readonly BindableProperty StrokeThicknessProperty =
            BindableProperty.Create(nameof(StrokeThickness), typeof(double), typeof(ExponentialMovingAverageIndicator));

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

        public int Period
        {
            get { return (int)this.GetValue(PeriodProperty); }
            set { this.SetValue(PeriodProperty, value); }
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

        // The points the phone's stand-in shows instead of the items: one per item, its category and the average up to it.
        public IEnumerable ShownItems
        {
            get
            {
                var points = new List<string>();
                double? average = null;
                // A null ItemsSource gives an empty list.
                foreach (var item in this.ItemsSource ?? new object[0])
                {
                    var value = Convert.ToDouble(this.ValueBinding.GetValue(item), CultureInfo.InvariantCulture);
                    // The first value seeds the average, and each later value moves it
                    // 2/(Period+1) of the way toward itself, so with Period 3 the values 10 and 20
                    // give 10.00 then 15.00.
                    average = average == null ? value : average + (value - average) * 2 / (this.Period + 1);
                    var category = this.CategoryBinding?.GetValue(item);
                    // Dates print as yyyy-MM-dd, and a null category leaves the text before the
                    // colon empty.
                    points.Add(string.Format(CultureInfo.InvariantCulture, "{0}: {1:0.00}", category is DateTime day ? day.ToString("yyyy-MM-dd") : category, average));
                }
                return points;
            }
        }
    }
}
