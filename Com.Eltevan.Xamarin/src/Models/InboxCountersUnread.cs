/*
 * An unread count, with its last access time kept as a string.
 */
using System;

namespace Com.Eltevan.Xamarin.Models
{
    public class InboxCountersUnread
    {
        public String lastAccess { get; set; }
        public int count { get; set; }
    }
}
