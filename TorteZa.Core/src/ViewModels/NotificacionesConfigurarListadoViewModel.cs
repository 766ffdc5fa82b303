/*
 * Lists the user's notification subscription options and, when one is picked, builds the
 * per-account or per-card settings that the next screen needs. Initialize fetches the grouped
 * options and attaches the shared ConfigurarOpcionCommand to every item. It also creates _flat, so
 * it must run before any command. Running that command maps the option to a PFM detail id and a
 * subscription id, reads that subscription's first limit as JSON, and builds item lists from the
 * user's accounts or cards with those values applied. ObtenerArgumentosNavegacion then records an
 * analytics state in _flat and packs everything into the arguments for
 * NotificacionesConfigurarCanalViewModel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.Tarjetas;
using TorteZa.Core.Managers;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Configuracion;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Notificaciones;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Pfm;
using TorteZa.Core.Helpers;
using MvvmCross.Commands;
using MvvmCross.Logging;
using MvvmCross.ViewModels;
using Newtonsoft.Json;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Every public entry point (Initialize and the three commands) catches its own exceptions and
    /// passes them to HandleTalvotixError, so a failing manager call shows an error instead of
    /// crashing the screen.
    /// </summary>
    public class NotificacionesConfigurarListadoViewModel : BaseWizardViewModel
    {
        /// <summary>
        /// Supplies both the grouped option list shown here and the PFM notification details that
        /// carry the saved limits.
        /// </summary>
        private readonly INotificacionesManager _notificacionesManager;
        /// <summary>
        /// Used only to fetch the PFM products that are matched against the user's accounts and
        /// cards.
        /// </summary>
        private readonly IPFMFinanzasManager _finanzasManager;
        /// <summary>
        /// Analytics properties shared by the tracking call and the navigation arguments; it is
        /// null until Initialize runs.
        /// </summary>
        private PropiedadesFlat _flat;

        /// <summary>
        /// Dependencies are resolved from the MvvmCross IoC container here rather than injected, so
        /// both managers must be registered before the view model is built.
        /// </summary>
        public NotificacionesConfigurarListadoViewModel()
        {
            _notificacionesManager = MvvmCross.Mvx.IoCProvider.Resolve<INotificacionesManager>();
            _finanzasManager = MvvmCross.Mvx.IoCProvider.Resolve<IPFMFinanzasManager>();
        }

        public override void Prepare()
        {
            base.Prepare();

        }

        /// <summary>
        /// IsBusy is set only around the option loading, and the finally block clears it even when
        /// loading throws.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                // ProcessOrigin is set once here; IniciarTipoNotificacionAdobe later only
                // overwrites the two subsection fields of this same object.
                _flat = new PropiedadesFlat() { ProcessOrigin = "menu operativas" };
                LoadSeleccionEventosUsuario();
            }
            catch (Exception ex)
            {
                // The true flag here differs from the false used by the command handlers, so a
                // loading failure is reported in a different mode from a failed action.
                await HandleTalvotixError(ex, true, "Client Operation", "", -1, "https://www.bank.example/forms/informacion");
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Runs synchronously: the manager call returns the groups directly, with no await.
        /// </summary>
        private void LoadSeleccionEventosUsuario()
        {
            var listadoOpciones = _notificacionesManager.ListadoCanalesSuscripcionEventosPfmUsuario();
            foreach (var itemGroup in listadoOpciones)
            {
                foreach (var item in itemGroup)
                {
                    // Every item gets the same command instance, so a tap on any row runs
                    // ExecuteConfigurarOpcionCommand with that row's view model as its parameter.
                    item.ConfigurarOpcionCommand = ConfigurarOpcionCommand;
                }
            }
            // The property is assigned only after the commands are attached, so the bound list
            // never shows rows without a command.
            ListadoOpciones = listadoOpciones;
        }

        public IEnumerable<ItemGroup<NotificacionesCanalSuscripcionViewModel>> ListadoOpciones
        {
            get => _listadoOpciones;
            private set => SetProperty(ref _listadoOpciones, value);
        }
        private IEnumerable<ItemGroup<NotificacionesCanalSuscripcionViewModel>> _listadoOpciones;

        /// <summary>
        /// The command is created lazily on first read and reused after that; CanExecute blocks a
        /// null parameter.
        /// </summary>
        public IMvxAsyncCommand<NotificacionesCanalSuscripcionViewModel> ConfigurarOpcionCommand
        {
            get
            {
                _configurarOpcionCommand = _configurarOpcionCommand ?? new MvxAsyncCommand<NotificacionesCanalSuscripcionViewModel>(async (opcion)
                    => await ExecuteConfigurarOpcionCommand(opcion), (opcion) => CanExecuteConfigurarOpcionCommand(opcion));
                return _configurarOpcionCommand;
            }
        }
        private IMvxAsyncCommand<NotificacionesCanalSuscripcionViewModel> _configurarOpcionCommand;

        /// <summary>
        /// On completion the screen navigates with the built arguments. Any exception, including
        /// one from a missing limit or from malformed JSON, goes to HandleTalvotixError with IsBusy
        /// cleared in the finally block.
        /// </summary>
        private async Task ExecuteConfigurarOpcionCommand(NotificacionesCanalSuscripcionViewModel opcion)
        {
            try
            {
                var funcionalidades = await MvvmCross.Mvx.IoCProvider.Resolve<IConfiguracionManager>().GetConfiguracion();

                // A feature counts only if it has the GestionSelectivaNotificaciones type and is
                // enabled; if none matches, Any returns false and no alert is shown.
                var gestionSelectivaFuncionalidad = funcionalidades.Funcionalidades.Any(f => f.TipoFuncionalidad == FuncionalidadEnum.GestionSelectivaNotificaciones && f.Habilitada);
                
                if (gestionSelectivaFuncionalidad)
                { 
                    // The alert is informational only: after it closes, execution goes on and the
                    // configuration flow runs anyway.
                    await _navigationService.ShowAlertDialogAsync(GetLocalizedSharedText("FuncionalidadEnPruebas"), null, GetLocalizedSharedText("OK"));
                }

                // IsBusy is raised after the alert so that the busy indicator does not cover the
                // dialog.
                IsBusy = true;

                List<ProductoNotificaciones> productos = new List<ProductoNotificaciones>();
                var detallesNotificaciones = await _notificacionesManager.ObtenerListadoDetalleNotificacionesPfm();

                string detalleID = "";
                string subscripcionID = "";
                // Cargo and Ingreso both read the "transactions" detail and differ only in
                // subscription id. SaldoCuenta, Descubierto and any other value read
                // "accounts_available_amount" under "accounts".
                switch (opcion.TipoNotificacion)
                {
                    case NotificacionesConfigurarTipo.Cargo:
                        detalleID = "transactions";
                        subscripcionID = "gasto_cuenta";
                        break;
                    case NotificacionesConfigurarTipo.Ingreso:
                        detalleID = "transactions";
                        subscripcionID = "ingreso_cuenta";
                        break;
                    case NotificacionesConfigurarTipo.SaldoCuenta:
                        detalleID = "accounts";
                        subscripcionID = "accounts_available_amount";
                        break;
                    case NotificacionesConfigurarTipo.Descubierto:
                    default:
                        detalleID = "accounts";
                        subscripcionID = "accounts_available_amount";
                        break;
                }
                // Takes the first detail with the chosen id, then its first subscription with the
                // chosen identifier, then that subscription's first limit. A missing detail or
                // subscription leaves ajusteCanal null, and the Valores read below then throws
                // into the catch block.
                AjusteNotificaciones ajusteCanal = detallesNotificaciones.Where(d => d.Id == detalleID)?.FirstOrDefault()?.Suscripciones?.Where(s => s.Identificador == subscripcionID).FirstOrDefault()?.Limites.FirstOrDefault();

                IList<NotificacionesConfigurarCanalItemViewModel> elementosCuentas = null;
                IList<NotificacionesConfigurarCanalItemViewModel> elementosTarjetas = null;
                IList<NotificacionesConfigurarCanalItemViewModel> elementosCuentasDisponible = null;
                IList<NotificacionesConfigurarCanalItemViewModel> elementosCuentasSaldo = null;

                NotificacionesConfigurarCanalViewModelArgs argumentosNavegacion = null;

                // The Descubierto and SaldoCuenta limits store a list of amounts per product id,
                // while the transaction limits store a single amount. That is why the JSON is
                // parsed into two different dictionary shapes below.
                if (opcion.TipoNotificacion == NotificacionesConfigurarTipo.Descubierto)
                {
                    // Example Valores: {"p1":[0,200]} gives p1 the list [0, 200].
                    var dictValores = JsonConvert.DeserializeObject<Dictionary<string, List<decimal>>>(ajusteCanal.Valores);
                    if (opcion.TipoProducto == TipoProducto.CUENTA)
                    {
                        elementosCuentasDisponible = await GetElementosCanalCuentaDisponible(dictValores, opcion.TipoProducto);
                    }
                    else
                    {
                        elementosCuentasDisponible = await GetElementosCanalTarjetaDisponible(dictValores, opcion.TipoProducto);
                    }

                    argumentosNavegacion = ObtenerArgumentosNavegacion(elementosCuentasDisponible, null, opcion.TipoNotificacion);
                }
                else if (opcion.TipoNotificacion == NotificacionesConfigurarTipo.SaldoCuenta)
                {
                    // The same dictionary feeds both calls below: the false call marks products
                    // whose list contains 0, and the true call takes the first non-zero amount as
                    // the balance threshold.
                    var dictValores = JsonConvert.DeserializeObject<Dictionary<string, List<decimal>>>(ajusteCanal.Valores);
                    if (opcion.TipoProducto == TipoProducto.CUENTA)
                    {
                        elementosCuentasDisponible = await GetElementosCanalCuentaDisponible(dictValores, opcion.TipoProducto, false);
                        elementosCuentasSaldo = await GetElementosCanalCuentaDisponible(dictValores, opcion.TipoProducto, true);
                    }
                    else
                    {
                        elementosCuentasDisponible = await GetElementosCanalTarjetaDisponible(dictValores, opcion.TipoProducto, false);
                        elementosCuentasSaldo = await GetElementosCanalTarjetaDisponible(dictValores, opcion.TipoProducto, true);
                    }

                    argumentosNavegacion = ObtenerArgumentosNavegacion(elementosCuentasDisponible, elementosCuentasSaldo, opcion.TipoNotificacion);
                }
                else
                {
                    // Example Valores: {"p1":50,"p2":0} gives p1 a threshold of 50 and p2 active
                    // with no threshold.
                    var dictValores = JsonConvert.DeserializeObject<Dictionary<string, decimal>>(ajusteCanal.Valores);
                    // The Ingreso flag is passed as a bool so that one builder serves both the
                    // incoming and outgoing transaction types; accounts and cards come from
                    // separate lists.
                    elementosCuentas = await GetElementosCanalCuentaTransacciones(dictValores, TipoProducto.CUENTA, opcion.TipoNotificacion == NotificacionesConfigurarTipo.Ingreso);
                    elementosTarjetas = await GetElementosCanalTarjetaTransacciones(dictValores, TipoProducto.TARJETA, opcion.TipoNotificacion == NotificacionesConfigurarTipo.Ingreso);

                    argumentosNavegacion = ObtenerArgumentosNavegacion(elementosCuentas, elementosTarjetas, opcion.TipoNotificacion);
                }

                // ObtenerArgumentosNavegacion returns null for notification types it does not
                // handle, and in that case the command ends without navigating.
                if (argumentosNavegacion != null)
                {
                    await _navigationService.Navigate<NotificacionesConfigurarCanalViewModel, NotificacionesConfigurarCanalViewModelArgs>(argumentosNavegacion);
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
            finally
            {
                IsBusy = false;
            }
        }
        
        /// <summary>
        /// Only guards against a null row; any non-null option can be run, even while IsBusy is
        /// set.
        /// </summary>
        private bool CanExecuteConfigurarOpcionCommand(NotificacionesCanalSuscripcionViewModel opcion)
        {
            return opcion != null;
        }

        /// <summary>
        /// Lazily created on first read and reused after that; it has no CanExecute, so it can
        /// always run.
        /// </summary>
        public IMvxAsyncCommand MostrarListadoDispositivosCommand
        {
            get
            {
                mostrarListadoDispositivosCommand = mostrarListadoDispositivosCommand ?? new MvxAsyncCommand(async ()
                    => await ExecuteMostrarListadoDispositivosCommand());
                return mostrarListadoDispositivosCommand;
            }
        }

        private IMvxAsyncCommand mostrarListadoDispositivosCommand;

        /// <summary>
        /// Navigation errors are reported through HandleTalvotixError and do not touch IsBusy.
        /// </summary>
        private async Task ExecuteMostrarListadoDispositivosCommand()
        {
            try
            {
                await _navigationService.Navigate<NotificacionesConfigurarListadoDispositivosViewModel>();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        /// <summary>
        /// Same lazy, reused pattern as the devices command; it opens the about screen with no
        /// parameters.
        /// </summary>
        public IMvxAsyncCommand AcercaDeCommand
        {
            get
            {
                _acercaDeCommand = _acercaDeCommand ?? new MvxAsyncCommand(async ()
                    => await ExecuteAcercaDeCommand());
                return _acercaDeCommand;
            }
        }

        private IMvxAsyncCommand _acercaDeCommand;

        private async Task ExecuteAcercaDeCommand()
        {
            try
            {
                await _navigationService.Navigate<NotificacionesConfigurarAcercaDeViewModel>();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        /// <summary>
        /// Returns null if the PFM helper returns null. Otherwise it returns one item per enabled
        /// PFM product that the helper matched to the user's accounts.
        /// </summary>
        private async Task<List<NotificacionesConfigurarCanalItemViewModel>> GetElementosCanalCuentaTransacciones(Dictionary<string, decimal> activados, TipoProducto tipoProducto, bool ingreso)
        {
            var misCuentas = await MvvmCross.Mvx.IoCProvider.Resolve<ICuentasManager>().GetMisCuentas();

            var productos = new List<CuentaManagerModel>();

            foreach (var cuenta in misCuentas)
            {
                // Accounts for which CuentasHelper.EsCuentaMetas returns true are left out before
                // matching, so they never appear as configurable items.
                var esCuentaDeMetas = CuentasHelper.EsCuentaMetas(cuenta.Iban, misCuentas);
                if (!esCuentaDeMetas)
                {
                    productos.Add(cuenta);
                }
            }

            var productosPorColor = new List<CuentaManagerModel>(productos);
            // The false argument is passed on each call. Each builder fetches PFM products itself,
            // so the SaldoCuenta path calls it twice.
            var todosLosProductosPfm = await _finanzasManager.GetPFMProductos(false);

            // Products flagged Deshabilitado are filtered out before matching. The tipoProducto
            // argument chooses whether PFM accounts or PFM cards are matched.
            var pfmProductosCuentasViewModel = MisFinanzasHelper.CreatePfmProductosCuentasViewModel(tipoProducto == TipoProducto.CUENTA
                                        ? todosLosProductosPfm.Cuentas.Where(c => c.Deshabilitado == false)
                                        : todosLosProductosPfm.Tarjetas.Where(c => c.Deshabilitado == false), productosPorColor);
            if (pfmProductosCuentasViewModel == null)
                return null;

            var elementos = pfmProductosCuentasViewModel.Select(c => new NotificacionesConfigurarCanalItemViewModel()
            {
                Id = c.PfmProducto.IdProductoPFM,
                TipoProductoPfm = tipoProducto == TipoProducto.CUENTA ? TipoProductoPfm.Cuenta : TipoProductoPfm.Tarjeta,
                Nombre = c.NombreProducto,
                Numero = c.NumeroCuenta
            }).ToList();

            foreach (var elemento in elementos)
            {
                // Products with no entry in the dictionary stay inactive, with the item's default
                // Umbral.
                if (activados.TryGetValue(elemento.Id, out decimal value))
                {
                    elemento.Activada = true;
                    // A stored 0 means the product is active with no threshold, so Umbral becomes
                    // null. For example, 50 gives Umbral 50.0.
                    elemento.Umbral = value == 0 ? (double?)null : Decimal.ToDouble(value);
                }

                // Type and currency are set on every item, active or not; the currency is always
                // the euro sign.
                elemento.Tipo = ingreso ? NotificacionesConfigurarTipo.Ingreso : NotificacionesConfigurarTipo.Cargo;
                elemento.Moneda = "€";
            }

            return elementos;
        }

        /// <summary>
        /// Mirrors the account builder but matches PFM products against the user's cards from
        /// ITarjetaManager, with no account filtering. The caller passes TARJETA, so PFM cards are
        /// used.
        /// </summary>
        private async Task<List<NotificacionesConfigurarCanalItemViewModel>> GetElementosCanalTarjetaTransacciones(Dictionary<string, decimal> activados, TipoProducto tipoProducto, bool ingreso)
        {
            IEnumerable<TarjetaManagerModel> tarjetasJaltatix = await MvvmCross.Mvx.IoCProvider.Resolve<ITarjetaManager>().GetMisTarjetas(false);
            var todosLosProductosPfm = await _finanzasManager.GetPFMProductos(false);

            var pfmProductosTarjetasViewModel = MisFinanzasHelper.CreatePfmProductosTarjetasViewModel(tipoProducto == TipoProducto.CUENTA
                ? todosLosProductosPfm.Cuentas.Where(c => c.Deshabilitado == false)
                : todosLosProductosPfm.Tarjetas.Where(c => c.Deshabilitado == false), tarjetasJaltatix);

            if (pfmProductosTarjetasViewModel == null)
                return null;

            var elementos = pfmProductosTarjetasViewModel.Select(c => new NotificacionesConfigurarCanalItemViewModel()
            {
                Id = c.PfmProducto.IdProductoPFM,
                TipoProductoPfm = tipoProducto == TipoProducto.CUENTA ? TipoProductoPfm.Cuenta : TipoProductoPfm.Tarjeta,
                Nombre = c.NombreProducto,
                Numero = c.NumeroCuenta
            }).ToList();

            foreach (var elemento in elementos)
            {
                if (activados.TryGetValue(elemento.Id, out decimal value))
                {
                    elemento.Activada = true;
                    elemento.Umbral = value == 0 ? (double?)null : Decimal.ToDouble(value);
                }

                elemento.Tipo = ingreso ? NotificacionesConfigurarTipo.Ingreso : NotificacionesConfigurarTipo.Cargo;
                elemento.Moneda = "€";
            }

            return elementos;
        }

        /// <summary>
        /// Builds account items for the Descubierto list (umbralVisible false) and the SaldoCuenta
        /// list (umbralVisible true) from the same list-valued dictionary. It returns null if the
        /// PFM helper returns null.
        /// </summary>
        private async Task<List<NotificacionesConfigurarCanalItemViewModel>> GetElementosCanalCuentaDisponible(Dictionary<string, List<decimal>> activados, TipoProducto tipoProducto, bool umbralVisible = false)
        {
            var misCuentas = await MvvmCross.Mvx.IoCProvider.Resolve<ICuentasManager>().GetMisCuentas();
            var productos = new List<CuentaManagerModel>();

            foreach (var cuenta in misCuentas)
            {
                var esCuentaDeMetas = CuentasHelper.EsCuentaMetas(cuenta.Iban, misCuentas);
                if (!esCuentaDeMetas)
                {
                    productos.Add(cuenta);
                }
            }

            var productosPorColor = new List<CuentaManagerModel>(productos);
            var todosLosProductosPfm = await _finanzasManager.GetPFMProductos(false);

            var pfmProductosCuentasViewModel = MisFinanzasHelper.CreatePfmProductosCuentasViewModel(tipoProducto == TipoProducto.CUENTA
                                        ? todosLosProductosPfm.Cuentas.Where(c => c.Deshabilitado == false)
                                        : todosLosProductosPfm.Tarjetas.Where(c => c.Deshabilitado == false), productosPorColor);

            if (pfmProductosCuentasViewModel == null)
                return null;

            List<NotificacionesConfigurarCanalItemViewModel> elementos = pfmProductosCuentasViewModel.Select(c => new NotificacionesConfigurarCanalItemViewModel()
            {
                Id = c.PfmProducto.IdProductoPFM,
                TipoProductoPfm = tipoProducto == TipoProducto.CUENTA ? TipoProductoPfm.Cuenta : TipoProductoPfm.Tarjeta,
                Nombre = c.NombreProducto,
                Numero = c.NumeroCuenta,
            }).ToList();

            foreach (var elemento in elementos)
            {
                // A missing key, a null list or an empty list leaves the item inactive.
                if (activados.ContainsKey(elemento.Id))
                {
                    var activado = activados[elemento.Id];
                    if (activado != null && activado.Any())
                    {
                        // A 0 in the list marks the overdraft alert as on. For example, [0, 200]
                        // with umbralVisible false gives Activada true and Umbral 0.
                        if (!umbralVisible && activado.Contains(0))
                        {
                            elemento.Activada = true;
                            elemento.Umbral = 0;
                        }
                        else if (umbralVisible)
                        {
                            // Zeros are skipped, and only the first non-zero amount is used as the
                            // balance threshold. For example, [0, 200, 500] gives Umbral 200, and
                            // [0] leaves the item inactive.
                            if (activado.Where(u => u != 0).Any())
                            {
                                elemento.Activada = true;
                                elemento.Umbral = Convert.ToDouble(activado.Where(u => u != 0).First());
                            }
                        }
                    }
                }

                // The flag that picks the threshold rule also picks the item's notification type
                // and whether its threshold is shown.
                elemento.Tipo = umbralVisible ? NotificacionesConfigurarTipo.SaldoCuenta : NotificacionesConfigurarTipo.Descubierto;
                elemento.Moneda = "€";
                elemento.UmbralVisible = umbralVisible;
            }

            return elementos;
        }

        /// <summary>
        /// The card counterpart of GetElementosCanalCuentaDisponible, with the same 0 and non-zero
        /// rules; the items come from the user's cards instead of accounts with EsCuentaMetas ones
        /// removed.
        /// </summary>
        private async Task<List<NotificacionesConfigurarCanalItemViewModel>> GetElementosCanalTarjetaDisponible(Dictionary<string, List<decimal>> activados, TipoProducto tipoProducto, bool umbralVisible = false)
        {
            IEnumerable<TarjetaManagerModel> tarjetas = await MvvmCross.Mvx.IoCProvider.Resolve<ITarjetaManager>().GetMisTarjetas(false);
            var todosLosProductosPfm = await _finanzasManager.GetPFMProductos(false);

            var pfmProductosTarjetasViewModel = MisFinanzasHelper.CreatePfmProductosTarjetasViewModel(tipoProducto == TipoProducto.CUENTA
                                           ? todosLosProductosPfm.Cuentas.Where(c => c.Deshabilitado == false)
                                           : todosLosProductosPfm.Tarjetas.Where(c => c.Deshabilitado == false), tarjetas);
            if (pfmProductosTarjetasViewModel == null)
                return null;

            List<NotificacionesConfigurarCanalItemViewModel> elementos = pfmProductosTarjetasViewModel.Select(c => new NotificacionesConfigurarCanalItemViewModel()
            {
                Id = c.PfmProducto.IdProductoPFM,
                TipoProductoPfm = tipoProducto == TipoProducto.CUENTA ? TipoProductoPfm.Cuenta : TipoProductoPfm.Tarjeta,
                Nombre = c.NombreProducto,
                Numero = c.NumeroCuenta,
            }).ToList();

            foreach (var elemento in elementos)
            {
                if (activados.ContainsKey(elemento.Id))
                {
                    var activado = activados[elemento.Id];
                    if (activado != null && activado.Any())
                    {
                        if (!umbralVisible && activado.Contains(0))
                        {
                            elemento.Activada = true;
                            elemento.Umbral = 0;
                        }
                        else if (umbralVisible)
                        {
                            if (activado.Where(u => u != 0).Any())
                            {
                                elemento.Activada = true;
                                elemento.Umbral = Convert.ToDouble(activado.Where(u => u != 0).First());
                            }
                        }
                    }
                }

                elemento.Tipo = umbralVisible ? NotificacionesConfigurarTipo.SaldoCuenta : NotificacionesConfigurarTipo.Descubierto;
                elemento.Moneda = "€";
                elemento.UmbralVisible = umbralVisible;
            }
            return elementos;
        }

        /// <summary>
        /// elementosOtros is stored as ElementosTarjetas for Cargo and Ingreso and as
        /// ElementosCuentasSaldo for SaldoCuenta. Descubierto does not use it.
        /// </summary>
        private NotificacionesConfigurarCanalViewModelArgs ObtenerArgumentosNavegacion(
            IList<NotificacionesConfigurarCanalItemViewModel> elementosCuentas,
            IList<NotificacionesConfigurarCanalItemViewModel> elementosOtros,
               NotificacionesConfigurarTipo tipoNotificacion)
        {
            // Each handled case first records an analytics state through
            // IniciarTipoNotificacionAdobe, which updates _flat before that object is put into the
            // arguments.
            switch (tipoNotificacion)
            {
                case NotificacionesConfigurarTipo.Cargo:
                    IniciarTipoNotificacionAdobe("cuentas y tarjetas", "cargo");
                    return new NotificacionesConfigurarCanalViewModelArgs()
                    {
                        Titulo = GetLocalizedText("NotificacionesCargos"),
                        Selecciona = GetLocalizedText("SeleccioneCuentasTarjetas"),
                        ElementosCuentas = elementosCuentas,
                        ElementosTarjetas = elementosOtros,
                        Descripcion = GetLocalizedText("AquiSeMostraranCuentasTarjetas"),
                        TipoNotificacion = TipoNotificacion.GastoCuenta,
                        TipoIdentificador = TipoIdentificador.LimitesGastoCuenta,
                        Flat = _flat
                    };

                case NotificacionesConfigurarTipo.Ingreso:
                    IniciarTipoNotificacionAdobe("cuentas y tarjetas", "ingreso");
                    return new NotificacionesConfigurarCanalViewModelArgs()
                    {
                        Titulo = GetLocalizedText("NotificacionesIngresos"),
                        Selecciona = GetLocalizedText("SeleccioneCuentasTarjetas"),
                        ElementosCuentas = elementosCuentas,
                        ElementosTarjetas = elementosOtros,
                        Descripcion = GetLocalizedText("AquiSeMostraranCuentasTarjetas"),
                        TipoNotificacion = TipoNotificacion.IngresoCuenta,
                        TipoIdentificador = TipoIdentificador.LimitesIngresoCuenta,
                        Flat = _flat
                    };

                // Descubierto and SaldoCuenta share TipoNotificacion.Disponible and
                // AvailableAmountSettings. Only SaldoCuenta sets SaldoCuenta to true and fills the
                // two Disponible and Saldo lists.
                case NotificacionesConfigurarTipo.Descubierto:
                    IniciarTipoNotificacionAdobe("cuentas", "descubierto en cuenta");
                    return new NotificacionesConfigurarCanalViewModelArgs()
                    {
                        Titulo = GetLocalizedText("DescubiertoEnCuentas"),
                        Selecciona = GetLocalizedText("SeleccionaCuentasDescubierto"),
                        ElementosCuentas = elementosCuentas,
                        Descripcion = GetLocalizedText("AquiSeMostraran"),
                        TipoNotificacion = TipoNotificacion.Disponible,
                        TipoIdentificador = TipoIdentificador.AvailableAmountSettings,
                        Flat = _flat
                    };
                case NotificacionesConfigurarTipo.SaldoCuenta:
                    IniciarTipoNotificacionAdobe("cuentas", "saldo en cuenta");
                    return new NotificacionesConfigurarCanalViewModelArgs()
                    {
                        Titulo = GetLocalizedText("NotificacionesSaldo"),
                        Selecciona = GetLocalizedText("SeleccionaCuentasSaldo"),
                        ElementosCuentasDisponible = elementosCuentas,
                        ElementosCuentasSaldo = elementosOtros,
                        Descripcion = GetLocalizedText("AquiSeMostraranSaldo"),
                        TipoNotificacion = TipoNotificacion.Disponible,
                        TipoIdentificador = TipoIdentificador.AvailableAmountSettings,
                        SaldoCuenta = true,
                        Flat = _flat
                    };
                // Any other notification type gets no arguments, so the caller skips navigation.
                default:
                    return null;
            }
        }

        /// <summary>
        /// Tracking Adobe
        /// </summary>
        /// <returns>The data layer.</returns>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }
        /// <summary>
        /// Iniciars the tipo notificacion adobe.
        /// </summary>
        /// <param name="subSection3">Sub section3.</param>
        /// <param name="subSection4">Sub section4.</param>
        public void IniciarTipoNotificacionAdobe(string subSection3, string subSection4)
        {
            // These two fields stay on _flat after the call, so the last chosen option's
            // subsections remain there for later uses of _flat.
            _flat.Subsection3 = subSection3;
            _flat.Subsection4 = subSection4;
            TrackState(new AdobeAnalyticsService.DataLayerBuilder()
                .WithSubsections("otras pantallas", "configurar notificaciones mis finanzas", _flat?.Subsection3, _flat?.Subsection4, "", "")
                .WithProcessOrigin(_flat?.ProcessOrigin)
                .Build());
        }
    }
}
