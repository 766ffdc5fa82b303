/*
 * Adapts native customer results to a cross-platform customer callback. The native SDK calls
 * OnError or OnSuccess, and each first checks the wrapped callback for null, so a null callback
 * drops the outcome without any report. Otherwise it converts the result and forwards it.
 */
using Android.Content;
using Com.Eltevan.Android.Commons.Models;
using Com.Eltevan.Android.Customer.Models;
using Com.Eltevan.Xamarin.Models;
using System;

namespace Com.Eltevan.Xamarin.Android.Callbacks
{
    public class CustomerCallback : Com.Eltevan.Android.Customer.Callbacks.CustomerCallback
    {
        private Com.Eltevan.Xamarin.Callbacks.CustomerCallback callback;

        public CustomerCallback(Context context, Com.Eltevan.Xamarin.Callbacks.CustomerCallback callback) : base(context)
        {
            this.callback = callback;
        }

        public override void OnError(ErrorModel error)
        {
            if (callback != null)
            {
                // The native error id is cast to int and the text is read through GetErrorMessage,
                // which gives the code-and-message pair the cross-platform side expects.
                callback.OnFail((int)error.ErrorCode.ErrorId, error.ErrorMessage.GetErrorMessage());
            }
        }

        public override void OnSuccess(Com.Eltevan.Android.Customer.Models.Customer customer)
        {
            if (callback != null)
            {
                callback.OnSuccess(CustomerToCustomer(customer));
            }
        }

        /// <summary>
        /// Copies five values into a new model, and the native CustomerId fills both cId and
        /// customerId, so those two always hold the same value.
        /// </summary>
        Com.Eltevan.Xamarin.Models.Customer CustomerToCustomer(Com.Eltevan.Android.Customer.Models.Customer customer)
        {
            return new Com.Eltevan.Xamarin.Models.Customer {
                cId = customer.CustomerId,
                customerId = customer.CustomerId,
                applicationId = customer.ApplicationId,
                createdAt = customer.CreatedAt,
                updatedAt = customer.UpdatedAt
            };
        }
    }
}
