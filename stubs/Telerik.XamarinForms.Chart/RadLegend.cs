// Stand-in for the controls' library (which cannot be had): the legend of a chart: one entry per series or slice of its provider.
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Xamarin.Forms;

namespace Telerik.XamarinForms.Chart
{
    public class RadLegend : View
    {
        public static readonly BindableProperty LegendProviderProperty =
            BindableProperty.Create(nameof(LegendProvider), typeof(RadChartBase), typeof(RadLegend));

        public static readonly BindableProperty LegendItemFontColorProperty =
            BindableProperty.Create(nameof(LegendItemFontColor), typeof(Color), typeof(RadLegend), Color.Default);

        public static readonly BindableProperty LegendItemFontSizeProperty =
            BindableProperty.Create(nameof(LegendItemFontSize), typeof(double), typeof(RadLegend));

        public static readonly BindableProperty LegendItemIconSizeProperty =
            BindableProperty.Create(nameof(LegendItemIconSize), typeof(Size), typeof(RadLegend));

        public static readonly BindableProperty OrientationProperty =
            BindableProperty.Create(nameof(Orientation), typeof(LegendOrientation), typeof(RadLegend));

        public RadChartBase LegendProvider
        {
            get { return (RadChartBase)this.GetValue(LegendProviderProperty); }
            set { this.SetValue(LegendProviderProperty, value); }
        }

        public Color LegendItemFontColor
        {
            get { return (Color)this.GetValue(LegendItemFontColorProperty); }
            set { this.SetValue(LegendItemFontColorProperty, value); }
        }

        public double LegendItemFontSize
        {
            get { return (double)this.GetValue(LegendItemFontSizeProperty); }
            set { this.SetValue(LegendItemFontSizeProperty, value); }
        }

        public Size LegendItemIconSize
        {
            get { return (Size)this.GetValue(LegendItemIconSizeProperty); }
            set { this.SetValue(LegendItemIconSizeProperty, value); }
        }

        public LegendOrientation Orientation
        {
            get { return (LegendOrientation)this.GetValue(OrientationProperty); }
            set { this.SetValue(OrientationProperty, value); }
        }

        // The entries the phone's stand-in shows: each series by its display name, a pie's slices by their legend titles.
        public IEnumerable ShownItems
        {
            get
            {
                var entries = new List<string>();
                // With no LegendProvider the list stays empty.
                foreach (var series in this.LegendProvider?.Series ?? new ObservableCollection<ChartSeries>())
                {
                    // A pie with a LegendTitleBinding gives one entry per item, or null where the
                    // title is null. Any other series, or a pie without that binding, gives its
                    // DisplayName once.
                    if (series is PieSeries pie && pie.LegendTitleBinding != null)
                    {
                        // A pie with no ItemsSource adds no entries.
                        foreach (var item in pie.ItemsSource ?? new object[0])
                            entries.Add(pie.LegendTitleBinding.GetValue(item)?.ToString());
                    }
                    else
                    {
                        entries.Add(series.DisplayName);
                    }
                }
                return entries;
            }
        }
    }
}
