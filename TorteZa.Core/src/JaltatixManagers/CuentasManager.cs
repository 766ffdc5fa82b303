/*
 * Builds the account data the app's screens show: GetMisCuentas reads the account list through the
 * cache service, joins each account with its product profile and returns the merged models sorted
 * by profile order. The Mapping methods turn those merged models into CuentaItemViewModel lists,
 * each applying a different filter, so a caller fetches with GetMisCuentas first and passes the
 * result to one of them. The remaining methods each resolve a service from the MvvmCross container
 * on every call, send one request through the cache service's GetDataNoCacheJaltatix path and
 * return the response unchanged. CuentaManagerModel is the merged shape, adding account fields and
 * display values to the inherited profile data.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.PM;
using TorteZa.Core.Helpers;
using TorteZa.Core.Services;
using TorteZa.Core.Services.Jaltatix;
using TorteZa.Core.ViewModels;
using MvvmCross;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace TorteZa.Core.JaltatixManagers
{
    /// <summary>
    /// Holds no fields; every dependency is resolved from the MvvmCross IoC container inside each
    /// method, so registrations must exist before any method runs, and a changed registration takes
    /// effect on the next call.
    /// </summary>
    public class CuentasManager : ICuentasManager
    {
        /// <summary>
        /// Yields an empty sequence when the response lists no accounts; there is no try/catch, so
        /// an exception from the cache read or any profile lookup ends the whole call and no
        /// partial list is returned.
        /// </summary>
        public async Task<IEnumerable<CuentaManagerModel>> GetMisCuentas()
        {
            var cuentas = new List<CuentaManagerModel>();
            var _perfiladoManager = Mvx.IoCProvider.Resolve<IPerfiladoManager>();

            // The cache service receives the key "cuentas.txt", the short expiry constant and a
            // delegate that calls the account service's GetMisCuentas; the trailing true is passed
            // positionally, so its meaning is set by the cache method's signature.
            var resultCuentas = await Mvx.IoCProvider.Resolve<ICacheService>()
                .GetDataCacheJaltatix<GetCuentasResponse>(
                    fileKey: "cuentas.txt",
                    timeoutInSeconds: Constants.CACHE_SHORTER,
                     actionExecution: () => Mvx.IoCProvider.Resolve<ICuentasIberService>().GetMisCuentas(),
                    true);

            foreach (var cuenta in resultCuentas.Cuentas)
            {
                // The profile lookup tells credit from savings accounts by this label: EsCredito
                // true sends "Credito", false sends "Ahorro".
                var tipo = cuenta.EsCredito ? "Credito" : "Ahorro";
                // Awaited inside the loop, so profiles are fetched one account at a time: five
                // accounts mean five sequential lookups, each with product code "AH" and a final
                // argument of 0.
                var perfil = await _perfiladoManager.GetPerfiladoProducto("AH", cuenta.Numero, tipo, 0);
                
                // Identity, currency and balances come from the service account, while Alias,
                // ClaseCuenta, the consultable and operable flags and Orden come from the profile;
                // every account starts with Oculto false, and ImporteDiscreto is the masked
                // amount, e.g. "**** €" for a symbol of "€".
                cuentas.Add(new CuentaManagerModel()
                {
                    IdInternoCuenta = cuenta.IdProductoInterno,
                    Alias = perfil.Alias,
                    ClaseCuenta = perfil.ClaseCuenta, 
                    EsConsultable = perfil.EsConsultable,
                    EsOperable = perfil.EsOperable,
                    Iban = cuenta.Iban,
                    SimboloMoneda = cuenta.SimboloMoneda,
                    CodigoMoneda = cuenta.CodigoMoneda,
                    Numero = cuenta.Numero,
                    Orden = perfil.Orden,
                    SaldoCapital = cuenta.SaldoCapital,
                    PermisosOperaciones = cuenta.PermisosOperaciones,
                    PuedeCargarCuentaDesdeTarjeta = cuenta.PuedeCargarCuentaDesdeTarjeta,
                    EsCuentaCredito = cuenta.EsCredito,
                    Modo = cuenta.Modo,
                    Convenio = cuenta.Convenio,
                    Oculto = false,
                    Disponible = new AmountViewModel (cuenta.Disponible, cuenta.SimboloMoneda),
                    ImporteDiscreto = "**** " + cuenta.SimboloMoneda
                });
            }
            // Sorts ascending by profile Orden; OrderBy is stable, so accounts with equal Orden
            // keep the order the service returned.
            return cuentas.OrderBy(p => p.Orden).ToList ();
        }

        /// <summary>
        /// Like the other single-request methods below, this hands a delegate to
        /// GetDataNoCacheJaltatix and returns its result with no mapping or null check; holders and
        /// BIC checks use ICuentasJaltatixService, account details use ICuentasIberService, and
        /// movements use ICuentasMovimientosService.
        /// </summary>
        public async Task<GetTitularesCuentaResponse> GetTitularesCuenta(string numeroCuenta)
        {
            var _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var _cuentaService = Mvx.IoCProvider.Resolve<ICuentasJaltatixService>();

            var resultCuentas = await _cacheService
                .GetDataNoCacheJaltatix<GetTitularesCuentaResponse>(() => _cuentaService.GetTitularesCuenta(numeroCuenta));

            return resultCuentas;
        }

        public async Task<CuentaDetalleResponse> ObtenerDetalleCuenta(string numeroCcc)
        {
            var _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var _cuentaService = Mvx.IoCProvider.Resolve<ICuentasIberService>();

            var resultCuentas = await _cacheService
                .GetDataNoCacheJaltatix<CuentaDetalleResponse>(() => _cuentaService.ObtenerDetalleCuenta(numeroCcc));

            return resultCuentas;
        }

        /// <summary>
        /// Returns an empty list for null or empty input, and also when no account is both operable
        /// and consultable. Otherwise the loop maps every input account, not only the qualifying
        /// ones, so the filtered list acts purely as a gate: three accounts with one qualifying
        /// give three items, with none qualifying give zero. Items start unselected and carry
        /// SaldoCapital as the balance plus the masked ImporteDiscreto.
        /// </summary>
        public List<CuentaItemViewModel> MappingCuentas(List<CuentaManagerModel> cuentaManagerModels)
        {
            var cuentaItemViewModels = new List<CuentaItemViewModel>();

            if (cuentaManagerModels != null && cuentaManagerModels.Any())
            {
                var cuentaManagerModelsOperableYconsultable = cuentaManagerModels
                    .Where(c => c.EsOperable && c.EsConsultable).ToList();

                if (cuentaManagerModelsOperableYconsultable != null
                    && cuentaManagerModelsOperableYconsultable.Any())
                {
                    foreach (var cuenta in cuentaManagerModels)
                    {
                        var cuentaViewModel = new CuentaItemViewModel
                        {
                            Alias = cuenta.Alias,
                            CodigoMoneda = cuenta.CodigoMoneda,
                            Iban = cuenta.Iban,
                            NumCuenta = cuenta.Numero,
                            IbanFormateado = cuenta.IbanFormateado,
                            IdBanco = cuenta.IdBanco,
                            IdInternoCuenta = cuenta.IdInternoCuenta,
                            IsSelected = false,
                            SaldoCapital = new AmountViewModel (cuenta.SaldoCapital, cuenta.SimboloMoneda),
                            SimboloMoneda = cuenta.SimboloMoneda,
                            ImporteDiscreto = "**** " + cuenta.SimboloMoneda
                        };
                        cuentaItemViewModels.Add(cuentaViewModel);
                    }
                }
            }

            return cuentaItemViewModels;
        }

        /// <summary>
        /// Maps only accounts that are both operable and consultable, then drops any that
        /// CuentasHelper.EsCuentaMetas or EsCuentaConTuCasa flags: four accounts, three qualifying,
        /// one of those flagged, give two items. Unlike MappingCuentas it sets EsCuentaCredito and
        /// leaves ImporteDiscreto unset.
        /// </summary>
        public List<CuentaItemViewModel> MappingSoloCuentasCorrientes(List<CuentaManagerModel> cuentaManagerModels)
        {
            var cuentaItemViewModels = new List<CuentaItemViewModel>();

            if (cuentaManagerModels != null && cuentaManagerModels.Any())
            {
                var cuentaManagerModelsOperableYconsultable = cuentaManagerModels
                    .Where(c => c.EsOperable && c.EsConsultable).ToList();

                if (cuentaManagerModelsOperableYconsultable != null
                    && cuentaManagerModelsOperableYconsultable.Any())
                {
                    foreach (var cuenta in cuentaManagerModelsOperableYconsultable)
                    {
                        // Both helpers receive this account's IBAN together with the full input
                        // list, not the filtered subset, so accounts excluded here are still
                        // available to their checks.
                        var esMeta = CuentasHelper.EsCuentaMetas(cuenta.Iban, cuentaManagerModels);
                        var esCuentaConTuCasa = CuentasHelper.EsCuentaConTuCasa(cuenta.Iban, cuentaManagerModels);
                        if (!esMeta && !esCuentaConTuCasa)
                        {
                            var cuentaViewModel = new CuentaItemViewModel
                            {
                                Alias = cuenta.Alias,
                                CodigoMoneda = cuenta.CodigoMoneda,
                                Iban = cuenta.Iban,
                                NumCuenta = cuenta.Numero,
                                IbanFormateado = cuenta.IbanFormateado,
                                IdBanco = cuenta.IdBanco,
                                IdInternoCuenta = cuenta.IdInternoCuenta,
                                IsSelected = false,
                                SaldoCapital = new AmountViewModel(cuenta.SaldoCapital, cuenta.SimboloMoneda),
                                SimboloMoneda = cuenta.SimboloMoneda,
                                EsCuentaCredito = cuenta.EsCuentaCredito
                            };
                            cuentaItemViewModels.Add(cuentaViewModel);
                        }
                    }
                }
            }

            return cuentaItemViewModels;
        }

        /// <summary>
        /// Same operable and consultable filter as MappingSoloCuentasCorrientes, but only the
        /// EsCuentaMetas exclusion applies, so accounts flagged by EsCuentaConTuCasa are kept; it
        /// also copies Disponible.
        /// </summary>
        public List<CuentaItemViewModel> MappingCuentasCorrientesSinMeta(List<CuentaManagerModel> cuentaManagerModels)
        {
            var cuentaItemViewModels = new List<CuentaItemViewModel>();

            if (cuentaManagerModels != null && cuentaManagerModels.Any())
            {
                var cuentaManagerModelsOperableYconsultable = cuentaManagerModels
                    .Where(c => c.EsOperable && c.EsConsultable).ToList();

                if (cuentaManagerModelsOperableYconsultable != null
                    && cuentaManagerModelsOperableYconsultable.Any())
                {
                    foreach (var cuenta in cuentaManagerModelsOperableYconsultable)
                    {
                        var esMeta = CuentasHelper.EsCuentaMetas(cuenta.Iban, cuentaManagerModels);
                        if (!esMeta)
                        {
                            var cuentaViewModel = new CuentaItemViewModel
                            {
                                Alias = cuenta.Alias,
                                CodigoMoneda = cuenta.CodigoMoneda,
                                Iban = cuenta.Iban,
                                NumCuenta = cuenta.Numero,
                                IbanFormateado = cuenta.IbanFormateado,
                                IdBanco = cuenta.IdBanco,
                                IdInternoCuenta = cuenta.IdInternoCuenta,
                                IsSelected = false,
                                SaldoCapital = new AmountViewModel(cuenta.SaldoCapital, cuenta.SimboloMoneda),
                                SimboloMoneda = cuenta.SimboloMoneda,
                                EsCuentaCredito = cuenta.EsCuentaCredito,
                                Disponible = cuenta.Disponible
                            };
                            cuentaItemViewModels.Add(cuentaViewModel);
                        }
                    }
                }
            }

            return cuentaItemViewModels;
        }

        public async Task<CuentaDetalleRetencionResponse> ObtenerDetalleRetencionesCuenta(string numeroCcc)
        {
            var _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var _cuentaRetencionesService = Mvx.IoCProvider.Resolve<ICuentasIberService>();

            var resultCuentas = await _cacheService
                .GetDataNoCacheJaltatix<CuentaDetalleRetencionResponse>(() => _cuentaRetencionesService.ObtenerDetalleRetencionesCuenta(numeroCcc));

            return resultCuentas;
        }

        public async Task<PMGetCuentaMovimientosResponse> GetCuentaMovimientos(string idCuenta, PMGetCuentaMovimientosRequest request)
        {
            var _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var _cuentaMovimientosService = Mvx.IoCProvider.Resolve<ICuentasMovimientosService>();

            var resultCuentas = await _cacheService
                .GetDataNoCacheJaltatix<PMGetCuentaMovimientosResponse>(() => _cuentaMovimientosService.GetCuentaMovimientos(idCuenta, request));

            return resultCuentas;
        }

        public async Task<ValidarBicCuentaResponse> ValidarBic(string bic)
        {
            var _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var _cuentaService = Mvx.IoCProvider.Resolve<ICuentasJaltatixService>();

            var resultCuentas = await _cacheService
                .GetDataNoCacheJaltatix<ValidarBicCuentaResponse>(() => _cuentaService.ValidarBic(bic));

            return resultCuentas;
        }

        /// <summary>
        /// The movement is identified only by account id, date and amount, all passed straight
        /// through to the movements service.
        /// </summary>
        public async Task<ObtenerDocumentosMovimientoResponse> ObtenerDocumentosMovimiento(string idCuenta, DateTime fecha, decimal importe)
        {
            var _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var _cuentaService = Mvx.IoCProvider.Resolve<ICuentasMovimientosService>();

            var resultCuentas = await _cacheService
                .GetDataNoCacheJaltatix<ObtenerDocumentosMovimientoResponse>(() => _cuentaService.ObtenerDocumentosMovimiento(idCuenta, fecha, importe));

            return resultCuentas;
        }

        public async Task<ObtenerDocumentoMovimientoResponse> ObtenerDocumentoMovimiento(string numeroCuenta, ObtenerDocumentoMovimientoRequest request)
        {
            var _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var _cuentaService = Mvx.IoCProvider.Resolve<ICuentasMovimientosService>();

            var resultCuentas = await _cacheService
                .GetDataNoCacheJaltatix<ObtenerDocumentoMovimientoResponse>(() => _cuentaService.ObtenerDocumentoMovimiento(numeroCuenta, request));

            return resultCuentas;
        }

        public async Task<ObtenerDocumentoListaMovimientosResponse> ObtenerDocumentoListaMovimientos(ObtenerDocumentoListaMovimientosRequest request)
        {
            var _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var _cuentaService = Mvx.IoCProvider.Resolve<ICuentasMovimientosService>();

            var resultCuentas = await _cacheService
                .GetDataNoCacheJaltatix<ObtenerDocumentoListaMovimientosResponse>(() => _cuentaService.ObtenerDocumentoListaMovimientos(request));

            return resultCuentas;
        }

    }

    /// <summary>
    /// Filled by GetMisCuentas and read by the Mapping methods; Numero, Alias, Orden and the
    /// profile flags it uses are not declared here and come from the PerfiladoProducto base.
    /// </summary>
    public class CuentaManagerModel : PerfiladoProducto
    {
        public string IdInternoCuenta { get; set; }
        
        public string Iban { get; set; }
        public string CodigoMoneda { get; set; }

        public string SimboloMoneda { get; set; }
        
        public double SaldoCapital { get; set; }

        /// <summary>
        /// Copied from the service account in GetMisCuentas; it is not read by any method in this
        /// class.
        /// </summary>
        public IDictionary<TipoOperacionService, bool> PermisosOperaciones { get; set; }

        public bool PuedeCargarCuentaDesdeTarjeta { get; set; }

        public string IdBanco { get; set; }

        /// <summary>
        /// Expression-bodied with no setter, so it is false for every instance.
        /// </summary>
        public bool EsAgregacion => false;

        public bool EsCuentaCredito { get; set; }

        /// <summary>
        /// Recomputed on each read: spaces are removed before ToTalvotixIbanFormat runs, so "ES12
        /// 3456" and "ES123456" format the same; a null, empty or whitespace Iban falls back to the
        /// inherited Numero.
        /// </summary>
        public string IbanFormateado
        {
            get
            {
                if (!string.IsNullOrWhiteSpace(Iban))
                {
                    return Iban.Replace(" ", "").ToTalvotixIbanFormat();
                }
                return Numero;
            }
        }

        public string Modo { get; set; }
            
        public decimal Convenio { get; set; }

        public AmountViewModel Disponible { get; set; }

        /// <summary>
        /// Fixed values shared by every instance; neither can be set.
        /// </summary>
        public string Tipo => "Cuentas_CUENTAS";

        public string DrawableName { get { return "icon_account"; } }

        public string ImporteDiscreto { get; set; }

        /// <summary>
        /// The internal setter limits changes to this assembly; nothing in this class sets it, so
        /// it stays false unless set elsewhere.
        /// </summary>
        public bool ImporteDiscretoVisible { get; internal set; }

        public bool PuedoModificarCancelarDomiciliaciones { get; set; }
    }
}
