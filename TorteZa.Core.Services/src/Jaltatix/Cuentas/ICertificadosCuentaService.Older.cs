using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas;
using Refit;

namespace TorteZa.Core.Services.Jaltatix.Cuentas;

/// <summary>
/// Interfaz del servicio de cuentas
/// </summary>
[Headers("Content-Type: application/json", "Accept-Charset: utf-8", "Ocp-Apim-Subscription-Key: YOUR_SUBSCRIPTION_KEY", "Ocp-Apim-Subscription-Key-v2: YOUR_SUBSCRIPTION_KEY", "Accept: application/json", "appTipo: CanalesCorpCAMobile", "appVersion: 1.0.1", "appCodVersion: 007000000", "Encoding: UTF8", "appSolicitante: APP"
#if PROD
, "BasePath: https://empresas-de-mobil-pro.bank.example/api/v1/bancamovil.canales-certificados-cuenta/1.0.0"
#else
#if DEVEL
, "BasePath: https://apidesback.bank.example/api/v1/bancamovil.canales-certificados-cuenta/1.0.0"
#else
, "BasePath: https://apidesback.bank.example/api/v1/bancamovil.canales-certificados-cuenta/1.0.0"
#endif
#endif
)]
public interface ICertificadosCuentaService
{

    /// <summary>
    /// Devuelve si la cuenta tiene permisos para certificados de cuenta
    /// </summary>
    /// <param name="ibanCuenta"></param>
    /// <returns></returns>
    [Get("/permiso/iban/{ibanCuenta}")]
    Task<ValidarPermisosCertificadoCuentaResponse> ValidarPermisosCertificadoCuenta(string ibanCuenta);

    /// <summary>
    /// Método de consulta de certificados ya solicitados
    /// </summary>
    /// <param name="request"></param>
    /// <returns></returns>
    [Post("/certificados")]
    Task<ObtenerCertificadosCuentaResponse> ObtenerCertificadosCuenta(ObtenerCertificadosCuentaRequest request);

    /// <summary>
    /// Método que obtiene lista de tipos de certificados disponibles
    /// </summary>
    /// <returns></returns>
    [Get("/tiposCertificados")]
    Task<ObtenerTiposCertificadosCuentaResponse> ObtenerTiposCertificadoCuenta();

    /// <summary>
    /// Método de simulación de contratación de certificado de cuenta
    /// </summary>
    /// <param name="request"></param>
    /// <returns></returns>
    [Post("/simular")]
    Task<SimularCertificadoCuentaResponse> SimularCertificadoCuenta(SimularCertificadoCuentaRequest request);

    /// <summary>
    /// Método de inicio de contratación de certificado de cuenta
    /// </summary>
    /// <param name="request"></param>
    /// <returns></returns>
    [Post("/iniciar")]
    Task<IniciarFirmaCertificadoCuentaResponse> IniciarCertificadoCuenta(IniciarFirmaCertificadoCuentaRequest request);
    
    /// <summary>
    /// Método de finalización de firma de certificado de cuenta
    /// </summary>
    /// <param name="request"></param>
    /// <returns></returns>
    [Post("/finalizar")]
    Task<FinalizarOperacionCertificadoCuentaResponse> FinalizarCertificadoCuenta(FinalizarOperacionRequest request);

    /// <summary>
    /// Método para dejar pendiente una operación de firma de certificado
    /// </summary>
    /// <param name="request"></param>
    /// <returns></returns>
    [Post("/dejarPendienteOperaciones")]
    Task<DejarPendienteOperacionCertificadoCuentaResponse> DejarPendienteCertificadoCuenta(DejarPendienteOperacionCertificadoCuentaRequest request);

    /// <summary>
    /// Método para continuar una operación de firma de certificado pendiente
    /// </summary>
    /// <param name="request"></param>
    /// <returns></returns>
    [Post("/continuarPendiente")]
    Task<ContinuarPendienteOperacionCertificadoCuentaResponse> ContinuarCertificadoCuenta(ContinuarPendienteOperacionCertificadoCuentaRequest request);

    /// <summary>
    /// Método de borrado de operación de certificado
    /// </summary>
    /// <param name="idOperacion"></param>
    /// <param name="request"></param>
    /// <returns></returns>
    [Post("/{idOperacion}/borrar")]
    Task<BorrarOperacionCertificadoCuentaResponse> BorrarCertificadoCuenta(Guid idOperacion, BorrarOperacionCertificadoCuentaRequest request);

    /// <summary>
    /// Método que obtiene el justificante del certificado
    /// </summary>
    /// <param name="idOperacion"></param>
    /// <returns></returns>
    [Get("/{idOperacion}/justificante")]
    Task<ObtenerJustificanteCertificadoCuentaResponse> ObtenerJustificanteCertificadoCuenta(Guid idOperacion);

    /// <summary>
    /// Método que permite descargar el certificado generado mediante el idCertificado, siempre y cuando no se haya descargado antes
    /// </summary>
    /// <param name="idCertificado"></param>
    /// <returns></returns>
    [Get("/{idCertificado}/descarga")]
    Task<DescargaCertificadoCuentaResponse> DescargarCertificadoCuenta(string idCertificado);

    /// <summary>
    /// Método que permite obtener las cuentas con permiso para certificados.
    /// </summary>
    /// <param name="request"></param>
    /// <returns></returns>
    [Post("/cuentasConPermiso")]
    Task<ObtenerCuentasConPermisoResponse> ObtenerCuentasConPermiso(ObtenerCuentasConPermisoRequest request);

    /// <summary>
    /// Obtener ordenes (aceptadas o pendientes) de firma de certificados de la empresa
    /// </summary>
    /// <param name="request"></param>
    /// <returns></returns>
    [Post("/ordenes")]
    Task<ObtenerOrdenesCertificadosResponse> ObtenerOrdenesCertificados(ObtenerOrdenesCertificadosRequest request);

    /// <summary>
    /// Obtiene datos de un certificado a través de su idOperacion
    /// </summary>
    /// <param name="idOperacion"></param>
    /// <returns></returns>
    [Get("/{idOperacion}/detalleCertificado")]
    Task<ObtenerDetalleCertificadoCuentaResponse> ObtenerDetalleCertificadoCuenta(Guid idOperacion);

}
