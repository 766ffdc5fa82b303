/*
 * Action tied to an in-app click, holding app, url, call, market and share strings plus an int
 * actionId. It is passed to the two-argument ShowInAppCallback.DidClicked.
 */
using System;

namespace Com.Eltevan.Xamarin.Models
{
    public class InAppAction
    {
        public String app { get; set; }
        public String url { get; set; }
        public String call { get; set; }
        public String market { get; set; }
        public String share { get; set; }
        public int actionId { get; set; }
    }
}
