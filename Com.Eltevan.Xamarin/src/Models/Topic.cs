using System;

namespace Com.Eltevan.Xamarin.Models
{
    /// <summary>
    /// Returned by the push topic calls in IEltevan, with no channel member.
    /// </summary>
    public class Topic
    {
        public String code { get; set; }
        public String name { get; set; }
        public bool visible { get; set; }
        public bool subscribed { get; set; }
        public String parentCode { get; set; }
    }
}
