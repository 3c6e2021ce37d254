// Stand-in for the controls' library (which cannot be had): the character set a QR code declares for its text.
namespace Telerik.XamarinForms.Barcode
{
    public enum ECIMode
    {
        None,
        ISO8859_1,
        UTF8
    }
}
