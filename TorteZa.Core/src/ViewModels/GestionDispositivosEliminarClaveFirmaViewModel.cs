/*
 * Removes a linked device behind a signing-key check. Initialize starts an SCA process for device
 * removal and keeps its id. Accepting finishes that process with the signing key and then removes
 * the device with the same id. The removal result chooses between the confirmation screen and the
 * error screen, both given the device name.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Sca;
using TorteZa.Core.JaltatixManagers;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Signature key entry for removing a linked device: the key closes the removal's SCA process,
    /// then the device is removed for that process. A rejected key keeps the user here; the
    /// removal's confirmation or error screen follows.
    /// </summary>
    public class GestionDispositivosEliminarClaveFirmaViewModel : BaseReturnableWizardViewModel<GestionDispositivosEliminarViewModelArgs>
    {
        private string _claveFirma = string.Empty;
        private bool _claveFirmaVisible;
        /// <summary>
        /// Set only by Initialize and read by both the SCA finish call and the removal call.
        /// </summary>
        private string _idProcesoSCA;
        private IMvxAsyncCommand _aceptarCommand;
        private IMvxCommand _visualizarClaveFirmaCommand;

        protected override bool IsNonReturnableCheckpoint => false;

        public override bool UsarAspaParaCancelar => true;

        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                // Only the process id from the response is kept; the response itself is not
                // stored.
                _idProcesoSCA = (await Mvx.IoCProvider.Resolve<ISCAManager>().IniciarProceso(OperacionSca.ControlDispositivos_Eliminar, null!)).IdProcesoSca;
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

        public string ClaveFirma
        {
            get => _claveFirma;
            set
            {
                SetProperty(ref _claveFirma, value);
                // Re-evaluates the enabled check of Aceptar, which depends on this value.
                AceptarCommand.RaiseCanExecuteChanged();
            }
        }

        public bool ClaveFirmaVisible
        {
            get => _claveFirmaVisible;
            set => SetProperty(ref _claveFirmaVisible, value);
        }

        /// <summary>
        /// Toggles display of the key without changing its value.
        /// </summary>
        public IMvxCommand VisualizarClaveFirmaCommand => _visualizarClaveFirmaCommand ??= new MvxCommand(() => ClaveFirmaVisible = !ClaveFirmaVisible);

        /// <summary>
        /// Enabled for any non-empty text.
        /// </summary>
        public IMvxAsyncCommand AceptarCommand => _aceptarCommand ??= new MvxAsyncCommand(ExecuteAceptarCommand, () => !string.IsNullOrEmpty(ClaveFirma));

        private async Task ExecuteAceptarCommand()
        {
            try
            {
                IsBusy = true;
                // Only the signing key is validated here; this flow sends no SMS code.
                var validaciones = new List<ValidacionSca> { new ValidacionSca { Tipo = TipoCampoSca.ClaveFirma, Valor = ClaveFirma } };
                // On a rejection the alert shows and the screen stays. A retry finishes the same
                // process id again.
                if (!await Mvx.IoCProvider.Resolve<ISCAManager>().FinalizarProceso(_idProcesoSCA, validaciones))
                {
                    await _navigationService.ShowAlertDialogAsync(GetLocalizedText("ScaError"), GetLocalizedText("ScaErrorTitle"), GetLocalizedSharedText("Ok"));
                    return;
                }

                // The device from the arguments goes to the manager. Its deviceName is passed to
                // the next screen, and is null when there is no device.
                var dispositivo = InputParameter?.Dispositivo;
                // The manager's boolean result alone picks the confirmation screen or the error
                // screen.
                if (await Mvx.IoCProvider.Resolve<IControlDispositivosManager>().EliminarDispositivo(dispositivo, _idProcesoSCA))
                {
                    await _navigationService.Navigate<GestionDispositivosEliminarConfirmacionViewModel, GestionDispositivosEliminarConfirmacionViewModelArgs>(
                        new GestionDispositivosEliminarConfirmacionViewModelArgs { Dispositivo = dispositivo?.deviceName, Flat = InputParameter?.Flat });
                }
                else
                {
                    await _navigationService.Navigate<GestionDispositivosEliminarErrorViewModel, GestionDispositivosEliminarErrorViewModelArgs>(
                        new GestionDispositivosEliminarErrorViewModelArgs { Dispositivo = dispositivo?.deviceName, Flat = InputParameter?.Flat });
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
    }
}
