/*
 * One inbox entry with a string id, sent time and status, numeric sending and campaign ids, and a
 * read flag that defaults to false.
 */
using System;

namespace Com.Eltevan.Xamarin.Models
{
    public class InboxNotifications
    {
        public String id { get; set; }
        public String sentAt { get; set; }
        public String status { get; set; }
        public int sendingId { get; set; }
        public int campaignId { get; set; }
        public bool read { get; set; }
    }
}
