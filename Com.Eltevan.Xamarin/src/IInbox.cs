/*
 * Declares inbox reads. Each method takes one success delegate and no failure delegate, so the
 * signatures offer no error path.
 */
using System;

namespace Com.Eltevan.Xamarin
{
    public interface IInbox
    {
        void GetInbox(Action<Com.Eltevan.Xamarin.Models.Inbox> inboxCallback);

        void GetMessageCount(Action<Com.Eltevan.Xamarin.Models.InboxCounters> inboxCountersCallback);
    }
}
