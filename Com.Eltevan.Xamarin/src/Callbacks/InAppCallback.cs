/*
 * Abstract callback that yields an InApp on success or a code and message on failure.
 */
using System;

namespace Com.Eltevan.Xamarin.Callbacks
{
    public abstract class InAppCallback
    {
        public abstract void OnSuccess(Com.Eltevan.Xamarin.Models.InApp inApp);
        public abstract void OnFail(int code, String message);
    }
}
