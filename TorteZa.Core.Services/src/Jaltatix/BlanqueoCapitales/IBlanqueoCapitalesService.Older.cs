using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.BlanqueoCapitales;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Configuration;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.OTPSign;
using Newtonsoft.Json.Bson;
using Refit;

namespace TorteZa.Core.Services.Jaltatix.BlanqueoCapitales;
/// <summary>
/// Interfaz del servicio de blanqueo de capitales
/// </summary>
[Headers("Content-Type: application/json", "Accept-Charset: utf-8", "Ocp-Apim-Subscription-Key: YOUR_SUBSCRIPTION_KEY", "Ocp-Apim-Subscription-Key-v2: YOUR_SUBSCRIPTION_KEY", "Accept: application/json", "appTipo: CanalesCorpCAMobile", "appVersion: 1.0.1", "appCodVersion: 007000000", "Encoding: UTF8", "appSolicitante: APP"
#if PROD
, "BasePath: https://empresas-api.bank.example/api/v1/bancamovil.canales-blanqueo-capitales.otp/1.0.0"
#else
#if DEVEL
, "BasePath: https://apidesback.bank.example/api/v1/bancamovil.canales-blanqueo-capitales.otp/1.0.0"
#else
, "BasePath: https://apidesback.bank.example/api/v1/bancamovil.canales-blanqueo-capitales.otp/1.0.0"
#endif
#endif
)]
public interface IBlanqueoCapitalesService
{
    /// <summary>
    /// Método para comprobar el servicio de blanqueo de capitales.
    /// </summary>
    /// <param name="request"></param>
    /// <returns></returns>
    [Post("/comprobar")]
    Task<ComprobarBlanqueoResponse> ComprobarBlanqueo([Body] ComprobarBlanqueoRequest request );

}
