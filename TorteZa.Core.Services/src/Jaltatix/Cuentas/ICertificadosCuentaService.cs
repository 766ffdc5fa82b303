/*
 * Refit client for account certificates: each method is one HTTP call whose verb and route come
 * from its attribute, and Refit generates the implementation, serializing the arguments and
 * reading the JSON reply into the response type. The calls cover permission checks, listing,
 * certificate types, simulation, starting and finishing a signing operation, leaving it pending or
 * resuming it, and later lookups by the operation's Guid. Nothing in the interface enforces an
 * order between these calls.
 */
namespace TorteZa.Core.Services.Jaltatix.Cuentas;

using global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas;
using global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Refit;

public interface ICertificadosCuentaService
{
    /// <summary>
    /// Refit escapes the string before placing it in the route, so a value with a space such as
    /// "AB12 34" goes out as "AB12%2034".
    /// </summary>
    [Get("/api/cuentas/{ibanCuenta}/certificados/validar-permisos")]
    Task<ValidarPermisosCertificadoCuentaResponse> ValidarPermisosCertificadoCuenta([AliasAs("ibanCuenta")] string ibanCuenta);

    /// <summary>
    /// Because this is a GET, [Query] turns the request object's public properties into
    /// query-string pairs instead of sending a body.
    /// </summary>
    [Get("/api/cuentas/certificados")]
    Task<ObtenerCertificadosCuentaResponse> ObtenerCertificadosCuenta([Query] ObtenerCertificadosCuentaRequest request);

    [Get("/api/cuentas/certificados/tipos")]
    Task<ObtenerTiposCertificadosCuentaResponse> ObtenerTiposCertificadoCuenta();

    [Post("/api/cuentas/certificados/simular")]
    Task<SimularCertificadoCuentaResponse> SimularCertificadoCuenta([Body] SimularCertificadoCuentaRequest request);

    [Post("/api/cuentas/certificados/iniciar")]
    Task<IniciarFirmaCertificadoCuentaResponse> IniciarCertificadoCuenta([Body] IniciarFirmaCertificadoCuentaRequest request);

    [Post("/api/cuentas/certificados/finalizar")]
    Task<FinalizarOperacionCertificadoCuentaResponse> FinalizarCertificadoCuenta([Body] FinalizarOperacionRequest request);

    [Post("/api/cuentas/certificados/pendiente")]
    Task<DejarPendienteOperacionCertificadoCuentaResponse> DejarPendienteCertificadoCuenta([Body] DejarPendienteOperacionCertificadoCuentaRequest request);

    [Post("/api/cuentas/certificados/pendiente/continuar")]
    Task<ContinuarPendienteOperacionCertificadoCuentaResponse> ContinuarCertificadoCuenta([Body] ContinuarPendienteOperacionCertificadoCuentaRequest request);

    /// <summary>
    /// The request has no attribute, so Refit sends it as the body of this POST, while idOperacion
    /// fills the route.
    /// </summary>
    [Post("/api/cuentas/certificados/{idOperacion}/borrar")]
    Task<BorrarOperacionCertificadoCuentaResponse> BorrarCertificadoCuenta([AliasAs("idOperacion")] Guid idOperacion, BorrarOperacionCertificadoCuentaRequest request);

    [Get("/api/cuentas/certificados/{idOperacion}/justificante")]
    Task<ObtenerJustificanteCertificadoCuentaResponse> ObtenerJustificanteCertificadoCuenta([AliasAs("idOperacion")] Guid idOperacion);

    [Get("/api/cuentas/certificados/{idCertificado}/descargar")]
    Task<DescargaCertificadoCuentaResponse> DescargarCertificadoCuenta([AliasAs("idCertificado")] string idCertificado);

    [Post("/api/cuentas/certificados/cuentas-permiso")]
    Task<ObtenerCuentasConPermisoResponse> ObtenerCuentasConPermiso([Body] ObtenerCuentasConPermisoRequest request);

    [Get("/api/cuentas/certificados/ordenes")]
    Task<ObtenerOrdenesCertificadosResponse> ObtenerOrdenesCertificados([Query] ObtenerOrdenesCertificadosRequest request);

    [Get("/api/cuentas/certificados/{idOperacion}/detalle")]
    Task<ObtenerDetalleCertificadoCuentaResponse> ObtenerDetalleCertificadoCuenta([AliasAs("idOperacion")] Guid idOperacion);
}
