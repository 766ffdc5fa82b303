/*
 * Runs the app's device integrity checks and reports whether developer options are on.
 * PassSecurityChecks calls the debug, emulator, root and signature checks in turn, each appending
 * its reasons to failMessages. It passes only when the first three return false and the signature
 * check returns true.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using Java.Util;
using MvvmCross;
using MvvmCross.Plugin.Messenger;
using TorteZa.Core.Services;
using TorteZa.Droid.Services.Secure;

namespace TorteZa.Droid.Services
{
    public class DeviceSecurityCheckService : IDeviceSecurityCheckService
    {
        public bool PassSecurityChecks(IList<string> failMessages)
        {
            var context = Android.App.Application.Context;

            // All four checks run even after one fails, so failMessages collects every reason in a
            // single call.
            var isDebug = DebugMeasures.IsRunningInDebug(context, failMessages);
            var isEmulation = EmulatorMeasures.IsAppInEmulation(context, failMessages);
            var isRooted = RootMeasures.IsPhoneRooted(context, failMessages);
            var isAppModified = TamperMeasures.CheckValidAppSignature(context, failMessages);
            return (!isDebug && !isEmulation && !isRooted && isAppModified);
        }

        public bool DeveloperOptionsEnabled()
        {
            try
            {
                // API 17 and up read the secure setting; older versions report false.
                if ((int)Build.VERSION.SdkInt >= 17)
                {
                    int enabled = Android.Provider.Settings.Secure.GetInt(Android.App.Application.Context.ContentResolver, Android.Provider.Settings.Secure.DevelopmentSettingsEnabled, 0);
                    return (enabled == 1);
                }
                return false;
            }
            catch (Exception)
            {
                // Any failure reading the setting is treated as developer options being enabled.
                return true;
            }
        }

    }
}
