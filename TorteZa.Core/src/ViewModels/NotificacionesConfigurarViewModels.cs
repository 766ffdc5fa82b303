/*
 * Drives a notifications setup wizard built from MvvmCross view models that share a base wizard
 * class, the global App.Usuario state and a notifications manager resolved from the IoC container.
 * The welcome screen opens the listing screen. Its continue command unsubscribes the PFM events,
 * subscribes the defaults, registers the device when needed and then opens either the final screen
 * or the restore-error screen. The restore screen lets the user either re-subscribe the default
 * events or remove them, saving the local configuration before navigating on. Each Initialize
 * awaits base.Initialize first, raises IsBusy while loading and clears it in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using MvvmCross;
using MvvmCross.Commands;
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.Tarjetas;
using TorteZa.Core.Managers;
using TorteZa.Core.Models;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Last wizard screen, which shows the device model and a localized SMS alerts text built from
    /// a server resource, with commands to return to the root view or close the wizard.
    /// </summary>
    public class NotificacionesConfigurarOnBoardingFinalizarViewModel : BaseWizardViewModel
    {
        private string _infoAlertasSMS;
        private string _deviceModel;
        private IMvxAsyncCommand _volverAInicioCommand;
        private IMvxAsyncCommand _cerrarCommand;

        /// <summary>
        /// The device info service is resolved before IsBusy is raised, so a resolution failure
        /// also lands in the catch. Load errors pass true to HandleTalvotixError, while the command
        /// handlers below pass false.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IDeviceInfoService deviceInfoservice = Mvx.IoCProvider.Resolve<IDeviceInfoService>();

                IsBusy = true;

                Title = GetLocalizedText(nameof(Title));
                DeviceModel = deviceInfoservice.Model();

                // The web banking base URL is fetched so it can be inserted into the SMS alerts
                // text; a failure here goes through HandleTalvotixError with the same flag as
                // other load errors.
                Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Configuracion.ObtenerRecursoResponse recursoResponse = await Mvx.IoCProvider.Resolve<IConfiguracionManager>().ObtenerRecurso("BancaWeb.Url.Base");

                // string.Format puts recursoResponse.Recurso into the {0} placeholder of the
                // localized text. A null response or a malformed format string throws, and the
                // catch handles it like any other load error, leaving InfoAlertasSMS unset.
                this.InfoAlertasSMS = string.Format(GetLocalizedText(nameof(InfoAlertasSMS)), recursoResponse.Recurso);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        public string InfoAlertasSMS
        {
            get => _infoAlertasSMS;
            set => SetProperty(ref _infoAlertasSMS, value);
        }

        /// <summary>
        /// The setter notifies twice: SetProperty raises PropertyChanged only when the value
        /// changes, and the explicit RaisePropertyChanged fires again every time, even when the
        /// same model string is assigned.
        /// </summary>
        public string DeviceModel
        {
            get => _deviceModel;
            set
            {
                SetProperty(ref _deviceModel, value);
                RaisePropertyChanged(nameof(DeviceModel));
            }
        }

        /// <summary>
        /// The command is created lazily on first access and cached in the backing field, so
        /// bindings keep getting the same instance. The hint passes false and asks the presenter to
        /// go back to the root view.
        /// </summary>
        public IMvxAsyncCommand VolverAInicioCommand => _volverAInicioCommand ??= new MvxAsyncCommand(async () => await ExecuteVolverAInicioCommand());
        private async Task ExecuteVolverAInicioCommand()
        {
            try
            {
                await _navigationService.ChangePresentation(new RootViewPresentationHint(false));
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        /// <summary>
        /// CanExecute always returns true, so the close button is never disabled; the command only
        /// sends a CloseWizardPresentationHint to the presenter.
        /// </summary>
        public IMvxAsyncCommand CerrarCommand => _cerrarCommand ??= new MvxAsyncCommand(async () => await ExecuteCerrarCommand(), () => CanExecuteCerrarCommand());
        private async Task ExecuteCerrarCommand()
        {
            try
            {
                await _navigationService.ChangePresentation(new CloseWizardPresentationHint(false));
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }
        private bool CanExecuteCerrarCommand()
        {
            return true;
        }
    }

    /// <summary>
    /// Wizard step that lists the user's subscription channels and, on continue, sets up the
    /// default PFM notifications and registers the device before moving on.
    /// </summary>
    public class NotificacionesConfigurarOnBoardingListadoViewModel : BaseWizardViewModel
    {
        /// <summary>
        /// Resolved once in the constructor and shared by loading, the continue flow and both
        /// subscription helpers.
        /// </summary>
        private readonly INotificacionesManager _notificacionesManager;
        private IEnumerable<ItemGroup<NotificacionesCanalSuscripcionViewModel>> _listadoOpciones;
        private IMvxAsyncCommand _continuarCommand;
        private IMvxAsyncCommand _cerrarCommand;

        public NotificacionesConfigurarOnBoardingListadoViewModel()
        {
            _notificacionesManager = Mvx.IoCProvider.Resolve<INotificacionesManager>();
        }
        public override void Prepare()
        {
            base.Prepare();
        }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                Title = GetLocalizedText(nameof(Title));
                await LoadListadoOpciones();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Has no await, so it runs synchronously inside Initialize; any exception from the manager
        /// call still reaches Initialize's catch.
        /// </summary>
        private async Task LoadListadoOpciones()
        {
            ListadoOpciones = _notificacionesManager.ListadoCanalesSuscripcionEventosPfmUsuario();
        }

        /// <summary>
        /// Grouped items for the list view. The private setter goes through SetProperty, so only
        /// LoadListadoOpciones can replace the whole collection and trigger a rebind.
        /// </summary>
        public IEnumerable<ItemGroup<NotificacionesCanalSuscripcionViewModel>> ListadoOpciones
        {
            get => _listadoOpciones;
            private set => SetProperty(ref _listadoOpciones, value);
        }

        public IMvxAsyncCommand ContinuarCommand => _continuarCommand ??= new MvxAsyncCommand(async () => await ExecuteContinuarCommand(), () => CanExecuteContinuarCommand());
        private async Task ExecuteContinuarCommand()
        {
            try
            {
                // When the user has no PFM session, an alert is shown and the method returns
                // before IsBusy is set, so no loading indicator appears for this path.
                if (!App.Usuario.PfmLogado)
                {
                    await _navigationService.ShowAlertDialogAsync(GetLocalizedSharedText("ErrorServicioNoDisponible"), GetLocalizedSharedText("ErrorTitle"));
                    return;
                }
                
                IsBusy = true;
                // Swaps the busy text for a slower-loading message, because the steps below make
                // several network calls in sequence.
                CargandoStr = GetLocalizedText("CargandoLento");

                try
                {
                    // All five PFM event types are removed first so the defaults start from a
                    // clean state. Any exception is swallowed, so a failed or pointless
                    // unsubscribe never stops the flow.
                    await _notificacionesManager.DesuscribirEventoPfm(new List<Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Notificaciones.TipoEventoNotificaciones>()
                        {
                            Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Notificaciones.TipoEventoNotificaciones.SummaryNotification,
                            Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Notificaciones.TipoEventoNotificaciones.UpcomingPaymentsPending,
                            Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Notificaciones.TipoEventoNotificaciones.ExpectedIncomePending,
                            Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Notificaciones.TipoEventoNotificaciones.NotificacionMarketing,
                            Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Notificaciones.TipoEventoNotificaciones.Iberpuntos
                        }, null);
                }
                catch (Exception)
                { }

                // First attempt at the three default events. The helper turns exceptions into
                // false, so failure and error look the same here.
                bool eventosOk = await SuscribirEventosPorDefectoPFM();
                bool altaOk = false;
                string mensajeError = null;

                if (!eventosOk)
                {
                    // Runs only when the first subscription failed. Result and Message are kept
                    // for the error screen, and then the subscription is retried.
                    var response = await _notificacionesManager.RegistroDispositivo2();
                    altaOk = response.Result;
                    mensajeError = response.Message;

                    // Si el primer registro sucede sin los UserId que corresponden, comprobamos si realmente no estamos registrados
                    eventosOk = await SuscribirEventosPorDefectoPFM();
                }

                bool dispositivoRegistrado = await _notificacionesManager.EsDispositivoRegistradoAlUsuario();
                // altaOk is overwritten with the registration check, so Result from
                // RegistroDispositivo2 does not decide success. For example, with eventosOk true
                // and the check returning false, altaOk becomes whatever RegistroDispositivo
                // returns in the branch below.
                altaOk = dispositivoRegistrado;
                // Registers the device only when the events are subscribed but the device is not
                // yet tied to the user, then stores the first configuration locally.
                if (eventosOk && !dispositivoRegistrado)
                {
                    altaOk = await _notificacionesManager.RegistroDispositivo();

                    // Se guarda la configuración por defecto en local
                    await _notificacionesManager.RegistrarPrimeraConfiguracionNotificacionesPfm();
                }

                // Success needs both the device registration and the event subscription. In the
                // registration branch above, RegistrarPrimeraConfiguracionNotificacionesPfm runs a
                // second time here before the local device configuration is saved and the final
                // screen opens.
                if (altaOk && eventosOk)
                {
                    await _notificacionesManager.RegistrarPrimeraConfiguracionNotificacionesPfm();

                    _notificacionesManager.GuardarConfiguracionNotificacionesLocalDispositivo();

                    await _navigationService.Navigate<NotificacionesConfigurarOnBoardingFinalizarViewModel>();
                }
                else
                {
                    // EsActivacion true marks this as a failed activation. Error is filled only
                    // when registration failed and RegistroDispositivo2 returned a non-empty
                    // message; otherwise mensajeError stays null.
                    var args = new NotificacionesConfiguracionRestaurarErrorViewModelArgs() { EsActivacion = true };
                    if (!altaOk && !string.IsNullOrEmpty(mensajeError))
                        args.Error = mensajeError;

                    await _navigationService.Navigate<NotificacionesConfiguracionRestaurarErrorViewModel, NotificacionesConfiguracionRestaurarErrorViewModelArgs>(args);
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
        private bool CanExecuteContinuarCommand()
        {
            return true;
        }

        public IMvxAsyncCommand CerrarCommand => _cerrarCommand ??= new MvxAsyncCommand(async () => await ExecuteCerrarCommand(), () => CanExecuteCerrarCommand());
        private async Task ExecuteCerrarCommand()
        {
            try
            {
                // The returned task is not awaited, so the method finishes without waiting for the
                // presentation change, and only exceptions thrown synchronously reach the catch.
                _navigationService.ChangePresentation(new CloseWizardPresentationHint(false));
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }
        private bool CanExecuteCerrarCommand()
        {
            return true;
        }


        /// <summary>
        /// Collects the user's enabled PFM accounts and cards and registers three PFM notifications
        /// with metadata for all of them. It returns true only when all three registrations
        /// succeed, and each registration call is awaited, so all three run even if an earlier one
        /// returns false.
        /// </summary>
        private async Task<bool> SuscribirTodosProductosPFM()
        {
            var _finanzasManager = Mvx.IoCProvider.Resolve<IPFMFinanzasManager>();
            var cuentas = await Mvx.IoCProvider.Resolve<ICuentasManager>().GetMisCuentas();
            var tarjetas = await Mvx.IoCProvider.Resolve<ITarjetaManager>().GetMisTarjetas(false);
            var todosProductos = await _finanzasManager.GetPFMProductos(false);

            // Disabled PFM products are dropped before the helpers build the view models from them
            // and the user's own account and card lists.
            var cuentasVM = MisFinanzasHelper.CreatePfmProductosCuentasViewModel(todosProductos.Cuentas.Where(c => !c.Deshabilitado), cuentas);
            var tarjetasVM = MisFinanzasHelper.CreatePfmProductosTarjetasViewModel(todosProductos.Tarjetas.Where(c => !c.Deshabilitado), tarjetas);

            List<Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Notificaciones.ProductoValor> todosProductosPfm = new List<Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Notificaciones.ProductoValor>();
            // Each product becomes one entry with Valor 0, accounts first and then cards. For
            // example, two accounts and one card give a list of three entries.
            todosProductosPfm.AddRange(cuentasVM.Select(c => new Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Notificaciones.ProductoValor() { IdProducto = c.PfmProducto.IdProductoPFM, Valor = 0 }));
            todosProductosPfm.AddRange(tarjetasVM.Select(c => new Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Notificaciones.ProductoValor() { IdProducto = c.PfmProducto.IdProductoPFM, Valor = 0 }));

            bool suscribirGastos = await _notificacionesManager.RegistrarNotificacionPfmConMetadata(Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Notificaciones.TipoNotificacion.TotalSpentNotification, Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Notificaciones.TipoIdentificador.TotalSpentNotification, todosProductosPfm);
            bool suscribirIngresos = await _notificacionesManager.RegistrarNotificacionPfmConMetadata(Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Notificaciones.TipoNotificacion.TotalIncomeNotification, Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Notificaciones.TipoIdentificador.TotalIncomeNotification, todosProductosPfm);
            bool eventosPago = await _notificacionesManager.RegistrarNotificacionPfmConMetadata(Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Notificaciones.TipoNotificacion.IncomeDetected, Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Notificaciones.TipoIdentificador.IncomeDetected, todosProductosPfm);

            return suscribirGastos && suscribirIngresos && eventosPago;
        }

        /// <summary>
        /// Subscribes the three default events, a subset of the five that the continue flow
        /// unsubscribes. Any exception returns false, which the caller treats as a reason to
        /// register the device and retry.
        /// </summary>
        private async Task<bool> SuscribirEventosPorDefectoPFM()
        {
            try
            {
                return await _notificacionesManager.SuscribirEventoPfm(new List<Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Notificaciones.TipoEventoNotificaciones>()
                    {
                        Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Notificaciones.TipoEventoNotificaciones.SummaryNotification,
                        Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Notificaciones.TipoEventoNotificaciones.UpcomingPaymentsPending,
                        Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Notificaciones.TipoEventoNotificaciones.ExpectedIncomePending
                    }, null);
            }
            catch
            {
                return false;
            }
        }
    }

    /// <summary>
    /// Wizard step that greets the user and asks whether to restore the default PFM notifications
    /// (yes) or turn them off (no).
    /// </summary>
    public class NotificacionesConfigurarRestaurarViewModel : BaseWizardViewModel
    {
        private readonly INotificacionesManager _notificacionesManager;
        private IMvxAsyncCommand _respuestaNoCommand;
        private IMvxAsyncCommand _respuestaSiCommand;
        /// <summary>
        /// Starts as an empty string so that bindings read a non-null value before Initialize sets
        /// the greeting.
        /// </summary>
        private string _saludo = string.Empty;

        public NotificacionesConfigurarRestaurarViewModel()
        {
            _notificacionesManager = Mvx.IoCProvider.Resolve<INotificacionesManager>();
        }
        public override void Prepare()
        {
            base.Prepare();
        }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                Title = GetLocalizedText(nameof(Title));
                // The null-conditional access means a missing user passes null, which
                // string.Format renders as an empty string instead of throwing.
                Saludo = string.Format(GetLocalizedText(nameof(Saludo)), App.Usuario?.NombreCompleto);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        public string Saludo
        {
            get => _saludo;
            private set => SetProperty(ref _saludo, value);
        }

        public IMvxAsyncCommand RespuestaNoCommand => _respuestaNoCommand ??= new MvxAsyncCommand(async () => await ExecuteRespuestaNoCommand());
        private async Task ExecuteRespuestaNoCommand()
        {
            try
            {
                IsBusy = true;
                bool registroCorrecto = false;

                // The events are only unsubscribed when there is a PFM session and a non-empty
                // identity token; otherwise the server call is skipped and the flow goes straight
                // on. App.Usuario is read without a null check here, so a null user throws into
                // the catch.
                if (App.Usuario.PfmLogado && !string.IsNullOrEmpty(App.Usuario.TokenIdentity))
                {
                    List<Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Notificaciones.TipoEventoNotificaciones> eventos = new List<Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Notificaciones.TipoEventoNotificaciones> { Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Notificaciones.TipoEventoNotificaciones.ExpectedIncomePending, Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Notificaciones.TipoEventoNotificaciones.SummaryNotification, Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Notificaciones.TipoEventoNotificaciones.UpcomingPaymentsPending };
                    await _notificacionesManager.DesuscribirEventoPfm(eventos);
                    // registroCorrecto is true on every path that returns, so the error branch
                    // below is never reached; a throwing unsubscribe goes to HandleTalvotixError
                    // instead.
                    registroCorrecto = true;
                }
                else
                    registroCorrecto = true;

                if (registroCorrecto)
                {
                    // The local device configuration is saved before navigating to the device
                    // removal screen.
                    _notificacionesManager.GuardarConfiguracionNotificacionesLocalDispositivo();

                    await _navigationService.Navigate<NotificacionesConfiguracionBajaDispositivoViewModel>();
                }
                else
                {
                    var args = new NotificacionesConfiguracionRestaurarErrorViewModelArgs() { EsActivacion = false };
                    await _navigationService.Navigate<NotificacionesConfiguracionRestaurarErrorViewModel, NotificacionesConfiguracionRestaurarErrorViewModelArgs>(args);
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

        public IMvxAsyncCommand RespuestaSiCommand => _respuestaSiCommand ??= new MvxAsyncCommand(async () => await ExecuteRespuestaSiCommand());
        private async Task ExecuteRespuestaSiCommand()
        {
            try
            {
                // Without a PFM session, the user gets an alert and the method returns before any
                // busy state or server call.
                if (!App.Usuario.PfmLogado) {
                    await _navigationService.ShowAlertDialogAsync(GetLocalizedSharedText("ErrorServicioNoDisponible"), GetLocalizedSharedText("ErrorTitle"));
                    return;
                }
                    
                IsBusy = true;
                CargandoStr = GetLocalizedText("CargandoLento");

                List<Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Notificaciones.TipoEventoNotificaciones> eventos = new List<Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Notificaciones.TipoEventoNotificaciones> { Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Notificaciones.TipoEventoNotificaciones.ExpectedIncomePending, Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Notificaciones.TipoEventoNotificaciones.SummaryNotification, Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Notificaciones.TipoEventoNotificaciones.UpcomingPaymentsPending };
                // The same three default events as the listing step. On true, the local
                // configuration is saved and the confirmation screen opens; on false, the error
                // screen is opened as a failed activation. Exceptions skip both and go to
                // HandleTalvotixError.
                if (await _notificacionesManager.SuscribirEventoPfm(eventos))
                {
                    _notificacionesManager.GuardarConfiguracionNotificacionesLocalDispositivo();
                    await _navigationService.Navigate<NotificacionesConfiguracionRestaurarConfirmacionViewModel>();
                }
                else
                {
                    var args = new NotificacionesConfiguracionRestaurarErrorViewModelArgs() { EsActivacion = true };
                    await _navigationService.Navigate<NotificacionesConfiguracionRestaurarErrorViewModel, NotificacionesConfiguracionRestaurarErrorViewModelArgs>(args);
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
    }

    /// <summary>
    /// Entry screen of the wizard. It only sets its title and offers commands to start the wizard
    /// or close it.
    /// </summary>
    public class NotificacionesConfigurarWelcomeViewModel : BaseWizardViewModel
    {
        private readonly INotificacionesManager _notificacionesManager;
        private IMvxAsyncCommand _empezarCommand;
        private IMvxAsyncCommand _cerrarCommand;

        public NotificacionesConfigurarWelcomeViewModel()
        {
            _notificacionesManager = Mvx.IoCProvider.Resolve<INotificacionesManager>();
        }

        public override void Prepare()
        {
            base.Prepare();
        }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                Title = GetLocalizedText(nameof(Title));
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Opens the listing step, where the actual subscription work happens.
        /// </summary>
        public IMvxAsyncCommand EmpezarCommand => _empezarCommand ??= new MvxAsyncCommand(async () => await ExecuteEmpezarCommand());
        private async Task ExecuteEmpezarCommand()
        {
            try
            {
                await _navigationService.Navigate<NotificacionesConfigurarOnBoardingListadoViewModel>();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        public IMvxAsyncCommand CerrarCommand => _cerrarCommand ??= new MvxAsyncCommand(async () => await ExecuteCerrarCommand(), () => CanExecuteCerrarCommand());
        private async Task ExecuteCerrarCommand()
        {
            try
            {
                // As in the listing step, the presentation change is not awaited, so asynchronous
                // failures do not reach this catch.
                _navigationService.ChangePresentation(new CloseWizardPresentationHint(false));
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }
        private bool CanExecuteCerrarCommand()
        {
            return true;
        }
    }

    /// <summary>
    /// Declares no members of its own and inherits all of its behavior from
    /// NotificacionesHomeBajaDispositivoViewModel under a separate type name.
    /// </summary>
    public class NotificacionesHastaLuegoDispositivoViewModel : NotificacionesHomeBajaDispositivoViewModel
    {
    }
}
