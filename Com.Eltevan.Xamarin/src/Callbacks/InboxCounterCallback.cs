/*
 * Abstract callback for InboxCounters with a code-and-message failure path, which
 * IInbox.GetMessageCount's single Action lacks.
 */
using System;

namespace Com.Eltevan.Xamarin.Callbacks
{
    public abstract class InboxCounterCallback
    {
        public abstract void OnSuccess(Com.Eltevan.Xamarin.Models.InboxCounters inboxCounter);
        public abstract void OnFail(int code, String message);
    }
}
