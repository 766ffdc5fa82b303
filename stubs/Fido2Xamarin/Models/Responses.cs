// Stands in for the answers of Fido2Xamarin's IFidoLibrary calls.
using System.Collections.Generic;

namespace Fido2Xamarin.Models
{
    public class StatusResponse
    {
        public bool status { get; set; }
    }

    public class MaximumNumberOfDevicesResponse
    {
        public int maximumNumberOfDevices { get; set; }
    }

    public class EnrolledDevicesResponse
    {
        public List<Device> devices { get; set; }
    }

    public class DeviceIsEnrrolledResponse
    {
        public bool isEnrrolled { get; set; }
    }
}
