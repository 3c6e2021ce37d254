// Stand-in for the controls' library (which cannot be had): a PDF417 code of a number of rows and an error-correction level (0 to 8).
using System.Collections.Generic;
using Xamarin.Forms;
using ZXing;
using ZXing.Common;
using ZXing.PDF417.Internal;

namespace Telerik.XamarinForms.Barcode
{
    public class PDF417 : SymbologyBase
    {
        public static readonly BindableProperty RowsProperty =
            BindableProperty.Create(nameof(Rows), typeof(int), typeof(PDF417));

        public static readonly BindableProperty ECLevelProperty =
            BindableProperty.Create(nameof(ECLevel), typeof(int), typeof(PDF417), 2);

        public int Rows
        {
            get { return (int)this.GetValue(RowsProperty); }
            set { this.SetValue(RowsProperty, value); }
        }

        public int ECLevel
        {
            get { return (int)this.GetValue(ECLevelProperty); }
            set { this.SetValue(ECLevelProperty, value); }
        }

        public override BitMatrix Encode(string value)
        {
            var hints = new Dictionary<EncodeHintType, object>
            {
                [EncodeHintType.ERROR_CORRECTION] = this.ECLevel
            };
            if (this.Rows > 0)
            {
                hints[EncodeHintType.PDF417_DIMENSIONS] = new Dimensions(1, 30, this.Rows, this.Rows);
            }

            return Encode(value, BarcodeFormat.PDF_417, hints);
        }
    }
}
