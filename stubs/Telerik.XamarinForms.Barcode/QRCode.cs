// Stand-in for the controls' library (which cannot be had): a QR code of a version (0 picks the smallest that fits), an error-correction level, a code mode, a character set and an FNC1 mode.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Xamarin.Forms;
using ZXing;
using ZXing.Common;

namespace Telerik.XamarinForms.Barcode
{
    public class QRCode : SymbologyBase
    {
        public static readonly BindableProperty VersionProperty =
            BindableProperty.Create(nameof(Version), typeof(int), typeof(QRCode));

        public static readonly BindableProperty CodeModeProperty =
            BindableProperty.Create(nameof(CodeMode), typeof(CodeMode), typeof(QRCode));

        public static readonly BindableProperty ErrorCorrectionLevelProperty =
            BindableProperty.Create(nameof(ErrorCorrectionLevel), typeof(ErrorCorrectionLevel), typeof(QRCode));

        public static readonly BindableProperty ECIModeProperty =
            BindableProperty.Create(nameof(ECIMode), typeof(ECIMode), typeof(QRCode));

        public static readonly BindableProperty FNC1ModeProperty =
            BindableProperty.Create(nameof(FNC1Mode), typeof(FNC1Mode), typeof(QRCode));

        public static readonly BindableProperty ApplicationIndicatorProperty =
            BindableProperty.Create(nameof(ApplicationIndicator), typeof(string), typeof(QRCode));

        public int Version
        {
            get { return (int)this.GetValue(VersionProperty); }
            set { this.SetValue(VersionProperty, value); }
        }

        public CodeMode CodeMode
        {
            get { return (CodeMode)this.GetValue(CodeModeProperty); }
            set { this.SetValue(CodeModeProperty, value); }
        }

        public ErrorCorrectionLevel ErrorCorrectionLevel
        {
            get { return (ErrorCorrectionLevel)this.GetValue(ErrorCorrectionLevelProperty); }
            set { this.SetValue(ErrorCorrectionLevelProperty, value); }
        }

        public ECIMode ECIMode
        {
            get { return (ECIMode)this.GetValue(ECIModeProperty); }
            set { this.SetValue(ECIModeProperty, value); }
        }

        public FNC1Mode FNC1Mode
        {
            get { return (FNC1Mode)this.GetValue(FNC1ModeProperty); }
            set { this.SetValue(FNC1ModeProperty, value); }
        }

        public string ApplicationIndicator
        {
            get { return (string)this.GetValue(ApplicationIndicatorProperty); }
            set { this.SetValue(ApplicationIndicatorProperty, value); }
        }

        private const string Alphanumeric = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ $%*+-./:";

        /// <summary>
        /// CodeMode and ApplicationIndicator are only checked here and are not passed to the
        /// encoder, and FNC1 in second position adds no marker to the code; the library encodes in
        /// the chosen mode and writes that indicator.
        /// </summary>
        public override BitMatrix Encode(string value)
        {
            if (this.CodeMode == CodeMode.Numeric && value.Any(c => c < '0' || c > '9'))
            {
                throw new ArgumentException("Numeric mode takes only the digits 0-9.");
            }

            if (this.CodeMode == CodeMode.Alphanumeric && value.Any(c => Alphanumeric.IndexOf(c) < 0))
            {
                throw new ArgumentException("Alphanumeric mode takes only 0-9, A-Z, space and $%*+-./:");
            }

            if (this.CodeMode == CodeMode.Kanji && value.Any(c => c < 0x3000))
            {
                throw new ArgumentException("Kanji mode takes only Kanji characters.");
            }

            if (this.FNC1Mode == FNC1Mode.SecondPosition && !Regex.IsMatch(this.ApplicationIndicator ?? string.Empty, "^([A-Za-z]|[0-9]{2})$"))
            {
                throw new ArgumentException("FNC1 in second position needs an application indicator of one letter or two digits.");
            }

            if (this.ECIMode == ECIMode.ISO8859_1 && value.Any(c => c > 0xFF))
            {
                throw new ArgumentException("ISO 8859-1 cannot carry every character of the value.");
            }

            var hints = new Dictionary<EncodeHintType, object>
            {
                [EncodeHintType.ERROR_CORRECTION] = new[] { ZXing.QrCode.Internal.ErrorCorrectionLevel.L, ZXing.QrCode.Internal.ErrorCorrectionLevel.M, ZXing.QrCode.Internal.ErrorCorrectionLevel.Q, ZXing.QrCode.Internal.ErrorCorrectionLevel.H }[(int)this.ErrorCorrectionLevel],
                [EncodeHintType.GS1_FORMAT] = this.FNC1Mode == FNC1Mode.FirstPosition
            };
            if (this.ECIMode != ECIMode.None)
            {
                hints[EncodeHintType.CHARACTER_SET] = this.ECIMode == ECIMode.UTF8 ? "UTF-8" : "ISO-8859-1";
            }
            else
            {
                hints[EncodeHintType.DISABLE_ECI] = true;
            }

            if (this.Version > 0)
            {
                hints[EncodeHintType.QR_VERSION] = this.Version;
            }

            return Encode(value, BarcodeFormat.QR_CODE, hints);
        }
    }
}
