/*
 * Drives the account-opening flow by delegating each step to IAltaCuentasService through
 * ICacheService. Simulation and the start and finish of the operation go through
 * GetDataNoCacheJaltatix. Contract, annex, receipt, pre-contract signing and account settings go
 * through GetDataNoCache instead. The class keeps no fields, and every method resolves what it
 * needs from the MvvmCross container when called. Most document methods are keyed by the Guid
 * idOperacion, which is passed on unchanged.
 */
using System;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas.AltaCuenta;
using TorteZa.Core.Services.Jaltatix.Cuentas;

namespace TorteZa.Core.JaltatixManagers
{
    public class AltaCuentasManager : IAltaCuentasManager
    {
        /// <summary>
        /// The operation calls use GetDataNoCacheJaltatix while the document and settings fetches
        /// use GetDataNoCache; keep each method on its wrapper, since the two may handle responses
        /// differently.
        /// </summary>
        public async Task<SimularAltaCuentaResponse> SimularAltaCuenta(SimularAltaCuentaRequest request)
        {
            // The service is resolved before the lambda is built, so a missing registration throws
            // even if the wrapper never runs the delegate. The GetDataNoCache methods below
            // resolve inside the lambda, deferring that lookup until the delegate is invoked.
            IAltaCuentasService altaCuentasService = MvvmCross.Mvx.IoCProvider.Resolve<IAltaCuentasService>();
            return await MvvmCross.Mvx.IoCProvider.Resolve<Services.ICacheService>().GetDataNoCacheJaltatix(() =>
            {
                return altaCuentasService.SimularAltaCuenta(request);
            });
        }

        public async Task<IniciarOperacionResponse> IniciarOperacionAltaCuenta(IniciarAltaCuentaRequest request)
        {
            IAltaCuentasService altaCuentasService = MvvmCross.Mvx.IoCProvider.Resolve<IAltaCuentasService>();
            return await MvvmCross.Mvx.IoCProvider.Resolve<Services.ICacheService>().GetDataNoCacheJaltatix(() =>
            {
                return altaCuentasService.IniciarOperacionAltaCuenta(request);
            });
        }

        /// <summary>
        /// Returns FinalizarAltaCuentaResponse but takes the shared contract
        /// FinalizarOperacionRequest as its input, the same type other flows use to finish an
        /// operation.
        /// </summary>
        public async Task<FinalizarAltaCuentaResponse> FinalizarFirmaAlta(FinalizarOperacionRequest request)
        {
            IAltaCuentasService altaCuentasService = MvvmCross.Mvx.IoCProvider.Resolve<IAltaCuentasService>();
            return await MvvmCross.Mvx.IoCProvider.Resolve<Services.ICacheService>().GetDataNoCacheJaltatix(() =>
            {
                return altaCuentasService.FinalizarFirmaAlta(request);
            });
        }

        /// <summary>
        /// No check is made on idOperacion here, so Guid.Empty is forwarded to the service like any
        /// other value.
        /// </summary>
        public async Task<ObtenerPreContratoAltaCuentaResponse> ObtenerPreContratoAlta(Guid idOperacion)
        {
            return await MvvmCross.Mvx.IoCProvider.Resolve<Services.ICacheService>().GetDataNoCache(() =>
            {
                return MvvmCross.Mvx.IoCProvider.Resolve<IAltaCuentasService>().ObtenerPreContratoAlta(idOperacion);
            });
        }

        public async Task<ObtenerPreAnexoAltaCuentaResponse> ObtenerPreAnexoAlta(Guid idOperacion)
        {
            return await MvvmCross.Mvx.IoCProvider.Resolve<Services.ICacheService>().GetDataNoCache(() =>
            {
                return MvvmCross.Mvx.IoCProvider.Resolve<IAltaCuentasService>().ObtenerPreAnexoAlta(idOperacion);
            });
        }

        /// <summary>
        /// The only method that takes both the operation id and a request body. Both are captured
        /// by the lambda and sent together in one service call.
        /// </summary>
        public async Task<FirmarPreContratoAltaCuentaResponse> FirmarPreContratoAlta(Guid idOperacion, FirmarPreContratoAltaCuentaRequest request)
        {
            return await MvvmCross.Mvx.IoCProvider.Resolve<Services.ICacheService>().GetDataNoCache(() =>
            {
                return MvvmCross.Mvx.IoCProvider.Resolve<IAltaCuentasService>().FirmarPreContratoAlta(idOperacion, request);
            });
        }

        public async Task<ObtenerContratoAltaCuentaResponse> ObtenerContratoAlta(Guid idOperacion)
        {
            return await MvvmCross.Mvx.IoCProvider.Resolve<Services.ICacheService>().GetDataNoCache(() =>
            {
                return MvvmCross.Mvx.IoCProvider.Resolve<IAltaCuentasService>().ObtenerContratoAlta(idOperacion);
            });
        }

        public async Task<ObtenerAnexoAltaCuentaResponse> ObtenerAnexoAlta(Guid idOperacion)
        {
            return await MvvmCross.Mvx.IoCProvider.Resolve<Services.ICacheService>().GetDataNoCache(() =>
            {
                return MvvmCross.Mvx.IoCProvider.Resolve<IAltaCuentasService>().ObtenerAnexoAlta(idOperacion);
            });
        }

        public async Task<ObtenerJustificanteAltaCuentaResponse> ObtenerJustificanteAlta(Guid idOperacion)
        {
            return await MvvmCross.Mvx.IoCProvider.Resolve<Services.ICacheService>().GetDataNoCache(() =>
            {
                return MvvmCross.Mvx.IoCProvider.Resolve<IAltaCuentasService>().ObtenerJustificanteAlta(idOperacion);
            });
        }

        /// <summary>
        /// Keyed by the TipoCuentaGeneral account type instead of an operation id, so it needs no
        /// idOperacion from an earlier step.
        /// </summary>
        public async Task<ObtenerParametrizacionCuentaResponse> ObtenerParametrizacionCuenta(TipoCuentaGeneral tipoCuenta)
        {
            return await MvvmCross.Mvx.IoCProvider.Resolve<Services.ICacheService>().GetDataNoCache(() =>
            {
                return MvvmCross.Mvx.IoCProvider.Resolve<IAltaCuentasService>().ObtenerParametrizacionCuenta(tipoCuenta);
            });
        }
    }
}
