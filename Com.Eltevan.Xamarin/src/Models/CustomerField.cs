/*
 * A string key/value pair naming one customer field and its value.
 */
using System;

namespace Com.Eltevan.Xamarin.Models
{
    public class CustomerField
    {
        public String customerFieldKey { get; set; }
        public String customerFieldValue { get; set; }
    }
}
