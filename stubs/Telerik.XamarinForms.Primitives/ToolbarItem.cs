// Stand-in for the controls' library (which cannot be had): an item of a toolbar.
namespace Telerik.XamarinForms.Primitives
{
    public class ToolbarItem : ToolbarItemBase
    {
    }
}
