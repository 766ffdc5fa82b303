/*
 * Forwards prepaid-card agenda requests to IPerfilService. Each public method resolves
 * ICacheService and IPerfilService from the MvvmCross container on every call, wraps the matching
 * service call in a lambda, and passes that lambda to GetDataNoCacheJaltatix. The class keeps no
 * fields, so nothing carries over between calls. Adding, modifying and deleting a card each come
 * as an Iniciar/Finalizar pair. The three Finalizar methods share one contract
 * FinalizarOperacionRequest type.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado;
using TorteZa.Core.Services;
using TorteZa.Core.Services.Jaltatix;
using MvvmCross;
using Refit;
using System.Threading.Tasks;

namespace TorteZa.Core.JaltatixManagers
{
    /// <summary>
    /// Thin facade over IPerfilService: every call goes through
    /// ICacheService.GetDataNoCacheJaltatix, so results are never served from cache and each call
    /// reaches the service.
    /// </summary>
    public class AgendaTarjetasManager : IAgendaTarjetasManager
    {
        #region Get Response

        /// <summary>
        /// Takes no arguments, and the service call sits inside the lambda, so the request goes out
        /// only when GetDataNoCacheJaltatix invokes the delegate.
        /// </summary>
        public async Task<GetAgendaTarjetasPrepagoResponse> GetAgendaTarjetasPrepago()
        {
            // Because the services are resolved per call rather than in a constructor, a missing
            // container registration fails only when one of these methods actually runs.
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var _perfiladoService = Mvx.IoCProvider.Resolve<IPerfilService>();

            return await cacheService.GetDataNoCacheJaltatix(() => { return _perfiladoService.GetAgendaTarjetasPrepago(); });
        }

        #endregion

        #region Add Tarjeta Prepago

        /// <summary>
        /// The request object is captured by the lambda and passed through unchanged, with no
        /// validation or null check here, so whatever the caller supplies reaches the service as
        /// is.
        /// </summary>
        public async Task<AddAgendaTarjetasPrepagoResponse> AddTarjetaPrepago([Body]AddAgendaTarjetaPrepagoRequest request)
        {
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var _perfiladoService = Mvx.IoCProvider.Resolve<IPerfilService>();

            return await cacheService.GetDataNoCacheJaltatix(() => { return _perfiladoService.AddTarjetaPrepago(request); });
        }
        #endregion

        #region Validate Tarjeta Prepago

        /// <summary>
        /// numeroTarjeta is forwarded exactly as given, with no trimming or format check, so an
        /// empty or null card number is left for the service to handle.
        /// </summary>
        public async Task<ValidarTarjetaPrepagoResponse> ValidarTarjetaPrepago([AliasAs("numeroTarjeta")] string numeroTarjeta)
        {
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var _perfiladoService = Mvx.IoCProvider.Resolve<IPerfilService>();

            return await cacheService.GetDataNoCacheJaltatix(() => { return _perfiladoService.ValidarTarjetaPrepago(numeroTarjeta); });
        }
        #endregion

        #region Iniciar Operacion Alta Tarjeta Prepago
        /// <summary>
        /// Starts the add flow and returns its own IniciarOperacionAltaTarjetaPrepagoResponse,
        /// unlike the modify and delete starters, which return the shared contract
        /// IniciarOperacionResponse.
        /// </summary>
        public async Task<IniciarOperacionAltaTarjetaPrepagoResponse> IniciarOperacionAltaTarjetaPrepago([Body] IniciarOperacionAltaTarjetaPrepagoRequest request)
        {
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var _perfiladoService = Mvx.IoCProvider.Resolve<IPerfilService>();

            return await cacheService.GetDataNoCacheJaltatix(() => { return _perfiladoService.IniciarOperacionAltaTarjetaPrepago(request); });
        }

        #endregion

        #region Finalizar Operacion Alta Tarjeta Prepago
        /// <summary>
        /// Takes the fully qualified contract FinalizarOperacionRequest, the same input type used
        /// by the modify and delete finishers, while each finisher returns its own response type.
        /// </summary>
        public async Task<FinalizarOperacionAltaTarjetaPrepagoResponse> FinalizarOperacionAltaTarjetaPrepago([Body] Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.FinalizarOperacionRequest request)
        {
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var _perfiladoService = Mvx.IoCProvider.Resolve<IPerfilService>();

            return await cacheService.GetDataNoCacheJaltatix(() => { return _perfiladoService.FinalizarOperacionAltaTarjetaPrepago(request); });
        }
        #endregion

        #region Modificar Tarjeta Prepago
        /// <summary>
        /// Returns the generic contract IniciarOperacionResponse. The service method it calls uses
        /// the plural Tarjetas, so renaming either side means keeping the two in step.
        /// </summary>
        public async Task<Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.IniciarOperacionResponse> IniciarOperacionModificarTarjetasPrepago([Body] IniciarOperacionModificarTarjetaPrepagoRequest request)
        {
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var _perfiladoService = Mvx.IoCProvider.Resolve<IPerfilService>();

            return await cacheService.GetDataNoCacheJaltatix(() => { return _perfiladoService.IniciarOperacionModificarTarjetasPrepago(request); });
        }

        public async Task<FinalizarOperacionModificarTarjetaPrepagoResponse> FinalizarOperacionModificarTarjetaPrepago([Body] Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.FinalizarOperacionRequest request)
        {
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var _perfiladoService = Mvx.IoCProvider.Resolve<IPerfilService>();

            return await cacheService.GetDataNoCacheJaltatix(() => { return _perfiladoService.FinalizarOperacionModificarTarjetaPrepago(request); });
        }
        #endregion

        #region Eliminar Tarjeta
        /// <summary>
        /// Follows the same shape as modify: the starter yields the generic
        /// IniciarOperacionResponse, and FinalizarOperacionBajaTarjetaPrepago yields a
        /// delete-specific response.
        /// </summary>
        public async Task<Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.IniciarOperacionResponse> IniciarOperacionBajaTarjetaPrepago([Body] IniciarOperacionBajaTarjetaPrepagoRequest request)
        {
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var _perfiladoService = Mvx.IoCProvider.Resolve<IPerfilService>();

            return await cacheService.GetDataNoCacheJaltatix(() => { return _perfiladoService.IniciarOperacionBajaTarjetaPrepago(request); });
        }

        public async Task<FinalizarOperacionBajaTarjetaPrepagoResponse> FinalizarOperacionBajaTarjetaPrepago([Body] Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.FinalizarOperacionRequest request)
        {
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var _perfiladoService = Mvx.IoCProvider.Resolve<IPerfilService>();

            return await cacheService.GetDataNoCacheJaltatix(() => { return _perfiladoService.FinalizarOperacionBajaTarjetaPrepago(request); });
        }
        #endregion

    }
}
