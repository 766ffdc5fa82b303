using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario.ConsentimientoTGSS;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario.EstadoCuenta;
using Refit;
using JaltatixConstants = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Constantes;

namespace TorteZa.Core.Services.Jaltatix.ConsentimientoATGSS;

/// <summary>
/// Interfaz del servicio que obtiene el estado del consentimiento ATGSS
/// </summary>
[Headers("Content-Type: application/json", "Accept-Charset: utf-8", "Ocp-Apim-Subscription-Key: YOUR_SUBSCRIPTION_KEY", "Ocp-Apim-Subscription-Key-v2: YOUR_SUBSCRIPTION_KEY", "Accept: application/json", "appTipo: CanalesCorpCAMobile", "appVersion: 1.0.1", "appCodVersion: 007000000", "Encoding: UTF8", "appSolicitante: APP"
#if PROD
, "BasePath: https://empresas-api.bank.example/api/v1/bancamovil.canales-consentimiento-tgss.usuario/1.0.0"
#else
#if DEVEL
, "BasePath: https://apidesback.bank.example/api/v1/bancamovil.canales-consentimiento-tgss.usuario/1.0.0"
#else
, "BasePath: https://apidesback.bank.example/api/v1/bancamovil.canales-consentimiento-tgss.usuario/1.0.0"
#endif
#endif
)]
public interface IConsentimientoATGSSService
{
    /// <summary>
    /// Método para obtener el estado del consentimiento de usuario
    /// </summary>
    /// <returns></returns>
    [Get("/obtiene")]
    Task<ObtenerConsentimientoATGSSResponse> ObtenerConsentimientoATGSS();
}
