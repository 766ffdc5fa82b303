/*
 * Builds the user's card list from cached remote services and maps it into display models.
 * GetMisTarjetas reads the card list through the cache service, then runs CompletarInfoTarjeta for
 * every card at once. Each of those first fetches the card image through GetPlasticoTarjeta, then
 * fetches the product profile and, if asked, the extended card information, and merges them into
 * one model. Services are resolved from the MvvmCross container on every call, and the instance
 * keeps no state. The mapping methods filter models to operable, active cards and attach the image
 * and BIN, and the BIN prefix lists decide whether activation or PIN-query options are shown.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas;
using TorteZa.Core.Helpers;
using TorteZa.Core.Services;
using TorteZa.Core.Services.Jaltatix;
using TorteZa.Core.ViewModels;
using MvvmCross;

namespace TorteZa.Core.JaltatixManagers.Tarjetas
{
    public class TarjetaManager : ITarjetaManager
    {
        public TarjetaManager()
        {
        }

        /// <summary>
        /// Returns an empty list when the response is null or holds no cards. Cards are reversed
        /// before the stable OrderBy on Orden, so ties keep the reversed order. For example, A, B,
        /// C with Orden 2, 1, 1 become C, B, A.
        /// </summary>
        public async Task<IEnumerable<TarjetaManagerModel>> GetMisTarjetas(bool ampliarInformacion = false)
        {
            List<TarjetaManagerModel> tarjetas = [];
            // The card list is stored under a fixed key with the short lifetime. The lambda gives
            // the cache the remote call it uses to fill that entry.
            var tarjetasResponse = await Mvx.IoCProvider.Resolve<ICacheService>()
                .GetDataCacheJaltatix<GetTarjetasResponse>("tarjetas.txt",
                    Constants.CACHE_SHORTER,
                    () => Mvx.IoCProvider.Resolve<ITarjetasInformacionService>().GetMisTarjetas());

            List<Task<TarjetaManagerModel>> tasksTarjetas = [];

            if (tarjetasResponse?.Tarjetas != null && tarjetasResponse.Tarjetas.Any())
            {
                // Tasks are started without awaiting them one by one, so every card's lookups run
                // at the same time.
                foreach (var tarjeta in tarjetasResponse.Tarjetas.AsEnumerable().Reverse())
                {
                    tasksTarjetas.Add(CompletarInfoTarjeta(tarjeta, ampliarInformacion));
                }

                // If any card's task fails, awaiting WhenAll throws and no list is returned.
                var tarjetaModels = await Task.WhenAll(tasksTarjetas);
                tarjetas = [.. tarjetaModels.ToList().OrderBy(p => p.Orden)];
            }

            return tarjetas;
        }

        /// <summary>
        /// The image is fetched before the profile because the profile call takes the card name
        /// that is read from the image response.
        /// </summary>
        private async Task<TarjetaManagerModel> CompletarInfoTarjeta(Tarjeta tarjeta, bool ampliarInformacion = false)
        {
            var infoImg = await GetPlasticoTarjeta(tarjeta.Pan);
            // Overwrites the name on the incoming contract object, so the caller's Tarjeta
            // instance is changed as a side effect.
            tarjeta.NombreTarjeta = infoImg.Nombre;

            var perfiladoManager = Mvx.IoCProvider.Resolve<IPerfiladoManager>();
            var perfiladoTask = perfiladoManager.GetPerfiladoProducto("TS", tarjeta.Pan, tarjeta.NombreTarjeta);
            // Starts as an already completed null task, so WhenAll always has two tasks to wait
            // on; when ampliarInformacion is false, InformacionGeneral stays null.
            Task<TarjetaInformacionGeneral?> infoTarjetaAmpliadaTask = Task.FromResult<TarjetaInformacionGeneral?>(null);
            if (ampliarInformacion)
            {
                infoTarjetaAmpliadaTask = GetTarjetaInformacionGeneral(tarjeta.Pan);
            }
            await Task.WhenAll(perfiladoTask, infoTarjetaAmpliadaTask);
            // Both tasks have already finished here, so these awaits only read their results or
            // rethrow their exceptions.
            var infoTarjeta = await infoTarjetaAmpliadaTask;
            var perfiladoResponse = await perfiladoTask;

            // Amounts are cast to double?, and ImporteDiscreto is a masked text, for example "****
            // EUR" when Moneda is "EUR". Pan and PanOfuscado both take the same value.
            var tarjetaData = new TarjetaManagerModel
            {
                Alias = perfiladoResponse.Alias,
                ClaseCuenta = perfiladoResponse.ClaseCuenta,
                EsConsultable = perfiladoResponse.EsConsultable,
                EsOperable = perfiladoResponse.EsOperable,
                Gastado = (double?)tarjeta.Gastado,
                Limite = (double?)tarjeta.Limite,
                Disponible = tarjeta.Disponible,
                Numero = perfiladoResponse.Numero,
                Orden = perfiladoResponse.Orden,
                PanOfuscado = tarjeta.Pan,
                Moneda = tarjeta.Moneda,
                Saldo = (double?)tarjeta.Saldo,
                Tipo = TipoTarjetaContractToTipoTarjeta(tarjeta.Tipo),
                PermisosOperaciones = tarjeta.PermisosOperaciones,
                EsAptaParaPfm = tarjeta.EsTarjetaPfm,
                InformacionGeneral = infoTarjeta,
                Pan = tarjeta.Pan,
                Oculto = false,
                ImporteDiscreto = "**** " + tarjeta.Moneda
            };

            return tarjetaData;
        }

        /// <summary>
        /// Any contract value outside the four listed cases maps to NINGUNO.
        /// </summary>
        private Models.TipoTarjeta TipoTarjetaContractToTipoTarjeta(TipoTarjeta tipoTarjeta)
        {
            return tipoTarjeta switch
            {
                TipoTarjeta.CREDITO => Models.TipoTarjeta.Credito,
                TipoTarjeta.DEBITO => Models.TipoTarjeta.Debito,
                TipoTarjeta.PREPAGO => Models.TipoTarjeta.Prepago,
                TipoTarjeta.PROPIA => Models.TipoTarjeta.Propia,
                _ => Models.TipoTarjeta.NINGUNO,
            };
        }

        /// <summary>
        /// Asterisks in the card number become underscores in the cache key, so "1234****5678" is
        /// stored as tarjeta_info_general_1234____5678.txt.
        /// </summary>
        public async Task<TarjetaInformacionGeneral?> GetTarjetaInformacionGeneral(string numeroTarjeta)
        {
            var datos = await Mvx.IoCProvider.Resolve<ICacheService>().GetDataCacheJaltatix<GetTarjetasInformacionGeneralResponse>(
                $"tarjeta_info_general_{numeroTarjeta.Replace("*", "_")}.txt",
                Constants.CACHE_SHORTER,
               () => Mvx.IoCProvider.Resolve<ITarjetasInformacionService>().GetTarjetaInformacionGeneral(numeroTarjeta));
            // Numero comes from the argument, not from the response.
            var tarjetaInformacionGeneral = new TarjetaInformacionGeneral
            {
                Numero = numeroTarjeta,
                Activa = datos.Activa,
                PermiteActivar = datos.PermiteActivar,
                PermiteApagar = datos.PermiteApagar,
                PermiteBloquear = datos.PermiteBloquear,
                PermiteCambioLimites = datos.PermiteCambioLimites,
                PermiteCambioModalidad = datos.PermiteCambioModalidad,
                PermiteConsultaPin = datos.PermiteConsultaPin,
                Situacion = datos.Situacion,
                SituacionSimplificada = datos.SituacionSimplificada,
                PendienteActivar = datos.PendienteActivar,
                OperatoriaCajero = datos.OperatoriaCajero,
                OperatoriaComercio = datos.OperatoriaComercio,
                OperatoriaInternet = datos.OperatoriaInternet,
                LimiteDiarioCajero = datos.LimiteDiarioCajero,
                LimiteDiarioCompras = datos.LimiteDiarioCompras,
                LimiteMensual = datos.LimiteMensual
            };
            // These three text fields are trimmed of surrounding whitespace. NombreEstampacion and
            // NifTitular are copied as they are.
            tarjetaInformacionGeneral.ModalidadPago = datos?.ModalidadPago?.Trim();
            tarjetaInformacionGeneral.CuentaAsociada = datos?.CuentaAsociada?.Trim();
            tarjetaInformacionGeneral.TarjetaAsociada = datos?.TarjetaPrincipalAsociada?.Trim();
            tarjetaInformacionGeneral.NombreEstampacion = datos?.NombreEstampacion;
            tarjetaInformacionGeneral.NifTitular = datos?.NifTitular;
            tarjetaInformacionGeneral.Encendida = datos.Encendida;
            tarjetaInformacionGeneral.FechaCaducidad = datos.FechaCaducidad;
            tarjetaInformacionGeneral.ReferenciaPropuestaContractual = datos.ReferenciaPropuestaContractual;
            tarjetaInformacionGeneral.AmpliacionModalidadPago = datos.AmpliacionModalidadPago;

            return tarjetaInformacionGeneral;
        }

        /// <summary>
        /// Goes through the cache service's no-cache entry point, so no key or lifetime is given
        /// and the request is passed straight to the service call.
        /// </summary>
        public async Task<GetDatosEconomicosResponse> GetDatosEconomicos(GetDatosEconomicosRequest request)
        {
            var _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var _tarjetaInformacionService = Mvx.IoCProvider.Resolve<ITarjetasInformacionService>();
            return await _cacheService.GetDataNoCacheJaltatix<GetDatosEconomicosResponse>(
                () => _tarjetaInformacionService.GetDatosEconomicos(request));
        }

        public async Task<GetDatosEconomicosAmpliadosResponse> GetDatosEconomicosAmpliados(string pan)
        {
            var _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var _tarjetaInformacionService = Mvx.IoCProvider.Resolve<ITarjetasInformacionService>();
            // Unlike GetTarjetaInformacionGeneral, the pan is put into the key without replacing
            // any characters.
            var cacheKey = $"tarjeta_econampliados_{pan}.txt";
            return await _cacheService.GetDataCacheJaltatix<GetDatosEconomicosAmpliadosResponse>(
                 cacheKey,
                Constants.CACHE_SHORTER,
                 () => _tarjetaInformacionService.GetDatosEconomicosAmpliados(pan));
        }

        /// <summary>
        /// Only the first eight characters of the number form the key, so cards sharing them share
        /// one image entry. A number shorter than eight characters makes the range slice throw.
        /// </summary>
        public async Task<GetInformacionImpresionTarjetaResponse> GetPlasticoTarjeta(string numeroTarjeta)
        {
            //remove old cache data 
            Mvx.IoCProvider.Resolve<IFileService>().DeletePublicFile($"tarjeta_plastico_{numeroTarjeta[..8]}.txt");

            var _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var _tarjetaInformacionService = Mvx.IoCProvider.Resolve<ITarjetasInformacionService>();
            // Entries use the v2 key with a one-week lifetime. The matching file under the older
            // key name is deleted on every call before this read.
            var cacheKey = $"tarjeta_plasticov2_{numeroTarjeta[..8]}.txt";
            var response = await _cacheService.GetDataCacheJaltatix<GetInformacionImpresionTarjetaResponse>(
                cacheKey,
                Constants.CACHE_ONE_WEEK,
                () => _tarjetaInformacionService.GetInformacionImpresionTarjeta(numeroTarjeta));

            // Plastico.Imagen is read here with no null check, so a reply without a card image
            // surfaces as an exception on this line.
            var decodedImage = Convert.FromBase64String(response.Plastico.Imagen);
            // Images larger than 10000 decoded bytes are compressed toward that size. The smaller
            // version is saved back under the same key for the current user, so later reads return
            // it.
            if (decodedImage.Length > 10000)
            {
                var finalImage = Mvx.IoCProvider.Resolve<IImageService>().CompressImage(decodedImage, 10000);
                response.Plastico.Imagen = Convert.ToBase64String(finalImage);
                await _cacheService.SaveDataToCache(response, cacheKey, Constants.CACHE_ONE_WEEK, App.Usuario.CodigoUsuario);
            }
            return response;
        }

        /// <summary>
        /// Returns null when the input is null or no card is both operable and active. Otherwise it
        /// returns the filtered view models with their image and BIN filled in.
        /// </summary>
        public async Task<List<TarjetasItemViewModel>?> MappingTarjetas(List<TarjetaManagerModel>? tarjetaManagerModels)
        {
            List<TarjetasItemViewModel>? tarjetas = null;
            List<TarjetasItemViewModel>? tarjetasTemp = tarjetaManagerModels?.Where(t => t.EsOperable &&
                                                                                   t.InformacionGeneral.Activa)
                                                                      .Select(t =>
                                                                        new TarjetasItemViewModel(t)).ToList();

            if (tarjetasTemp != null && tarjetasTemp.Any())
            {
                tarjetas = [];
                foreach (var item in tarjetasTemp)
                {

                    // Images are fetched one card after another, not concurrently, and each call
                    // goes through the same cache and resize logic.
                    var result = await GetPlasticoTarjeta(item.Numero);
                    item.Plastico = result.Plastico.Imagen;
                    item.Bin = result.Bin;
                }
                tarjetas = tarjetasTemp;
            }

            return tarjetas;
        }

        /// <summary>
        /// Same flow as MappingTarjetas, but only credit and prepaid cards pass the filter.
        /// </summary>
        public async Task<List<TarjetasItemViewModel>?> MappingTarjetasCreditoYPrepago(List<TarjetaManagerModel>? tarjetaManagerModels)
        {
            List<TarjetasItemViewModel>? tarjetas = null;
            List<TarjetasItemViewModel>? tarjetasTemp = tarjetaManagerModels?.Where(t => t.EsOperable &&
                                                                                   t.InformacionGeneral.Activa &&
                                                                                   (t.Tipo == Models.TipoTarjeta.Credito || t.Tipo == Models.TipoTarjeta.Prepago))
                                                                      .Select(t =>
                                                                        new TarjetasItemViewModel(t)).ToList();
            if (tarjetasTemp != null && tarjetasTemp.Any())
            {
                tarjetas = [];
                foreach (var item in tarjetasTemp)
                {

                    var result = await GetPlasticoTarjeta(item.Numero);
                    item.Plastico = result.Plastico.Imagen;
                    item.Bin = result.Bin;
                    // Every card that passes the filter is marked this way, credit cards included.
                    item.EsPrepagoPropia = true;
                }
                tarjetas = tarjetasTemp;
            }

            return tarjetas;
        }

        /// <summary>
        /// Uses the no-cache path, so each call is sent to the service with no key or lifetime.
        /// </summary>
        public async Task<GetRestriccionesCambiarLimitesTarjetaResponse> ObtenerRestriccionesCambiarLimitesTarjeta(string tarjeta)
        {
            var _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var _tarjetaInformacionService = Mvx.IoCProvider.Resolve<ITarjetasInformacionService>();

            return await _cacheService.GetDataNoCacheJaltatix<GetRestriccionesCambiarLimitesTarjetaResponse>(() => _tarjetaInformacionService.ObtenerRestriccionesCambiarLimitesTarjeta(tarjeta));
        }

        /// <summary>
        /// Holds four six-digit prefixes. A new array is built every time the property is read.
        /// </summary>
        private string[] BinExcluidoActivacion_VIAT_NOCVV => new string[] { "502213", "627999", "502985", "708349" };

        private string[] BinExcluidoConsultaPin_NOCVV => new string[] { "502213", "502985", "708349" };

        /// <summary>
        /// Returns false for a null or empty number and for any number starting with an excluded
        /// prefix. A number starting with 627999 is hidden here but still passes
        /// DebeMostrarTarjetaConsultarPin, because that prefix is only in the activation list.
        /// </summary>
        public bool DebeMostrarTarjetaPendienteDeActivar(string numeroTarjeta)
        {
            return !string.IsNullOrEmpty(numeroTarjeta) && !BinExcluidoActivacion_VIAT_NOCVV.Any(b => numeroTarjeta.StartsWith(b));
        }

        /// <summary>
        /// Uses the shorter three-prefix list, with the same null-or-empty rule as the activation
        /// check.
        /// </summary>
        public bool DebeMostrarTarjetaConsultarPin(string numeroTarjeta)
        {
            return !string.IsNullOrEmpty(numeroTarjeta) && !BinExcluidoConsultaPin_NOCVV.Any(b => numeroTarjeta.StartsWith(b));
        }
    }
}
