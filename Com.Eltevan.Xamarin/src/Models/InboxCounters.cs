/*
 * Inbox totals for clicks, sends and deletions, plus a nested unread count with its last access
 * time.
 */
namespace Com.Eltevan.Xamarin.Models
{
    public class InboxCounters
    {
        public int click { get; set; }
        public int sent { get; set; }
        public int deleted { get; set; }
        public InboxCountersUnread unread { get; set; }
    }
}
