using System.Collections;

namespace TORRIVEX
{
    /// <summary>
    /// A group of a schedule (TORRIVEX.Views.TRadScheduleView): its key and its own items.
    /// </summary>
    public class ItemsSourceGroupDescription
    {
        public object GroupKey { get; set; }

        public IEnumerable ItemsSource { get; set; }
    }
}
