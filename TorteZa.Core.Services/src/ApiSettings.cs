/*
 * Holds process-wide static settings: a session id, a demo flag, the cancellation source that the
 * request code passes to SendAsync, and base URLs and environment values. The URL and environment
 * fields are copied from EntornoConfig.Produccion when the type is first used. Every field is
 * mutable, so reassigning one changes what later requests read.
 */
using System.Threading;

namespace TorteZa.Core.Services
{
    public static class ApiSettings
    {

        public static string SessionId = "00000000";
        public static bool ModoDemoActivo = false;

        public static CancellationTokenSource CancelTokenSource;

        //Main URLs-------
        public static string APIBaseUrl = EntornoConfig.Produccion.APIBaseUrl;
        public static string Entorno = EntornoConfig.Produccion.Entorno;
        public static string EntornoToShow = EntornoConfig.Produccion.EntornoToShow;
        public static EntornosBackend PlayBackMode = EntornoConfig.Produccion.PlayBackMode;
        
        /// <summary>
        /// Cancels every request holding the current token, then swaps in a new source so that
        /// later calls do not start out cancelled. CancelTokenSource has no initializer, so it must
        /// be assigned before this method runs.
        /// </summary>
        public static void CancelApiCalls()
        {
            CancelTokenSource.Cancel();
            CancelTokenSource = new System.Threading.CancellationTokenSource();
        }

        /// <summary>
        /// ("1.2", "PRE") gives "v1.2 - PRE"; a null or empty environment gives just "v1.2".
        /// </summary>
        public static string VersionFormatted(string numVersion, string environment)
        {
            string numVersionFormatted = string.Format("v{0}", numVersion);
            if (!string.IsNullOrEmpty(environment)) numVersionFormatted = string.Format("{0} - {1}", numVersionFormatted, environment);
            return numVersionFormatted;
        }

        public static string JaltatixAPIBaseUrl = EntornoConfig.Produccion.JaltatixAPIBaseUrl;
        public static string JaltatixIdentidadBaseUrl = EntornoConfig.Produccion.JaltatixIdentidadBaseUrl;
        public static string JaltatixAPIDomain = EntornoConfig.Produccion.JaltatixAPIDomain;
        public static string JaltatixMUROHubUrl = EntornoConfig.Produccion.JaltatixMUROHubUrl;
        
        public static string SGVBaseUrl = EntornoConfig.Produccion.SGVBaseUrl;

    }
}
