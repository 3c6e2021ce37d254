using Telerik.XamarinForms.Common;
using Telerik.XamarinForms.DataControls;
using TORRIVEX.Converters;

namespace TORRIVEX.Examples.PopupControl.ModalExample
{
    /// <summary>
    /// Runs its command with the tapped item of the list it is attached to; it binds against the
    /// list's binding context.
    /// </summary>
    public class ListViewItemTappedBehavior : RadEventToCommandBehavior
    {
        public ListViewItemTappedBehavior()
        {
            this.EventName = nameof(RadListView.ItemTapped);
            this.EventArgsConverter = new ItemTapEventArgsToItem();
        }
    }
}
