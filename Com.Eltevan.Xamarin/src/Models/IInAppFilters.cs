/*
 * Targeting data attached to an InApp, made of platform, area, topic, app, device and browser
 * lists. The arrays are null until set, DeviceCodesActive is a separate flag beside DeviceCodes,
 * and Audience is an untyped object.
 */
using System;

namespace Com.Eltevan.Xamarin.Models
{
    public class IInAppFilters
    {
        public String[] Platforms { get; set; }
        public int[] Areas { get; set; }
        public Object Audience { get; set; }
        public IInAppFiltersTopics Topics { get; set; }
        public IExternallApp[] ExternalApps { get; set; }
        public String[] DeviceCodes { get; set; }
        public bool DeviceCodesActive { get; set; }
        public String[] DeviceTypes { get; set; }
        public String[] BrowserTypes { get; set; }
        public bool ActivePushDevices { get; set; }
    }
}
