// Stand-in for the controls' library (which cannot be had): the QR code of a Swiss payment slip: its data begins with the SPC header and is written in UTF-8 at error-correction level M.
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using ZXing;
using ZXing.Common;

namespace Telerik.XamarinForms.Barcode
{
    public class SwissQRCode : SymbologyBase
    {
        public override BitMatrix Encode(string value)
        {
            if (!value.StartsWith("SPC"))
            {
                throw new ArgumentException("The data of a Swiss QR code begins with SPC.");
            }

            var hints = new Dictionary<EncodeHintType, object>
            {
                [EncodeHintType.ERROR_CORRECTION] = ZXing.QrCode.Internal.ErrorCorrectionLevel.M,
                [EncodeHintType.CHARACTER_SET] = "UTF-8"
            };
            return Encode(value, BarcodeFormat.QR_CODE, hints);
        }
    }
}
