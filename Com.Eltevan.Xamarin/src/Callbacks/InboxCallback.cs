/*
 * Abstract callback that delivers an Inbox page on success or a code and message on failure.
 */
using System;

namespace Com.Eltevan.Xamarin.Callbacks
{
    public abstract class InboxCallback
    {
        public abstract void OnSuccess(Com.Eltevan.Xamarin.Models.Inbox inbox);
        public abstract void OnFail(int code, String message);
    }
}
