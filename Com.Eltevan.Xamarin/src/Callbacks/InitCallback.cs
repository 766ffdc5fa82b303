using System;

namespace Com.Eltevan.Xamarin.Callbacks
{
    /// <summary>
    /// Errors arrive as a single string here, whereas the Init overloads in IEltevan also pass an
    /// int code.
    /// </summary>
    public abstract class InitCallback
    {
        public abstract void OnEltevanInitialized(String[] permissions, Com.Eltevan.Xamarin.Models.Device device);
        public abstract void OnNewUserRegistered(Com.Eltevan.Xamarin.Models.Device device);
        public abstract void OnErrorInitialized(String error);
    }
}
