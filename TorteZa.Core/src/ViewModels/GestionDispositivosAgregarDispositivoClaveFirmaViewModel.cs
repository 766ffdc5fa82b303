/*
 * Carries the SCA process id and SMS code from the earlier step, then collects the signing key for
 * adding this device. Accepting sends the SMS code and the signing key together to finish the SCA
 * process. Only if the SCA process is accepted is registration started and then finished with the
 * same process id. The result of those two calls chooses between the confirmation screen and the
 * registration error screen.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Sca;
using TorteZa.Core.JaltatixManagers;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Arguments for the signing-key step of adding this device: the SCA process started on the
    /// SMS step and the SMS code typed there.
    /// </summary>
    public class GestionDispositivosAgregarDispositivoClaveFirmaViewModelArgs : BaseViewModelArgs
    {
        /// <summary>
        /// The process id is used three times: to finish SCA, to start registration and to finish
        /// registration.
        /// </summary>
        public string IdProcesoSCA { get; set; }

        /// <summary>
        /// Sent unchanged with every acceptance attempt, including retries after a rejection.
        /// </summary>
        public string ClaveSMS { get; set; }
    }

    /// <summary>
    /// Step 5 of the secure-device registration: the signing key and the SMS code close the SCA
    /// process, then this device is registered for that process. A rejected code keeps the user
    /// here; a failed registration opens the registration error screen.
    /// </summary>
    public class GestionDispositivosAgregarDispositivoClaveFirmaViewModel : BaseReturnableWizardViewModel<GestionDispositivosAgregarDispositivoClaveFirmaViewModelArgs>
    {
        /// <summary>
        /// Starts empty, so Aceptar is disabled until something is typed.
        /// </summary>
        private string _claveFirma = string.Empty;
        private bool _claveFirmaVisible;
        private IMvxAsyncCommand _aceptarCommand;
        private IMvxCommand _visualizarClaveFirmaCommand;

        protected override bool IsNonReturnableCheckpoint => false;

        public override bool UsarAspaParaCancelar => true;

        public override async Task Initialize()
        {
            await base.Initialize();
            Title = GetLocalizedText("Title");
        }

        public string ClaveFirma
        {
            get => _claveFirma;
            set
            {
                SetProperty(ref _claveFirma, value);
                // The command's enabled check reads ClaveFirma, so it is asked to re-evaluate
                // after every change; otherwise the button would keep its old state.
                AceptarCommand.RaiseCanExecuteChanged();
            }
        }

        public bool ClaveFirmaVisible
        {
            get => _claveFirmaVisible;
            set => SetProperty(ref _claveFirmaVisible, value);
        }

        /// <summary>
        /// Only flips whether the key is shown; the key itself is not touched.
        /// </summary>
        public IMvxCommand VisualizarClaveFirmaCommand => _visualizarClaveFirmaCommand ??= new MvxCommand(() => ClaveFirmaVisible = !ClaveFirmaVisible);

        /// <summary>
        /// Enabled for any non-empty text, whitespace included.
        /// </summary>
        public IMvxAsyncCommand AceptarCommand => _aceptarCommand ??= new MvxAsyncCommand(ExecuteAceptarCommand, () => !string.IsNullOrEmpty(ClaveFirma));

        private async Task ExecuteAceptarCommand()
        {
            try
            {
                IsBusy = true;
                // Both codes go in one finish call. If the arguments are missing, the SMS value is
                // null.
                var validaciones = new List<ValidacionSca>
                {
                    new ValidacionSca { Tipo = TipoCampoSca.Sms, Valor = InputParameter?.ClaveSMS },
                    new ValidacionSca { Tipo = TipoCampoSca.ClaveFirma, Valor = ClaveFirma }
                };
                // False means the codes were rejected. The alert is shown and the method returns,
                // the finally block clears the busy flag, and the user can try again with the same
                // process.
                if (!await Mvx.IoCProvider.Resolve<ISCAManager>().FinalizarProceso(InputParameter?.IdProcesoSCA, validaciones))
                {
                    await _navigationService.ShowAlertDialogAsync(GetLocalizedText("ScaError"), GetLocalizedText("ScaErrorTitle"), GetLocalizedSharedText("Ok"));
                    return;
                }

                var manager = Mvx.IoCProvider.Resolve<IControlDispositivosManager>();
                // The && short-circuits, so if starting registration returns false the finish call
                // is skipped and the error screen opens.
                bool registrado = await manager.InicioRegistrarDispositivo(InputParameter.IdProcesoSCA)
                    && await manager.FinalizarRegistrarDispositivo(InputParameter.IdProcesoSCA);

                if (registrado)
                {
                    await _navigationService.Navigate<GestionDispositivosAgregarDispositivoConfirmacionViewModel, GestionDispositivosAgregarDispositivoConfirmacionViewModelArgs>(
                        new GestionDispositivosAgregarDispositivoConfirmacionViewModelArgs { Flat = InputParameter.Flat });
                }
                else
                {
                    await _navigationService.Navigate<EnrolamientoFIDOErrorViewModel, EnrolamientoFIDOErrorViewModelArgs>(
                        new EnrolamientoFIDOErrorViewModelArgs { Flat = InputParameter.Flat });
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the SCA call, either registration call or navigation all land
                // here, using the default HandleTalvotixError overload.
                await HandleTalvotixError(ex);
            }
            finally
            {
                IsBusy = false;
            }
        }
    }
}
