/*
 * Abstract success-or-failure callback: success carries no payload, failure carries an int code
 * and a message, and subclasses must override both.
 */
using System;

namespace Com.Eltevan.Xamarin.Callbacks
{
    public abstract class BaseCallback
    {
        public abstract void OnSuccess();
        public abstract void OnFail(int code, String message);
    }
}
