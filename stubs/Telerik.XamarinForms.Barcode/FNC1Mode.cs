// Stand-in for the controls' library (which cannot be had): whether a QR code marks its data as GS1 (first position) or as an industry's format named by the application indicator (second position).
namespace Telerik.XamarinForms.Barcode
{
    public enum FNC1Mode
    {
        None,
        FirstPosition,
        SecondPosition
    }
}
