// Stand-in for the controls' library (which cannot be had): a financial series drawn as candlesticks.
using Xamarin.Forms;

namespace Telerik.XamarinForms.Chart
{
    public class CandlestickSeries : OhlcSeriesBase
    {
    }
}
