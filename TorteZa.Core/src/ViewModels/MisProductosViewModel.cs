/*
 * Backs the products screen: it loads the user's grouped products and highlighted operations,
 * opens the matching detail screen when a product is tapped, and runs a discreet mode that hides
 * amounts plus a manual refresh gated by a shared timer. Initialize loads products and then
 * operations, sets whether discreet mode can be toggled, raises the in-app campaign event and
 * hooks the refresh timer, which ViewDestroy unhooks. The app-wide hide-sensitive flag on App is
 * read on start and on every appearance and written by the toggle, and each change is copied onto
 * every product item's ImporteDiscretoVisible. A manual refresh disables itself by starting the
 * timer and is enabled again when that timer elapses.
 */
using System.Timers;
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;
using TorteZa.Core.Services.Session;
using TorteZa.Core.ViewModels.Common;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using Configuracion = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Configuracion;
namespace TorteZa.Core.ViewModels
{
    public class MisProductosViewModel : BaseOperativesViewModel
    {
        private readonly IMisProductosManager _misProductosManager;
        /// <summary>
        /// Taken from the IoC container rather than the constructor; only the Cuentas branch of
        /// product navigation uses it, to list the user's accounts.
        /// </summary>
        private readonly ICuentasManager _cuentasJaltatixManager;
        //Timer para refrescar productos
        private const int TIEMPO_REFRESCO_TIMER_SEC = 30000;
        /// <summary>
        /// Passed as the last argument to every HandleTalvotixError call in this class.
        /// </summary>
        private const string URL_INFORMACION = "https://www.banco.example/forms/informacion";

        /// <summary>
        /// Raised by ShowPopup with CodigoPopupInApp as the campaign code; if nothing has
        /// subscribed, nothing happens.
        /// </summary>
        public event System.EventHandler<TorteZa.Core.ViewModels.Common.InAppCampaignEventArgs>? ShowPopUpCampaignRequested;
        private readonly string CodigoPopupInApp = "MisProductos-Modal";

        private bool ErrorCyvelin;

        public MisProductosViewModel(IMisProductosManager managerProducts)
        {
            _misProductosManager = managerProducts;
            _cuentasJaltatixManager = Mvx.IoCProvider.Resolve<ICuentasManager>();
        }

        /// <summary>
        /// Runs the first load; any exception from the steps inside the try goes to
        /// HandleTalvotixError, and IsBusy is cleared in every case.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                Title = GetLocalizedText("Title");
                IsBusy = true;

                // Must be set before the products load, because LoadProductosTalvotix reads it to
                // set each item's ImporteDiscretoVisible; a null global flag counts as not hidden.
                OcultarInfoSensible = App.OcultarInfoSensibleGeneral ?? false;

                // Products are loaded with refresh true, so they are fetched even if Productos
                // already holds a list; operations start only after the products have finished.
                await Task.WhenAll(
                    LoadProductosTalvotix(true)
                );
                await LoadOperaciones();

                // Set after loading; the setter also re-evaluates ActivarModoDiscretoCommand,
                // which can only run while this is true.
                ModoDiscretoVisible = App.Usuario?.Perfil?.Configuracion?.ModoDiscretoActivo ?? false;

                IsBusy = false;

                // IsBusy is cleared before the popup event is raised.
                await ShowPopup();

                // Hooks the timer last, so the refresh button state reflects the shared timer only
                // once loading has succeeded.
                ActualizarRefreshTimer();

                // Returning from inside the try still runs the finally block.
                return;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, true, "Client Operation", "", -1, URL_INFORMACION);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Actualiza el estado del refreshTimer
        /// </summary>
        private void ActualizarRefreshTimer()
        {
            // The timer comes from a shared service, so it can still be running from a refresh
            // started on an earlier visit; in that case Enabled is true and the refresh button
            // stays disabled until the next Elapsed.
            System.Timers.Timer refreshTimer = Mvx.IoCProvider.Resolve<ICacheRefreshTimerService>().ObtenerRefreshtimerRefrescarMisProductos();

            //habilitar / deshabilitar el refresco en el ViewModel para que quede informado en la vista
            RefrescarProductosEnabled = !refreshTimer.Enabled;

            //Suscribirse al evento OnTimedEvent
            refreshTimer.Elapsed += OnTimedEvent;
        }

        /// <summary>
        /// Removes one OnTimedEvent subscription from the shared timer so it stops updating this
        /// view model once the view is gone.
        /// </summary>
        public override void ViewDestroy(bool viewFinishing = true)
        {
            // Desuscribirse del evento del timer
            Mvx.IoCProvider.Resolve<ICacheRefreshTimerService>().ObtenerRefreshtimerRefrescarMisProductos().Elapsed -= OnTimedEvent;
            base.ViewDestroy(viewFinishing);
        }

        /// <summary>
        /// Lanzar popup de campaña in-app
        /// </summary>
        /// <returns></returns>
        private async Task ShowPopup()
        {
            // Synchronous despite the async signature; the view is expected to handle the event
            // and show the campaign.
            ShowPopUpCampaignRequested?.Invoke(this, new InAppCampaignEventArgs
            {
                CampaignCode = CodigoPopupInApp
            });
        }

        /// <summary>
        /// async void, so any exception from the two steps is caught here and passed to
        /// HandleTalvotixError with false instead of escaping.
        /// </summary>
        public override async void ViewAppearing()
        {
            base.ViewAppearing();


            try
            {
                // Reading the global flag on every appearance and reapplying it keeps the items in
                // step with the last value stored by the discreet-mode toggle.
                OcultarInfoSensible = App.OcultarInfoSensibleGeneral ?? false;
                ActualizarModoDiscreto();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, URL_INFORMACION
                );
            }
        }

        #region -------------- Bindind properties --------------

        public bool ProductosTalvotixSeleccionado
        {
            get => _productosTalvotixSeleccionado;
            private set => SetProperty(ref _productosTalvotixSeleccionado, value);
        }
        private bool _productosTalvotixSeleccionado;

        /// <summary>
        /// Groups of product items; null until the first load and reassigned wholesale by each
        /// load.
        /// </summary>
        public IList<ItemGroup<MisProductosListItemViewModel>> Productos
        {
            get => _productos;
            private set => SetProperty(ref _productos, value);
        }
        private IList<ItemGroup<MisProductosListItemViewModel>> _productos;

        public IMvxAsyncCommand<MisProductosListItemViewModel> SeleccionarProductoCommand
        {
            get
            {
                // Created lazily on first access and reused; the view can only execute it with a
                // non-null item.
                _seleccionarProductoCommand = _seleccionarProductoCommand ?? new MvxAsyncCommand<MisProductosListItemViewModel>(ExecuteSeleccionarProductoCommand, CanExecuteSeleccionarProductoCommand);
                return _seleccionarProductoCommand;
            }
        }
        private IMvxAsyncCommand<MisProductosListItemViewModel> _seleccionarProductoCommand;

        private async Task ExecuteSeleccionarProductoCommand(MisProductosListItemViewModel item)
        {
            try
            {
                await NavegarProductoTalvotix(item);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, URL_INFORMACION);
            }
            finally
            {
                // Cleared here because the goals-account path sets IsBusy around the PFM login and
                // could leave it set if that login throws.
                IsBusy = false;
            }
        }
        private bool CanExecuteSeleccionarProductoCommand(MisProductosListItemViewModel item)
        {
            return item != null;
        }

        public IMvxAsyncCommand<MisProductosListItemViewModel> SeleccionarSeguroCommand
        {
            get
            {
                _seleccionarSeguroCommand = _seleccionarSeguroCommand ?? new MvxAsyncCommand<MisProductosListItemViewModel>(ExecuteSeleccionarSeguroCommand, CanExecuteSeleccionarSeguroCommand);
                return _seleccionarSeguroCommand;
            }
        }
        private IMvxAsyncCommand<MisProductosListItemViewModel> _seleccionarSeguroCommand;

        /// <summary>
        /// Same navigation as the product command, but without the finally block that clears
        /// IsBusy.
        /// </summary>
        private async Task ExecuteSeleccionarSeguroCommand(MisProductosListItemViewModel item)
        {
            try
            {
                await NavegarProductoTalvotix(item);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, URL_INFORMACION);
            }
        }
        private bool CanExecuteSeleccionarSeguroCommand(MisProductosListItemViewModel item)
        {
            return item != null;
        }

        /// <summary>
        /// With refresh false, loading happens only when no products are loaded yet. ErrorCyvelin is
        /// updated only when the manager returns a non-null list.
        /// </summary>
        private async Task LoadProductosTalvotix(bool refresh)
        {
            // For example, refresh false with a list already loaded skips the fetch; refresh true
            // always fetches and replaces Productos.
            if (Productos == null || refresh == true)
            {
                var misProductosManager = await _misProductosManager.ObtenerProductosJaltatix();
                Productos = misProductosManager.Productos;
                if (Productos != null)
                {
                    Productos?.Select(mg =>
                    {
                        mg.Select(m =>
                        {
                            // An amount is hidden only when both the global hide flag and the
                            // profile's discreet mode are on; for example hide true with discreet
                            // mode off gives false.
                            m.ImporteDiscretoVisible = OcultarInfoSensible && (App.Usuario?.Perfil?.Configuracion?.ModoDiscretoActivo ?? false);
                            return mg;
                        }).ToList();
                        return mg;
                    }).ToList();

                    ErrorCyvelin = misProductosManager.ErrorCyvelin;
                }
            }
        }

        /// <summary>
        /// Picks the destination from the product's TipoProducto string; a null product or an
        /// unmatched type does nothing.
        /// </summary>
        private async Task NavegarProductoTalvotix(MisProductosListItemViewModel? producto)
        {
            if (producto is null)
                return;

            var tipoProducto = producto.TipoProducto;

            switch (tipoProducto)
            {
                case "Cuentas_CUENTAS":
                    IEnumerable<CuentaManagerModel> misCuentas = await _cuentasJaltatixManager.GetMisCuentas();
                    // The goals check runs first, so an account that both helpers accept takes the
                    // goals path.
                    if (CuentasHelper.EsCuentaMetas(producto.Iban, misCuentas))
                    {
                        // Assisted logins get no navigation at all for goals accounts, not even
                        // the confirmation dialog.
                        if (App.Usuario.TipoUsuario == TipoDeLogin.Asistido)
                        {
                            return;
                        }

                        bool userAccepted = await _navigationService.ShowConfirmationCustomDialogAsync(GetLocalizedText("NavegarAMetas"), GetLocalizedText("NavegarAMetasTitle"), GetLocalizedText("IrAMetas"), GetLocalizedSharedText("No"));
                        if (userAccepted)
                        {
                            // PfmLogado is checked again after LogInPfm, because the login call
                            // can complete without leaving the user logged in; in that case an
                            // alert is shown and navigation stops.
                            if (!App.Usuario.PfmLogado)
                            {
                                IsBusy = true;
                                await Mvx.IoCProvider.Resolve<IPFMManager>().LogInPfm();
                                IsBusy = false;
                                if (!App.Usuario.PfmLogado)
                                {
                                    await _navigationService.ShowAlertDialogAsync(GetLocalizedSharedText("ErrorServicioNoDisponible"), GetLocalizedSharedText("ErrorTitle"), null);
                                    return;
                                }
                            }

                            // Even with a PFM session, the finances screen opens only if the
                            // operating rule for goals accounts allows it; otherwise the same
                            // unavailable-service alert is shown.
                            bool existePermisos = Mvx.IoCProvider.Resolve<IOperativasManager>().ReglaPermitada(Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.ReglasOperatividadCliente.TipoOperativa.ContratarProductos_CuentaMetas);
                            if (existePermisos)
                            {
                                MisFinanzasViewModelArgs misFinanzasArgs = new MisFinanzasViewModelArgs()
                                {
                                    TabMetaSeleccionado = true
                                };
                                // TabMetaSeleccionado asks the finances screen to open on its
                                // goals tab.
                                await _navigationService.Navigate<MisFinanzasViewModel, MisFinanzasViewModelArgs>(misFinanzasArgs);
                            }
                            else
                            {
                                await _navigationService.ShowAlertDialogAsync(GetLocalizedSharedText("ErrorServicioNoDisponible"), GetLocalizedSharedText("ErrorTitle"), null);
                            }
                        }

                    }
                    else if (CuentasHelper.EsCuentaConTuCasa(producto.Iban, misCuentas))
                    {
                        // Only an explicit true shows the contribution suggestion screen; false or
                        // null opens the ordinary account detail.
                        if (App.Usuario.Perfil.Configuracion.MostrarSugerenciaTraspasoACuentaContucasa == true)
                        {
                            CuentaConTuCasaSugerenciaAportacionViewModelArgs sugerenciaAportacionArgs = new CuentaConTuCasaSugerenciaAportacionViewModelArgs()
                            {
                                NumeroProducto = producto.NumeroProducto
                            };
                            await _navigationService.Navigate<CuentaConTuCasaSugerenciaAportacionViewModel, CuentaConTuCasaSugerenciaAportacionViewModelArgs>(sugerenciaAportacionArgs);
                        }
                        else
                        {
                            CuentasViewModelArgs args = new()
                            {
                                NumeroProducto = producto.NumeroProducto
                            };
                            await _navigationService.Navigate<CuentasViewModel, CuentasViewModelArgs>(args);
                        }

                    }
                    else
                    {
                        // Any account that is neither a goals nor a ConTuCasa account goes
                        // straight to the account detail.
                        CuentasViewModelArgs args = new()
                        {
                            NumeroProducto = producto.NumeroProducto
                        };
                        await _navigationService.Navigate<CuentasViewModel, CuentasViewModelArgs>(args);
                    }

                    break;
                case "Tarjetas_TARJETAS":
                    TarjetasViewModelArgs tarjetasArgs = new()
                    {
                        NumeroProducto = producto.NumeroProducto
                    };
                    await _navigationService.Navigate<TarjetasViewModel, TarjetasViewModelArgs>(tarjetasArgs);
                    break;
                case "Inversion_VALORES":
                    // Corporate users get no navigation for securities products.
                    if (App.Usuario.TipoUsuario == TipoDeLogin.Corporativo)
                    {
                        break;
                    }
                    else if (producto.NumeroProducto.StartsWith("42"))
                    { //Es un fondo por lo que no hacemos nada
                        break;
                    }
                    else
                    {
                        // The broker screen is opened without arguments, so it does not receive
                        // the selected product number.
                        await _navigationService.Navigate<IBBrokerViewModel>();
                    }

                    break;
                case "Inversion_FONDOS":
                    // Funds pass the product number as DisplayNumber, unlike most other types,
                    // which use NumeroProducto or Numero.
                    FondosViewModelArgs fondosArgs = new()
                    {
                        DisplayNumber = producto.NumeroProducto
                    };
                    await _navigationService.Navigate<FondosViewModel, FondosViewModelArgs>(fondosArgs);
                    break;
                case "Financiacion_PRESTAMOS":
                    PrestamosViewModelArgs args4 = new()
                    {
                        Numero = producto.NumeroProducto
                    };
                    await _navigationService.Navigate<PrestamosViewModel, PrestamosViewModelArgs>(args4);
                    break;
                // Leasing and renting both open LeasingRentingViewModel with the product number.
                case "Financiacion_LEASING":
                    LeasingRentingViewModelArgs leasingRentingArgs = new()
                    {
                        Numero = producto.NumeroProducto
                    };

                    await _navigationService.Navigate<LeasingRentingViewModel, LeasingRentingViewModelArgs>(leasingRentingArgs);
                    break;
                case "Financiacion_RENTING":
                    LeasingRentingViewModelArgs args5 = new()
                    {
                        Numero = producto.NumeroProducto
                    };
                    await _navigationService.Navigate<LeasingRentingViewModel, LeasingRentingViewModelArgs>(args5);
                    break;
                case "Inversion_PLANES_PENSION":
                    CuentasPensionesViewModelArgs cuentasPensionesArgs = new()
                    {
                        Numero = producto.NumeroProducto
                    };

                    await _navigationService.Navigate<CuentasPensionesViewModel, CuentasPensionesViewModelArgs>(cuentasPensionesArgs);
                    break;
                case "Inversion_PLANES_EMPLEO":
                    CuentasPlanPensionesEmpleoViewModelArgs args1 = new()
                    {
                        Numero = producto.NumeroProducto
                    };
                    await _navigationService.Navigate<CuentasPlanPensionesEmpleoViewModel, CuentasPlanPensionesEmpleoViewModelArgs>(args1);
                    break;
                case "Ahorro_DEPOSITOS":
                    DepositosViewModelArgs args3 = new()
                    {
                        Numero = producto.NumeroProducto
                    };
                    await _navigationService.Navigate<DepositosViewModel, DepositosViewModelArgs>(args3);
                    break;
                case "Inversion_ACUERDO_GESTION_CARTERA":
                    // Reads a configuration resource by key and inserts its value into the
                    // localized message's format placeholder.
                    Configuracion.ObtenerRecursoResponse banca = await Mvx.IoCProvider.Resolve<IConfiguracionManager>().ObtenerRecurso("BancaWeb.Url.Base");
                    string mnsj = string.Format(GetLocalizedText("DescripcionProductoNoDisponible"), banca.Recurso);
                    // The dialog's result is not used; both buttons leave the user on this screen
                    // as far as this method is concerned.
                    await _navigationService.ShowConfirmationDialogAsync(
                        mnsj,
                        GetLocalizedText("TituloProductoNoDisponible"),
                        GetLocalizedText("Aceptar"),
                        GetLocalizedText("VolverAInicio"),
                        "ic_info_nodata",
                        ConfirmationButtonStyle.Azul,
                        ConfirmationButtonStyle.Blanco,
                        false, false, true, true,
                        TextMensajeAligment.Center);
                    break;
                case "Seguros_SEGUROS_RIESGO":
                // Both insurance types open the insurance screen, preselecting the product number.
                case "Seguros_SEGUROS_CYVELIN":
                    SegurosViewModelArgs args2 = new()
                    {
                        IdSeguroSeleccionado = producto.NumeroProducto,
                    };

                    await _navigationService.Navigate<SegurosViewModel, SegurosViewModelArgs>(args2);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Toggles discreet mode; it can only run while ModoDiscretoVisible is true.
        /// </summary>
        public IMvxCommand ActivarModoDiscretoCommand
        {
            get
            {
                _activarModoDiscretoCommand = _activarModoDiscretoCommand ?? new MvxCommand(ExecuteActivarModoDiscretoCommand, CanExecuteActivarModoDiscretoCommand);
                return _activarModoDiscretoCommand;
            }
        }
        private IMvxCommand? _activarModoDiscretoCommand;

        private void ExecuteActivarModoDiscretoCommand()
        {
            // Flips the local flag and stores it back globally, so the next ViewAppearing here and
            // any other reader of the global flag see the same value.
            OcultarInfoSensible = !OcultarInfoSensible;
            App.OcultarInfoSensibleGeneral = OcultarInfoSensible;
            ActualizarModoDiscreto();
        }

        private bool CanExecuteActivarModoDiscretoCommand()
        {
            return ModoDiscretoVisible;
        }

        //Actualizar productos con el modo discreto
        private void ActualizarModoDiscreto()
        {
            // Copies Productos into a local so the whole update works on one list even if
            // Productos is reassigned meanwhile.
            IList<ItemGroup<MisProductosListItemViewModel>>? productos = Productos;

            if (productos == null)
            {
                return;
            }
            productos?.Select(mg =>
            {
                // As in LoadProductosTalvotix, the inner and outer ToList calls are what make the
                // lambdas run. Without them no item would be updated.
                mg.Select(m =>
                {
                    // Unlike the load path, this uses only the hide flag and ignores the profile's
                    // discreet-mode setting.
                    m.ImporteDiscretoVisible = OcultarInfoSensible;
                    return mg;
                }).ToList();
                return mg;
            }).ToList();
        }
        //Mostrar/ocultar el iconoModo discreto
        public bool ModoDiscretoVisible
        {
            get => _modoDiscretoVisible;
            set
            {
                // Raising CanExecuteChanged after every set lets the view enable or disable the
                // discreet-mode toggle to match.
                SetProperty(ref _modoDiscretoVisible, value);
                ActivarModoDiscretoCommand.RaiseCanExecuteChanged();
            }
        }
        private bool _modoDiscretoVisible = false;
        /// <summary>
        /// Lazily created; its getter never returns null, which the RefrescarProductosEnabled
        /// setter relies on.
        /// </summary>
        public IMvxAsyncCommand? RefrescarProductosCommand
        {
            get
            {
                _refrescarProductosCommand = _refrescarProductosCommand ?? new MvxAsyncCommand(ExecuteRefrescarProductosCommand, CanExecuteRefrescarProductosCommand);
                return _refrescarProductosCommand;
            }
        }
        private IMvxAsyncCommand? _refrescarProductosCommand;

        /// <summary>
        /// Clears the product cache, starts the cooldown timer and reloads products and operations
        /// concurrently; errors go to HandleTalvotixError and IsBusy is always cleared.
        /// </summary>
        private async Task ExecuteRefrescarProductosCommand()
        {
            try
            {
                IsBusy = true;
                await Mvx.IoCProvider.Resolve<ICacheService>().ClearAllProducts();
                // Starting the timer before the loads disables the command straight away, so a
                // second tap cannot start another refresh while this one is running.
                IniciarTimerRefrescarProductos();
                // Unlike Initialize, products and operations load in parallel here, and products
                // are always refetched.
                await Task.WhenAll(
                    LoadProductosTalvotix(true),
                    LoadOperaciones()
               );

            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, URL_INFORMACION);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private bool CanExecuteRefrescarProductosCommand()
        {
            return RefrescarProductosEnabled;
        }

        /// <summary>
        /// Iniciar el tiempo del timer y deshabilitar el refresco
        /// </summary>
        private void IniciarTimerRefrescarProductos()
        {
            // Starts the shared timer; OnTimedEvent re-enables the refresh when it elapses.
            Mvx.IoCProvider.Resolve<ICacheRefreshTimerService>().StartTimerRefrescarMisProductos();

            RefrescarProductosEnabled = false;
        }

        private void OnTimedEvent(Object sender, ElapsedEventArgs e)
        {
            // The only place refresh is re-enabled after a manual refresh; it fires when the
            // shared timer elapses.
            RefrescarProductosEnabled = true;
        }

        public bool RefrescarProductosEnabled
        {
            get => _RefrescarProductosEnabled;
            // Each assignment also raises CanExecuteChanged on RefrescarProductosCommand, so the
            // button follows this value.
            set
            {
                SetProperty(ref _RefrescarProductosEnabled, value);
                RefrescarProductosCommand.RaiseCanExecuteChanged();
            }
        }
        private bool _RefrescarProductosEnabled;
        #endregion
        /// <summary>
        /// Builds the analytics data layer for this screen from two subsection names, with the
        /// remaining subsections left empty.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            DataLayerBuilder adobe = new DataLayerBuilder();
            adobe = adobe.WithSubsections("mis productos", "pantalla principal", "", "", "", "");

            return adobe.Build();
        }

        private async Task LoadOperaciones()
        {
            // Starts from the manager's list of highlighted operation links and assigns it to
            // Operations.
            List<Enlace> enlaces = (await Mvx.IoCProvider.Resolve<IOperativasManager>().OperacionesDestacadas()).Enlaces;
            // Non-corporate users get one extra link at the end that opens the screen for editing
            // highlighted operations.
            if (App.Usuario.TipoUsuario != TipoDeLogin.Corporativo)
            {
                // orden is the current count, so the new link sorts last; for example with three
                // links it gets orden 3 and becomes the fourth entry.
                enlaces.Add(new Enlace(orden: enlaces.Count, titulo: "Configurar Op. destacadas", descripcion: string.Empty, icono: "icon_retencion_inverse",
                 accion: new Accion(tipo: TipoAccion.InternalPage, texto: "EditarOperacionesDestacadas", valor: "app:EditarOperacionesDestacadas", accionAEjecutar: null)));
            }

            Operations = enlaces;
        }
    }
}
