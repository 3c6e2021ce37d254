using Telerik.XamarinForms.Primitives;
using Xamarin.Forms;

namespace TORRIVEX.Examples.BadgeViewControl.IntegrationExample
{
    /// <summary>
    /// A message of the inbox; an unread one is bold and shows its badge.
    /// </summary>
    public class InboxMessage
    {
        public string Sender { get; set; }

        public string TimeSended { get; set; }

        public string Title { get; set; }

        public string Content { get; set; }

        public bool IsUnread { get; set; }

        public FontAttributes HighlightedText => this.IsUnread ? FontAttributes.Bold : FontAttributes.None;

        public BadgeVisibility BadgeVisibility => this.IsUnread ? BadgeVisibility.Visible : BadgeVisibility.Hidden;
    }
}
