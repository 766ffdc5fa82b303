/*
 * Refit contract for account calls to the gateway: BIC validation, account holders, formatted
 * accounts and movement concepts. It also covers the account-certificate flow of permission check,
 * listing, types, simulate, start, finish, receipt and download. Each method maps to one route,
 * and Refit builds the request from the attributes.
 */
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas;
using Refit;
using TorteZa.Core.Models;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using System;

namespace TorteZa.Core.Services
{
    public interface ICuentasJaltatixService
    {
        /// <summary>
        /// AliasAs binds the parameter to the {bic} placeholder in the route, and Refit URL-encodes
        /// the value.
        /// </summary>
        [Get("/api/cuentas/bic/{bic}")]
        Task<ValidarBicCuentaResponse> ValidarBic([AliasAs("bic")]string bic);

        [Get("/api/cuentas/{numeroCuenta}/titulares")]
        Task<GetTitularesCuentaResponse> GetTitularesCuenta([AliasAs("numeroCuenta")] string numeroCuenta);

        [Get("/api/cuentas/{ibanCuenta}/certificados/validar-permisos")]
        Task<ValidarPermisosCertificadoCuentaResponse> ValidarPermisosCertificadoCuenta([AliasAs("ibanCuenta")] string ibanCuenta);

        /// <summary>
        /// [Query] flattens the request object's public properties into query-string parameters.
        /// </summary>
        [Get("/api/cuentas/certificados")]
        Task<ObtenerCertificadosCuentaResponse> ObtenerCertificadosCuenta([Query] ObtenerCertificadosCuentaRequest request);

        [Get("/api/cuentas/certificados/tipos")]
        Task<ObtenerTiposCertificadosCuentaResponse> ObtenerTiposCertificadoCuenta();

        [Post("/api/cuentas/certificados/simular")]
        Task<SimularCertificadoCuentaResponse> SimularCertificadoCuenta([Body] SimularCertificadoCuentaRequest request);

        [Post("/api/cuentas/certificados/iniciar")]
        Task<IniciarFirmaCertificadoCuentaResponse> IniciarCertificadoCuenta([Body] IniciarFirmaCertificadoCuentaRequest request);

        /// <summary>
        /// Finishing takes the shared FinalizarOperacionRequest rather than a certificate-specific
        /// type.
        /// </summary>
        [Post("/api/cuentas/certificados/finalizar")]
        Task<FinalizarOperacionCertificadoCuentaResponse> FinalizarCertificadoCuenta([Body] FinalizarOperacionRequest request);

        /// <summary>
        /// The operation id is a Guid formatted into the path; the download route below takes a
        /// string certificate id instead.
        /// </summary>
        [Get("/api/cuentas/certificados/{idOperacion}/justificante")]
        Task<ObtenerJustificanteCertificadoCuentaResponse> ObtenerJustificanteCertificadoCuenta([AliasAs("idOperacion")] Guid idOperacion);
        
        [Get("/api/cuentas/certificados/{idCertificado}/descargar")]
        Task<DescargaCertificadoCuentaResponse> DescargarCertificadoCuenta([AliasAs("idCertificado")] string idCertificado);
        
        [Post("/api/cuentas/obtenerCuentasFormateadas")]
        Task<ObtenerCuentasFormateadasResponse> ObtenerCuentasFormateadas([Body] ObtenerCuentasFormateadasRequest request);

        [Get("/api/cuentas/obtenerConceptos")]
        Task<GetConceptosMovimientosResponse> ObtenerListaConceptos();
    }
}
