/*
 * Adapts native customer-field results to a cross-platform field callback. A successful native
 * list is copied into an array before it is forwarded, and errors are passed on as an int code and
 * a message. When the wrapped callback is null, both paths do nothing.
 */
using Android.Content;
using Com.Eltevan.Android.Customer.Callbacks;
using Com.Eltevan.Android.Commons.Models;
using Com.Eltevan.Xamarin.Models;
using Com.Eltevan.Xamarin.Android.Callbacks;
using System.Collections.Generic;
using Com.Eltevan.Android.Customer.Models;

namespace Com.Eltevan.Xamarin.Android.Callbacks
{
    public class CustomerFieldCallback : Com.Eltevan.Android.Customer.Callbacks.CustomerFieldCallback
    {
        private Com.Eltevan.Xamarin.Callbacks.CustomerFieldCallback callback;

        public CustomerFieldCallback(Context context, Com.Eltevan.Xamarin.Callbacks.CustomerFieldCallback callback) : base(context)
        {
            this.callback = callback;
        }

        public override void OnError(ErrorModel error)
        {
            if (callback != null)
            {
                callback.OnFail((int)error.ErrorCode.ErrorId, error.ErrorMessage.GetErrorMessage());
            }
        }

        public override void OnSuccess(IList<Com.Eltevan.Android.Customer.Models.CustomerField> customerField)
        {
            if (callback != null)
            {
                callback.OnSuccess(CustomerFieldToCustomerField(customerField));
            }
        }

        /// <summary>
        /// Builds an array the same length as the native list and keeps the order, with each new
        /// element carrying only the field key. For example, three native fields give a
        /// three-element array whose keys sit in the same positions, and an empty list gives an
        /// empty array.
        /// </summary>
        Com.Eltevan.Xamarin.Models.CustomerField[] CustomerFieldToCustomerField(IList<Com.Eltevan.Android.Customer.Models.CustomerField> fields)
        {
            Com.Eltevan.Xamarin.Models.CustomerField[] customerFields = new Com.Eltevan.Xamarin.Models.CustomerField[fields.Count];
            for(int i = 0; i < fields.Count; i++)
            {
                customerFields[i] = new Com.Eltevan.Xamarin.Models.CustomerField();
                customerFields[i].customerFieldKey = fields[i].CustomerFieldKey;
            }
            return customerFields;
        }
    }
}
