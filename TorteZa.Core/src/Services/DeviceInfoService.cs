using System;
using Microsoft.Maui.Devices;
using TorteZa.Core.Models;

namespace TorteZa.Core.Services
{
    /// <summary>
    /// What the app tells about the phone it runs on, read from the device information.
    /// </summary>
    public class DeviceInfoService : IDeviceInfoService
    {
        /// <summary>Phone or tablet, Android or iOS; any platform other than iOS counts as Android.</summary>
        public TipoDispositivo TipoDispositivo()
        {
            var tablet = DeviceInfo.Idiom == Microsoft.Maui.Devices.DeviceIdiom.Tablet;
            if (DeviceInfo.Platform == Microsoft.Maui.Devices.DevicePlatform.iOS)
                return tablet ? Models.TipoDispositivo.Tablet_iOS : Models.TipoDispositivo.Phone_iOS;
            return tablet ? Models.TipoDispositivo.Tablet_Android : Models.TipoDispositivo.Phone_Android;
        }

        public string Model() => DeviceInfo.Model;

        public string Manufacturer() => DeviceInfo.Manufacturer;

        public string DeviceName() => DeviceInfo.Name;

        public string DeviceOSVersionString() => DeviceInfo.VersionString;

        public Version DeviceOSVersion() => DeviceInfo.Version;

        public DevicePlatform DevicePlatform() => DeviceInfo.Platform;

        public DeviceIdiom DeviceIdiom() => DeviceInfo.Idiom;
    }
}
