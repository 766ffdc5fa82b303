/*
 * Removes notification alerts for every device behind a signature step. Initialize opens an SCA
 * process for deregistering all devices and stores its id, and typing a signature key enables
 * DarBajaCommand. The command closes the SCA process with that key and then calls
 * BajaTotalAlertasPfm with no device argument. On success it opens the confirmation screen that
 * leads back to the device list. This screen takes no navigation input, so no device name appears
 * anywhere.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Notificaciones;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Sca;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace TorteZa.Core.ViewModels
{
    public class NotificacionesBajaTodosDispositivosFirmaViewModel : BaseReturnableWizardViewModel
    {
        private IMvxAsyncCommand? darBajaCommand;

        protected override bool IsNonReturnableCheckpoint => true;

        /// <summary>
        /// Set only by Initialize and read by ExecuteDarBajaCommand. It stays null if starting the
        /// process throws.
        /// </summary>
        public string IdProcesoSCA { get; set; }

        private string _claveFirma = string.Empty;


        public NotificacionesBajaTodosDispositivosFirmaViewModel() { }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                Title = GetLocalizedText(nameof(Title));

                IdProcesoSCA = (await Mvx.IoCProvider.Resolve<ISCAManager>().IniciarProceso(OperacionSca.Notificaciones_DesregistrarTodosDispositivos)).IdProcesoSca;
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
        /// One validation entry carrying the typed key, which FinalizarProceso checks before any
        /// removal happens.
        /// </summary>
        private IEnumerable<ValidacionSca>? GenerarValidacionesSCA()
        {
            return new List<ValidacionSca>
           {
               new ValidacionSca{ Tipo = TipoCampoSca.ClaveFirma, Valor = ClaveFirma},
           };
        }

        public IMvxAsyncCommand DarBajaCommand => darBajaCommand ?? (darBajaCommand = new MvxAsyncCommand(
            async () => await ExecuteDarBajaCommand(),
            () => CanExecuteDarBajaCommand()));

        private async Task ExecuteDarBajaCommand()
        {
            try
            {
                IsBusy = true;

                // SCA closure gates the removal: if FinalizarProceso returns false, an alert is
                // shown and BajaTotalAlertasPfm is never called.
                if (!await Mvx.IoCProvider.Resolve<ISCAManager>().FinalizarProceso(IdProcesoSCA, GenerarValidacionesSCA()))
                {
                    await _navigationService.ShowAlertDialogAsync(GetLocalizedText("ScaErrorTitle"), GetLocalizedText("ScaError"), GetLocalizedSharedText("Ok"));
                    return;
                }

                var notiManager = Mvx.IoCProvider.Resolve<INotificacionesManager>();

                var result = await notiManager.BajaTotalAlertasPfm();

                // A false result ends the command with no alert and no navigation. The user stays
                // on this screen, and finally still resets IsBusy.
                if (!result) return;

                // The confirmation returns to the device list, and its message is used without
                // string.Format because no single device is involved.
                var confirmationViewModelArg = new ConfirmationViewModelArg
                {
                    HasErrors = false,
                    PageTitle = GetLocalizedText("ConfirmacionTitle"),
                    Title = GetLocalizedText("BajaTitle"),
                    Message = GetLocalizedText("MensajeDescripcion"),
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
            // Null and empty keys both keep the command disabled.
            return !string.IsNullOrEmpty(ClaveFirma);
        }

        public string ClaveFirma
        {
            get { return _claveFirma; }
            set
            {
                SetProperty(ref _claveFirma, value);
                // Refreshes the button's enabled state whenever the key changes, since
                // CanExecuteDarBajaCommand depends on it.
                DarBajaCommand.RaiseCanExecuteChanged();
            }
        }

    }
}
