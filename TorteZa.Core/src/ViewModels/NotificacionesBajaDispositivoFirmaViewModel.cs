/*
 * Removes one notification device after a signature step. Initialize starts an SCA process for
 * device deregistration and keeps its id, and typing a signature key enables DarBajaCommand. The
 * command first closes that SCA process with the key, then unsubscribes the device from three
 * event types. Only when both succeed does it open the shared confirmation screen that points back
 * to the device list. Each failure shows an alert and returns, so the user stays on this screen.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Notificaciones;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Sca;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Navigation argument: Dispositivo supplies both the name shown in the header and the id sent
    /// when unsubscribing.
    /// </summary>
    public class NotificacionesBajaDispositivoFirmaViewModelArgs
    {
        public DispositivoItemViewModel Dispositivo { get; set; }
    }

    public class NotificacionesBajaDispositivoFirmaViewModel : BaseReturnableWizardViewModel<NotificacionesBajaDispositivoFirmaViewModelArgs>
    {
        private IMvxAsyncCommand? darBajaCommand;
        private string cabeceraStr;

        protected override bool IsNonReturnableCheckpoint => true;

        public string IdProcesoSCA { get; set; }

        private string _claveFirma = string.Empty;


        public NotificacionesBajaDispositivoFirmaViewModel() { }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                Title = GetLocalizedText(nameof(Title));

                // InputParameter and Dispositivo are read null-conditionally here, so a missing
                // argument yields a header with an empty name instead of an exception, because
                // string.Format inserts null as empty text.
                CabeceraStr = string.Format(GetLocalizedText("Cabecera"), InputParameter?.Dispositivo?.NombreDispositivo);

                // The returned process id must be kept, because ExecuteDarBajaCommand hands it
                // back to FinalizarProceso. If this call throws, IdProcesoSCA stays null and the
                // exception goes to the catch block.
                IdProcesoSCA = (await Mvx.IoCProvider.Resolve<ISCAManager>().IniciarProceso(OperacionSca.Notificaciones_DesregistrarDispositivo)).IdProcesoSca;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, true, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Builds the single validation entry passed to FinalizarProceso: the typed signature key,
        /// tagged as ClaveFirma.
        /// </summary>
        private IEnumerable<ValidacionSca>? GenerarValidacionesSCA()
        {
            return new List<ValidacionSca>
           {
               new ValidacionSca{ Tipo = TipoCampoSca.ClaveFirma, Valor = ClaveFirma},
           };
        }

        /// <summary>
        /// Created on first access and then cached, so the ClaveFirma setter and the bound view
        /// share one instance and its CanExecuteChanged reaches the button.
        /// </summary>
        public IMvxAsyncCommand DarBajaCommand => darBajaCommand ?? (darBajaCommand = new MvxAsyncCommand(
            async () => await ExecuteDarBajaCommand(),
            () => CanExecuteDarBajaCommand()));

        private async Task ExecuteDarBajaCommand()
        {
            try
            {
                IsBusy = true;

                // The SCA process must close successfully before any unsubscription. A false
                // result shows the SCA alert and stops, leaving subscriptions untouched.
                if (!await Mvx.IoCProvider.Resolve<ISCAManager>().FinalizarProceso(IdProcesoSCA, GenerarValidacionesSCA()))
                {
                    await _navigationService.ShowAlertDialogAsync(GetLocalizedText("ScaErrorTitle"), GetLocalizedText("ScaError"), GetLocalizedSharedText("Ok"));
                    return;
                }

                var notiManager = Mvx.IoCProvider.Resolve<INotificacionesManager>();

                // The device is unsubscribed from exactly these three event types in one call;
                // adding a type here widens what the removal covers.
                List<TipoEventoNotificaciones> eventos = new List<TipoEventoNotificaciones>() { TipoEventoNotificaciones.PagosCompartidos, TipoEventoNotificaciones.NotificacionesPositivas, TipoEventoNotificaciones.AlertasSaldo };

                // Unlike the header, this dereferences InputParameter.Dispositivo directly, so a
                // null argument throws here and is handled by the catch block.
                var result = await notiManager.DesuscribirEventoPfm(eventos, InputParameter.Dispositivo.IdDispositivo);
                if (!result)
                {
                    await _navigationService.ShowAlertDialogAsync(GetLocalizedText("ErrorEliminarTitle"), GetLocalizedText("ErrorEliminar"), GetLocalizedSharedText("Ok"));
                    return;
                }

                // The confirmation screen's return button targets the device list view model,
                // identified by its full type name.
                var confirmationViewModelArg = new ConfirmationViewModelArg
                {
                    HasErrors = false,
                    PageTitle = GetLocalizedText("ConfirmacionTitle"),
                    Title = GetLocalizedText("BajaTitle"),
                    Message = string.Format(GetLocalizedText("MensajeDescripcion"), InputParameter.Dispositivo.NombreDispositivo),
                    ButtonText = GetLocalizedText("VolverA"),
                    DestinationViewModelTypeName = typeof(NotificacionesConfigurarListadoDispositivosViewModel).FullName,
                };

                await _navigationService.Navigate<ConfirmationViewModel, ConfirmationViewModelArg>(confirmationViewModelArg);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
            finally
            {
                IsBusy = false;
            }
        }

        private bool CanExecuteDarBajaCommand()
        {
            // The command stays disabled until a key is typed; null and empty both count as
            // missing.
            return !string.IsNullOrEmpty(ClaveFirma);
        }

        public string ClaveFirma
        {
            get { return _claveFirma; }
            set
            {
                SetProperty(ref _claveFirma, value);
                // Re-evaluates CanExecute on every change, so the button toggles as the key field
                // goes from empty to filled and back.
                DarBajaCommand.RaiseCanExecuteChanged();
            }
        }

        public string CabeceraStr
        {
            get { return cabeceraStr; }
            set
            {
                SetProperty(ref cabeceraStr, value);
            }
        }
    }

 }
