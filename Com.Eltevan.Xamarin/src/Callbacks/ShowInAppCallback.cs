/*
 * Abstract mirror of the IInApp show delegates. Load and failure carry the in-app code and the
 * webview as a plain object, and the four outcome methods from DidExpired to DidDismissForever
 * carry a code and message. Form results arrive as the submitted InApp or as a list of error
 * strings.
 */
using System;

namespace Com.Eltevan.Xamarin.Callbacks
{
    public abstract class ShowInAppCallback
    {
        public abstract void OnSuccess(Com.Eltevan.Xamarin.Models.InApp inApp);
        public abstract void OnLoad(String inAppCode, System.Object webView);
        public abstract void OnFail(String inAppCode, System.Object webView, String message);
        public abstract void DidDismissed();
        public abstract void DidClicked();
        /// <summary>
        /// Both DidClicked overloads are abstract, so a subclass must override the parameterless
        /// one and this one.
        /// </summary>
        public abstract void DidClicked(Com.Eltevan.Xamarin.Models.InApp inApp, Com.Eltevan.Xamarin.Models.InAppAction action);
        public abstract void DidClosed();
        public abstract void DidExpired(int code, String message);
        public abstract void DidClickOut(int code, string message);
        public abstract void DidShowMoreThanOnce(int code, string message);
        public abstract void DidDismissForever(int code, String message);
        public abstract void OnShowTimeFinished(String inAppCode, System.Object webView, int showTime);
        public abstract void DidFormSubmit(Com.Eltevan.Xamarin.Models.InApp inApp);
        public abstract void DidFormError(String[] errorList);

    }
}
