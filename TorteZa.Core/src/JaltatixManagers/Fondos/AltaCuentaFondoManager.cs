/*
 * Exposes the steps of a fund-account opening as thin async wrappers: simulating, starting,
 * fetching pre-contract, pre-annex, contract and annex documents, signing pre-documents, and
 * finalizing. Every method resolves the opening service and the cache service from the MvvmCross
 * container, passes the service call as a delegate to the no-cache Jaltatix path, and returns the
 * result unchanged. The document and signing steps identify the operation by a Guid alone. The
 * manager keeps no state, so the caller must supply that Guid on each of these calls.
 */
using TorteZa.Core.Services;
using TorteZa.Core.Services.Jaltatix;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.JaltatixManagers.Fondos
{
    public class AltaCuentaFondoManager : IAltaCuentaFondoManager
    {
        /// <summary>
        /// Takes the generic FinalizarOperacionRequest rather than a fund-specific request and
        /// forwards it untouched.
        /// </summary>
        public async Task<FinalizarAltaCuentaFondoResponse> FinalizarAltaCuentaFondo(FinalizarOperacionRequest request)
        {
            // The service is resolved outside the lambda, so the delegate closes over this
            // instance; the cache service is resolved separately in the same call.
            var _altaCuentaFondoService = MvvmCross.Mvx.IoCProvider.Resolve<IAltaCuentaFondoService>();
            return await MvvmCross.Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() =>
                _altaCuentaFondoService.FinalizarAltaCuentaFondo(request));
        }

        /// <summary>
        /// Takes only the operation Guid; any signing data beyond it is not sent from here.
        /// </summary>
        public async Task<FirmarPreDocumentosAltaCuentaFondoResponse> FirmarPreDocumentosAltaCuentaFondo(Guid idOperacion)
        {
            var _altaCuentaFondoService = MvvmCross.Mvx.IoCProvider.Resolve<IAltaCuentaFondoService>();
            return await MvvmCross.Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() =>
                _altaCuentaFondoService.FirmarPreDocumentosAltaCuentaFondo(idOperacion));
        }

        /// <summary>
        /// Returns the generic IniciarOperacionResponse instead of a fund-specific response type,
        /// unlike every other step here.
        /// </summary>
        public async Task<IniciarOperacionResponse> IniciarAltaCuentaFondo(IniciarAltaCuentaFondoRequest request)
        {
            var _altaCuentaFondoService = MvvmCross.Mvx.IoCProvider.Resolve<IAltaCuentaFondoService>();
            return await MvvmCross.Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() =>
                _altaCuentaFondoService.IniciarAltaCuentaFondo(request));
        }

        /// <summary>
        /// Retrieves the final annex, as opposed to the pre-annex from
        /// ObtenerPreAnexoAltaCuentaFondo.
        /// </summary>
        public async Task<ObtenerAnexoAltaCuentaFondoResponse> ObtenerAnexoAltaCuentaFondo(Guid idOperacion)
        {
            var _altaCuentaFondoService = MvvmCross.Mvx.IoCProvider.Resolve<IAltaCuentaFondoService>();
            return await MvvmCross.Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() =>
                _altaCuentaFondoService.ObtenerAnexoAltaCuentaFondo(idOperacion));
        }

        /// <summary>
        /// Retrieves the final contract, as opposed to the pre-contract from
        /// ObtenerPreContratoAltaCuentaFondo.
        /// </summary>
        public async Task<ObtenerContratoAltaCuentaFondoResponse> ObtenerContratoAltaCuentaFondo(Guid idOperacion)
        {
            var _altaCuentaFondoService = MvvmCross.Mvx.IoCProvider.Resolve<IAltaCuentaFondoService>();
            return await MvvmCross.Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() =>
                _altaCuentaFondoService.ObtenerContratoAltaCuentaFondo(idOperacion));
        }

        public async Task<ObtenerPreAnexoAltaCuentaFondoResponse> ObtenerPreAnexoAltaCuentaFondo(Guid idOperacion)
        {
            var _altaCuentaFondoService = MvvmCross.Mvx.IoCProvider.Resolve<IAltaCuentaFondoService>();
            return await MvvmCross.Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() =>
                _altaCuentaFondoService.ObtenerPreAnexoAltaCuentaFondo(idOperacion));
        }

        public async Task<ObtenerPreContratoAltaCuentaFondoResponse> ObtenerPreContratoAltaCuentaFondo(Guid idOperacion)
        {
            var _altaCuentaFondoService = MvvmCross.Mvx.IoCProvider.Resolve<IAltaCuentaFondoService>();
            return await MvvmCross.Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() =>
                _altaCuentaFondoService.ObtenerPreContratoAltaCuentaFondo(idOperacion));
        }

        /// <summary>
        /// The only step besides starting and finalizing that takes a full request object rather
        /// than a Guid.
        /// </summary>
        public async Task<SimularAltaCuentaFondoResponse> SimularAltaCuentaFondo(SimularAltaCuentaFondoRequest request)
        {
            var _altaCuentaFondoService = MvvmCross.Mvx.IoCProvider.Resolve<IAltaCuentaFondoService>();
            return await MvvmCross.Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() =>
                _altaCuentaFondoService.SimularAltaCuentaFondo(request));
        }
    }
}
