using Android.Content;
using Com.Eltevan.Android.Commons.Models;

namespace Com.Eltevan.Xamarin.Android.Callbacks
{
    /// <summary>
    /// Hands the native device result on to the portable callback, converting the native device to
    /// the shared model.
    /// </summary>
    public class DeviceCallback : Com.Eltevan.Android.Push.Callbacks.DeviceCallback
    {
        private Com.Eltevan.Xamarin.Callbacks.DeviceCallback callback;

        public DeviceCallback(Context context, Com.Eltevan.Xamarin.Callbacks.DeviceCallback callback) : base(context)
        {
            this.callback = callback;
        }

        public override void OnFail(ErrorModel error)
        {
            if (callback != null)
            {
                callback.OnFail((int)error.ErrorCode.ErrorId, error.ErrorMessage.GetErrorMessage());
            }
        }

        public override void OnSuccess(Com.Eltevan.Android.Push.Models.Device device)
        {
            if (callback != null)
            {
                callback.OnSuccess(DeviceToDevice(device));
            }
        }

        /// <summary>
        /// Only the device id and push token are copied; the other fields keep the shared model's
        /// defaults.
        /// </summary>
        internal static Com.Eltevan.Xamarin.Models.Device DeviceToDevice(Com.Eltevan.Android.Push.Models.Device device)
        {
            return new Com.Eltevan.Xamarin.Models.Device {
                deviceId = device.DeviceId,
                pushToken = device.PushToken
            };
        }
    }
}
