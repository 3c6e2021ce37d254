// Stand-in for the controls' library (which cannot be had): a Data Matrix code.
using System.Collections.Generic;
using Xamarin.Forms;
using ZXing;
using ZXing.Common;

namespace Telerik.XamarinForms.Barcode
{
    public class DataMatrix : SymbologyBase
    {
        public override BitMatrix Encode(string value)
        {
            return Encode(value, BarcodeFormat.DATA_MATRIX, new Dictionary<EncodeHintType, object>());
        }
    }
}
