/*
 * Abstract callback that receives a CustomerField array on success, as GetCustomerInformation in
 * ICustomer does, or a code and message on failure.
 */
using System;

namespace Com.Eltevan.Xamarin.Callbacks
{
    public abstract class CustomerFieldCallback
    {
        public abstract void OnSuccess(Com.Eltevan.Xamarin.Models.CustomerField[] field);
        public abstract void OnFail(int code, String message);
    }
}
