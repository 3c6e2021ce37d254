// Stand-in for the controls' library (which cannot be had): the kind of code a barcode draws: it encodes the value, and refuses one it cannot carry.
using System.Collections.Generic;
using Xamarin.Forms;
using ZXing;
using ZXing.Common;

namespace Telerik.XamarinForms.Barcode
{
    public abstract class SymbologyBase : BindableObject
    {
        public static readonly BindableProperty SizingModeProperty =
            BindableProperty.Create(nameof(SizingMode), typeof(SizingMode), typeof(SymbologyBase));

        public SizingMode SizingMode
        {
            get { return (SizingMode)this.GetValue(SizingModeProperty); }
            set { this.SetValue(SizingModeProperty, value); }
        }

        /// <summary>
        /// Encodes the value into the code's modules; throws, with the reason, when the value
        /// cannot be carried.
        /// </summary>
        public abstract BitMatrix Encode(string value);

        protected static BitMatrix Encode(string value, BarcodeFormat format, IDictionary<EncodeHintType, object> hints)
        {
            return new MultiFormatWriter().encode(value, format, 0, 0, hints);
        }
    }
}
