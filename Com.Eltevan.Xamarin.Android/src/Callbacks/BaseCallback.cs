/*
 * Adapts the native SDK's base callback to a cross-platform callback. The constructor keeps that
 * callback, while OnFail and OnSuccess have empty bodies and pass nothing onward.
 */
using Android.Content;
using Com.Eltevan.Android.Commons.Models;
using Org.Json;

namespace Com.Eltevan.Xamarin.Android.Callbacks
{
    public class BaseCallback : Com.Eltevan.Android.Commons.Callbacks.BaseCallback
    {

        private Com.Eltevan.Xamarin.Callbacks.BaseCallback callback;

        public BaseCallback(Context context, Com.Eltevan.Xamarin.Callbacks.BaseCallback callback)
        {
            this.callback = callback;
        }

        public override void OnFail(ErrorModel p0)
        {
            
        }

        public override void OnSuccess(JSONObject p0)
        {
            
        }
    }
}
