/*
 * Detects a debugging setup. IsRunningInDebug checks whether the app is built debuggable and
 * whether a debugger is attached. It adds a Spanish reason to the list for each one found and
 * returns true if either holds.
 */
using Android.Content;
using Android.Content.PM;
using Android.OS;
using System.Collections.Generic;

namespace TorteZa.Droid.Services.Secure
{
    public class DebugMeasures
    {
        public static bool IsRunningInDebug(Context context, IList<string> info)
        {
            var devMode = false;
            // Both checks always run, so both reasons can be added in one call.
            if (AppIsDebuggable(context))
            {
                info.Add("Flag de depuración activo");
                devMode = true;

            }

            if (DebuggerConnected())
            {
                info.Add("Depurador conectado");
                devMode = true;
            }

            return devMode;
        }

        private static bool AppIsDebuggable(Context context)
        {
            // Tests the Debuggable bit in the application flags, which the manifest's
            // android:debuggable setting controls.
            var r = (context.ApplicationInfo.Flags & ApplicationInfoFlags.Debuggable) != 0;
            if (r)
            {
                var customProperties = new Dictionary<string, string>();
                customProperties.Add("Error Seguridad Metodo", "AppIsDebuggable");
            }
            return r;
        }

        private static bool DebuggerConnected()
        {
            var resultado = Debug.IsDebuggerConnected;
            if (resultado)
            {
                var customProperties = new Dictionary<string, string>();
                customProperties.Add("Error Seguridad Metodo", "DebuggerConnected");
            }

            return resultado;
        }
    }
}
