/*
 * Holds the inbox messages and whether the folder drawer is open. OpenDrawerCommand is the only
 * thing here that changes IsDrawerOpen.
 */
using System.Collections.Generic;
using System.Windows.Input;
using Xamarin.Forms;

namespace TORRIVEX.Examples.BadgeViewControl.IntegrationExample
{
    /// <summary>
    /// The mail inbox and its folder drawer, which the menu button opens.
    /// </summary>
    public class SideDrawerViewModel : ViewModelBase
    {
        private bool isDrawerOpen;

        public SideDrawerViewModel()
        {
            // The command only opens: it always sets IsDrawerOpen to true and has no can-execute
            // condition.
            this.OpenDrawerCommand = new Command(() => this.IsDrawerOpen = true);
            // The first two messages are unread; the third keeps IsUnread at its default of false.
            this.Inbox = new List<InboxMessage>
            {
                new InboxMessage { Sender = "Dana Whitfield", TimeSended = "10:42", Title = "Team lunch", Content = "Shall we meet at noon on Friday?", IsUnread = true },
                new InboxMessage { Sender = "Marco Jensen", TimeSended = "09:15", Title = "Quarterly report", Content = "The figures are ready for review.", IsUnread = true },
                new InboxMessage { Sender = "Lena Okafor", TimeSended = "Yesterday", Title = "Holiday plans", Content = "I will be away the first week of May." },
            };
        }

        public ICommand OpenDrawerCommand { get; }

        public bool IsDrawerOpen
        {
            get { return this.isDrawerOpen; }
            set { this.UpdateValue(ref this.isDrawerOpen, value); }
        }

        /// <summary>
        /// Exposed as IList, filled once and never replaced.
        /// </summary>
        public IList<InboxMessage> Inbox { get; }
    }
}
