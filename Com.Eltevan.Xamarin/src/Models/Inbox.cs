/*
 * One inbox response with last access as a string, count, page and pageSize. Its IList of
 * InboxNotifications stays null until assigned.
 */
using System;
using System.Collections.Generic;

namespace Com.Eltevan.Xamarin.Models
{
    public class Inbox
    {
        public String last_access { get; set; }
        public int count { get; set; }
        public int page { get; set; }
        public int pageSize { get; set; }
        public IList<InboxNotifications> inboxNotifications { get; set; }
    }   
}
