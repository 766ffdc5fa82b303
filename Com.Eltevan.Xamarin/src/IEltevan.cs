/*
 * Declares the core SDK entry point: initialization, device state, push topics, external codes and
 * custom events. The Init overloads add options step by step, from app key and sender id through
 * location, wifi filter and a custom basic string, or they take an IConfiguration object instead.
 * All other methods return void and report through success and failure delegates, most of which
 * pass an int code and a message.
 */
using System;

namespace Com.Eltevan.Xamarin
{
    public interface IEltevan
    {
        /// <summary>
        /// This overload and the next take no delegates, so the caller gets neither a success nor a
        /// failure report from them.
        /// </summary>
        void Init(String appKey, String senderId);
        void Init(String appKey, String senderId, bool requestLocation);
        /// <summary>
        /// The first delegate's view argument is typed System.Object, so a handler must cast it to
        /// the platform view type before use. The three delegates are positional, and
        /// onNewUserRegistered and onEltevanInitialized differ in arity, so a swap between them
        /// fails to compile.
        /// </summary>
        void Init(String appKey, String senderId, Action<System.Object, Com.Eltevan.Xamarin.Models.Device> onEltevanInitialized,  //  (View view, Device device)
                                       Action<Com.Eltevan.Xamarin.Models.Device> onNewUserRegistered, // (Device device)
                                       Action<int, String> onErrorInitialized // (int code, String error)
                                       );

        void Init(String appKey, String senderId, bool requestLocation, Action<System.Object, Com.Eltevan.Xamarin.Models.Device> onEltevanInitialized,  //  (View view, Device device)
                                       Action<Com.Eltevan.Xamarin.Models.Device> onNewUserRegistered, // (Device device)
                                       Action<int, String> onErrorInitialized // (int code, String error)
                                       );

        void Init(String appKey, String senderId, bool requestLocation, bool wifiFilterEnabled, Action<System.Object, Com.Eltevan.Xamarin.Models.Device> onEltevanInitialized,  //  (View view, Device device)
                                       Action<Com.Eltevan.Xamarin.Models.Device> onNewUserRegistered, // (Device device)
                                       Action<int, String> onErrorInitialized // (int code, String error)
                                       );

        void Init(String appKey, String senderId, bool requestLocation, bool wifiFilterEnabled, String customBasic, Action<System.Object, Com.Eltevan.Xamarin.Models.Device> onEltevanInitialized,  //  (View view, Device device)
                                       Action<Com.Eltevan.Xamarin.Models.Device> onNewUserRegistered, // (Device device)
                                       Action<int, String> onErrorInitialized // (int code, String error)
                                       );

        /// <summary>
        /// Any IConfiguration member left unset keeps its C# default: false flags, a zero timeout,
        /// null strings, BasicNative for layoutBasic and DEBUG for logDebug, since both enums start
        /// at 0.
        /// </summary>
        void Init(Com.Eltevan.Xamarin.Models.IConfiguration configuration);

        void Init(Com.Eltevan.Xamarin.Models.IConfiguration configuration, Action<System.Object, Com.Eltevan.Xamarin.Models.Device> onEltevanInitialized,  //  (View view, Device device)
                                      Action<Com.Eltevan.Xamarin.Models.Device> onNewUserRegistered, // (Device device)
                                      Action<int, String> onErrorInitialized // (int code, String error)
                                      );

        


        /// <summary>
        /// DeviceGet, DeviceEnable and DeviceDisable share one shape, and each hands a Device to
        /// onSuccess.
        /// </summary>
        void DeviceGet(Action<Com.Eltevan.Xamarin.Models.Device> onSuccess, Action<int, String> onFail);

        void DeviceEnable(Action<Com.Eltevan.Xamarin.Models.Device> onSuccess, Action<int, String> onFail);

        void DeviceDisable(Action<Com.Eltevan.Xamarin.Models.Device> onSuccess, Action<int, String> onFail);

        /// <summary>
        /// The push topic calls exchange Topic arrays, not the IInAppTopic arrays used by the topic
        /// calls in IInApp. Subscribe and Unsubscribe take plain string arrays.
        /// </summary>
        void TopicsList(Action<Com.Eltevan.Xamarin.Models.Topic[]> onSuccess, Action<int, String> onFail);

        void TopicsSubscribe(String[] topics, Action<Com.Eltevan.Xamarin.Models.Topic[]> onSuccess, Action<int, String> onFail);

        void TopicsUnsubscribe(String[] topics, Action<Com.Eltevan.Xamarin.Models.Topic[]> onSuccess, Action<int, String> onFail);

        void SetExternalCode(String externalCode, Action<Com.Eltevan.Xamarin.Models.Device> onSuccess, Action<int, String> onFail);

        void LogIn(String externalCode, Action<Com.Eltevan.Xamarin.Models.Device> onSuccess, Action<int, String> onFail);

        /// <summary>
        /// LogOut takes no external code but still hands back a Device, like SetExternalCode and
        /// LogIn.
        /// </summary>
        void LogOut(Action<Com.Eltevan.Xamarin.Models.Device> onSuccess, Action<int, String> onFail);

        void SendCustomEvent(String eventCustom);
        /// <summary>
        /// Its failure delegate takes a message with no code, as EventCallback.OnFail does. Custom
        /// data is passed as INHashMap pairs.
        /// </summary>
        void SendCustomEvent(String eventCustom, Com.Eltevan.Xamarin.Models.INHashMap[] customData, Action onSuccess, Action<String> onFail);
    }
}
