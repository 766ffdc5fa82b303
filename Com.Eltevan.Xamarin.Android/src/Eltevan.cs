/*
 * Configures and drives the native push SDK from shared code. The Init overloads fill in defaults
 * one step at a time and end in Init(IConfiguration, ...), which copies the settings onto a native
 * Configuration.Builder and starts EltevanPush. The device, topic, login and event calls each wrap
 * the caller's delegates in a nested callback class and an Android-side adapter, then call
 * EltevanPush with the stored context. All calls share that context field, so SetContext affects
 * every later call on the same instance but no other instance.
 */
using System;
using System.Numerics;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Com.Eltevan.Android.Customer.Callbacks;
using Com.Eltevan.Android.Push;
using Com.Eltevan.Android.Push.Callbacks;
using Com.Eltevan.Android.Push.Models;
using Com.Eltevan.Android.Push.Utils;
using Com.Eltevan.Xamarin.Android.Callbacks;
using Com.Eltevan.Xamarin.Android.Utils;
using Com.Eltevan.Xamarin.Callbacks;
using Com.Eltevan.Xamarin.Models;
using AndroidX.Core.Content;
using AndroidX.Core.App;
using Org.Json;
using Java.Util;
using Com.Eltevan.Android.Commons.Api;
using Device = Com.Eltevan.Xamarin.Models.Device;
using Topic = Com.Eltevan.Xamarin.Models.Topic;
using Permission = Android.Content.PM.Permission;

namespace Com.Eltevan.Xamarin.Android
{
    /// <summary>
    /// Android entry point of the bridge; every call forwards to EltevanPush with the stored
    /// context and wraps the caller's delegates in a callback object.
    /// </summary>
    public class Eltevan : IEltevan
    {
        /// <summary>
        /// Starts as the application context; SetContext can replace it, and Init checks that it is
        /// not null before calling the SDK.
        /// </summary>
        private Context context = global::Android.App.Application.Context;

        public Eltevan() { }

        /// <summary>
        /// Only this instance uses the new context. Instances created elsewhere, such as those
        /// inside EltevanCustomer, keep the application context.
        /// </summary>
        public void SetContext(Context context)
        {
            this.context = context;
        }

        // Init
        public void Init(String appKey, String senderId)
        {
            BaseClient client = new BaseClient();
            // Passes requestLocation false and no delegates, so no initialization result is
            // reported back to the caller.
            this.Init(appKey, senderId, false, null, null, null);
        }

        public void Init(string appKey, string senderId, bool requestLocation)
        {
            this.Init(appKey, senderId, requestLocation, null, null, null);
        }

        public void Init(string appKey, string senderId, Action<object, Device> onEltevanInitialized, Action<Device> onNewUserRegistered, Action<int, string> onErrorInitialized)
        {
            this.Init(appKey, senderId, false, onEltevanInitialized, onNewUserRegistered, onErrorInitialized);
        }

        public void Init(string appKey, string senderId, bool requestLocation, Action<object, Device> onEltevanInitialized, Action<Device> onNewUserRegistered, Action<int, string> onErrorInitialized)
        {
            this.Init(appKey, senderId, requestLocation, false, onEltevanInitialized, onNewUserRegistered, onErrorInitialized);
        }

        public void Init(string appKey, string senderId, bool requestLocation, bool wifiFilterEnabled,
            Action<object, Device> onEltevanInitialized, Action<Device> onNewUserRegistered, Action<int, string> onErrorInitialized)
        {
            // Supplies "native" as the layout selector, which the next overload turns into
            // BasicNative.
            Init(appKey, senderId, requestLocation, wifiFilterEnabled, "native", onEltevanInitialized, onNewUserRegistered, onErrorInitialized);
        }

        public void Init(string appKey, string senderId, bool requestLocation, bool wifiFilterEnabled, string customBasic,
            Action<object, Device> onEltevanInitialized, Action<Device> onNewUserRegistered, Action<int, string> onErrorInitialized)
        {
            global::Android.Util.Log.Debug("IND", "Init");
            IConfiguration config = new IConfiguration();
            config.appKey = appKey;
            config.senderId = senderId;
            // Only the exact, case-sensitive string custom selects the custom layout; any other
            // string, such as Custom or native, selects BasicNative. customBasic must not be null,
            // because Equals is called on it.
            if (customBasic.Equals("custom"))
            {
                config.layoutBasic = Layoutbasic.Custom;
            }
            else
            {
                config.layoutBasic = Layoutbasic.BasicNative;
            }

            // requestLocation and wifiFilterEnabled are written only when true, so a false
            // argument leaves the IConfiguration default in place.
            if (requestLocation)
            {
                config.requestLocation = requestLocation;
            }
            if(wifiFilterEnabled)
            {
                config.wifiFilterEnabled = wifiFilterEnabled;
            }
            Init(config, onEltevanInitialized, onNewUserRegistered, onErrorInitialized);
        }

        public void Init(IConfiguration configuration)
        {
            // Runs the full initialization with no result delegates, so success and failure are
            // not reported to the caller.
            this.Init(configuration, null, null, null);
        }

        public void Init(IConfiguration configuration, Action<object, Device> onEltevanInitialized, Action<Device> onNewUserRegistered, Action<int, string> onErrorInitialized)
        {
            // When the context is null, nothing is initialized and no delegate is called; only a
            // console line is written.
            if(context != null && context != null)
            {
                // The builder constructor needs both keys. If either one is null, the method
                // writes a console line and returns without calling any delegate, so a caller
                // waiting on onErrorInitialized gets no signal.
                if(configuration.appKey != null && configuration.senderId != null)
                {
                    Configuration.Builder builder = new Configuration.Builder(configuration.appKey, configuration.senderId);
                    // Only BasicNative and Custom are mapped; any other layoutBasic value calls no
                    // setter and keeps the builder's own default.
                    if(configuration.layoutBasic == Layoutbasic.BasicNative)
                    {
                        builder.SetLayoutBasic(Com.Eltevan.Android.Commons.Models.LayoutBasic.BasicNative);
                    }
                    if(configuration.layoutBasic == Layoutbasic.Custom)
                    {
                        builder.SetLayoutBasic(Com.Eltevan.Android.Commons.Models.LayoutBasic.Custom);
                    }
                    // Automatic location prompting is enabled whenever requestLocation is set.
                    if(configuration.requestLocation)
                    {
                        builder.SetAutoRequestPermissionLocation(configuration.requestLocation);
                    }
                    // The product name and version are fixed here and are sent on every
                    // initialization, whatever the configuration holds.
                    builder.SetProductName("xamarin");
                    builder.SetProductVersion("3.7.0");
                    // Each of the four known levels maps to its native counterpart. Any other
                    // logDebug value calls no setter, which keeps the SDK default.
                    if (configuration.logDebug == LogLevel.Debug)
                    {
                        builder.SetLogDebug(Com.Eltevan.Android.Commons.Models.LogLevel.Debug);
                    }
                    else if (configuration.logDebug == LogLevel.Info)
                    {
                        builder.SetLogDebug(Com.Eltevan.Android.Commons.Models.LogLevel.Info);
                    }
                    else if (configuration.logDebug == LogLevel.Warning)
                    {
                        builder.SetLogDebug(Com.Eltevan.Android.Commons.Models.LogLevel.Warning);
                    }
                    else if (configuration.logDebug == LogLevel.Error)
                    {
                        builder.SetLogDebug(Com.Eltevan.Android.Commons.Models.LogLevel.Error);
                    }
                    // Most optional settings below reach the builder only when set: strings and
                    // the activity when not null, and flags when true.
                    if (configuration.defaultActivity != null)
                    {
                        builder.SetDefaultActivity(configuration.defaultActivity);
                    }
                    if(configuration.wifiFilterEnabled)
                    {
                        builder.WifiFilterEnabled(configuration.wifiFilterEnabled);
                    }
                    if(configuration.urlDeviceApi != null)
                    {
                        builder.SetUrlDeviceApi(configuration.urlDeviceApi);
                    }
                    if(configuration.urlInboxApi != null)
                    {
                        builder.SetUrlInboxApi(configuration.urlInboxApi);
                    }
                    if(configuration.alwaysLaunchOnInit)
                    {
                        builder.SetAlwaysLaunchOnInit(configuration.alwaysLaunchOnInit);
                    }
                    // Unlike the other flags, this one is forwarded only when false, which turns
                    // off automatic push permission prompting; true leaves the SDK default
                    // untouched.
                    if (!configuration.autoRequestPushPermission)
                    {
                        builder.SetAutoRequestPushPermission(configuration.autoRequestPushPermission);
                    }
                    if(configuration.avoidCypher)
                    {
                        builder.SetAvoidCypher(configuration.avoidCypher);
                    }
                    if(configuration.disabledPushService)
                    {
                        builder.SetPushServiceDisabled(configuration.disabledPushService);
                    }
                    MyInitCallback callback = new MyInitCallback(onEltevanInitialized, onNewUserRegistered, onErrorInitialized);
                    // The builder is built once here, and the adapter wraps MyInitCallback so the
                    // SDK's init notifications reach the caller's delegates.
                    EltevanPush.Init(context, builder.Build(), new Com.Eltevan.Xamarin.Android.Callbacks.InitCallBack(context, callback));
                } 
                else
                {
                    // Appears only on the console; no delegate is told that initialization was
                    // skipped.
                    System.Console.WriteLine("appKey or senderId is null");
                }
            }
            else
            {
                System.Console.WriteLine("context can not be casted to Context");
            }
        }

        /// <summary>
        /// Turns the SDK's init notifications into calls on the caller's delegates. Each delegate
        /// is optional and is skipped when null.
        /// </summary>
        class MyInitCallback : Com.Eltevan.Xamarin.Callbacks.InitCallback
        {
            private Action<object, Device> onEltevanInitialized;
            private Action<Device> onNewUserRegistered;
            private Action<int, string> onErrorInitialized;

            public MyInitCallback(Action<object, Device> onEltevanInitialized, Action<Device> onNewUserRegistered, Action<int, string> onErrorInitialized) { 
                this.onEltevanInitialized = onEltevanInitialized;
                this.onNewUserRegistered = onNewUserRegistered;
                this.onErrorInitialized = onErrorInitialized;
            }

            public override void OnErrorInitialized(string error)
            {
                if (onErrorInitialized != null)
                {
                    // The SDK reports only a message, so every init error reaches the caller as
                    // code 404 paired with that message.
                    onErrorInitialized.Invoke(404, error);
                }
            }

            public override void OnEltevanInitialized(string[] permissions, Device device)
            {
                if (onEltevanInitialized != null)
                {
                    // The permissions array is passed as the object argument of
                    // onEltevanInitialized, so callers must cast it back to string[] to read it.
                    onEltevanInitialized.Invoke(permissions, device);
                }
            }

            public override void OnNewUserRegistered(Device device)
            {
                if (onNewUserRegistered != null)
                {
                    // Runs in addition to the initialized notification when the SDK reports a
                    // newly registered device.
                    onNewUserRegistered.Invoke(device);
                }
            }
        }

        //Device
        public void DeviceDisable(Action<Device> onSuccess, Action<int, string> onFail)
        {
            // Enable, disable and get differ only in which EltevanPush method they call; each one
            // returns the resulting device through MyDeviceCallback.
            MyDeviceCallback callback = new MyDeviceCallback(onSuccess, onFail);
            EltevanPush.DeviceDisable(context, new Com.Eltevan.Xamarin.Android.Callbacks.DeviceCallback(context, callback));
        }

        public void DeviceEnable(Action<Device> onSuccess, Action<int, string> onFail)
        {
            MyDeviceCallback callback = new MyDeviceCallback(onSuccess, onFail);
            EltevanPush.DeviceEnable(context, new Com.Eltevan.Xamarin.Android.Callbacks.DeviceCallback(context, callback));
        }

        public void DeviceGet(Action<Device> onSuccess, Action<int, string> onFail)
        {
            MyDeviceCallback callback = new MyDeviceCallback(onSuccess, onFail);
            EltevanPush.DeviceGet(context, new Com.Eltevan.Xamarin.Android.Callbacks.DeviceCallback(context, callback));
        }

        /// <summary>
        /// Shared by the device calls and by LogIn and LogOut. A delegate that is null is skipped,
        /// so passing null for either one is allowed.
        /// </summary>
        class MyDeviceCallback : Com.Eltevan.Xamarin.Callbacks.DeviceCallback
        {
            private Action<Device> onSuccess;
            private Action<int, string> onFail;

            public MyDeviceCallback(Action<Device> onSuccess, Action<int, string> onFail)
            {
                this.onSuccess = onSuccess;
                this.onFail = onFail;
            }

            public override void OnSuccess(Device device)
            {
                if (onSuccess != null)
                {
                    onSuccess.Invoke(device);
                }
            }

            public override void OnFail(int code, string message)
            {
                if (onFail != null)
                {
                    onFail.Invoke(code, message);
                }
            }
        }

        //Topics
        public void TopicsList(Action<Topic[]> onSuccess, Action<int, string> onFail)
        {
            // List, subscribe and unsubscribe all report a Topic array through MyTopicsCallback.
            // Topic names are passed to the SDK unchanged.
            MyTopicsCallback callback = new MyTopicsCallback(onSuccess, onFail);
            EltevanPush.TopicsList(context, new Com.Eltevan.Xamarin.Android.Callbacks.TopicsCallback(context, callback));
        }

        public void TopicsSubscribe(string[] topics, Action<Topic[]> onSuccess, Action<int, string> onFail)
        {
            MyTopicsCallback callback = new MyTopicsCallback(onSuccess, onFail);
            EltevanPush.TopicsSubscribe(context, topics, new Com.Eltevan.Xamarin.Android.Callbacks.TopicsCallback(context, callback));
        }

        public void TopicsUnsubscribe(string[] topics, Action<Topic[]> onSuccess, Action<int, string> onFail)
        {
            MyTopicsCallback callback = new MyTopicsCallback(onSuccess, onFail);
            EltevanPush.TopicsUnsubscribe(context, topics, new Com.Eltevan.Xamarin.Android.Callbacks.TopicsCallback(context, callback));
        }

        /// <summary>
        /// Forwards topic results and errors and skips any delegate that is null.
        /// </summary>
        class MyTopicsCallback : Com.Eltevan.Xamarin.Callbacks.TopicsCallback
        {
            private Action<Topic[]> onSuccess;
            private Action<int, string> onFail;

            public MyTopicsCallback(Action<Topic[]> onSuccess, Action<int, string> onFail)
            {
                this.onSuccess = onSuccess;
                this.onFail = onFail;
            }

            public override void OnFail(int code, string message)
            {
                if (onFail != null)
                {
                    onFail.Invoke(code, message);
                }
            }

            public override void OnSuccess(Topic[] topics)
            {
                if (onSuccess != null)
                {
                    onSuccess.Invoke(topics);
                }
            }
        }

        //Login & Logout
        [Obsolete("SetExternalCode is deprecated, please use LogIn instead.")]
        public void SetExternalCode(string externalCode, Action<Device> onSuccess, Action<int, string> onFail)
        {
            // Behaves exactly like LogIn with the same code and delegates.
            LogIn(externalCode, onSuccess, onFail);
        }

        public void LogIn(string externalCode, Action<Device> onSuccess, Action<int, string> onFail)
        {
            MyDeviceCallback callback = new MyDeviceCallback(onSuccess, onFail);
            // The resulting device comes back through MyDeviceCallback, the same path the device
            // calls use.
            EltevanPush.LogIn(context, externalCode, new Com.Eltevan.Xamarin.Android.Callbacks.DeviceCallback(context, callback));
        }

        public void LogOut(Action<Device> onSuccess, Action<int, string> onFail)
        {
            MyDeviceCallback callback = new MyDeviceCallback(onSuccess, onFail);
            // Uses the same device callback path. EltevanCustomer.Unlink relies on this success
            // handler to start the native unlink.
            EltevanPush.LogOut(context, new Com.Eltevan.Xamarin.Android.Callbacks.DeviceCallback(context, callback));
        }

        //Events
        public void SendCustomEvent(string eventCustom)
        {
            // With null data the JSON helper returns null, so the SDK receives a null payload and
            // no delegates are attached.
            SendCustomEvent(eventCustom, null, null, null);
        }

        public void SendCustomEvent(string eventCustom, INHashMap[] customData, Action onSuccess, Action<string> onFail)
        {
            MyEventCallback callback = new MyEventCallback(onSuccess, onFail);
            // customData may be null or empty: null becomes a null JSON object, and an empty array
            // becomes an empty object.
            EltevanPush.SendCustomEvent(context, eventCustom, HashMapUtils.hashMapModelToJSONObject(customData), new Com.Eltevan.Xamarin.Android.Callbacks.EventCallback(context, callback));
        }

        /// <summary>
        /// Events report success with no value and failure as a message only, with no error code,
        /// unlike the other callbacks here.
        /// </summary>
        class MyEventCallback : Com.Eltevan.Xamarin.Callbacks.EventCallback
        {
            private Action onSuccess;
            private Action<string> onFail;

            public MyEventCallback(Action onSuccess, Action<string> onFail)
            {
                this.onSuccess = onSuccess;
                this.onFail = onFail;
            }

            public override void OnSuccess()
            {
                if (onSuccess != null)
                {
                    onSuccess.Invoke();
                }
            }

            public override void OnFail(string message)
            {
                if (onFail != null)
                {
                    onFail.Invoke(message);
                }
            }
        }
    }
}
