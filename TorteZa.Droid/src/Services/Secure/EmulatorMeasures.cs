/*
 * IsAppInEmulation runs both checks every time, even after the first one matches. The caller's
 * list can therefore gain one or two messages. The result is true if either check matched. Neither
 * check reads the context passed in.
 */
using Android.Content;
using Android.OS;
using System.Collections.Generic;

namespace TorteZa.Droid.Services.Secure
{
    /// <summary>
    /// Detects an emulator from the build properties that emulators report and from the files of
    /// their virtual hardware. Each finding adds one message to the caller's list.
    /// </summary>
    public class EmulatorMeasures
    {
        /// <summary>
        /// Each path is only tested for existence, never read.
        /// </summary>
        private static readonly string[] EmulatorFiles =
        {
            "/dev/socket/qemud",
            "/dev/qemu_pipe",
            "/system/lib/libc_malloc_debug_qemu.so",
            "/sys/qemu_trace",
            "/system/bin/qemu-props"
        };

        public static bool IsAppInEmulation(Context context, IList<string> info)
        {
            var emulation = false;

            // Both checks always run, so both findings are reported when both match.
            if (BuildIsEmulator())
            {
                info.Add("Ejecución en emulador");
                emulation = true;
            }

            if (EmulatorFilesPresent())
            {
                info.Add("Hardware de emulador detectado");
                emulation = true;
            }

            return emulation;
        }

        private static bool BuildIsEmulator()
        {
            // One matching property is enough, but brand and device must both start with "generic"
            // for that pair to count.
            return Build.Fingerprint.StartsWith("generic")
                || Build.Fingerprint.StartsWith("unknown")
                || Build.Model.Contains("google_sdk")
                || Build.Model.Contains("Emulator")
                || Build.Model.Contains("Android SDK built for")
                || Build.Manufacturer.Contains("Genymotion")
                || (Build.Brand.StartsWith("generic") && Build.Device.StartsWith("generic"))
                || Build.Product == "google_sdk"
                || Build.Hardware == "goldfish"
                || Build.Hardware == "ranchu";
        }

        private static bool EmulatorFilesPresent()
        {
            foreach (var path in EmulatorFiles)
            {
                // The search stops at the first file found, so one file is enough for a single
                // message.
                if (new Java.IO.File(path).Exists())
                {
                    return true;
                }
            }

            return false;
        }
    }
}
