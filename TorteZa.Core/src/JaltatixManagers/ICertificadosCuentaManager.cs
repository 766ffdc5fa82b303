/*
 * Declares the asynchronous operations for account certificates. It covers checking permission on
 * an IBAN, listing certificate types, permitted accounts, orders and issued certificates, and
 * taking one certificate request through simulation, signature start, finalization, parking as
 * pending, resuming or deletion. Every call returns a task of a response type from the contract
 * namespace. Later steps are addressed by an operation Guid, while downloads use a string
 * certificate id.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.JaltatixManagers
{
    public interface ICertificadosCuentaManager
    {
        /// <summary>
        /// Takes the account as a bare IBAN string rather than a request object.
        /// </summary>
        Task<ValidarPermisosCertificadoCuentaResponse> ValidarPermisosCertificadoCuenta(string ibanCuenta);
        Task<ObtenerCertificadosCuentaResponse> ObtenerCertificadosCuenta(ObtenerCertificadosCuentaRequest request);
        Task<ObtenerTiposCertificadosCuentaResponse> ObtenerTiposCertificadoCuenta();
        Task<SimularCertificadoCuentaResponse> SimularCertificadoCuenta(SimularCertificadoCuentaRequest request);
        Task<IniciarFirmaCertificadoCuentaResponse> IniciarCertificadoCuenta(IniciarFirmaCertificadoCuentaRequest request);
        /// <summary>
        /// Finalization uses the generic FinalizarOperacionRequest shared with other managers, not
        /// a certificate-specific request.
        /// </summary>
        Task<FinalizarOperacionCertificadoCuentaResponse> FinalizarCertificadoCuenta(FinalizarOperacionRequest request);
        Task<DejarPendienteOperacionCertificadoCuentaResponse> DejarPendienteCertificadoCuenta(DejarPendienteOperacionCertificadoCuentaRequest request);
        Task<ContinuarPendienteOperacionCertificadoCuentaResponse> ContinuarCertificadoCuenta(ContinuarPendienteOperacionCertificadoCuentaRequest request);
        Task<BorrarOperacionCertificadoCuentaResponse> BorrarCertificadoCuenta(Guid idOperacion);
        Task<ObtenerJustificanteCertificadoCuentaResponse> ObtenerJustificanteCertificadoCuenta(Guid idOperacion);
        Task<DescargaCertificadoCuentaResponse> DescargarCertificadoCuenta(string idCertificado);
        Task<ObtenerCuentasConPermisoResponse> ObtenerCuentasConPermiso(ObtenerCuentasConPermisoRequest request);
        Task<ObtenerOrdenesCertificadosResponse> ObtenerOrdenesCertificados(ObtenerOrdenesCertificadosRequest request);
        Task<ObtenerDetalleCertificadoCuentaResponse> ObtenerDetalleCertificadoCuenta (Guid idOperacion);
    }
}
