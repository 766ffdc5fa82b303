/*
 * Turns native init events into calls on the portable callback kept in the callback field. Each
 * override does nothing when that field is null. Devices are converted through
 * DeviceCallback.DeviceToDevice. Both OnErrorInitialized overloads pass on only a message string.
 */
using System.Linq;
using Android.Content;
using Com.Eltevan.Android.Commons.Models;
using Com.Eltevan.Android.Push.Models;

namespace Com.Eltevan.Xamarin.Android.Callbacks
{
    /// <summary>
    /// Hands the native init events on to the portable callback; the permissions go on as their
    /// Java text and the devices as the shared model.
    /// </summary>
    public class InitCallBack : Com.Eltevan.Android.Push.Callbacks.InitCallBack
    {
        private Com.Eltevan.Xamarin.Callbacks.InitCallback callback;

        public InitCallBack(Context context, Com.Eltevan.Xamarin.Callbacks.InitCallback callback) : base(context)
        {
            this.callback = callback;
        }

        public override void OnEltevanInitialized(Permission[] permissions, Com.Eltevan.Android.Push.Models.Device device)
        {
            if (callback != null)
            {
                // A null permissions array is passed on as null, and a null element becomes a null
                // string. Otherwise, two permissions give a two-string array in the same order.
                callback.OnEltevanInitialized(permissions?.Select(permission => permission?.ToString()).ToArray(), DeviceCallback.DeviceToDevice(device));
            }
        }

        public override void OnNewUserRegistered(Com.Eltevan.Android.Push.Models.Device device)
        {
            if (callback != null)
            {
                callback.OnNewUserRegistered(DeviceCallback.DeviceToDevice(device));
            }
        }

        public override void OnErrorInitialized(ErrorModel error)
        {
            if (callback != null)
            {
                callback.OnErrorInitialized(error.ErrorMessage.GetErrorMessage());
            }
        }

        /// <summary>
        /// errorId and descriptionMessage are dropped here, so the portable side gets only the
        /// message, just as with the ErrorModel overload.
        /// </summary>
        public override void OnErrorInitialized(int errorId, string errorMessage, string descriptionMessage)
        {
            if (callback != null)
            {
                callback.OnErrorInitialized(errorMessage);
            }
        }
    }
}
