// Stand-in for the controls' library (which cannot be had): shows the values under a finger held on a chart.
using Xamarin.Forms;

namespace Telerik.XamarinForms.Chart
{
    public class ChartTrackBallBehavior : ChartBehavior
    {
        public static readonly BindableProperty ShowTrackInfoProperty =
            BindableProperty.Create(nameof(ShowTrackInfo), typeof(bool), typeof(ChartTrackBallBehavior));

        public bool ShowTrackInfo
        {
            get { return (bool)this.GetValue(ShowTrackInfoProperty); }
            set { this.SetValue(ShowTrackInfoProperty, value); }
        }
    }
}
