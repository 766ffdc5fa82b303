/*
 * Supplies device identifiers for notifications: the device ID is the Android secure ANDROID_ID
 * setting, and the advertising ID is always an empty string.
 */
using System;
using Android.App;
using TorteZa.Core.Services;

namespace TorteZa.Droid.Services
{
    public class NotificationDeviceInfoService : INotificationDeviceInfoService
    {
        public string GetDeviceId()
        {
            var deviceId = Android.Provider.Settings.Secure.GetString(Application.Context.ContentResolver, Android.Provider.Settings.Secure.AndroidId);

            return deviceId;
        }

        public string GetAdvertisingId()
        {
            return String.Empty;
        }

    }
}
