// Stand-in for the controls' library (which cannot be had): how much of a QR code may be lost and still read: L about 7%, M 15%, Q 25%, H 30%.
namespace Telerik.XamarinForms.Barcode
{
    public enum ErrorCorrectionLevel
    {
        L,
        M,
        Q,
        H
    }
}
