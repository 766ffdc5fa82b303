/*
 * Settings for the IInApp show calls that take a config. If left unset, the flags are false, the
 * timeout is 0, urlInAppApi is null and logDebug is DEBUG.
 */
using System;

namespace Com.Eltevan.Xamarin.Models
{
    public class IInAppConfiguration
    {
        public String appKey { get; set; }
        public bool requestLocation { get; set; }
        public LogLevel logDebug { get; set; }
        public String urlInAppApi { get; set; }
        public bool avoidCypher { get; set; }

        public bool ClosePopupWhenClicked { get; set; }
        public bool backgroundRequestsDisabled { get; set; }
        public int timeoutRequestsInMilliseconds { get; set; }

     
    }
}
