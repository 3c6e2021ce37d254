/*
 * Builds a one-page PDF with PDFsharp, saves it in app data and opens it in the platform's viewer.
 * When editing is restricted, it also sets an owner password, permission flags mapped from the
 * pickers' strings, and the chosen encryption. The selection properties hold display strings, and
 * Write compares them with the private constants, so the pickers' lists and those constants must
 * stay identical. Export stops with an alert if restrictions are on and no password was entered.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Input;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using PdfSharp.Pdf.Security;
using TORRIVEX.Examples.WordsProcessingControl.NumberingFieldsExample;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace TORRIVEX.Examples.PdfProcessingControl.PermissionsAndEncryptionExample
{
    public class PermissionsAndEncryptionViewModel : ViewModelBase
    {
        private const string PrintingNone = "None";
        private const string PrintingLow = "Low Resolution (150 dpi)";
        private const string PrintingHigh = "High Resolution";
        private const string ChangesNone = "None";
        private const string ChangesPages = "Inserting, deleting and rotating pages";
        private const string ChangesForms = "Filling in form fields and signing";
        private const string ChangesComments = "Commenting, filling in form fields and signing";
        private const string ChangesAny = "Any except extracting pages";

        /// <summary>
        /// EncryptionTypes copies these keys to fill the picker, and the constructor's default is
        /// the key at index 2 of that copy.
        /// </summary>
        private static readonly Dictionary<string, PdfDefaultEncryption> Encryptions = new Dictionary<string, PdfDefaultEncryption>
        {
            ["RC4 40-bit (Acrobat 3.0 and later)"] = PdfDefaultEncryption.V2With40Bits,
            ["RC4 128-bit (Acrobat 5.0 and later)"] = PdfDefaultEncryption.V2With128Bits,
            ["AES 128-bit (Acrobat 7.0 and later)"] = PdfDefaultEncryption.V4UsingAES,
            ["AES 256-bit (Acrobat X and later)"] = PdfDefaultEncryption.V5
        };

        private bool isEditingRestricted;
        private string printingPermissionTypeSelection;
        private string changingPermissionTypeSelection;
        private bool isCopyingRestricted;
        private bool isAccessibilityCopyingRestricted;
        private string password;
        private string encryptionTypeSelection;

        public PermissionsAndEncryptionViewModel()
        {
            // The defaults are high-resolution printing and no changes, so turning restrictions on
            // without touching the pickers still allows full printing.
            this.PrintingPermissionTypes = new[] { PrintingNone, PrintingLow, PrintingHigh };
            this.ChangingPermissionTypes = new[] { ChangesNone, ChangesPages, ChangesForms, ChangesComments, ChangesAny };
            this.EncryptionTypes = new List<string>(Encryptions.Keys);
            this.printingPermissionTypeSelection = PrintingHigh;
            this.changingPermissionTypeSelection = ChangesNone;
            this.encryptionTypeSelection = this.EncryptionTypes[2];
            this.ExportCommand = new Command(async () =>
            {
                // A password is needed only while restrictions are on; without one, the alert
                // shows and no file is written.
                if (this.IsEditingRestricted && string.IsNullOrEmpty(this.Password))
                {
                    await Application.Current.MainPage.DisplayAlert("Export", "Enter a password that guards the permission settings.", "OK");
                    return;
                }

                var path = Path.Combine(FileSystem.AppDataDirectory, "PermissionsAndEncryption.pdf");
                this.Write(path);
                await Launcher.OpenAsync(new OpenFileRequest(Path.GetFileName(path), new ReadOnlyFile(path)));
            });
        }

        public bool IsEditingRestricted
        {
            get { return this.isEditingRestricted; }
            set { this.UpdateValue(ref this.isEditingRestricted, value); }
        }

        public IList<string> PrintingPermissionTypes { get; }

        public string PrintingPermissionTypeSelection
        {
            get { return this.printingPermissionTypeSelection; }
            set { this.UpdateValue(ref this.printingPermissionTypeSelection, value); }
        }

        public IList<string> ChangingPermissionTypes { get; }

        public string ChangingPermissionTypeSelection
        {
            get { return this.changingPermissionTypeSelection; }
            set { this.UpdateValue(ref this.changingPermissionTypeSelection, value); }
        }

        /// <summary>
        /// Bound to the "Enable copying of text, images, and other content" box: true lets the
        /// reader copy content.
        /// </summary>
        public bool IsCopyingRestricted
        {
            get { return this.isCopyingRestricted; }
            set { this.UpdateValue(ref this.isCopyingRestricted, value); }
        }

        /// <summary>
        /// Bound to the "Enable text access for screen reading devices" box, which counts only while
        /// copying is not enabled (copying includes it).
        /// </summary>
        public bool IsAccessibilityCopyingRestricted
        {
            get { return this.isAccessibilityCopyingRestricted; }
            set { this.UpdateValue(ref this.isAccessibilityCopyingRestricted, value); }
        }

        public string Password
        {
            get { return this.password; }
            set { this.UpdateValue(ref this.password, value); }
        }

        public IList<string> EncryptionTypes { get; }

        public string EncryptionTypeSelection
        {
            get { return this.encryptionTypeSelection; }
            set { this.UpdateValue(ref this.encryptionTypeSelection, value); }
        }

        public ICommand ExportCommand { get; }

        private void Write(string path)
        {
            FontsProvider.Register();
            using (var document = new PdfDocument())
            {
                var page = document.AddPage();
                using (var graphics = XGraphics.FromPdfPage(page))
                {
                    graphics.DrawString("Permissions and Encryption", new XFont("Arial", 20, XFontStyleEx.Bold), XBrushes.Black, 56, 80);
                    graphics.DrawString("What a reader may do with this document is set by its author.", new XFont("Arial", 12), XBrushes.Black, 56, 120);
                }

                // With restrictions off, the document is saved with no password, permissions or
                // encryption.
                if (this.IsEditingRestricted)
                {
                    var security = document.SecuritySettings;
                    security.OwnerPassword = this.Password;
                    // For printing, "None" clears both flags, "Low" allows printing but not full
                    // quality, and "High" allows both.
                    security.PermitPrint = this.PrintingPermissionTypeSelection != PrintingNone;
                    security.PermitFullQualityPrint = this.PrintingPermissionTypeSelection == PrintingHigh;
                    var changes = this.ChangingPermissionTypeSelection;
                    // The change levels map to sets of flags. For example, the commenting level
                    // turns on form filling and annotations but not assembly or modification. Only
                    // "Any except extracting pages" turns on all four flags.
                    security.PermitAssembleDocument = changes == ChangesPages || changes == ChangesAny;
                    security.PermitFormsFill = changes == ChangesForms || changes == ChangesComments || changes == ChangesAny;
                    security.PermitAnnotations = changes == ChangesComments || changes == ChangesAny;
                    security.PermitModifyDocument = changes == ChangesAny;

                    // PDFsharp 6.2.4 has no switch for screen readers' access (/P bit 10): as PDF 2.0
                    // asks of writers, it sets that bit on every save, even where the handler's own /P
                    // entry clears it, so IsAccessibilityCopyingRestricted cannot withdraw it (README).
                    security.PermitExtractContent = this.IsCopyingRestricted;
                    // A null selection becomes an empty key, so TryGetValue never throws, and an
                    // unknown or missing choice simply skips SetEncryption.
                    if (Encryptions.TryGetValue(this.EncryptionTypeSelection ?? "", out var encryption))
                    {
                        document.SecurityHandler.SetEncryption(encryption);
                    }
                }

                // Save writes the password, permissions and encryption set above into the file.
                document.Save(path);
            }
        }
    }
}
