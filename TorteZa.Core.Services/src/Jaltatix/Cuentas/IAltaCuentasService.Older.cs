using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas.AltaCuenta;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas;
using Refit;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;

namespace TorteZa.Core.Services.Jaltatix.Cuentas;


/// <summary>
/// Interfaz del servicio de alta de cuentas
/// </summary>
[Headers("Content-Type: application/json", "Accept-Charset: utf-8", "Ocp-Apim-Subscription-Key: YOUR_SUBSCRIPTION_KEY", "Ocp-Apim-Subscription-Key-v2: YOUR_SUBSCRIPTION_KEY", "Accept: application/json", "appTipo: CanalesCorpCAMobile", "appVersion: 1.0.1", "appCodVersion: 007000000", "Encoding: UTF8", "appSolicitante: APP"
#if PROD
, "BasePath: https://empresas-api.bank.example/api/v1/bancamovil.canales-alta-cuentas/1.0.0"
#else
#if DEVEL
, "BasePath: https://apidesback.bank.example/api/v1/bancamovil.canales-alta-cuentas/1.0.0"
#else
, "BasePath: https://apidesback.bank.example/api/v1/bancamovil.canales-alta-cuentas/1.0.0"
#endif
#endif
)]
public interface IAltaCuentasService
{
    /// <summary>
    /// Método de simulación de alta de cuenta
    /// </summary>
    /// <param name="request"></param>
    /// <returns></returns>
    [Post("/simular")]
    Task<SimularAltaCuentaResponse> SimularAltaCuenta(SimularAltaCuentaRequest request);

    /// <summary>
    /// Método de inicio de operación de alta de cuenta
    /// </summary>
    /// <param name="request"></param>
    /// <returns></returns>
    [Post("/iniciar")]
    Task<IniciarOperacionResponse> IniciarOperacionAltaCuenta(IniciarAltaCuentaRequest request);

    /// <summary>
    /// Método de finalización de firma
    /// </summary>
    /// <param name="request"></param>
    /// <returns></returns>
    [Post("/finalizar")]
    Task<FinalizarAltaCuentaResponse> FinalizarFirmaAlta(FinalizarOperacionRequest request);

    #region Funcionalidad 3 - Precontrato de alta de cuenta

    /// <summary>
    /// Método que firma el precontrato para alta de cuenta
    /// </summary>
    /// <param name="idOperacion"></param>
    /// <param name="request"></param>
    /// <returns></returns>
    [Post("/{idOperacion}/precontrato/firmar")]
    Task<FirmarPreContratoAltaCuentaResponse> FirmarPreContratoAlta(Guid idOperacion, [Body] FirmarPreContratoAltaCuentaRequest request);

    /// <summary>
    /// Método que obtiene el precontrato de alta de cuenta
    /// </summary>
    /// <param name="idOperacion"></param>
    /// <returns></returns>
    [Get("/{idOperacion}/precontrato")]
    Task<ObtenerPreContratoAltaCuentaResponse> ObtenerPreContratoAlta(Guid idOperacion);

    /// <summary>
    /// Método que obtiene el preanexo de alta de cuenta
    /// </summary>
    /// <param name="idOperacion"></param>
    /// <returns></returns>
    [Get("/{idOperacion}/preanexo")]
    Task<ObtenerPreAnexoAltaCuentaResponse> ObtenerPreAnexoAlta(Guid idOperacion);

    #endregion

    #region Funcionalidad 4a - Operación ya realizada.

    /// <summary>
    /// Método que obtiene el contrato de la cuenta ya dada de alta
    /// </summary>
    /// <param name="idOperacion"></param>
    /// <returns></returns>
    [Get("/{idOperacion}/contrato")]
    Task<ObtenerContratoAltaCuentaResponse> ObtenerContratoAlta(Guid idOperacion);

    /// <summary>
    /// Método que obtiene el anexo de la cuenta ya dada de alta
    /// </summary>
    /// <param name="idOperacion"></param>
    /// <returns></returns>
    [Get("/{idOperacion}/anexo")]
    Task<ObtenerAnexoAltaCuentaResponse> ObtenerAnexoAlta(Guid idOperacion);

    /// <summary>
    /// Método que obtiene el justificante de la cuenta ya dada de alta
    /// </summary>
    /// <param name="idOperacion"></param>
    /// <returns></returns>
    [Get("/{idOperacion}/justificante")]
    Task<ObtenerJustificanteAltaCuentaResponse> ObtenerJustificanteAlta(Guid idOperacion);


    #endregion

    #region Funcionalidad 5 - Parametrización de las cuentas
    /// <summary>
    /// Método que obtiene la parametrización de las cuentas
    /// </summary>
    /// <param name="tipoCuenta"></param>
    /// <returns></returns>
    [Get("/parametrizacion/{tipoCuenta}")]
    Task<ObtenerParametrizacionCuentaResponse> ObtenerParametrizacionCuenta(TipoCuentaGeneral tipoCuenta);
    #endregion
}
