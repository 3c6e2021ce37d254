using System.Collections.ObjectModel;
using Telerik.XamarinForms.DataControls;

namespace TORRIVEX.Views
{
    /// <summary>
    /// The list of a schedule (TRadScheduleView): its rows, and the group descriptions
    /// (ItemsSourceGroupDescription, ...) the rows are made from.
    /// </summary>
    public class ScheduleListView : RadListView
    {
        public ObservableCollection<object> GroupOptions { get; } = new ObservableCollection<object>();
    }
}
