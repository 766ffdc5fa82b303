/*
 * Abstract callback that reports a Customer on success or an int code and message on failure;
 * subclasses must override both.
 */
using System;

namespace Com.Eltevan.Xamarin.Callbacks
{
    public abstract class CustomerCallback
    {
        public abstract void OnSuccess(Com.Eltevan.Xamarin.Models.Customer customer);
        public abstract void OnFail(int code, String message);
    }
}
