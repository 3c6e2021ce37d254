// Stand-in for the controls' library (which cannot be had): the actions of the tree that a user
// command can take over.
namespace Telerik.XamarinForms.DataControls.TreeView.Commands
{
    public enum TreeViewCommandId
    {
        Tap,
        DoubleTap,
        Expand,
        Collapse,
        LoadChildrenOnDemand
    }
}
