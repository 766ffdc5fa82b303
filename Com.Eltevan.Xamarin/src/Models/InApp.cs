/*
 * In-app message record returned by the fetch and show calls, linking its properties, schema, show
 * counters and filters. Dates are strings and cacheTtl is a double. customData is an untyped
 * object, so callers must check its runtime type before use.
 */
using System;

namespace Com.Eltevan.Xamarin.Models
{
    public class InApp
    {
        public int inAppId { get; set; }
        public int lastVersionId { get; set; }
        public bool showOnce { get; set; }
        public double cacheTtl { get; set; }
        public String expiredDate { get; set; }
        public String creationDate { get; set; }
        public int version { get; set; }
        public String name { get; set; }
        public InAppProperties properties { get; set; }
        public InAppSchema schema { get; set; }
        public Object customData { get; set; }
        public IInAppShow inAppShow { get; set; }
        public IInAppFilters filters { get; set; }
    }
}
