// Stand-in for the controls' library (which cannot be had): lets the user pan and zoom a chart.
using Xamarin.Forms;

namespace Telerik.XamarinForms.Chart
{
    /// <summary>
    /// No gesture is handled here, so the chart neither pans nor zooms, unlike the library, which
    /// does in the chosen directions.
    /// </summary>
    public class ChartPanAndZoomBehavior : ChartBehavior
    {
        public static readonly BindableProperty ZoomModeProperty =
            BindableProperty.Create(nameof(ZoomMode), typeof(ChartPanZoomMode), typeof(ChartPanAndZoomBehavior));

        public static readonly BindableProperty PanModeProperty =
            BindableProperty.Create(nameof(PanMode), typeof(ChartPanZoomMode), typeof(ChartPanAndZoomBehavior));

        public static readonly BindableProperty HandleDoubleTapProperty =
            BindableProperty.Create(nameof(HandleDoubleTap), typeof(bool), typeof(ChartPanAndZoomBehavior));

        public ChartPanZoomMode ZoomMode
        {
            get { return (ChartPanZoomMode)this.GetValue(ZoomModeProperty); }
            set { this.SetValue(ZoomModeProperty, value); }
        }

        public ChartPanZoomMode PanMode
        {
            get { return (ChartPanZoomMode)this.GetValue(PanModeProperty); }
            set { this.SetValue(PanModeProperty, value); }
        }

        public bool HandleDoubleTap
        {
            get { return (bool)this.GetValue(HandleDoubleTapProperty); }
            set { this.SetValue(HandleDoubleTapProperty, value); }
        }
    }
}
