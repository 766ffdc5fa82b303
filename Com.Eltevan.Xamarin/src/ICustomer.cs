/*
 * Declares the customer operations: reading the customer or chosen fields, setting or clearing
 * field values, and linking or unlinking an external id on a Channel. Every method returns void
 * and reports through an onSuccess delegate and an onError delegate that takes a code and message.
 */
using System;

namespace Com.Eltevan.Xamarin
{
    public interface ICustomer
    {

        void GetCustomer(Action<Com.Eltevan.Xamarin.Models.Customer> onSuccess, Action<int, String> onError);
        void GetCustomerInformation(String[] fieldNames, Action<Com.Eltevan.Xamarin.Models.CustomerField[]> onSuccess, Action<int, String> onError);
        /// <summary>
        /// Values travel as INHashMap key/value pairs, and that type does not stop an array from
        /// holding a duplicate key.
        /// </summary>
        void AssignOrUpdateValueToCustomerFields(Com.Eltevan.Xamarin.Models.INHashMap[] fields, Action<Com.Eltevan.Xamarin.Models.Customer> onSuccess, Action<int, String> onError);
        void DeleteValuesFromCustomerFields(String[] fieldNames, Action<Com.Eltevan.Xamarin.Models.Customer> onSuccess, Action<int, String> onError);
        void Link(String externalId, Com.Eltevan.Xamarin.Models.Channel channel, Action onSuccess, Action<int, String> onError);
        void Unlink(Com.Eltevan.Xamarin.Models.Channel channel, Action onSuccess, Action<int, String> onError);
    }
}
