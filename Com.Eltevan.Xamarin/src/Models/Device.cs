/*
 * Device record passed to the init and device delegates. enabled starts true, and the product
 * fields start from the Constants values.
 */
using System;

namespace Com.Eltevan.Xamarin.Models
{
    public class Device
    {
        public bool enabled { get; set; } = true;
        public String productName { get; set; } = Com.Eltevan.Xamarin.Constants.productName;
        public String productVersion { get; set; } = Com.Eltevan.Xamarin.Constants.productVersion;


        public String deviceId { get; set; }
        public String pushToken { get; set; }
        public String platform { get; set; }
        public String version { get; set; }
        /// <summary>
        /// Members from osVersion through timeZone, apart from osName, are public fields, not
        /// properties, so Type.GetProperties and property-only binders do not see them.
        /// </summary>
        public String osVersion;
        public String deviceBrand;
        public String deviceModel;
        /// <summary>
        /// Takes a leading underscore because a bare operator would not compile here, as it is a C#
        /// keyword.
        /// </summary>
        public String _operator;
        public String deviceType;
        public String osName { get; set; }
        public String appVersion;
        public String persistentCode;
        public String locale;
        public String timeZone;
        /// <summary>
        /// An int field, so it is 0 when never set.
        /// </summary>
        public int timeOffset;

       
    }
}
