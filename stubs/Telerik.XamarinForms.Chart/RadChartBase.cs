// Stand-in for the controls' library (which cannot be had): a chart that holds its series and behaviors. It draws nothing: its series are its children, so the phone's stand-in shows their items.
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using Xamarin.Forms;

namespace Telerik.XamarinForms.Chart
{
    public abstract class RadChartBase : Layout<View>
    {
        public RadChartBase()
        {
            this.Series = new ObservableCollection<ChartSeries>();
            this.Series.CollectionChanged += this.OnSeriesChanged;
            this.ChartBehaviors = new ObservableCollection<ChartBehavior>();
        }

        public ObservableCollection<ChartSeries> Series { get; }

        public ObservableCollection<ChartBehavior> ChartBehaviors { get; }

        protected override void LayoutChildren(double x, double y, double width, double height)
        {
        }

        private void OnSeriesChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            this.Children.Clear();
            foreach (var series in this.Series)
            {
                this.Children.Add(series);
            }
        }
    }
}
