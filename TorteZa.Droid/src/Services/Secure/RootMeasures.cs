/*
 * IsPhoneRooted runs both checks every time and can add two messages to the caller's list. It
 * returns true if either check matched. Neither check reads the context passed in.
 */
using Android.Content;
using Android.OS;
using System.Collections.Generic;

namespace TorteZa.Droid.Services.Secure
{
    /// <summary>
    /// Detects a rooted phone: a system built with test keys, or a su binary or superuser app
    /// installed. Each finding adds one message to the caller's list.
    /// </summary>
    public class RootMeasures
    {
        /// <summary>
        /// Known su and superuser locations, each tested only for existence.
        /// </summary>
        private static readonly string[] RootFiles =
        {
            "/system/app/Superuser.apk",
            "/sbin/su",
            "/system/bin/su",
            "/system/xbin/su",
            "/data/local/xbin/su",
            "/data/local/bin/su",
            "/system/sd/xbin/su",
            "/system/bin/failsafe/su",
            "/data/local/su",
            "/su/bin/su"
        };

        public static bool IsPhoneRooted(Context context, IList<string> info)
        {
            var rooted = false;

            // Both checks always run, so a phone can be reported for test keys and root files
            // together.
            if (BuildWithTestKeys())
            {
                info.Add("Sistema firmado con claves de prueba");
                rooted = true;
            }

            if (RootFilesPresent())
            {
                info.Add("Dispositivo rooteado");
                rooted = true;
            }

            return rooted;
        }

        private static bool BuildWithTestKeys()
        {
            // Build.Tags may be null, which is treated as not signed with test keys.
            var tags = Build.Tags;
            return tags != null && tags.Contains("test-keys");
        }

        private static bool RootFilesPresent()
        {
            foreach (var path in RootFiles)
            {
                // The first path found ends the search.
                if (new Java.IO.File(path).Exists())
                {
                    return true;
                }
            }

            return false;
        }
    }
}
