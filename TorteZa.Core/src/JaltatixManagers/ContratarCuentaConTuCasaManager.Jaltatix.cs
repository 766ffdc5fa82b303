/*
 * Runs the account opening flow against IAltaCuentaConTuCasaService: simulating the opening,
 * starting and finishing its signature, fetching the pre-contract, contract and their annexes,
 * signing the read pre-documents, and getting the receipt and the product parametrization. Every
 * method resolves the cache service and the account service from the IoC container and builds a
 * request object when the service method needs one. It then passes the service call as a delegate
 * to GetDataNoCacheJaltatix and returns the awaited, possibly null, response. Every method except
 * Simular and GetParametrizacionCuentaContucasa is keyed by an operation Guid. The manager stores
 * nothing, so the caller must carry that id from one step to the next.
 */
using TorteZa.Core.Helpers;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.Services;
using TorteZa.Core.Services.Jaltatix;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaConTuCasa;
using MvvmCross;


namespace TorteZa.Core.JaltatixManagers
{
    public class ContratarCuentaConTuCasaManager : IContratarCuentaConTuCasaManager
    {
        public async Task<SimularAltaCuentaConTuCasaResponse?> Simular()
        {
            var _cache = Mvx.IoCProvider.Resolve<ICacheService>();
            var altaCuentaService = Mvx.IoCProvider.Resolve<IAltaCuentaConTuCasaService>();

            // The creator name is read from the static App.Usuario at call time, so the simulation
            // carries the name of the user App.Usuario holds at that moment.
            var request = new SimularAltaCuentaConTuCasaRequest
            {
                NombreCreador = App.Usuario.NombreCompleto
            };

            var response = await _cache.GetDataNoCacheJaltatix(() =>
            {
                return altaCuentaService.SimularAlta(request);
            });

            return response;
        }

        public async Task<IniciarAltaCuentaConTuCasaResponse?> IniciarOperacionAltaCuenta(Guid idOperacion)
        {
            var _cache = Mvx.IoCProvider.Resolve<ICacheService>();
            var _altaCuentaService = Mvx.IoCProvider.Resolve<IAltaCuentaConTuCasaService>();

            // Unlike the document getters below, which pass the Guid directly, starting the
            // signature wraps the id in a request object.
            var request = new IniciarAltaCuentaConTuCasaRequest
            {
                IdOperacion = idOperacion
            };

            var response = await _cache.GetDataNoCacheJaltatix(() =>
            {
                return _altaCuentaService.IniciarFirmaAlta(request);
            });

            return response;
        }

        public async Task<FinalizarAltaCuentaConTuCasaResponse?> FinalizarOperacionAltaCuenta(OperacionFirmaFinalizar operacion)
        {
            var _cache = Mvx.IoCProvider.Resolve<ICacheService>();
            var _altaCuentaService = Mvx.IoCProvider.Resolve<IAltaCuentaConTuCasaService>();

            // This copies the signature outcome field by field into the shared finalize request.
            // FirmaToken maps to Token, which is the only field whose name changes. ErrorCode and
            // ErrorText are copied as they are, so an error code and text set on the operation
            // reach the service together with the token and second factor.
            var request = new FinalizarOperacionRequest
            {
                OperacionId = operacion.OperacionId,
                ErrorCode = operacion.ErrorCode,
                ErrorText = operacion.ErrorText,
                SegundoFactor = operacion.SegundoFactor,
                Token = operacion.FirmaToken
            };

            var response = await _cache.GetDataNoCacheJaltatix(() =>
            {
                return _altaCuentaService.FinalizarFirmaAlta(request);
            });

            return response;
        }

        /// <summary>
        /// This fetches the receipt for a finished operation and passes only the operation id.
        /// </summary>
        public async Task<GetJustificanteAltaCuentaConTuCasaResponse?> ObtenerJustificanteFirma(Guid idOperacion)
        {
            var _cache = Mvx.IoCProvider.Resolve<ICacheService>();
            var _altaCuentaService = Mvx.IoCProvider.Resolve<IAltaCuentaConTuCasaService>();

            var response = await _cache.GetDataNoCacheJaltatix(() =>
            {
                return _altaCuentaService.ObtenerJustificanteOperacion(idOperacion);
            });

            return response;
        }

        /// <summary>
        /// The pre-contract, its annex, the contract and its annex are each fetched by a separate
        /// method. They all follow the same pattern and differ only in which service method they
        /// call with the operation id.
        /// </summary>
        public async Task<ObtenerPreContratoAltaCuentaConTuCasaResponse?> ObtenerPrecontratoAlta(Guid idOperacion)
        {
            var _cache = Mvx.IoCProvider.Resolve<ICacheService>();
            var _altaCuentaService = Mvx.IoCProvider.Resolve<IAltaCuentaConTuCasaService>();

            var response = await _cache.GetDataNoCacheJaltatix(() =>
            {
                return _altaCuentaService.ObtenerPreContratoAlta(idOperacion);
            });

            return response;
        }

        public async Task<ObtenerAnexoPreContratoAltaCuentaConTuCasaResponse?> ObtenerPreanexoAlta(Guid idOperacion)
        {
            var _cache = Mvx.IoCProvider.Resolve<ICacheService>();
            var _altaCuentaService = Mvx.IoCProvider.Resolve<IAltaCuentaConTuCasaService>();

            var response = await _cache.GetDataNoCacheJaltatix(() =>
            {
                return _altaCuentaService.ObtenerAnexoPreContratoAlta(idOperacion);
            });

            return response;
        }

        public async Task<ObtenerContratoAltaCuentaConTuCasaResponse?> ObtenerContratoAlta(Guid idOperacion)
        {
            var _cache = Mvx.IoCProvider.Resolve<ICacheService>();
            var _altaCuentaService = Mvx.IoCProvider.Resolve<IAltaCuentaConTuCasaService>();

            var response = await _cache.GetDataNoCacheJaltatix(() =>
            {
                return _altaCuentaService.ObtenerContratoAlta(idOperacion);
            });

            return response;
        }

        public async Task<ObtenerAnexoContratoAltaCuentaConTuCasaResponse?> ObtenerAnexoAlta(Guid idOperacion)
        {
            var _cache = Mvx.IoCProvider.Resolve<ICacheService>();
            var _altaCuentaService = Mvx.IoCProvider.Resolve<IAltaCuentaConTuCasaService>();

            var response = await _cache.GetDataNoCacheJaltatix(() =>
            {
                return _altaCuentaService.ObtenerAnexoContratoAlta(idOperacion);
            });

            return response;
        }

        public async Task<FirmarPreContratoAltaCuentaConTuCasaResponse?> FirmarPreDocumentosLeidos(Guid idOperacion)
        {
            var _cache = Mvx.IoCProvider.Resolve<ICacheService>();
            var _altaCuentaService = Mvx.IoCProvider.Resolve<IAltaCuentaConTuCasaService>();

            // The request is sent with no properties set, so the operation is identified only by
            // the idOperacion argument passed alongside it.
            var request = new FirmarPreContratoAltaCuentaConTuCasaRequest();

            var response = await _cache.GetDataNoCacheJaltatix(() =>
            {
                return _altaCuentaService.FirmarPreContratoAlta(idOperacion, request);
            });

            return response;
        }

        /// <summary>
        /// This takes no arguments and no operation id, so it can be called before an operation
        /// exists.
        /// </summary>
        public async Task<GetParametrizacionCuentaConTuCasaResponse?> GetParametrizacionCuentaContucasa()
        {
            var _cache = Mvx.IoCProvider.Resolve<ICacheService>();
            var _altaCuentaService = Mvx.IoCProvider.Resolve<IAltaCuentaConTuCasaService>();

            var response = await _cache.GetDataNoCacheJaltatix(() =>
            {
                return _altaCuentaService.GetParametrizacionCuentaContucasa();
            });

            return response;
        }
    }
}
