using System;

using Microsoft.Maui.Devices;

using TorteZa.Core.Models;

namespace TorteZa.Core.Services
{
    /// <summary>
    /// Contract for the device model, maker, OS version and platform.
    /// </summary>
    public interface IDeviceInfoService
    {
        TipoDispositivo TipoDispositivo();
        string Model();
        string Manufacturer();
        string DeviceName();
        string DeviceOSVersionString();
        /// <summary>
        /// Same OS version as DeviceOSVersionString, parsed so it can be compared.
        /// </summary>
        Version DeviceOSVersion();
        DevicePlatform DevicePlatform();

        /// <summary>
        /// Platform increased to get if it's tablet or smartphone
        /// </summary>
        DeviceIdiom DeviceIdiom();
    }
}
