// Stand-in for the controls' library (which cannot be had): a series of data points taken from its items. It draws nothing; the phone's stand-in shows the items.
using System.Collections;
using Xamarin.Forms;

namespace Telerik.XamarinForms.Chart
{
    public abstract class ChartSeries : View
    {
        public static readonly BindableProperty ItemsSourceProperty =
            BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(ChartSeries));

        public static readonly BindableProperty DisplayNameProperty =
            BindableProperty.Create(nameof(DisplayName), typeof(string), typeof(ChartSeries));

        public IEnumerable ItemsSource
        {
            get { return (IEnumerable)this.GetValue(ItemsSourceProperty); }
            set { this.SetValue(ItemsSourceProperty, value); }
        }

        public string DisplayName
        {
            get { return (string)this.GetValue(DisplayNameProperty); }
            set { this.SetValue(DisplayNameProperty, value); }
        }
    }
}
