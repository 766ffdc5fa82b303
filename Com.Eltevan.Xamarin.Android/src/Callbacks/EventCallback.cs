using Android.Content;
using Com.Eltevan.Android.Commons.Models;
using Org.Json;

namespace Com.Eltevan.Xamarin.Android.Callbacks
{
    /// <summary>
    /// An event result carries no data: success passes nothing on, and a failure only its message.
    /// </summary>
    public class EventCallback : Com.Eltevan.Android.Push.Callbacks.EventCallback
    {
        private Com.Eltevan.Xamarin.Callbacks.EventCallback callback;

        public EventCallback(Context context, Com.Eltevan.Xamarin.Callbacks.EventCallback callback) : base(context)
        {
            this.callback = callback;
        }

        public override void OnFail(ErrorModel error)
        {
            if (callback != null)
            {
                callback.OnFail(error.ErrorMessage.GetErrorMessage());
            }
        }

        public override void OnSuccess(JSONObject json)
        {
            if (callback != null)
            {
                callback.OnSuccess();
            }
        }
    }
}
