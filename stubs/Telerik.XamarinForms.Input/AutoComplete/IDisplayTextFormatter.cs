// Stand-in for the controls' library (which cannot be had): turns a chosen item into the text an
// auto-complete view shows for it.
namespace Telerik.XamarinForms.Input.AutoComplete
{
    public interface IDisplayTextFormatter
    {
        string FormatText(object item);
    }
}
