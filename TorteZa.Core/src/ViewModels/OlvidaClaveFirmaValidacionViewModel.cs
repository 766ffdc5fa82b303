/*
 * Handles the SMS check step of a signature key recovery. Initialize asks IUserManager for an SMS
 * and keeps the returned IdProcesoSca, and resending replaces that ID and shows a notice.
 * ConfirmarCommand is enabled once ClaveSms is not empty. It sends the SMS code, the Clave
 * argument and the current IdProcesoSCA for validation, then opens the confirmation screen and
 * records a success event. If it fails, it records an error event. Cancelling asks for
 * confirmation and, when a TransationId is present, calls the same validation with empty code and
 * process ID, ignoring any failure, before closing the wizard.
 */
using TorteZa.Core.Managers;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Clave is passed as the second argument when the SMS code is validated; TransationId is used
    /// for analytics and for the cancel call.
    /// </summary>
    public class OlvidaClaveFirmaValidacionViewModelArgs
    {
        public string Clave { get; set; }

        public string TransationId { get; set; }
    }

    public class OlvidaClaveFirmaValidacionViewModel : BaseWizardViewModel<OlvidaClaveFirmaValidacionViewModelArgs>
    {
        readonly IUserManager _userManager;
        private string _claveSms;
        /// <summary>
        /// Starts empty; each successful SMS request, first or resent, overwrites it with the ID
        /// that validation must use.
        /// </summary>
        private string _idProcesoSCA = string.Empty;
        private IMvxCommand _confirmarCommand;
        private IMvxAsyncCommand _reenviarSMSCommand;
        private IMvxCommand visualizarClaveSMSCommand;
        private bool claveSMSVisible;

        public OlvidaClaveFirmaValidacionViewModel(IUserManager userManager)
        {
            _userManager = userManager;
        }
        
        public override void Prepare(OlvidaClaveFirmaValidacionViewModelArgs parameter)
        {
            base.Prepare(parameter);
        }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");
                // The SMS is requested as soon as the screen opens. If this fails, IdProcesoSCA
                // stays empty and the error is handled below.
                var response = await _userManager.RecuperarFirmaSolicitarSMS();
                IdProcesoSCA = response.IdProcesoSca;
                GenerarDataLayer();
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

        public string IdProcesoSCA
        {
            get => _idProcesoSCA;
            set => SetProperty(ref _idProcesoSCA, value);
        }
        
        // Clave Sms.
        public string ClaveSms
        {
            get => _claveSms;
            set
            {
                // Returning on an unchanged value avoids raising PropertyChanged and
                // CanExecuteChanged when nothing changed.
                if (_claveSms == value)
                {
                    return;
                }

                _claveSms = value;
                RaisePropertyChanged(() => ClaveSms);
                // Re-evaluates CanExecuteConfirmarCommand, so the confirm button enables as soon
                // as the field holds any text.
                ConfirmarCommand.RaiseCanExecuteChanged();
            }
        }

        public IMvxCommand ConfirmarCommand
        {
            get
            {
                // The lambda checks CanExecute before running the task, and
                // ExecuteConfirmarCommand checks it again before doing any work.
                _confirmarCommand = _confirmarCommand ?? new MvxCommand(async () =>
                {
                    if (CanExecuteConfirmarCommand())
                    { 
                        await ExecuteConfirmarCommand(); 
                    } 
                }
                , () => { return CanExecuteConfirmarCommand(); });

                return _confirmarCommand;
            }
        }

        private async Task ExecuteConfirmarCommand()
        {
            if (!ConfirmarCommand.CanExecute())
            {
                return;
            }
            try
            {
                IsBusy = true;
                // Validation has to succeed before navigation; if it throws, the flow stays on
                // this screen and takes the error path instead of RegistrarFirmaOK.
                await _userManager.RecuperarFirmaValidarSMS(ClaveSms, InputParameter.Clave, IdProcesoSCA);
                await _navigationService.Navigate<OlvidaClaveFirmaConfirmacionViewModel>();
                RegistrarFirmaOK();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
                // The error is handled first and then recorded for analytics, using the same
                // exception.
                RegistrarFirmaError(ex);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private bool CanExecuteConfirmarCommand()
        {
            return !string.IsNullOrEmpty(ClaveSms);
        }

        /// <summary>
        /// Cancelar proceso response
        /// </summary>
        public override async Task<bool> OnCancelRequested()
        {
            var confirm = await _navigationService.ShowConfirmationCustomDialogAsync(
                GetLocalizedSharedText("RecibosCancelProcessMessage"),
                GetLocalizedSharedText("RecibosCancelProcessTitle"),
                GetLocalizedSharedText("Si"),
                GetLocalizedSharedText("No"));

            if (confirm)
            {
                // With an empty or whitespace TransationId no server call is made and the wizard
                // closes directly.
                if (!string.IsNullOrWhiteSpace(InputParameter.TransationId))
                {
                    try
                    {
                        // Any exception is swallowed so that a failing call cannot stop the wizard
                        // from closing.
                        await _userManager.RecuperarFirmaValidarSMS(string.Empty, InputParameter.TransationId, string.Empty);
                    }
                    catch { }
                }

                return await _navigationService.ChangePresentation(new CloseWizardPresentationHint());
            }
            else
            {
                return false;
            }
        }

        public IMvxAsyncCommand ReenviarSMSCommand
        {
            get
            {
                _reenviarSMSCommand = _reenviarSMSCommand ?? new MvxAsyncCommand(ExecuteReenviarSMSCommand, () => { return CanExecuteReenviarSMSCommand(); });
                return _reenviarSMSCommand;
            }
        }

        private async Task ExecuteReenviarSMSCommand()
        {
            try
            {
                IsBusy = true;
                var response = await _userManager.RecuperarFirmaSolicitarSMS();
                // The new process ID replaces the previous one, so a later confirmation validates
                // against the latest SMS.
                IdProcesoSCA = response.IdProcesoSca;
                await _navigationService.ShowAlertDialogAsync(
                    GetLocalizedText("SmsEnviado"),
                    GetLocalizedText("SmsEnviadoTitle"),
                    GetLocalizedSharedText("Ok")
                );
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
        /// Always true, so resending is available at any time, including while a request is
        /// running.
        /// </summary>
        private bool CanExecuteReenviarSMSCommand()
        {
            return true;
        }

        public IMvxCommand VisualizarClaveSMSCommand
        {
            get
            {
                visualizarClaveSMSCommand = visualizarClaveSMSCommand ?? new MvxCommand(ExecuteVisualizarClaveSMSCommand);
                return visualizarClaveSMSCommand;
            }
        }

        private void ExecuteVisualizarClaveSMSCommand()
        {
            ClaveSMSVisible = !ClaveSMSVisible;
        }

        public bool ClaveSMSVisible
        {
            get => claveSMSVisible;
            set => SetProperty(ref claveSMSVisible, value);
        }

        public override Dictionary<string, string> GenerarDataLayer()
        {
            // Reports step 2 with an empty transaction ID field, while event 2 still carries
            // TransationId.
            return new DataLayerBuilder()
                                        .WithSubsections("claves", "2  firma", "", "", "", "")
                                        .WithProcessType("operativa cliente")
                                        .WithProcessName("clave olvidada")
                                        .WithProcessStatus("en curso")
                                        .WithProcessStep("2")
                                        .WithProcessOrigin("menu lateral")
                                        .WithTransactionID("")
                                        .WithEvent(2, InputParameter?.TransationId)
                                        .Build();
        }

        public void RegistrarFirmaOK()
        {
            // Reports step 3 as completed with event 13; the error path uses the same event number
            // and differs by its subsection and content type.
            TrackState(new DataLayerBuilder()
                                           .WithSubsections("claves", "3 operación ok", "", "", "", "")
                                           .WithProcessType("operativa cliente")
                                           .WithProcessName("clave olvidada")
                                           .WithProcessStatus("completado")
                                           .WithProcessStep("3")
                                           .WithTransactionID(InputParameter?.TransationId)
                                           .WithProcessOrigin("menu lateral")
                                           .WithEvent(13, InputParameter?.TransationId)
                                           .Build());
        }

        public void RegistrarFirmaError(Exception ex)
        {
            // The error subsection and content type are built from the exception's message and
            // type through DataLayerBuilder helpers.
            TrackState(new DataLayerBuilder()
                                           .WithSubsections("claves", "error", DataLayerBuilder.GetErrorMessage(ex), "", "", "")
                                           .WithPageContentType($"error:{DataLayerBuilder.GetErrorType(ex)}")
                                           .WithProcessType("operativa cliente")
                                           .WithProcessName("clave olvidada")
                                           .WithTransactionID(InputParameter?.TransationId)
                                           .WithProcessOrigin("menu lateral")
                                           .WithEvent(13, InputParameter?.TransationId)
                                           .Build());
        }
    }
}
