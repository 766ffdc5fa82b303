/*
 * Shows the devices that hold active notification subscriptions for account movements, portfolio
 * movements or budgets, with one row per device and the current device marked. Initialize loads
 * the events through the notifications manager, and each row shares this view model's delete,
 * open-menu and close-menu commands. Opening a row's menu first closes every menu and then starts
 * a four-second timer that closes them again, unless a later open cancels it. Registering the
 * current device checks the cached events, registers the device if needed, subscribes it to the
 * three event types and reloads the list. Deleting one device or all devices only navigates to a
 * signing screen.
 */
using TorteZa.Core.Managers;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Notificaciones;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class NotificacionesConfigurarListadoDispositivosViewModel : BaseWizardViewModel
    {
        private readonly INotificacionesManager _notificacionesManager;

        /// <summary>
        /// Unfiltered events from the last load, kept so the registration command can check which
        /// events the current device already has; stays null until the first load finishes.
        /// </summary>
        private IEnumerable<EventoNotificacion> dispositivosConSuscripciones;
        

        private IMvxAsyncCommand<DispositivoItemViewModel> eliminarDispositivoCommand;
        private IMvxAsyncCommand darBajaDispositivosCommand;

        /// <summary>
        /// Back navigation closes the whole wizard through a presentation hint instead of going
        /// back one step.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await _navigationService.ChangePresentation(new CloseWizardPresentationHint(false));
        }

        public NotificacionesConfigurarListadoDispositivosViewModel()
        {
            // The manager comes from the MvvmCross IoC container, so it must be registered before
            // this view model is created.
            _notificacionesManager = Mvx.IoCProvider.Resolve<INotificacionesManager>();
        }

        public override async Task Initialize()
        {
            await base.Initialize();
            // IsBusy is set inside the try so that the finally block clears it even when the load
            // throws.
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                await LoadListadoDispositivos();
            }
            catch (Exception ex)
            {
                // Load failures go to the shared error handler, which here receives true as its
                // second argument; command failures further down use the one-argument form.
                await HandleTalvotixError(ex, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Loads the listado dispositivos.
        /// </summary>
        private async Task LoadListadoDispositivos()
        {
            dispositivosConSuscripciones = await _notificacionesManager.ListadoSuscripcionesActivas();

            // The list is replaced only when at least one event comes back; on null or empty it
            // keeps its previous value, which is null at first, so HayDispositivos is false and
            // unsubscribe-all stays disabled.
            if (dispositivosConSuscripciones != null && dispositivosConSuscripciones.Any())
            {
                Dispositivos = GetDispositivos(dispositivosConSuscripciones);
            }
        }

        /// <summary>
        /// Gets the dispositivos.
        /// </summary>
        /// <param name="detalleDispositivos">The detalle dispositivos.</param>
        /// <returns></returns>
        private IList<DispositivoItemViewModel> GetDispositivos(IEnumerable<EventoNotificacion> detalleDispositivos)
        {
            IList<DispositivoItemViewModel> dispositivos = new List<DispositivoItemViewModel>();
            string idDispositivoActual = Mvx.IoCProvider.Resolve<INotificationDeviceInfoService>().GetDeviceId();
            // Events of other types are dropped and the rest are grouped by device, with the first
            // event of each group building the row. For example, A:MovimientosCuenta,
            // A:Presupuestos, B:MovimientosCartera gives two rows, A and B.
            foreach (EventoNotificacion detalleDispositivo in detalleDispositivos
                .Where(x => x.Evento == TipoEventoNotificaciones.MovimientosCartera ||
                            x.Evento == TipoEventoNotificaciones.Presupuestos ||
                            x.Evento == TipoEventoNotificaciones.MovimientosCuenta)
                .GroupBy(x => x.IdDispositivo)
                .Select(g => g.First()))
            {
                // Every row shares the same command instances, so the command receives the row as
                // its parameter; EsTablet is always false, and the "Ahora" label is set only for
                // the current device.
                DispositivoItemViewModel dispositivo = new()
                {
                    IdDispositivo = detalleDispositivo.IdDispositivo,
                    NombreDispositivo = detalleDispositivo.ModeloDispositivo,
                    EsTablet = false,
                    EsDispositivoActivo = detalleDispositivo.IdDispositivo == idDispositivoActual,
                    EliminarCommand = EliminarDispositivoCommand,
                    ActivarMenuCommand = ActivarMenuCommand,
                    DesactivarMenuCommand = DesactivarMenuCommand,
                    Eliminar = GetLocalizedText("Eliminar"),
                    Ahora = detalleDispositivo.IdDispositivo == idDispositivoActual ? GetLocalizedText("Ahora") : string.Empty
                };

                dispositivos.Add(dispositivo);
            }

            return dispositivos;
        }

        /// <summary>
        /// Source for the pending auto-close timer; a new one is created each time a menu opens.
        /// </summary>
        private CancellationTokenSource _cancellationTokenSource;
        /// <summary>
        /// Autoes the cerrar menu despues de cuatro segundos.
        /// </summary>
        private async Task AutoCerrarMenuDespuesDeCuatroSegundos(CancellationToken token)
        {
            // The delay does not take the token, so it always waits the full four seconds, and
            // cancellation is checked only afterwards.
            await Task.Delay(TimeSpan.FromSeconds(4));

            // A cancelled timer ends here as a cancelled task and never closes the menus.
            token.ThrowIfCancellationRequested();

            await DesactivarMenuCommand.ExecuteAsync();
        }

        private MvxNotifyTask _autoCerrarMenuTask;

        #region Commands

        /// <summary>
        /// Gets the eliminar dispositivo command.
        /// </summary>
        public IMvxAsyncCommand<DispositivoItemViewModel> EliminarDispositivoCommand =>
            eliminarDispositivoCommand ?? (eliminarDispositivoCommand = new MvxAsyncCommand<DispositivoItemViewModel>(
                async (DispositivoItemViewModel dispositivo) => await ExecuteEliminarDispositivoCommand(dispositivo)));

        /// <summary>
        /// Executes the eliminar dispositivo command.
        /// </summary>
        /// <param name="dispositivo">The dispositivo.</param>
        private async Task ExecuteEliminarDispositivoCommand(DispositivoItemViewModel dispositivo)
        {
            try
            {
                NotificacionesBajaDispositivoFirmaViewModelArgs args = new()
                {
                    Dispositivo = dispositivo
                };

                // Only the selected row is passed on to the signing screen; this method does not
                // remove the row from Dispositivos.
                await _navigationService.Navigate<NotificacionesBajaDispositivoFirmaViewModel, NotificacionesBajaDispositivoFirmaViewModelArgs>(args);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        /// <summary>
        /// Gets the dar baja dispositivos command.
        /// </summary>
        public IMvxAsyncCommand DarBajaDispositivosCommand =>
            darBajaDispositivosCommand ?? (darBajaDispositivosCommand = new MvxAsyncCommand(
                async () => await ExecuteDarBajaDispositivosCommand(),
                () => CanExecuteDarBajaDispositivosCommand()));

        private IMvxAsyncCommand<DispositivoItemViewModel> _activarMenuCommand;

        private IMvxAsyncCommand _desactivarMenuCommand;

        /// <summary>
        /// Executes the dar baja dispositivos command.
        /// </summary>
        private async Task ExecuteDarBajaDispositivosCommand()
        {
            try
            {
                await _navigationService.Navigate<NotificacionesBajaTodosDispositivosFirmaViewModel>();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        /// <summary>
        /// Determines whether this instance can execute dar baja dispositivos command.
        /// </summary>
        /// <returns>
        ///   <c>true</c> if this instance can execute dar baja dispositivos command; otherwise, <c>false</c>.
        /// </returns>
        private bool CanExecuteDarBajaDispositivosCommand()
        {
            // Re-evaluated whenever the Dispositivos setter raises CanExecuteChanged, so the
            // button follows the current list.
            return Dispositivos != null && Dispositivos.Any();
        }

        /// <summary>
        /// Gets the activar menu command.
        /// </summary>
        public IMvxAsyncCommand<DispositivoItemViewModel> ActivarMenuCommand =>
            _activarMenuCommand ?? (_activarMenuCommand = new MvxAsyncCommand<DispositivoItemViewModel>(
                async (DispositivoItemViewModel dispositivo) => await ExecuteActivarMenuCommand(dispositivo)));

        /// <summary>
        /// Executes the activar menu command.
        /// </summary>
        private async Task ExecuteActivarMenuCommand(DispositivoItemViewModel dispositivo)
        {
            try
            {
                // A pending timer is cancelled so that it cannot close the menu about to open. For
                // example, if row A opens at 0 s and row B at 3 s, A's timer would otherwise hide
                // B's menu at 4 s, one second after it opened.
                if (_autoCerrarMenuTask != null && _autoCerrarMenuTask.IsNotCompleted)
                {
                    _cancellationTokenSource.Cancel();
                }

                // Hiding every menu before showing this one keeps at most one menu visible.
                await DesactivarMenuCommand.ExecuteAsync();

                dispositivo.MenuVisible = true;

                _cancellationTokenSource = new CancellationTokenSource();
                // The lambda runs as soon as the task is created, so it reads the token of the
                // source created just above.
                _autoCerrarMenuTask = MvxNotifyTask.Create(async () => await AutoCerrarMenuDespuesDeCuatroSegundos(_cancellationTokenSource.Token));
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        public IMvxAsyncCommand DesactivarMenuCommand =>
            _desactivarMenuCommand ?? (_desactivarMenuCommand = new MvxAsyncCommand(
                async () => await ExecuteDesactivarMenuCommand()));

        /// <summary>
        /// Executes the desactivar menu command.
        /// </summary>
        private async Task ExecuteDesactivarMenuCommand()
        {
            try
            {
                // Every row is hidden, not only the one whose menu was open.
                foreach (DispositivoItemViewModel dispositivo in Dispositivos)
                {
                    dispositivo.MenuVisible = false;
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }
        #endregion

        #region Properties

        private IList<DispositivoItemViewModel> dispositivos;

        /// <summary>
        /// Gets or sets the dispositivos.
        /// </summary>
        public IList<DispositivoItemViewModel> Dispositivos
        {
            get => dispositivos;
            set
            {
                // The dependent notifications come after SetProperty so that HayDispositivos and
                // the unsubscribe-all CanExecute read the new list.
                SetProperty(ref dispositivos, value);
                RaisePropertyChanged(nameof(HayDispositivos));
                DarBajaDispositivosCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Gets a value indicating whether [hay dispositivos].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [hay dispositivos]; otherwise, <c>false</c>.
        /// </value>
        public bool HayDispositivos => Dispositivos != null && Dispositivos.Any();

        #endregion

        #region AltaDispositivoCommands

        private IMvxAsyncCommand _altaDispositivoNotificacionesCommand;

        /// <summary>
        /// Gets the alta dispositivo notificaciones command.
        /// </summary>
        public IMvxAsyncCommand AltaDispositivoNotificacionesCommand =>
            _altaDispositivoNotificacionesCommand ?? (_altaDispositivoNotificacionesCommand = new MvxAsyncCommand(
                async () => await ExecuteAltaDispositivoNotificacionesCommand(),
                () => CanExecuteAltaDispositivoNotificacionesCommand()));

        /// <summary>
        /// Executes the alta dispositivo notificaciones command.
        /// </summary>
        private async Task ExecuteAltaDispositivoNotificacionesCommand()
        {
            try
            {
                IsBusy = true;

                string idDispositivoActual = Mvx.IoCProvider.Resolve<INotificationDeviceInfoService>().GetDeviceId();
                // All three checks look only at the cached events of the current device; the cache
                // holds whatever the last load returned.
                bool datosAlertasDispositivoTieneMovimientosCuenta = dispositivosConSuscripciones.Any(d => d.IdDispositivo == idDispositivoActual && d.Evento == TipoEventoNotificaciones.MovimientosCuenta);
                bool datosAlertasDispositivoTieneMovimientosCartera = dispositivosConSuscripciones.Any(d => d.IdDispositivo == idDispositivoActual && d.Evento == TipoEventoNotificaciones.MovimientosCartera);
                bool datosAlertasDispositivoTieneMovimientosPorPresupuesto = dispositivosConSuscripciones.Any(d => d.IdDispositivo == idDispositivoActual && d.Evento == TipoEventoNotificaciones.Presupuestos);

                // The flow stops with a notice only when all three event types are already
                // present; with one or two present it goes on and subscribes all three.
                if (datosAlertasDispositivoTieneMovimientosCuenta && datosAlertasDispositivoTieneMovimientosCartera && datosAlertasDispositivoTieneMovimientosPorPresupuesto)
                {
                    await _navigationService.ShowAlertDialogAsync(GetLocalizedText("DispositivoYaDadoDeAlta"),
                        GetLocalizedText("DispositivoYaDadoDeAltaTitle"),
                        GetLocalizedSharedText("Ok"));

                    return;
                }

                // Registration runs only for a device not yet linked to the user, and the local
                // notification configuration is saved after it whatever the response says.
                bool registradoAlUsuario = await _notificacionesManager.EsDispositivoRegistradoAlUsuario();
                if (!registradoAlUsuario)
                {
                    NotificacionesDefaultResponse respuesta = await _notificacionesManager.RegistroDispositivo2();
                    _notificacionesManager.GuardarConfiguracionNotificacionesLocalDispositivo();
                    // A null response counts as success and the flow continues; only an explicit
                    // false Result shows the server message and stops.
                    if (respuesta != null && !respuesta.Result)
                    {
                        await _navigationService.ShowAlertDialogAsync(GetLocalizedText("ErrorAltaDispositivo") + respuesta.Message,
                        GetLocalizedText("ErrorAltaTitle"),
                        GetLocalizedSharedText("Ok"));

                        return;
                    }
                }

                // The request always names all three event types, even those the device already
                // has.
                List<TipoEventoNotificaciones> tiposEventos = [TipoEventoNotificaciones.Presupuestos, TipoEventoNotificaciones.MovimientosCuenta, TipoEventoNotificaciones.MovimientosCartera];

                if (!await _notificacionesManager.SuscribirEventoPfm(tiposEventos))
                {
                    await _navigationService.ShowAlertDialogAsync(GetLocalizedText("ErrorAlta"),
                        GetLocalizedText("ErrorAltaTitle"),
                        GetLocalizedSharedText("Ok"));
                }
                else
                {
                    await _navigationService.ShowAlertDialogAsync(GetLocalizedText("ExitoAlta"),
                        GetLocalizedText("ExitoAltaTitle"),
                        GetLocalizedSharedText("Ok"));

                    // The list is reloaded only after a successful subscription, which also
                    // refreshes the cached events used by the checks above.
                    await LoadListadoDispositivos();
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Determines whether this instance can execute alta dispositivo notificaciones command.
        /// </summary>
        /// <returns>
        ///   <c>true</c> if this instance can execute alta dispositivo notificaciones command; otherwise, <c>false</c>.
        /// </returns>
        private bool CanExecuteAltaDispositivoNotificacionesCommand()
        {
            // Always true, so this command is never disabled.
            return true;
        }

        #endregion

        /// <summary>
        /// Genera los datos para DataLayer
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            // Builds the analytics data layer with fixed subsection names, empty strings for the
            // unused levels, and a fixed process origin.
            AdobeAnalyticsService.DataLayerBuilder builder = new();

            return builder
                .WithSubsections("otras pantallas", "configurar notificaciones mis finanzas", "listado de dispositivos", string.Empty, string.Empty, string.Empty)
                .WithProcessOrigin("menu operativas")
                .Build();
        }
    }
}
