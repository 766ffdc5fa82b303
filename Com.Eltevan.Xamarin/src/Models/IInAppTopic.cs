/*
 * In-app topic record. Unlike Topic, it carries a Channel, which defaults to push, the value 0.
 */
using System;

namespace Com.Eltevan.Xamarin.Models
{
    public class IInAppTopic
    {
        public String code { get; set; }
        public String name { get; set; }
        public bool visible { get; set; }
        public bool subscribed { get; set; }
        public String parentCode { get; set; }
        public Channel channel { get; set; }
    }
    
}
