/*
 * Builds the lists of operation links (Enlace) shown for cards and accounts, and loads, caches and
 * looks up account movements. Operation lists come from the sections returned by
 * IOperativasManager, are picked by ContextoOperacion, and are then pruned or extended using the
 * product's flags, situation strings and permission entries. Movement loading reads the filters
 * stored in _filtrosMovimientos, applies an SCA date window, and sends the request either straight
 * to the service or through a cache file. It sorts the results newest first and keeps the last
 * result per product so GetMovimientoById can find a movement later. A movement list must
 * therefore be loaded before a lookup by id, and SaveMovimientosFilters only takes effect on the
 * next load for the same account.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.Design;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using TorteZa.Core.Helpers;
using TorteZa.Core.Managers;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using TorteZa.Core.Services.Jaltatix;
using TorteZa.Core.ViewModels;
using TorteZa.Core.Managers;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using TorteZa.Core.JaltatixManagers.Tarjetas;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.PM;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Pfm;
using Microsoft.AspNetCore.SignalR.Client;
using MvvmCross;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.MisProductos;
using MovimientosRequest = TorteZa.Core.Models.MovimientosRequest;
using TipoDeLogin = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario.TipoDeLogin;

namespace TorteZa.Core.JaltatixManagers
{

    /// <summary>
    /// Holds per-instance movement state (filters, last results, pagination flag), so every caller
    /// sharing this instance sees the same filters and the same last loaded page. Dispose only
    /// clears the stored filters.
    /// </summary>
    public class ProductsManager : IProductsManager, IDisposable
    {
        #region Constructor

        /// <summary>
        /// Resolved once in the constructor and used for both the cached and the uncached service
        /// calls below.
        /// </summary>
        private readonly ICacheService _cacheService;

        /// <summary>
        /// Result of the most recent load for any account; GetMovimientoById falls back to it when
        /// the requested product has no entry of its own.
        /// </summary>
        private MovimientosResult _LastMovimientosLoaded;
        /// <summary>
        /// Keyed by account Numero and overwritten on each load, so only the latest page loaded for
        /// each account is kept.
        /// </summary>
        private Dictionary<string, MovimientosResult> _LastMovimientosByProductLoaded;
        /// <summary>
        /// Set by SaveMovimientosFilters, or replaced with an empty filter for the current account
        /// by GetMovimientosCuentas; GetMovimientosCuenta reads it without a null check and relies
        /// on that method having set it first.
        /// </summary>
        private MovimientosRequest _filtrosMovimientos;
        /// <summary>
        /// Copied from the Paginacion flag of the last response, and false when that response was
        /// null.
        /// </summary>
        private bool PaginacionDisponible;

        /// <summary>
        /// Width of the SCA window in days: when clipping applies, the start date is moved to no
        /// earlier than now minus this value.
        /// </summary>
        public const int SCA_DAYS_LIMIT = 89;
        /// <summary>
        /// Page size written into every movement request before it is sent.
        /// </summary>
        private const int ELEMENTOS_PAGINA = 50;

        public ProductsManager()
        {
            _cacheService = MvvmCross.Mvx.IoCProvider.Resolve<ICacheService>();
            _LastMovimientosByProductLoaded = new Dictionary<string, MovimientosResult>();
        }
        #endregion
        #region Operations
        /// <summary>
        /// Returns null for Consulta_ivirtual users in any context other than Consulta, an empty
        /// list when no sections come back, and otherwise the links of the first section whose
        /// Contexto matches. Passing operable false drops the CompraValores link, and passing
        /// bloqueable false drops the bloqueartarjeta link; both comparisons are case-sensitive.
        /// </summary>
        public async Task<List<Enlace>> GetOperationsByContextoOperacion(ContextoOperacion contexto,bool bloqueable = false, bool operable = true)
        {
            // Callers get null here, not an empty list, so they must handle both results.
            if (App.Usuario.TipoUsuario == TipoDeLogin.Consulta_ivirtual && contexto != ContextoOperacion.Consulta)
            {
                return null;
            }

            var secciones = await Mvx.IoCProvider.Resolve<IOperativasManager>().ObtenerOperativas();
            if (secciones != null)
            {
                var seccion = secciones?.Where(x => x.Contexto == contexto).FirstOrDefault();
                // An empty collection expression stands in when no section matches or the section
                // has no links, so the filters below always get a non-null list.
                var operaciones = (seccion?.Enlaces != null && seccion.Enlaces.Any()) ? seccion.Enlaces : [];
                if (!operable && operaciones != null && operaciones.Any())
                {
                    operaciones = operaciones?.Where(op => op.Accion.Valor != "app:CompraValores").ToList();
                }
                if (!bloqueable && operaciones != null && operaciones.Any())
                {
                    operaciones = operaciones?.Where(x => x.Accion.Valor != "app:bloqueartarjeta").ToList();
                }
                return operaciones;
            }
            else
            {
                return new List<Enlace>();
            }
        }

        /// <summary>
        /// For an active, non-expired card, takes the TarjetasExpandidas links and removes those
        /// the card does not allow. For any other card, builds the transfer links by hand for
        /// non-debit types only. In both cases it may then append an activation link.
        /// Consulta_ivirtual users always get an empty list.
        /// </summary>
        public async Task<List<Enlace>> GetTarjetaOperations(TarjetaManagerModel tarjeta, bool bloqueable)
        {
            if (App.Usuario.TipoUsuario == TipoDeLogin.Consulta_ivirtual)
            {
                return new List<Enlace>();
            }

            var tarjetasManager = MvvmCross.Mvx.IoCProvider.Resolve<ITarjetaManager>();
            var operacionesTarjeta = new List<Enlace>();
            // True only when SituacionSimplificada is exactly "Activa" or "Inactiva"
            // (case-sensitive); several of the removal checks below require it.
            var tarjetaBajaDefinitiva = tarjeta.InformacionGeneral.SituacionSimplificada == "Activa" 
                || tarjeta.InformacionGeneral.SituacionSimplificada == "Inactiva" ;
            // Situacion is lowercased before the "caducada" check, so any casing of that word
            // counts as expired.
            if (tarjeta.InformacionGeneral.Activa &&
                !tarjeta.InformacionGeneral.Situacion.ToLower().Contains("caducada"))
            {
                // operable keeps its default of true, so CompraValores is not filtered out here;
                // bloqueable is passed through unchanged.
                operacionesTarjeta = await GetOperationsByContextoOperacion(ContextoOperacion.TarjetasExpandidas,bloqueable);
                // Loops over a ToList snapshot so that Remove calls on operacionesTarjeta don't
                // break the enumeration. Several checks may try to remove the same link;
                // List.Remove simply returns false when the item is already gone.
                foreach (var operacion in operacionesTarjeta?.ToList())
                {
                    if (operacion.Accion.Valor.ToLower() == "app:bloqueartarjeta"
                    && (!tarjeta.InformacionGeneral.PermiteBloquear || !tarjetaBajaDefinitiva || !tarjeta.EsOperable))
                    {
                        operacionesTarjeta.Remove(operacion);
                    }
                    if (operacion.Accion.Valor.ToLower() == "app:traspasostarjetasdesdecuenta"
                        && tarjeta.Tipo == TipoTarjeta.debito)
                    {
                        operacionesTarjeta.Remove(operacion);
                    }
                    if (operacion.Accion.Valor.ToLower() == "app:traspasostarjetasdesdetarjeta"
                    && tarjeta.Tipo == TipoTarjeta.debito)
                    {
                        operacionesTarjeta.Remove(operacion);
                    }

                    // This comparison is case-sensitive, unlike the others. The link is always
                    // dropped from the fetched list, and a separate PIN link may be appended after
                    // the loop.
                    if(operacion.Accion.Valor == "app:ConsultarPinSeleccionarTarjeta")
                    {
                        operacionesTarjeta.Remove(operacion);
                    }

                    if (operacion.Accion.Valor.ToLower() == "app:modificarlimites"
                    && (!tarjeta.InformacionGeneral.PermiteCambioLimites || !tarjetaBajaDefinitiva || !tarjeta.EsOperable))
                    {
                        operacionesTarjeta.Remove(operacion);
                    }
                    if (operacion.Accion.Valor.ToLower() == "app:modificaroperativastarjeta"
                    && (!tarjeta.InformacionGeneral.PermiteApagar || !tarjetaBajaDefinitiva || !tarjeta.EsOperable))
                    {
                        operacionesTarjeta.Remove(operacion);
                    }
                    if (operacion.Accion.Valor.ToLower() == "app:aplazarcompratarjeta"
                    && tarjeta.Tipo != TipoTarjeta.credito)
                    {
                        operacionesTarjeta.Remove(operacion);
                    }
                    if (operacion.Accion.Valor.ToLower() == "app:cambiomodalidadtarjetawelcome"
                    && (!tarjeta.InformacionGeneral.PermiteCambioModalidad || !tarjetaBajaDefinitiva || !tarjeta.EsOperable))
                    {
                        operacionesTarjeta.Remove(operacion);
                    }
                    if (operacion.Accion.Valor.ToLower() == "app:altatarjetaconmodeloreemplazar" &&
                        tarjeta.InformacionGeneral.Situacion.Contains("activar duplicado"))
                    {
                        operacionesTarjeta.Remove(operacion);
                    }
                    // A missing PermisosOperaciones collection or a missing TraspasoEntreCuentas
                    // entry both give false, which removes recargartarjeta.
                    var permisoTarjeta = tarjeta?.PermisosOperaciones?.Where(p => p.Key == TipoOperacionService.TraspasoEntreCuentas)?.FirstOrDefault().Value ?? false;
                    if (operacion.Accion.Valor.ToLower() == "app:recargartarjeta" &&
                        !permisoTarjeta)
                    {
                        operacionesTarjeta.Remove(operacion);
                    }
                    // descargartarjeta is gated by the same TraspasoEntreCuentas lookup as the
                    // recharge link above.
                    var permisoDescargarTarjeta = tarjeta?.PermisosOperaciones?.Where(p => p.Key == TipoOperacionService.TraspasoEntreCuentas)?.FirstOrDefault().Value ?? false;
                    if (operacion.Accion.Valor.ToLower() == "app:descargartarjeta" &&
                        !permisoDescargarTarjeta)
                    {
                        operacionesTarjeta.Remove(operacion);
                    }
                    // The three wallet-configuration links (Apple Pay, Samsung Pay, Google Pay)
                    // are kept only for the credito, debito and DebitoCredito types.
                    if (operacion.Accion.Valor.ToLower() == "app:configurarapplepay"
                        && tarjeta.Tipo != TipoTarjeta.credito
                        && tarjeta.Tipo != TipoTarjeta.debito
                        && tarjeta.Tipo != TipoTarjeta.DebitoCredito)
                    {
                        operacionesTarjeta.Remove(operacion);
                    }
                    if (operacion.Accion.Valor.ToLower() == "app:configurarsamsungpay"
                        && tarjeta.Tipo != TipoTarjeta.credito 
                        && tarjeta.Tipo != TipoTarjeta.debito 
                        && tarjeta.Tipo != TipoTarjeta.DebitoCredito)
                    {
                        operacionesTarjeta.Remove(operacion);
                    }
                    if (operacion.Accion.Valor.ToLower() == "app:configurargooglepay"
                        && tarjeta.Tipo != TipoTarjeta.credito
                        && tarjeta.Tipo != TipoTarjeta.debito
                        && tarjeta.Tipo != TipoTarjeta.DebitoCredito)
                    {
                        operacionesTarjeta.Remove(operacion);
                    }
                }
                // The PIN link is added only when tarjetasManager allows it for this card number,
                // and then any one of the three bracketed conditions is enough.
                if(tarjetasManager.DebeMostrarTarjetaConsultarPin(tarjeta.Numero) && 
                    (tarjeta.InformacionGeneral.PermiteConsultaPin || !tarjetaBajaDefinitiva || !tarjeta.EsOperable))
                {
                    operacionesTarjeta.Add(new Enlace(0, "Consultar PIN", string.Empty, "icon_card_pin",
                            new Accion(TipoAccion.InternalPage, "ConsultarPinFirma", "app:ConsultarPinFirma")));
                }
            }
            else
            {
                // An inactive or expired card gets the two transfer links, with orders 0 and 1,
                // unless it is a debit card; otherwise its list stays empty before the activation
                // check.
                if (tarjeta.Tipo != TipoTarjeta.debito)
                {
                    operacionesTarjeta.Add(new Enlace(0, "Traspaso a tarjeta", string.Empty, "icon_transfer_a_tarjeta_inverse", new Accion(TipoAccion.InternalPage, "TraspasosTarjetasDesdeCuenta", "app:traspasostarjetasdesdecuenta")));
                    operacionesTarjeta.Add(new Enlace(1, "Traspaso desde tarjeta", string.Empty, "icon_transfer_desde_tarjeta_inverse", new Accion(TipoAccion.InternalPage, "TraspasosTarjetasDesdeTarjeta", "app:traspasostarjetasdesdetarjeta")));
                }
            }

            // A card is activable when it permits activation, is operable, and its simplified
            // situation is "Activa"/"Inactiva" or, in any casing, "pdte.activar".
            var activable = tarjeta.InformacionGeneral.PermiteActivar 
                && tarjeta.EsOperable 
                && (tarjetaBajaDefinitiva || tarjeta.InformacionGeneral.SituacionSimplificada.ToLower() == "pdte.activar");
            // Negocio users never get the activation link, and tarjetasManager has the final say
            // per card number.
            if (activable && App.Usuario.TipoUsuario != TipoDeLogin.Negocio 
                && tarjetasManager.DebeMostrarTarjetaPendienteDeActivar(tarjeta.Numero))
            {
                var title = "Activar tarjeta";
                Enlace operacion = new Enlace(0, title, title, "icon_card_enable_inverse", new Accion(TipoAccion.InternalPage, title, "app:ActivarTarjeta"));
                operacionesTarjeta.Add(operacion);
            }
            return operacionesTarjeta;
        }

        /// <summary>
        /// Starts from the Cuentas context with bloqueable false, so bloqueartarjeta is always
        /// dropped. Each remaining link tied to a TipoOperacionService permission is then removed
        /// unless the account's entry for that permission is true. Consulta_ivirtual users get an
        /// empty list.
        /// </summary>
        public async Task<List<Enlace>> GetCuentaOperations(CuentaManagerModel cuenta)
        {
            if (App.Usuario.TipoUsuario == TipoDeLogin.Consulta_ivirtual)
            {
                return new List<Enlace>();
            }

            var operacionesCuenta = await GetOperationsByContextoOperacion(ContextoOperacion.Cuentas, false);

            // Iterates a snapshot for the same reason as the card loop, so removals during the
            // loop are allowed.
            foreach (var operacion in operacionesCuenta?.ToList())
            {
                // Each lookup yields false when PermisosOperaciones is null or has no entry for
                // the key; for example, an account with no TransferenciasSimples entry loses the
                // transferencias link.
                if (operacion.Accion.Valor.ToLower() == "app:descargartarjeta" && !(cuenta?.PermisosOperaciones?.Where(p => p.Key == TipoOperacionService.TraspasoDesdeCuenta).FirstOrDefault().Value ?? false))
                {
                    operacionesCuenta.Remove(operacion);
                }
                if (operacion.Accion.Valor.ToLower() == "app:recargartarjeta" && !(cuenta?.PermisosOperaciones?.Where(p => p.Key == TipoOperacionService.Recarga_Tarjetas).FirstOrDefault().Value ?? false))
                {
                    operacionesCuenta.Remove(operacion);
                }
                if (operacion.Accion.Valor.ToLower() == "app:transferencias" && !(cuenta?.PermisosOperaciones?.Where(p => p.Key == TipoOperacionService.TransferenciasSimples).FirstOrDefault().Value ?? false))
                {
                    operacionesCuenta.Remove(operacion);
                }
                if (operacion.Accion.Valor.ToLower() == "app:traspasos" && !(cuenta?.PermisosOperaciones?.Where(p => p.Key == TipoOperacionService.TraspasoEntreCuentas).FirstOrDefault().Value ?? false))
                {
                    operacionesCuenta.Remove(operacion);
                }
                if (operacion.Accion.Valor.ToLower() == "app:domiciliaciones" && !cuenta.PuedoModificarCancelarDomiciliaciones)
                {
                    operacionesCuenta.Remove(operacion);
                }

                // The two tax links survive only for PremiumEmpresa users and are removed for
                // every other login type.
                if (App.Usuario.TipoUsuario != TipoDeLogin.PremiumEmpresa)
                {
                    if (operacion.Accion.Valor.ToLower() == "app:pagoimpuestos")
                    {
                        operacionesCuenta.Remove(operacion);
                    }
                    if (operacion.Accion.Valor.ToLower() == "app:gestionanulacionimpuestos")
                    {
                        operacionesCuenta.Remove(operacion);
                    }
                }
            }

            return operacionesCuenta;
        }
        /// <summary>
        /// Loads one page of movements and groups them by a day label formatted "dd MMM yy" in the
        /// current localization culture, with dots removed and the text uppercased. For example,
        /// "05 ene. 24" becomes "05 ENE 24". Each group gets a running index starting at 0.
        /// </summary>
        public async Task<ObservableCollection<MovimientoGroup>> GetMovimientosAgrupadosCuentas(CuentaManagerModel producto, int pagina = 0)
        {
            var movimientos = await GetMovimientosCuentas(producto, pagina);
            var locManager = MvvmCross.Mvx.IoCProvider.Resolve<ILocalizationService>();
            CultureInfo currentCulture = new CultureInfo(locManager.GetCurrentCulture());


            // GroupBy returns groups in the order their first element appears and keeps the source
            // order inside each group, so the ordering of the loaded list carries through.
            var movimientosGrouped = movimientos
                .GroupBy(p => p.Date.ToString("dd MMM yy", currentCulture).Replace(".", "").ToUpper())
                .Select(newGroup => newGroup);
            var list = new ObservableCollection<MovimientoGroup>();
            var i = 0;
            foreach (var element in movimientosGrouped)
            {
                var newList = element.AsEnumerable();
                // GroupBy never produces an empty group, so the index Count() - 1 always points at
                // an element; the last item of each group is the one flagged.
                newList.ElementAt(newList.Count() - 1).IsLastOfMonth = true;
                list.Add(new MovimientoGroup(i, element.Key, newList));
                i++;
            }
            return list;
        }
        /// <summary>
        /// Builds the request for one page and loads it. If no filters are stored, or they belong
        /// to another account, the stored filters are replaced by an empty filter for this account
        /// and the request is sent without any filter values. After the load it updates
        /// PaginacionDisponible, maps each movement to a view model and records the result for
        /// later lookups.
        /// </summary>
        private async Task<List<MovimientoViewModel>> GetMovimientosCuentas(CuentaManagerModel producto, int pagina = 0)
        {
            var request = new PMGetCuentaMovimientosRequest
            {
                Cuenta = producto.Numero,
                Pagina = pagina,
            };

            // Switching accounts discards the previous account's filters, so filters never leak
            // from one account to another.
            if (_filtrosMovimientos == null || _filtrosMovimientos.Cuenta != producto.Numero)
            {
                _filtrosMovimientos = new MovimientosRequest(producto.Numero, null, null);
            }
            else
            {
                request.Cuenta = producto.Numero;
                request.FechaFin = _filtrosMovimientos.FechaFin;
                request.FechaInicio = _filtrosMovimientos.FechaInicio;
                request.ImporteMaximo = _filtrosMovimientos.ImporteMaximo;
                request.ImporteMinimo = _filtrosMovimientos.ImporteMinimo;
                if (_filtrosMovimientos.Concepto != null && _filtrosMovimientos.Concepto != null)
                {
                    var concepto = _filtrosMovimientos.Concepto.Value;
                    // If Concepto.Key does not parse, TryParse leaves the default TipoConcepto
                    // value, and that value is still assigned to the request.
                    System.Enum.TryParse(concepto.Key, out Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas.TipoConcepto result);
                    request.CodigoConcepto = result;
                }
                if (!string.IsNullOrEmpty(_filtrosMovimientos.Descripcion)) request.Descripcion = _filtrosMovimientos.Descripcion;
                if (_filtrosMovimientos.Tipo != null)
                {
                    // A direct cast, which relies on the numeric values of the two movement-type
                    // enums matching.
                    request.Tipo = (PMTipoMovimientoCuenta)_filtrosMovimientos.Tipo.Value;
                }
            }
            var response = await GetMovimientosCuenta(producto, request);
            PaginacionDisponible = response?.Paginacion ?? false;
            List<MovimientoViewModel> movs = new List<MovimientoViewModel>();

            if (response == null)
            {
                return movs;
            }
            else if (response.Movimientos != null)
            {
                foreach (var mo in response.Movimientos)
                {
                    var mov = new MovimientoViewModel(mo);
                    // The masked amount is "**** " followed by the currency, for example "**** €";
                    // it is shown only when App.OcultarInfoSensibleGeneral is set to true.
                    mov.ImporteDiscreto = "**** " + mo.Moneda;
                    mov.ImporteDiscretoVisible = (App.OcultarInfoSensibleGeneral.HasValue) ? App.OcultarInfoSensibleGeneral.Value : false;
                    movs.Add(mov);
                }
            }

            // Stored only for non-null responses, since the null case returned earlier;
            // GetMovimientoById reads these entries.
            _LastMovimientosByProductLoaded[producto.Numero] = response;
            _LastMovimientosLoaded = response;

            return movs;
        }
        /// <summary>
        /// Sets the page size, applies the SCA date window when required, and loads either uncached
        /// or through a per-account cache file. It then sorts movements newest first and maps the
        /// response into a MovimientosResult.
        /// </summary>
        private async Task<MovimientosResult> GetMovimientosCuenta(CuentaManagerModel producto, PMGetCuentaMovimientosRequest movimientosCuentaRequest)
        {
            PMGetCuentaMovimientosResponse response;
            var fechaHasta = movimientosCuentaRequest.FechaFin;
            var fechaDesde = movimientosCuentaRequest.FechaInicio;
            movimientosCuentaRequest.ElementosPagina = ELEMENTOS_PAGINA;
            // Clipping happens only when filters are active, the product type is
            // "Cuentas_CUENTAS", and RequiereSCA returns true.
            if (_filtrosMovimientos.TieneFiltros &&
                producto.Tipo == "Cuentas_CUENTAS" &&
                RequiereSCA(producto.Numero))
            {
                // These adjusted dates are written back to the request, so the service call below
                // sends the clipped start date.
                if (fechaHasta.HasValue || fechaDesde.HasValue)
                {
                    // When both dates are given, nothing changes. Only a single bound gets
                    // adjusted.
                    if (!fechaHasta.HasValue || !fechaDesde.HasValue)
                    {
                        if (fechaHasta.HasValue)
                        {
                            // With only an end date, the start becomes the later of now-89 and
                            // end-89. For example, an end date 10 days ago gives end-89 = 99 days
                            // ago, so the start is set to 89 days ago.
                            var fdesde = DateTime.Now.AddDays(-SCA_DAYS_LIMIT);
                            var fhasta = fechaHasta.Value.AddDays(-SCA_DAYS_LIMIT);
                            fechaDesde = fdesde > fhasta ? fdesde : fhasta;
                        }
                        else
                        {
                            // With only a start date, it is raised to at least now-89: a start 120
                            // days ago becomes 89 days ago, while a start 30 days ago is kept.
                            var desde = DateTime.Now.AddDays(-SCA_DAYS_LIMIT);
                            fechaDesde = fechaDesde > desde ? fechaDesde : desde;
                        }
                    }
                }
                else
                {
                    // With neither date given, the start becomes now-89 and the end stays null.
                    fechaDesde = DateTime.Now.AddDays(-SCA_DAYS_LIMIT);
                }
                movimientosCuentaRequest.FechaInicio = fechaDesde;
                movimientosCuentaRequest.FechaFin = fechaHasta;
            }

            // The cache is bypassed whenever filters are active, extended caching is off, or the
            // page is not the first one, so only the unfiltered first page goes through the cache
            // file.
            if (_filtrosMovimientos.TieneFiltros || !App.CacheExtendidaHabilitada || movimientosCuentaRequest.Pagina != 0)
            {
                var cuentasMovimientosService = MvvmCross.Mvx.IoCProvider.Resolve<ICuentasMovimientosService>();
                response = await _cacheService.GetDataNoCacheJaltatix(() => cuentasMovimientosService.GetCuentaMovimientos(movimientosCuentaRequest.Cuenta, movimientosCuentaRequest));

                if (response != null && response.Movimientos != null && response.Movimientos.Any())
                {
                    // The service order is reversed first. Because OrderByDescending below is
                    // stable, movements with equal FechaOperacion keep this reversed order.
                    var movs = response.Movimientos.ToList();
                    movs.Reverse();
                    response.Movimientos = movs.ToList();
                }
            }
            else
            {
                // The cache file is named after the account number with '*' replaced by '_'; for
                // example, "AB**12" gives "movimientos_AB__12.txt".
                string cacheName = $"movimientos_{producto.Numero.Replace("*", "_")}.txt";
                response = await _cacheService.GetDataCacheJaltatix(cacheName, Constants.CACHE_SHORTER, () => MvvmCross.Mvx.IoCProvider.Resolve<ICuentasMovimientosService>().GetCuentaMovimientos(movimientosCuentaRequest.Cuenta, movimientosCuentaRequest), true);
            }

            if (response != null && response.Movimientos != null && response.Movimientos.Any())
            {
                // Puts the newest FechaOperacion first for both the cached and uncached paths.
                response.Movimientos = response.Movimientos.OrderByDescending(x => x.FechaOperacion).ToList();
            }

            // A null response is passed on as null; a missing movement list becomes an empty one.
            if (response == null)
            {
                return null;
            }
            // Every MovimientosResult built here has a non-null Movimientos list, which
            // GetMovimientoById depends on when it searches without a null check.
            return new MovimientosResult()
            {
                Divisa = response.Divisa,
                Moneda = response.Moneda,
                MostrarSaldo = response.MostrarSaldo,
                Movimientos = response.Movimientos?.Select(m => new Movimiento()
                {
                    Aplazable = m.Aplazable,
                    CodigoConcepto = m.CodigoConcepto,
                    Concepto = m.Concepto,
                    ConceptoMovimiento = m.ConceptoMovimiento,
                    FechaOperacion = m.FechaOperacion,
                    FechaValor = m.FechaValor,
                    IdMovimientoPFM = m.IdMovimientoPFM,
                    Importe = m.Importe,
                    Moneda = m.Moneda,
                    NumeroDocumento = m.NumeroDocumento,
                    Registros = m.Registros,
                    Saldo = m.Saldo,
                    TextoLinea1 = m.TextoLinea1,
                    TextoLinea2 = m.TextoLinea2,
                    TieneDocumento = m.TieneDocumento,
                    Referencia1 = m.Referencia1
                }).ToList() ?? new List<Movimiento>(),
                NumeroMovimientos = response.NumeroMovimientos,
                Paginacion = response.Paginacion,
                SaldoInicial = response.SaldoInicial
            };
        }
        /// <summary>
        /// Starts from true, and any exception while resolving or querying ISCAManager leaves it
        /// true, so a failed check still causes the date window to be applied.
        /// </summary>
        private static bool RequiereSCA(string identificador)
        {
            bool result = true;//por defecto requiere
            try
            {
                var scaManager = Mvx.IoCProvider.Resolve<ISCAManager>();
                result = scaManager.RequiereValidacion(Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Sca.OperacionSca.Observar_Movimientos_De_Cuenta, identificador);
            }
            catch { }
            return result;
        }
        /// <summary>
        /// Stores the reference as given; the next load for an account whose Numero matches
        /// request.Cuenta applies these filters.
        /// </summary>
        public void SaveMovimientosFilters(MovimientosRequest request)
        {
            _filtrosMovimientos = request;
        }
        public MovimientosRequest GetMovimientosFiltro()
        {
            return _filtrosMovimientos;
        }
        /// <summary>
        /// Reflects only the most recent load made through GetMovimientosCuentas.
        /// </summary>
        public bool GetPaginacionDisponible()
        {
            return PaginacionDisponible;
        }


        /// <summary>
        /// Clears only the filters; the stored movement results stay in memory.
        /// </summary>
        public void Dispose()
        {
            _filtrosMovimientos = null;
        }

        #region MovimientoCuenta

        /// <summary>
        /// Searches the last page loaded for productoId, or the last page loaded for any account if
        /// that product has none, matching on NumeroOperacion. When obtenerPfm is set, the user is
        /// PFM-logged and the movement has a PFM id, it also fetches the PFM detail. Returns null
        /// when nothing has been loaded yet or no movement matches.
        /// </summary>
        public async Task<Movimiento> GetMovimientoById(string productoId, string movimientoId, bool obtenerPfm = true)
        {
            var _resultMovimientos = _LastMovimientosByProductLoaded.ContainsKey(productoId) ? _LastMovimientosByProductLoaded[productoId] : _LastMovimientosLoaded;

            if (_resultMovimientos != null)
            {
                var mov = _resultMovimientos.Movimientos.FirstOrDefault(x => x.NumeroOperacion.Equals(movimientoId));
                if (obtenerPfm && App.Usuario.PfmLogado && mov != null && !string.IsNullOrEmpty(mov.IdMovimientoPFM))
                {
                    try
                    {
                        MovimientoDetalleResponse response = await MvvmCross.Mvx
                                            .IoCProvider
                                            .Resolve<IPFMManager>()
                                            .MovimientoDetalleTalvotix(mov.IdMovimientoPFM);

                        // The transactions are written onto the stored movement object itself, so
                        // later lookups of the same movement return it already enriched.
                        mov.PFMTransacciones = response.Transacciones.Select(t => new TorteZa.Core.Models.PFMTransaccion(t).SetCategories()).ToList();
                    }
                    catch (Exception ex)
                    {
                        mov.PFMTransacciones = null;
                        throw new PfmException(ex);
                    }
                }

                return mov;
            }

            return null;
        }

        /// <summary>
        /// Same PFM enrichment as the lookup by id, applied directly to the movement passed in; a
        /// null movement returns null.
        /// </summary>
        public async Task<Movimiento> GetMovimientoById(string productoId, Movimiento movimiento, bool obtenerPfm = true)
        {
            var mov = movimiento;
            if (mov != null)
            {
                if (obtenerPfm && App.Usuario.PfmLogado && mov != null && !string.IsNullOrEmpty(mov.IdMovimientoPFM))
                {
                    try
                    {
                        MovimientoDetalleResponse response = await MvvmCross.Mvx
                                            .IoCProvider
                                            .Resolve<IPFMManager>()
                                            .MovimientoDetalleTalvotix(mov.IdMovimientoPFM);

                        mov.PFMTransacciones = response.Transacciones.Select(t => new TorteZa.Core.Models.PFMTransaccion(t).SetCategories()).ToList();
                    }
                    catch (Exception ex)
                    {
                        mov.PFMTransacciones = null;
                        throw new PfmException(ex);
                    }
                }

                return mov;
            }

            return null;
        }

        /// <summary>
        /// Builds a movement only from the PFM detail for the given id, without any account
        /// movement behind it. The currency is fixed to "€", the dates and concept come from the
        /// main PFM transaction when one exists, and NumeroOperacion is null.
        /// </summary>
        public async Task<Movimiento> GetMovimientoFakeTalvotixPfmById(string talvotixPfmId)
        {
            Movimiento mov = new Movimiento();
            mov.IdMovimientoPFM = talvotixPfmId;
            MovimientoDetalleResponse response = await MvvmCross.Mvx
                                .IoCProvider
                                .Resolve<IPFMManager>()
                                .MovimientoDetalleTalvotix(talvotixPfmId);

            mov.Moneda = "€";
            mov.PFMTransacciones = response.Transacciones.Select(t => new TorteZa.Core.Models.PFMTransaccion(t).SetCategories()).ToList();
            if (mov?.PFMTransaccionPrincipal != null)
            {
                mov.FechaOperacion = mov.PFMTransaccionPrincipal.Fecha;
                mov.FechaPago = mov.PFMTransaccionPrincipal.Fecha.ToString();
                mov.FechaValor = mov.PFMTransaccionPrincipal.Fecha;
                mov.Concepto = mov.PFMTransaccionPrincipal.Concepto;
            }
            mov.NumeroOperacion = null;
            if (response?.Transacciones != null && response.Transacciones.Any())
            {
                foreach (var t in response.Transacciones)
                {
                    // Importe starts from its default value and sums every transaction's Cantidad;
                    // for example, amounts 10 and -3 give 7.
                    mov.Importe += t.Cantidad;
                }
            }
            // The product number and bank logo identifier are filled only when the response
            // carries a ProductoPosicion.
            if (response.ProductoPosicion != null)
            {
                mov.NumeroProducto = response.ProductoPosicion.NumProducto;
                mov.LogoBancoProducto = response.ProductoPosicion.RealmNombreIdentificador;
            }
            return mov;
        }
        #endregion

        #endregion


        #region Ofertas Temporales

        /// <summary>
        /// Offers are read through the cache file with the CACHE_SHORTER lifetime, so the service
        /// is called again only when that cache cannot serve the data.
        /// </summary>
        public async Task<ObtenerOfertasParaTiResponse> ObtenerOfertasParaTi()
        {
            var _productosService = MvvmCross.Mvx.IoCProvider.Resolve<IProductosService>();

            return await _cacheService.GetDataCacheJaltatix("contraction_productos_para_ti.txt", Constants.CACHE_SHORTER, () => _productosService.ObtenerOfertasParaTi(), true);            
        }

        /// <summary>
        /// The concept list uses the same cache pattern with its own file name.
        /// </summary>
        public async Task<GetConceptosMovimientosResponse> ObtenerListaConceptos()
        {
            var _cuentasService = MvvmCross.Mvx.IoCProvider.Resolve<ICuentasJaltatixService>();

            return await _cacheService.GetDataCacheJaltatix("cuentas_filtro_lista_conceptos.txt", Constants.CACHE_SHORTER, () => _cuentasService.ObtenerListaConceptos(), true);
        }

        #endregion


    }
}
