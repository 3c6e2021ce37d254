// Stand-in for the controls' library (which cannot be had): a financial series drawn as open-high-low-close bars.
using Xamarin.Forms;

namespace Telerik.XamarinForms.Chart
{
    public class OhlcSeries : OhlcSeriesBase
    {
    }
}
