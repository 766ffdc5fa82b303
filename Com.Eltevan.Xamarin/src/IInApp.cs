/*
 * Declares in-app message operations: rendering content into a caller-supplied webview or pop-up
 * view, fetching an InApp, reporting clicks, prints and dismissals, managing in-app topics and
 * clearing stored data. Views, webviews, close icons and intents are typed as System.Object, so
 * callers pass platform objects and cast them back inside handlers. Each Show family grows by
 * overloads that add an app key or an IInAppConfiguration, and then more outcome delegates. Every
 * method returns void, so results come back only through these delegates.
 */
using System;

namespace Com.Eltevan.Xamarin
{
    public interface IInApp
    {
       
        /// <summary>
        /// In the simplest form, onSuccess gets the in-app id and the webview, and onFail also gets
        /// a message string.
        /// </summary>
        void ShowInApp(System.Object webview, String inAppId, Action<String, System.Object> onSuccess, Action<String, System.Object, String> onFail);
        /// <summary>
        /// Adds onShowTimeFinished, whose int argument follows the id and the webview.
        /// </summary>
        void ShowInApp(System.Object webview, String inAppId, Action<String, System.Object> onSuccess, Action<String, System.Object, String> onFail, Action<String, System.Object, int> onShowTimeFinished);
        /// <summary>
        /// Three delegates here share the type Action&lt;int, String&gt;: didExpired, didClickOut
        /// and didShowMoreThanOnce. Swapping them positionally still compiles, and named arguments
        /// guard against that.
        /// </summary>
        void ShowInApp(System.Object webview, String inAppId, Action<String, System.Object, int> onShowTimeFinished, Action<System.Object> didClicked, Action<int, String> didExpired, Action<int, String> didClickOut, Action<int, String> didShowMoreThanOnce, Action<String, System.Object> onSuccess, Action<String, System.Object, String> onFail);
        /// <summary>
        /// Takes the same delegate list as the overload above, preceded by an appKey string.
        /// </summary>
        void ShowInApp(String appKey, System.Object webview, String inAppId, Action<String, System.Object, int> onShowTimeFinished, Action<System.Object> didClicked, Action<int, String> didExpired, Action<int, String> didClickOut, Action<int, String> didShowMoreThanOnce, Action<String, System.Object> onSuccess, Action<String, System.Object, String> onFail);
        /// <summary>
        /// Takes an IInAppConfiguration in place of the appKey. Its unset members keep C# defaults,
        /// so timeoutRequestsInMilliseconds is 0 and every flag is false.
        /// </summary>
        void ShowInApp(Com.Eltevan.Xamarin.Models.IInAppConfiguration config, System.Object webview, String inAppId, Action<String, System.Object, int> onShowTimeFinished, Action<System.Object> didClicked, Action<int, String> didExpired, Action<int, String> didClickOut, Action<int, String> didShowMoreThanOnce, Action<String, System.Object> onSuccess, Action<String, System.Object, String> onFail);
        /// <summary>
        /// Adds onLoad and didFormErrorList, and onSuccess now receives the whole InApp instead of
        /// an id and a webview.
        /// </summary>
        void ShowInApp(Com.Eltevan.Xamarin.Models.IInAppConfiguration config, System.Object webview, String inAppId, Action<String, System.Object> onLoad, Action<String, System.Object, int> onShowTimeFinished, Action<System.Object> didClicked, Action<int, String> didExpired, Action<int, String> didClickOut, Action<int, String> didShowMoreThanOnce, Action<Com.Eltevan.Xamarin.Models.InApp> onSuccess, Action<String, System.Object, String> onFail, Action<string[]> didFormErrorList);
        /// <summary>
        /// The order differs from the overload above: onSuccess and onFail move to right after
        /// onLoad, didShowManyTimes sits where didShowMoreThanOnce was, and inAppCode replaces
        /// inAppId. Code switching between the two must rearrange its arguments and rename any
        /// named ones, and the Action&lt;int, String&gt; trio will not flag a mix-up at compile
        /// time. didFormSubmit receives the submitted InApp.
        /// </summary>
        void ShowInApp(Com.Eltevan.Xamarin.Models.IInAppConfiguration config, System.Object webview, String inAppCode, Action<String, System.Object> onLoad, Action<Com.Eltevan.Xamarin.Models.InApp> onSuccess, Action<String, System.Object, String> onFail, Action<String, System.Object, int> onShowTimeFinished, Action<System.Object> didClicked, Action<int, String> didExpired, Action<int, String> didClickOut, Action<int, String> didShowManyTimes, Action<String[]> didFormErrorList, Action<Com.Eltevan.Xamarin.Models.InApp> didFormSubmit);

        /// <summary>
        /// This plural form takes arrays of webviews and ids, and the signature does not tie their
        /// lengths together. Its onSuccess and onFail still receive a single id and webview, not
        /// arrays.
        /// </summary>
        void ShowMultipleInApp(System.Object[] webviewList, String[] inAppIdList, Action<String, System.Object> onSuccess, Action<String, System.Object, String> onFail);
        void ShowMultipleInApp(System.Object[] webviewList, String[] inAppIdList, Action<String, System.Object> onSuccess, Action<String, System.Object, String> onFail, Action<String, System.Object, int> onShowTimeFinished);
        void ShowMultipleInApp(System.Object[] webviewList, String[] inAppIdList, Action<String, System.Object, int> onShowTimeFinished, Action<System.Object> didClicked, Action<int, String> didExpired, Action<int, String> didClickOut, Action<int, String> didShowMoreThanOnce, Action<String, System.Object> onSuccess, Action<String, System.Object, String> onFail);
        void ShowMultipleInApp(String appKey, System.Object[] webviewList, String[] inAppIdList, Action<String, System.Object, int> onShowTimeFinished, Action<System.Object> didClicked, Action<int, String> didExpired, Action<int, String> didClickOut, Action<int, String> didShowMoreThanOnce, Action<String, System.Object> onSuccess, Action<String, System.Object, String> onFail);
        /// <summary>
        /// Takes the same delegate list as the single-webview configuration overload, with arrays
        /// in place of the single webview and id.
        /// </summary>
        void ShowMultipleInApp(Com.Eltevan.Xamarin.Models.IInAppConfiguration config, System.Object[] webviewList, String[] inAppIdList, Action<String, System.Object, int> onShowTimeFinished, Action<System.Object> didClicked, Action<int, String> didExpired, Action<int, String> didClickOut, Action<int, String> didShowMoreThanOnce, Action<String, System.Object> onSuccess, Action<String, System.Object, String> onFail);
        void ShowMultipleInApp(Com.Eltevan.Xamarin.Models.IInAppConfiguration config, System.Object[] webviewList, String[] inAppIdList, Action<String, System.Object> onLoad, Action<String, System.Object, int> onShowTimeFinished, Action<System.Object> didClicked, Action<int, String> didExpired, Action<int, String> didClickOut, Action<int, String> didShowMoreThanOnce, Action<Com.Eltevan.Xamarin.Models.InApp> onSuccess, Action<String, System.Object, String> onFail, Action<string[]> didFormErrorList);
        /// <summary>
        /// Repeats the ShowInApp reordering: onSuccess and onFail follow onLoad, inAppCodeList
        /// replaces inAppIdList, and didFormSubmit comes last.
        /// </summary>
        void ShowMultipleInApp(Com.Eltevan.Xamarin.Models.IInAppConfiguration config, System.Object[] webviewList, String[] inAppCodeList, Action<String, System.Object> onLoad, Action<Com.Eltevan.Xamarin.Models.InApp> onSuccess, Action<String, System.Object, String> onFail, Action<String, System.Object, int> onShowTimeFinished, Action<System.Object> didClicked, Action<int, String> didExpired, Action<int, String> didClickOut, Action<int, String> didShowManyTimes, Action<String[]> didFormErrorList, Action<Com.Eltevan.Xamarin.Models.InApp> didFormSubmit);

        void ShowPopUp(System.Object view, String inAppId, Action<String, System.Object> onSuccess, Action<String, System.Object, String> onFail);
        /// <summary>
        /// closeIcon is passed as a plain object, next to a separate closeIconDisabled flag.
        /// </summary>
        void ShowPopUp(System.Object view, String inAppId, System.Object closeIcon, bool closeIconDisabled, Action<String, System.Object> onSuccess, Action<String, System.Object, String> onFail);
        /// <summary>
        /// Adds click, close and dismiss delegates, where didClosed and didDismissed take no
        /// arguments. Here onShowTimeFinished is Action&lt;String, int&gt;, without the webview
        /// argument that ShowInApp's version passes.
        /// </summary>
        void ShowPopUp(System.Object webview, String inAppId, System.Object closeIcon, bool closeIconDisabled, Action<String, System.Object> onSuccess, Action<String, System.Object, String> onFail, Action<System.Object> didClicked, Action didClosed, Action didDismissed, Action<String, int> onShowTimeFinished);
        /// <summary>
        /// Moves onSuccess and onFail to the end and adds four adjacent Action&lt;int, String&gt;
        /// outcomes, including dismissForever, so a positional mix-up among them still compiles.
        /// </summary>
        void ShowPopUp(System.Object webview, String inAppId, System.Object closeIcon, bool closeIconDisabled, Action<System.Object> didClicked, Action didClosed, Action didDismissed, Action<String, int> onShowTimeFinished, Action<int, String> didExpired, Action<int, String> didClickOut, Action<int, String> didShowMoreThanOnce, Action<int, String> dismissForever, Action<String, System.Object> onSuccess, Action<String, System.Object, String> onFail);
        void ShowPopUp(String appKey, System.Object webview, String inAppId, System.Object closeIcon, bool closeIconDisabled, Action<System.Object> didClicked, Action didClosed, Action didDismissed, Action<String, int> onShowTimeFinished, Action<int, String> didExpired, Action<int, String> didClickOut, Action<int, String> didShowMoreThanOnce, Action<int, String> dismissForever, Action<String, System.Object> onSuccess, Action<String, System.Object, String> onFail);
        void ShowPopUp(Com.Eltevan.Xamarin.Models.IInAppConfiguration config, System.Object webview, String inAppId, System.Object closeIcon, bool closeIconDisabled, Action<System.Object> didClicked, Action didClosed, Action didDismissed, Action<String, int> onShowTimeFinished, Action<int, String> didExpired, Action<int, String> didClickOut, Action<int, String> didShowMoreThanOnce, Action<int, String> dismissForever, Action<String, System.Object> onSuccess, Action<String, System.Object, String> onFail);
        /// <summary>
        /// Appends didFormErrorList after onFail and keeps the rest of the previous overload's
        /// order.
        /// </summary>
        void ShowPopUp(Com.Eltevan.Xamarin.Models.IInAppConfiguration config, System.Object webview, String inAppId, System.Object closeIcon, bool closeIconDisabled, Action<System.Object> didClicked, Action didClosed, Action didDismissed, Action<String, int> onShowTimeFinished, Action<int, String> didExpired, Action<int, String> didClickOut, Action<int, String> didShowMoreThanOnce, Action<int, String> dismissForever, Action<String, System.Object> onSuccess, Action<String, System.Object, String> onFail, Action<String[]> didFormErrorList);
        /// <summary>
        /// onShowTimeFinished moves ahead of didClicked, didShowManyTimes replaces
        /// didShowMoreThanOnce, inAppCode replaces inAppId, and didFormSubmit is appended.
        /// Arguments written for the previous overload therefore need rearranging.
        /// </summary>
        void ShowPopUp(Com.Eltevan.Xamarin.Models.IInAppConfiguration config, System.Object webview, String inAppCode, System.Object closeIcon, bool closeIconDisabled, Action<String, int> onShowTimeFinished, Action<System.Object> didClicked, Action didClosed, Action didDismissed, Action<int, String> didExpired, Action<int, String> didClickOut, Action<int, String> didShowManyTimes, Action<int, String> dismissForever, Action<String, System.Object> onSuccess, Action<String, System.Object, String> onFail, Action<String[]> didFormErrorList, Action<Com.Eltevan.Xamarin.Models.InApp> didFormSubmit);

        /// <summary>
        /// Fetches one InApp by id. Unlike the topic calls, its onFail gets only a message, with no
        /// code.
        /// </summary>
        void GetInApp(String inAppId, Action<Com.Eltevan.Xamarin.Models.InApp> onSuccess, Action<String> onFail);
        /// <summary>
        /// This InAppWasClicked overload also takes an intent as a plain object, while the overload
        /// further down takes the InApp alone.
        /// </summary>
        void InAppWasClicked(Com.Eltevan.Xamarin.Models.InApp inApp, System.Object intent);
        /// <summary>
        /// Takes the same single InApp argument as AddDismissForever below, and neither reports a
        /// result.
        /// </summary>
        void AddNewInAppToDismissForever(Com.Eltevan.Xamarin.Models.InApp inApp);

        /// <summary>
        /// The in-app topic calls use IInAppTopic, which carries a Channel, unlike the push Topic
        /// type in IEltevan.
        /// </summary>
        void TopicsList(Action<Com.Eltevan.Xamarin.Models.IInAppTopic[]> onSuccess, Action<int, String> onFail);
        /// <summary>
        /// The String overloads send and return plain string arrays, while the IInAppTopic
        /// overloads send and return topic objects, so the caller picks one form for both sides.
        /// </summary>
        void TopicsSubscribe(String[] topics, Action<String[]> onSuccess, Action<int, String> onFail);
        void TopicsSubscribe(Com.Eltevan.Xamarin.Models.IInAppTopic[] topics, Action<Com.Eltevan.Xamarin.Models.IInAppTopic[]> onSuccess, Action<int, String> onFail);
        void TopicsUnsubscribe(String[] topics, Action<String[]> onSuccess, Action<int, String> onFail);
        void TopicsUnsubscribe(Com.Eltevan.Xamarin.Models.IInAppTopic[] topics, Action<Com.Eltevan.Xamarin.Models.IInAppTopic[]> onSuccess, Action<int, String> onFail);

        /// <summary>
        /// Takes a configuration and an in-app code but no webview. onSuccess receives the InApp,
        /// and onFail receives only a message.
        /// </summary>
        void ShowCustomInApp(Com.Eltevan.Xamarin.Models.IInAppConfiguration config, string inAppCode, Action<Com.Eltevan.Xamarin.Models.InApp> onSuccess, Action<String> onFail);

        /// <summary>
        /// Takes an InApp and passes no delegate, so nothing reports back to the caller.
        /// </summary>
        void SendEventPrint(Com.Eltevan.Xamarin.Models.InApp inApp);

        void InAppWasClicked(Com.Eltevan.Xamarin.Models.InApp inApp);

        void AddDismissForever(Com.Eltevan.Xamarin.Models.InApp inApp);

        /// <summary>
        /// Takes no arguments and reports no result.
        /// </summary>
        void ClearDatabase();

    }
}
