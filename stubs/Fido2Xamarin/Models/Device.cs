// Stands in for Fido2Xamarin.Models.Device: a device registered with the FIDO server.
namespace Fido2Xamarin.Models
{
    public class Device
    {
        public int deviceId { get; set; }

        public string deviceName { get; set; }

        /// <summary>1 for a phone, 2 for a tablet.</summary>
        public int deviceType { get; set; }

        /// <summary>True for the device the app runs on.</summary>
        public bool isAsociated { get; set; }

        public string lastUse { get; set; }
    }
}
