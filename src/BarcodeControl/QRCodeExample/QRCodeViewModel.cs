/*
 * Holds the QR code's text and encoding options as properties set through UpdateValue, along with
 * IsValid and ErrorMessage, which the code writes back. The option lists are built once: versions
 * 0 to 40 and every value of each encoding enum. None of the setters checks another setting, so an
 * unworkable combination shows up only in IsValid and ErrorMessage.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Telerik.XamarinForms.Barcode;

namespace TORRIVEX.Examples.BarcodeControl.QRCodeExample
{
    /// <summary>
    /// The text and the options of the QR code: QRCodeView shows the code, and
    /// QRCodeConfigurationView, opened from the app bar, edits them. The code reports back whether
    /// it can carry the text with these options, and if not, why.
    /// </summary>
    public class QRCodeViewModel : ViewModelBase
    {
        private string value = "https://www.example.com";
        /// <summary>
        /// False until the code reports back.
        /// </summary>
        private bool isValid;
        private string errorMessage;
        /// <summary>
        /// 0, the version that leaves the choice to the code.
        /// </summary>
        private int version;
        private CodeMode codeMode = CodeMode.Byte;
        private ErrorCorrectionLevel ecl = ErrorCorrectionLevel.M;
        private ECIMode eciMode = ECIMode.UTF8;
        private FNC1Mode fnc1Mode = FNC1Mode.None;
        /// <summary>
        /// Null until set.
        /// </summary>
        private string applicationIndicator;

        /// <summary>
        /// 0 lets the code take the smallest version that fits the text.
        /// </summary>
        public List<int> Versions { get; } = Enumerable.Range(0, 41).ToList();

        /// <summary>
        /// Enum.GetValues lists each declared value; Cast turns the untyped array into the enum
        /// type for the list.
        /// </summary>
        public List<CodeMode> CodeModes { get; } = Enum.GetValues(typeof(CodeMode)).Cast<CodeMode>().ToList();

        public List<ErrorCorrectionLevel> ErrorCorrectionLevels { get; } = Enum.GetValues(typeof(ErrorCorrectionLevel)).Cast<ErrorCorrectionLevel>().ToList();

        public List<ECIMode> ECIModes { get; } = Enum.GetValues(typeof(ECIMode)).Cast<ECIMode>().ToList();

        public List<FNC1Mode> FNC1Modes { get; } = Enum.GetValues(typeof(FNC1Mode)).Cast<FNC1Mode>().ToList();

        public string Value
        {
            get { return this.value; }
            set { this.UpdateValue(ref this.value, value); }
        }

        /// <summary>
        /// Public setter, so the code can report through a two-way binding.
        /// </summary>
        public bool IsValid
        {
            get { return this.isValid; }
            set { this.UpdateValue(ref this.isValid, value); }
        }

        public string ErrorMessage
        {
            get { return this.errorMessage; }
            set { this.UpdateValue(ref this.errorMessage, value); }
        }

        public int Version
        {
            get { return this.version; }
            set { this.UpdateValue(ref this.version, value); }
        }

        public CodeMode CodeMode
        {
            get { return this.codeMode; }
            set { this.UpdateValue(ref this.codeMode, value); }
        }

        public ErrorCorrectionLevel ECL
        {
            get { return this.ecl; }
            set { this.UpdateValue(ref this.ecl, value); }
        }

        public ECIMode ECIMode
        {
            get { return this.eciMode; }
            set { this.UpdateValue(ref this.eciMode, value); }
        }

        public FNC1Mode FNC1Mode
        {
            get { return this.fnc1Mode; }
            set { this.UpdateValue(ref this.fnc1Mode, value); }
        }

        /// <summary>
        /// Stored as given, whatever FNC1Mode is chosen.
        /// </summary>
        public string ApplicationIndicator
        {
            get { return this.applicationIndicator; }
            set { this.UpdateValue(ref this.applicationIndicator, value); }
        }
    }
}
