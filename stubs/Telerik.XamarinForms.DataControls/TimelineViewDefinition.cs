// Stand-in for the controls' library (which cannot be had): how a schedule lays out a day: the
// templates of its day headers and group headers and where group headers sit. It holds them.
using Xamarin.Forms;

namespace Telerik.XamarinForms.DataControls
{
    public enum GroupHeaderPosition
    {
        Top,
        Left
    }

    public class TimelineViewDefinition : BindableObject
    {
        public DataTemplate DayHeaderTemplate { get; set; }

        public DataTemplate GroupHeaderTemplate { get; set; }

        public GroupHeaderPosition GroupHeaderPosition { get; set; }
    }
}
