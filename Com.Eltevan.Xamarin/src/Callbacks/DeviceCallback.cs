/*
 * Abstract callback that delivers a Device on success, as the device calls in IEltevan do, or a
 * code and message on failure.
 */
using System;

namespace Com.Eltevan.Xamarin.Callbacks
{
    public abstract class DeviceCallback
    {
        public abstract void OnSuccess(Com.Eltevan.Xamarin.Models.Device device);
        public abstract void OnFail(int code, String message);
    }
}
