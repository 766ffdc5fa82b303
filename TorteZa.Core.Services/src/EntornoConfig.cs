/*
 * Holds one endpoint set per deployment stage as static nested classes, each exposing the same
 * fields. These are a general API base, an environment label and display label, a backend playback
 * mode, gateway, identity and domain bases, a hub URL derived from the domain, and an SGV base.
 * Alongside them are enums for choosing an environment, a backend mode and an HTTP verb. Nothing
 * here picks between the classes; callers read the fields of the one they need.
 */
using System;
using TorteZa.Core.Models;

namespace TorteZa.Core.Services
{
    public static class EntornoConfig
    {
        public static class Pruebas
        {
            public static readonly string APIBaseUrl = "https://api-test.bank.example/";
            public static readonly string Entorno = "PRUEBAS";
            public static readonly string EntornoToShow = "PRUEBAS";
            public static readonly EntornosBackend PlayBackMode = EntornosBackend.Real;

            public static readonly string JaltatixAPIBaseUrl = "https://gateway-test.bank.example/omnicanalidad/canales/bancamovil/apigateway/v1/";
            public static readonly string JaltatixIdentidadBaseUrl = "https://identity-test.bank.example/soporte/plataforma/identidad/api/v1/";
            public static readonly string JaltatixAPIDomain = "https://gateway-test.bank.example/";
            /// <summary>
            /// Static initialisers run in declaration order, so JaltatixAPIDomain must stay above
            /// this line. If it were moved below, it would still be null here and the hub URL would
            /// be the bare path.
            /// </summary>
            public static readonly string JaltatixMUROHubUrl = JaltatixAPIDomain + "/omnicanalidad/canales/conversaciones/signalr/v1/chathub";

            public static readonly string SGVBaseUrl = "https://sgv-uat.bank.example/";
        }

        /// <summary>
        /// A mixed set: APIBaseUrl matches Pruebas, while the gateway and identity bases match
        /// PreProd.
        /// </summary>
        public static class PrePru
        {
            public static readonly string APIBaseUrl = "https://api-test.bank.example/";
            public static readonly string Entorno = "PRU + PRE";
            public static readonly string EntornoToShow = "PRUEBAS + PREPRODUCCION";
            public static readonly EntornosBackend PlayBackMode = EntornosBackend.Real;

            public static readonly string JaltatixAPIBaseUrl = "https://gateway-pre.bank.example/omnicanalidad/canales/bancamovil/apigateway/v1/";
            public static readonly string JaltatixIdentidadBaseUrl = "https://identity-pre.bank.example/soporte/plataforma/identidad/api/v1/";
            public static readonly string JaltatixAPIDomain = "https://gateway-pre.bank.example/";
            public static readonly string JaltatixMUROHubUrl = JaltatixAPIDomain + "/omnicanalidad/canales/conversaciones/signalr/v1/chathub";

            public static readonly string SGVBaseUrl = "https://sgv-uat.bank.example/";
        }

        /// <summary>
        /// SGVBaseUrl here is the same value as in the two test sets, not the one used by PruProd
        /// and Produccion.
        /// </summary>
        public static class PreProd
        {
            public static readonly string APIBaseUrl = "https://api-pre.bank.example/";
            public static readonly string Entorno = "PREPROD";
            public static readonly string EntornoToShow = "PREPROD";
            public static readonly EntornosBackend PlayBackMode = EntornosBackend.Real;

            public static readonly string JaltatixAPIBaseUrl = "https://gateway-pre.bank.example/omnicanalidad/canales/bancamovil/apigateway/v1/";
            public static readonly string JaltatixIdentidadBaseUrl = "https://identity-pre.bank.example/soporte/plataforma/identidad/api/v1/";
            public static readonly string JaltatixAPIDomain = "https://gateway-pre.bank.example/";
            public static readonly string JaltatixMUROHubUrl = JaltatixAPIDomain + "/omnicanalidad/canales/conversaciones/signalr/v1/chathub";

            public static readonly string SGVBaseUrl = "https://sgv-uat.bank.example/";
        }

        /// <summary>
        /// Its gateway and identity hosts are its own, while its SGVBaseUrl equals the Produccion
        /// value.
        /// </summary>
        public static class PruProd
        {
            public static readonly string APIBaseUrl = "https://api-pprod.bank.example/";
            public static readonly string Entorno = "PRU-PROD";
            public static readonly string EntornoToShow = "PRU-PROD";
            public static readonly EntornosBackend PlayBackMode = EntornosBackend.Real;

            public static readonly string JaltatixAPIBaseUrl = "https://gateway-prup.bank.example/omnicanalidad/canales/bancamovil/apigateway/v1/";
            public static readonly string JaltatixIdentidadBaseUrl = "https://identity-prup.bank.example/soporte/plataforma/identidad/api/v1/";
            public static readonly string JaltatixAPIDomain = "https://gateway-prup.bank.example/";
            public static readonly string JaltatixMUROHubUrl = JaltatixAPIDomain + "/omnicanalidad/canales/conversaciones/signalr/v1/chathub";

            public static readonly string SGVBaseUrl = "https://sgv.bank.example/";
        }

        public static class Produccion
        {
            public static readonly string APIBaseUrl = "https://api.bank.example/";
            public static readonly string Entorno = "PRODUCCION";
            /// <summary>
            /// The only environment whose display label is String.Empty rather than a copy or
            /// expansion of Entorno.
            /// </summary>
            public static readonly string EntornoToShow = String.Empty;
            public static readonly EntornosBackend PlayBackMode = EntornosBackend.Real;

            public static readonly string JaltatixAPIBaseUrl = "https://gateway.bank.example/omnicanalidad/canales/bancamovil/apigateway/v1/";
            public static readonly string JaltatixIdentidadBaseUrl = "https://identity.bank.example/soporte/plataforma/identidad/api/v1/";
            public static readonly string JaltatixAPIDomain = "https://gateway.bank.example/";
            public static readonly string JaltatixMUROHubUrl = JaltatixAPIDomain + "/omnicanalidad/canales/conversaciones/signalr/v1/chathub";

            public static readonly string SGVBaseUrl = "https://sgv.bank.example/";
        }
    }

    /// <summary>
    /// The first six names take 0 to 5, and every later name reuses one of them. So Local equals
    /// CUSTOM (5), and Pre is 1, the PREPRU value, not PREPROD. Because several names share a
    /// value, ToString on a value may return any of them.
    /// </summary>
    public enum EntornoApp
    {
        PRUEBAS,
        PREPRU,
        PREPROD,
        PRUPROD,
        PRODUCCION,
        CUSTOM,
        // The environment manager and menu name the same environments by these names.
        Pruebas = PRUEBAS,
        PrePru = PREPRU,
        PreProd = PREPROD,
        PruProd = PRUPROD,
        Produccion = PRODUCCION,
        Custom = CUSTOM,
        Pre = PREPRU,
        Preproduccion = PREPROD,
        PreproduccionProduccion = PRUPROD,
        Local = CUSTOM
    }

    /// <summary>
    /// Every environment class above sets PlayBackMode to Real (0); none of them uses the other
    /// modes.
    /// </summary>
    public enum EntornosBackend
    {
        Real,
        Grabacion,
        Reproduccion,
        Fake,
        BypassBackend,
        SmartWorks,
        CUSTOM
    }

    /// <summary>
    /// Four verbs only, numbered 0 to 3 starting from GET.
    /// </summary>
    public enum HttpMethodEnum
    {
        GET,
        POST,
        DELETE,
        PUT
    }
}
