// Stand-in for the controls' library (which cannot be had): the encoding a QR code writes its text in.
namespace Telerik.XamarinForms.Barcode
{
    public enum CodeMode
    {
        Byte,
        Alphanumeric,
        Numeric,
        Kanji
    }
}
