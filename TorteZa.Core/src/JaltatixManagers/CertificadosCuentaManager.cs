/*
 * Exposes the account-certificate operations to the rest of the core as one manager: checking
 * permissions on an account, listing certificates, their types, orders and detail, simulating a
 * certificate, driving a signing operation through start, finish, leave-pending, resume and
 * delete, and fetching receipts and downloads. Each method holds no state between calls and only
 * forwards its arguments to the matching method of ICertificadosCuentaService. The back-end call
 * is wrapped in a lambda handed to GetDataNoCacheJaltatix, so it runs when the cache service
 * invokes the delegate rather than when the lambda is built.
 */
using System;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas;
using TorteZa.Core.Services;
using TorteZa.Core.Services.Jaltatix.Cuentas;
using MvvmCross;

namespace TorteZa.Core.JaltatixManagers
{
    /// <summary>
    /// Every method follows the same pattern: resolve the cache service and the certificate service
    /// from the MvvmCross IoC container on each call, then route the back-end call through
    /// GetDataNoCacheJaltatix. Resolving per call means the container must already hold both
    /// registrations when a method runs, not when this manager is built.
    /// </summary>
    public class CertificadosCuentaManager : ICertificadosCuentaManager
    {
        /// <summary>
        /// ibanCuenta is forwarded as given, with no check here, so a null or empty value reaches
        /// the service unchanged.
        /// </summary>
        public async Task<ValidarPermisosCertificadoCuentaResponse> ValidarPermisosCertificadoCuenta(string ibanCuenta)
        {
            // The underscore-prefixed name belongs to a local, not a field, so it is resolved
            // again on every call; a missing registration fails at this point, before the back-end
            // call is built.
            var _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var cuentaService = Mvx.IoCProvider.Resolve<ICertificadosCuentaService>();
            // The lambda captures both ibanCuenta and the resolved service, so the delegate needs
            // no arguments from the cache service.
            return await _cacheService.GetDataNoCacheJaltatix(() => cuentaService.ValidarPermisosCertificadoCuenta(ibanCuenta));
        }

        public async Task<ObtenerCertificadosCuentaResponse> ObtenerCertificadosCuenta(ObtenerCertificadosCuentaRequest request)
        {
            var _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var cuentaService = Mvx.IoCProvider.Resolve<ICertificadosCuentaService>();
            // The request object is passed by reference into the lambda, so changes the caller
            // makes to it before the delegate runs are seen by the service.
            return await _cacheService.GetDataNoCacheJaltatix(() => cuentaService.ObtenerCertificadosCuenta(request));
        }

        /// <summary>
        /// Takes no input, so every call builds the same parameterless request to the service.
        /// </summary>
        public async Task<ObtenerTiposCertificadosCuentaResponse> ObtenerTiposCertificadoCuenta()
        {
            var _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var cuentaService = Mvx.IoCProvider.Resolve<ICertificadosCuentaService>();
            return await _cacheService.GetDataNoCacheJaltatix(() => cuentaService.ObtenerTiposCertificadoCuenta());
        }

        public async Task<SimularCertificadoCuentaResponse> SimularCertificadoCuenta(SimularCertificadoCuentaRequest request)
        {
            var _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var cuentaService = Mvx.IoCProvider.Resolve<ICertificadosCuentaService>();
            return await _cacheService.GetDataNoCacheJaltatix(() => cuentaService.SimularCertificadoCuenta(request));
        }

        /// <summary>
        /// The method name omits "Firma" while its request and response types keep it; the service
        /// method it calls uses the same shorter name.
        /// </summary>
        public async Task<IniciarFirmaCertificadoCuentaResponse> IniciarCertificadoCuenta(IniciarFirmaCertificadoCuentaRequest request)
        {
            var _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var cuentaService = Mvx.IoCProvider.Resolve<ICertificadosCuentaService>();
            return await _cacheService.GetDataNoCacheJaltatix(() => cuentaService.IniciarCertificadoCuenta(request));
        }

        /// <summary>
        /// The request type is written with its full namespace because it lives in the Contract
        /// namespace itself, which the imports at the top do not bring in; only Contract.Cuentas is
        /// imported.
        /// </summary>
        public async Task<FinalizarOperacionCertificadoCuentaResponse> FinalizarCertificadoCuenta(Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.FinalizarOperacionRequest request)
        {
            var _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var cuentaService = Mvx.IoCProvider.Resolve<ICertificadosCuentaService>();
            return await _cacheService.GetDataNoCacheJaltatix(() => cuentaService.FinalizarCertificadoCuenta(request));
        }

        /// <summary>
        /// Pairs with ContinuarCertificadoCuenta below: this one parks an operation as pending and
        /// that one resumes it, each taking its own request type.
        /// </summary>
        public async Task<DejarPendienteOperacionCertificadoCuentaResponse> DejarPendienteCertificadoCuenta(DejarPendienteOperacionCertificadoCuentaRequest request)
        {
            var _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var cuentaService = Mvx.IoCProvider.Resolve<ICertificadosCuentaService>();
            return await _cacheService.GetDataNoCacheJaltatix(() => cuentaService.DejarPendienteCertificadoCuenta(request));
        }

        public async Task<ContinuarPendienteOperacionCertificadoCuentaResponse> ContinuarCertificadoCuenta(ContinuarPendienteOperacionCertificadoCuentaRequest request)
        {
            var _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var cuentaService = Mvx.IoCProvider.Resolve<ICertificadosCuentaService>();
            return await _cacheService.GetDataNoCacheJaltatix(() => cuentaService.ContinuarCertificadoCuenta(request));
        }

        public async Task<BorrarOperacionCertificadoCuentaResponse> BorrarCertificadoCuenta(Guid idOperacion)
        {
            var _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var cuentaService = Mvx.IoCProvider.Resolve<ICertificadosCuentaService>();
            // A new, empty BorrarOperacionCertificadoCuentaRequest is built on every call, so
            // callers can only choose which operation to delete through idOperacion and cannot set
            // any field of the request body.
            return await _cacheService.GetDataNoCacheJaltatix(() => cuentaService.BorrarCertificadoCuenta(idOperacion, new BorrarOperacionCertificadoCuentaRequest()));
        }

        public async Task<ObtenerJustificanteCertificadoCuentaResponse> ObtenerJustificanteCertificadoCuenta(Guid idOperacion)
        {
            var _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var cuentaService = Mvx.IoCProvider.Resolve<ICertificadosCuentaService>();
            // idOperacion is forwarded unchecked, so Guid.Empty is sent to the service like any
            // other value.
            return await _cacheService.GetDataNoCacheJaltatix(() => cuentaService.ObtenerJustificanteCertificadoCuenta(idOperacion));
        }

        /// <summary>
        /// Unlike the operation-based methods, the certificate here is identified by a string
        /// rather than a Guid.
        /// </summary>
        public async Task<DescargaCertificadoCuentaResponse> DescargarCertificadoCuenta(string idCertificado)
        {
            var _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var cuentaService = Mvx.IoCProvider.Resolve<ICertificadosCuentaService>();
            return await _cacheService.GetDataNoCacheJaltatix(() => cuentaService.DescargarCertificadoCuenta(idCertificado));
        }

        public async Task<ObtenerCuentasConPermisoResponse> ObtenerCuentasConPermiso(ObtenerCuentasConPermisoRequest request)
        {
            var _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var cuentaService = Mvx.IoCProvider.Resolve<ICertificadosCuentaService>();
            return await _cacheService.GetDataNoCacheJaltatix(() => cuentaService.ObtenerCuentasConPermiso(request));
        }

        /// <summary>
        /// Same shape as ObtenerCuentasConPermiso above: one request object in, passed through
        /// unchanged.
        /// </summary>
        public async Task<ObtenerOrdenesCertificadosResponse> ObtenerOrdenesCertificados(ObtenerOrdenesCertificadosRequest request)
        {
            var _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var cuentaService = Mvx.IoCProvider.Resolve<ICertificadosCuentaService>();
            return await _cacheService.GetDataNoCacheJaltatix(() => cuentaService.ObtenerOrdenesCertificados(request));
        }

        public async Task<ObtenerDetalleCertificadoCuentaResponse> ObtenerDetalleCertificadoCuenta(Guid idOperacion)
        {
            var _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var cuentaService = Mvx.IoCProvider.Resolve<ICertificadosCuentaService>();
            // Detail is looked up by the same kind of Guid operation id used by the receipt and
            // delete methods.
            return await _cacheService.GetDataNoCacheJaltatix(() => cuentaService.ObtenerDetalleCertificadoCuenta(idOperacion));
        }
    }
}
