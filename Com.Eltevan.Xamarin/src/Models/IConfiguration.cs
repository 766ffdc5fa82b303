/*
 * Settings for the Init overloads that take a configuration. Unset members keep C# defaults: null
 * strings, false flags, a zero timeout, BasicNative for layoutBasic and DEBUG for logDebug.
 */
using System;

namespace Com.Eltevan.Xamarin.Models
{
    public class IConfiguration
    {
        
        public String appKey { get; set; }
        public String senderId { get; set; }
        public Layoutbasic layoutBasic { get; set; }
        public String urlDeviceApi { get; set; }
        public String urlInboxApi { get; set; }
        public bool requestLocation { get; set; }
        public bool wifiFilterEnabled { get; set; }
        public String defaultActivity { get; set; }
        public LogLevel logDebug { get; set; }
        public bool alwaysLaunchOnInit { get; set; }
        public bool autoRequestPushPermission { get; set; }
        public bool avoidCypher { get; set; }
        public bool disabledPushService { get; set; }
        public bool backgroundRequestsDisabled { get; set; }
        public int timeoutRequestsInMilliseconds { get; set;}
    }
}
