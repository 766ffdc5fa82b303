/*
 * A string key/value pair, used as array elements for customer fields and custom event data.
 */
using System;

namespace Com.Eltevan.Xamarin.Models
{
    public class INHashMap
    {
        public String key { get; set; }
        public String value { get; set; }
        /// <summary>
        /// Leaves both key and value null until they are assigned.
        /// </summary>
        public INHashMap() { }

        public INHashMap(string key, string value)
        {
            this.key = key;
            this.value = value;
        }
    }
}
