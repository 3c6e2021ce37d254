// Stand-in for the controls' library (which cannot be had): whether a barcode fills its space or keeps its module size.
namespace Telerik.XamarinForms.Barcode
{
    public enum SizingMode
    {
        Stretch,
        Manual
    }
}
