/*
 * Exposes customer operations to shared code through plain delegates. Each public method wraps the
 * caller's success and error delegates in a private callback class, wraps that in an Android-side
 * adapter, and passes it to the native CustomerEltevan singleton with the stored context. Link and
 * Unlink first log the device in or out through a new Eltevan instance and call the native link or
 * unlink only after that step succeeds. Errors from that first step go straight to the caller's
 * onError.
 */
using Android.Content;
using System;
using Com.Eltevan.Android.Customer.Callbacks;
using Com.Eltevan.Xamarin.Models;
using Com.Eltevan.Xamarin.Android.Utils;
using Com.Eltevan.Xamarin.Android.Callbacks;
using Com.Eltevan.Android.Push.Callbacks;
using Org.Json;

namespace Com.Eltevan.Xamarin.Android.Customer
{
    public class EltevanCustomer : ICustomer
    {
        /// <summary>
        /// Set to the application context when the instance is created; every native call in this
        /// class passes it, and nothing here replaces it.
        /// </summary>
        private Context context = global::Android.App.Application.Context;

        public EltevanCustomer() { }

        public void GetCustomer(Action<Com.Eltevan.Xamarin.Models.Customer> onSuccess, Action<int, string> onError)
        {
            // A successful result reaches onSuccess as a converted Customer, and an error reaches
            // onError as a code and a message.
            MyCustomerCallback callback = new MyCustomerCallback(onSuccess, onError);
            Com.Eltevan.Android.Customer.CustomerEltevan.Instance.GetCustomer(context, new Com.Eltevan.Xamarin.Android.Callbacks.CustomerCallback(context, callback));
        }

        public void GetCustomerInformation(string[] fieldNames, Action<CustomerField[]> onSuccess, Action<int, string> onError)
        {
            MyCustomerFieldCallback callback = new MyCustomerFieldCallback(onSuccess, onError);
            // fieldNames goes to the native call unchanged, and the result arrives as the
            // CustomerField array built by CustomerFieldCallback.
            Com.Eltevan.Android.Customer.CustomerEltevan.Instance.GetCustomerInformation(context, fieldNames, new Com.Eltevan.Xamarin.Android.Callbacks.CustomerFieldCallback(context, callback));
        }

        public void Link(string externalId, Channel channel, Action onSuccess, Action<int, string> onError)
        {
            MyCustomerLinkCallback callback = new MyCustomerLinkCallback(onSuccess, onError);
            // A fresh Eltevan uses the application context, not any context passed to SetContext
            // on another instance.
            Eltevan eltevan = new Eltevan();
            // Login runs before linking. The channel mapping and the native Link call sit inside
            // the login success handler, so a failed login never reaches Link.
            eltevan.LogIn(externalId, (Device device) =>
            {
                // Push is the default, and only Inapp and Chat are remapped, so every other
                // channel value, Push included, is sent as Push.
                Com.Eltevan.Android.Commons.Models.Channel ch = Com.Eltevan.Android.Commons.Models.Channel.Push;
                switch(channel)
                {
                    case Channel.Inapp:
                        ch = Com.Eltevan.Android.Commons.Models.Channel.Inapp;
                        break;
                    case Channel.Chat:
                        ch = Com.Eltevan.Android.Commons.Models.Channel.Chat;
                        break;
                }
                // MyCustomerLinkCallback discards the returned customer, so the caller's onSuccess
                // is called with no arguments.
                Com.Eltevan.Android.Customer.CustomerEltevan.Instance.Link(context, ch, new Com.Eltevan.Xamarin.Android.Callbacks.CustomerCallback(context, callback));
            }, (int code, string message) =>
            {
                // Login errors skip the link callback and are forwarded here only when onError is
                // set.
                if (onError != null)
                {
                    onError.Invoke(code, message);
                }
            });
        }

        public void Unlink(Channel channel, Action onSuccess, Action<int, string> onError)
        {
            MyCustomerLinkCallback callback = new MyCustomerLinkCallback(onSuccess, onError);
            Eltevan eltevan = new Eltevan();
            // Works like Link: the device is logged out first, and Unlink with the mapped channel
            // runs only after logout succeeds.
            eltevan.LogOut((Device device) =>
            {
                Com.Eltevan.Android.Commons.Models.Channel ch = Com.Eltevan.Android.Commons.Models.Channel.Push;
                switch (channel)
                {
                    case Channel.Inapp:
                        ch = Com.Eltevan.Android.Commons.Models.Channel.Inapp;
                        break;
                    case Channel.Chat:
                        ch = Com.Eltevan.Android.Commons.Models.Channel.Chat;
                        break;
                }
                Com.Eltevan.Android.Customer.CustomerEltevan.Instance.Unlink(context, ch, new Com.Eltevan.Xamarin.Android.Callbacks.CustomerCallback(context, callback));
            }, (int code, string message) =>
            {
                if (onError != null)
                {
                    onError.Invoke(code, message);
                }
            });
        }

        public void AssignOrUpdateValueToCustomerFields(INHashMap[] fields, Action<Com.Eltevan.Xamarin.Models.Customer> onSuccess, Action<int, string> onError)
        {
            MyCustomerCallback callback = new MyCustomerCallback(onSuccess, onError);
            // All key/value pairs become one JSON object, and a null fields array is passed on as
            // null.
            Com.Eltevan.Android.Customer.CustomerEltevan.Instance.UpdateValueToCustomerFields(context, HashMapUtils.hashMapModelToJSONObject(fields), new Com.Eltevan.Xamarin.Android.Callbacks.CustomerCallback(context, callback));
        }

        public void DeleteValuesFromCustomerFields(string[] fieldNames, Action<Com.Eltevan.Xamarin.Models.Customer> onSuccess, Action<int, string> onError)
        {
            MyCustomerCallback callback = new MyCustomerCallback(onSuccess, onError);
            Com.Eltevan.Android.Customer.CustomerEltevan.Instance.DeleteValuesFromCustomerFields(context, fieldNames, new Com.Eltevan.Xamarin.Android.Callbacks.CustomerCallback(context, callback));
        }

        public void SendCustomerCustomEvent(INHashMap[] customData, string eventCode, Action<Com.Eltevan.Xamarin.Models.Customer> onSuccess, Action<int, string> onError)
        {
            MyCustomerCallback callback = new MyCustomerCallback(onSuccess, onError);
            // The native call takes eventCode before the JSON data, which is the reverse of this
            // method's parameter order.
            Com.Eltevan.Android.Customer.CustomerEltevan.Instance.SendCustomEvent(context, eventCode, HashMapUtils.hashMapModelToJSONObject(customData), new Com.Eltevan.Xamarin.Android.Callbacks.CustomerCallback(context, callback));
        }

        /// <summary>
        /// Sends a converted customer to onSuccess and errors to onFail. Both delegates are called
        /// directly, so callers of the methods that use this class must pass delegates that are not
        /// null.
        /// </summary>
        class MyCustomerCallback : Com.Eltevan.Xamarin.Callbacks.CustomerCallback
        {
            private Action<Com.Eltevan.Xamarin.Models.Customer> onSuccess;
            private Action<int, string> onFail;

            public MyCustomerCallback(Action<Com.Eltevan.Xamarin.Models.Customer> onSuccess, Action<int, string> onFail)
            {
                this.onSuccess = onSuccess;
                this.onFail = onFail;
            }

            public override void OnFail(int code, string message)
            {
                onFail.Invoke(code, message);
            }

            public override void OnSuccess(Com.Eltevan.Xamarin.Models.Customer customer)
            {
                onSuccess.Invoke(customer);
            }
        }

        /// <summary>
        /// Has the same shape as MyCustomerCallback but serves Link and Unlink: the customer result
        /// is ignored and onSuccess is called with no arguments.
        /// </summary>
        class MyCustomerLinkCallback : Com.Eltevan.Xamarin.Callbacks.CustomerCallback
        {
            private Action onSuccess;
            private Action<int, string> onFail;

            public MyCustomerLinkCallback(Action onSuccess, Action<int, string> onFail)
            {
                this.onSuccess = onSuccess;
                this.onFail = onFail;
            }

            public override void OnFail(int code, string message)
            {
                onFail.Invoke(code, message);
            }

            public override void OnSuccess(Com.Eltevan.Xamarin.Models.Customer customer)
            {
                onSuccess.Invoke();
            }
        }

        /// <summary>
        /// Forwards the field array and errors to the caller's delegates as they are.
        /// </summary>
        class MyCustomerFieldCallback : Com.Eltevan.Xamarin.Callbacks.CustomerFieldCallback
        {
            private Action<CustomerField[]> onSuccess;
            private Action<int, string> onFail;

            public MyCustomerFieldCallback(Action<CustomerField[]> onSuccess, Action<int, string> onFail)
            {
                this.onSuccess = onSuccess;
                this.onFail = onFail;
            }

            public override void OnFail(int code, string message)
            {
                onFail.Invoke(code, message);
            }

            public override void OnSuccess(CustomerField[] field)
            {
                onSuccess.Invoke(field);
            }
        }
    }
}
