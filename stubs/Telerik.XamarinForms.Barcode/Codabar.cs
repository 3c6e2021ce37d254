// Stand-in for the controls' library (which cannot be had): a Codabar code, its digits written under it.
using System.Collections.Generic;
using Xamarin.Forms;
using ZXing;
using ZXing.Common;

namespace Telerik.XamarinForms.Barcode
{
    public class Codabar : SymbologyBase
    {
        /// <summary>
        /// Encode ignores AutoChecksum, ShowText, HorizontalTextAlignment and CodeTextSpacing, so
        /// no check character or text is produced, unlike the library, which uses them when it
        /// draws the code.
        /// </summary>
        public static readonly BindableProperty AutoChecksumProperty =
            BindableProperty.Create(nameof(AutoChecksum), typeof(bool), typeof(Codabar));

        public static readonly BindableProperty ShowTextProperty =
            BindableProperty.Create(nameof(ShowText), typeof(bool), typeof(Codabar));

        public static readonly BindableProperty HorizontalTextAlignmentProperty =
            BindableProperty.Create(nameof(HorizontalTextAlignment), typeof(TextAlignment), typeof(Codabar));

        public static readonly BindableProperty CodeTextSpacingProperty =
            BindableProperty.Create(nameof(CodeTextSpacing), typeof(double), typeof(Codabar));

        public bool AutoChecksum
        {
            get { return (bool)this.GetValue(AutoChecksumProperty); }
            set { this.SetValue(AutoChecksumProperty, value); }
        }

        public bool ShowText
        {
            get { return (bool)this.GetValue(ShowTextProperty); }
            set { this.SetValue(ShowTextProperty, value); }
        }

        public TextAlignment HorizontalTextAlignment
        {
            get { return (TextAlignment)this.GetValue(HorizontalTextAlignmentProperty); }
            set { this.SetValue(HorizontalTextAlignmentProperty, value); }
        }

        public double CodeTextSpacing
        {
            get { return (double)this.GetValue(CodeTextSpacingProperty); }
            set { this.SetValue(CodeTextSpacingProperty, value); }
        }

        public override BitMatrix Encode(string value)
        {
            return Encode(value, BarcodeFormat.CODABAR, new Dictionary<EncodeHintType, object>());
        }
    }
}
