/*
 * Runs the signature step that confirms cancelling a Correos Cash cash withdrawal, either for home
 * delivery or for pickup at an office, chosen by EsEnvioDomicilio. Initialize calls
 * InicializarOperacion, which starts the signature with the manager and keeps responseIniciar,
 * then either opens the error screen or builds the child Firma view model and wires this class's
 * sign and resend-SMS commands into it. Signing finishes through OnFinalizarFirmarOk, which sends
 * a finish request that carries responseIniciar.IdOperacion and then opens the confirmation screen
 * or the error screen. A FirmaIdentidadException instead hands a finish callback to Firma. Cancel
 * and back navigation ask the user to confirm, notify the service that the signature was
 * cancelled, and close the wizard.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CorreosCash.Response;
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;
using Microsoft.Extensions.Logging;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CorreosCash;
using TorteZa.Core.Presenters;
using TorteZa.Core.Models.Jaltatix;

namespace TorteZa.Core.ViewModels
{
    public  class CorreosCashCancelarSacarEfectivoFirmaViewModel : BaseReturnableWizardViewModel<CorreosCashCancelarSacarEfectivoFirmaViewModelArgs>
    {
        /// <summary>
        /// Set by InicializarOperacion and read by both finish paths for the operation id, so
        /// signing depends on initialization having completed.
        /// </summary>
        private IniciarOperacionResponse responseIniciar;
        /// <summary>
        /// Copied from the input in Initialize before InicializarOperacion runs, because that
        /// method and every finish call branch on it.
        /// </summary>
        private bool EsEnvioDomicilio;


        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar => true;

        public CorreosCashCancelarSacarEfectivoFirmaViewModel() : base() { }

        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");
                // InputParameter is dereferenced without a null check, so a null input throws here
                // and goes to the catch below.
                EsEnvioDomicilio = InputParameter.EsEnvioDomicilio;

                // If the start call throws, HandleTalvotixError gets true as its second argument,
                // so no Firma is built and FirmarCommand stays disabled.
                await InicializarOperacion();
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



        private FirmaIdentidadViewModel _firma;
        public FirmaIdentidadViewModel Firma
        {
            get { return _firma; }
            set { SetProperty(ref _firma, value); }
        }

        private IMvxAsyncCommand _firmarCommand;
        public IMvxAsyncCommand FirmarCommand => _firmarCommand ?? (_firmarCommand = new MvxAsyncCommand(async () => await ExecuteFirmarCommand(), CanExecuteFirmarCommand));

        private async Task ExecuteFirmarCommand()
        {
            try
            {

                // IsBusy stays set while the signature and the finish request run; the finally
                // below clears it, and OnFinalizarFirmarOk clears it as well.
                IsBusy = true;

                // A null result leaves the screen as it is, with no finish request and no
                // navigation.
                var operacionFirmaFinalizar = await Firma.Firmar();
                if (operacionFirmaFinalizar != null)
                {
                    await OnFinalizarFirmarOk(operacionFirmaFinalizar);
                }
            }
            catch (FirmaIdentidadException fex)
            {
                // The exception carries an OperacionFirmaFinalizar whose error code, text, second
                // factor and token are sent back to the service.
                _log.LogDebug("Error firmando " + fex.Message);

                ICorreosCashManager _operativassMetasManager = Mvx.IoCProvider.Resolve<ICorreosCashManager>();
                // OperacionId comes from responseIniciar, which is not null here: FirmarCommand
                // can only be enabled once Firma exists, and Firma is only built after a
                // successful start.
                var request = new FinalizarOperacionRequest()
                {
                    ErrorCode = fex.OperacionFirmaFinalizar.ErrorCode,
                    ErrorText = fex.OperacionFirmaFinalizar.ErrorText,
                    OperacionId = responseIniciar.IdOperacion.ToString(),
                    SegundoFactor = fex.OperacionFirmaFinalizar.SegundoFactor,
                    Token = fex.OperacionFirmaFinalizar.FirmaToken
                };

                if (EsEnvioDomicilio)
                {
                    // Firma gets the finish call as a callback, along with the title, instead of
                    // the call being awaited here. The home delivery or office variant is chosen
                    // the same way as in OnFinalizarFirmarOk.
                    await Firma.OnFinalizarFirmarError(async () =>
                    {
                        await _operativassMetasManager.ConfirmarCancelacionEnvioDomicilioFinalizarFirma(request);
                    }, this.Title);
                }
                else
                {
                    await Firma.OnFinalizarFirmarError(async () =>
                    {
                        await _operativassMetasManager.ConfirmarCancelacionEnvioOficinaFinalizarFirma(request);
                    }, this.Title);
                }

                // The analytics error state is recorded after Firma has handled the error.
                RegistrarFirmaErrorCancelarSacarEfectivoFlat(fex);

            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
                // The finally block still runs after this return, so IsBusy is cleared on every
                // path.
                return;
            }
            finally
            {
                IsBusy = false;

            }
        }

        /// <summary>
        /// Returns false until InicializarOperacion has built Firma; after that the child's own
        /// rules decide.
        /// </summary>
        private bool CanExecuteFirmarCommand()
        {
            return Firma != null && Firma.CanExecuteFirmar();
        }

        public async Task InicializarOperacion()
        {
            // Both branches send only IdOperacionCorreos. They differ only in the request type and
            // the manager method used for home delivery or office pickup.
            if (EsEnvioDomicilio)
            {
                var iniciarRequest = new IniciarFirmaCancelarEnvioDomicilioCorreosCashRequest()
                {
                    IdOperacionCorreos = InputParameter?.IdOperacionCorreos
                };

                responseIniciar = await Mvx.IoCProvider.Resolve<ICorreosCashManager>().
                    ConfirmarCancelacionEnvioDomicilioIniciarFirma(iniciarRequest);
            }
            else
            {

                var iniciarRequest = new IniciarFirmaCancelarEnvioOficinaCorreosCashRequest()
                {
                    IdOperacionCorreos = InputParameter?.IdOperacionCorreos
                };

                responseIniciar = await Mvx.IoCProvider.Resolve<ICorreosCashManager>().
                    ConfirmarCancelacionEnvioOficinaIniciarFirma(iniciarRequest);
            }


            // An error from the start call sends the user to the error screen, carrying the same
            // delivery flag. Firma stays null, so signing stays disabled here.
            if (responseIniciar.Error)
            {
                CorreosCashCancelarSacarEfectivoErrorViewModelArgs param = new()                {
                    EsEnvioDomicilio = EsEnvioDomicilio
                };

                await _navigationService.Navigate<CorreosCashCancelarSacarEfectivoErrorViewModel,CorreosCashCancelarSacarEfectivoErrorViewModelArgs>(param);
                
            }
            else
            {
                // Error is always false in this branch; the message and the signing URL are copied
                // into the start data for the child view model.
                OperacionFirmaIniciar operacionFirmaIniciar = new OperacionFirmaIniciar()
                {
                    Error = responseIniciar.Error,
                    Mensaje = responseIniciar.Mensaje,
                    UrlFirma = responseIniciar.UrlFirma
                };
                Firma = FirmaIdentidadViewModel.GetInstance(operacionFirmaIniciar, GetLocalizedText("Continuar"), GetLocalizedText("Firma"));
                // Links the child's buttons to this view model's commands, so signing and SMS
                // resending go through the handlers in this class.
                Firma.FirmarCommand = FirmarCommand;
                Firma.ReenviarSMSCommand = ReenviarSMSCommand;
                await Firma.InicializarFirma();
            }

        }

        public async Task OnFinalizarFirmarOk(OperacionFirmaFinalizar operacionFirmaFinalizar)
        {
            try
            {
                ICorreosCashManager _operativassMetasManager = Mvx.IoCProvider.Resolve<ICorreosCashManager>();

                var request = new FinalizarOperacionRequest()
                {
                    ErrorCode = operacionFirmaFinalizar.ErrorCode,
                    ErrorText = operacionFirmaFinalizar.ErrorText,
                    OperacionId = responseIniciar.IdOperacion.ToString(),
                    SegundoFactor = operacionFirmaFinalizar.SegundoFactor,
                    Token = operacionFirmaFinalizar.FirmaToken                   
                };
                // A null response and a rejected response both count as failure.
                bool ok;

                if (EsEnvioDomicilio)
                {
                     FinalizarFirmaCancelarEnvioDomicilioCorreosCashResponse responseFinalizar =
                        await _operativassMetasManager.ConfirmarCancelacionEnvioDomicilioFinalizarFirma(request);
                    ok = responseFinalizar != null && !responseFinalizar.Rejected;
                }
                else
                {
                    FinalizarFirmaCancelarEnvioOficinaCorreosCashResponse responseFinalizar =
                        await _operativassMetasManager.ConfirmarCancelacionEnvioOficinaFinalizarFirma(request);
                     ok = responseFinalizar != null && !responseFinalizar.Rejected;
                }

                if (ok)
                {
                    // On success, two cached private data files are cleared before the
                    // confirmation screen is opened.
                    ICacheService _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
                    await _cacheService.ClearPrivateData("correoscash_parametros_envio.txt");
                    await _cacheService.ClearPrivateData("correoscash_parametros_ingreso.txt");


                    // Flat is passed on from the input, and stays null if the input or its Flat is
                    // null.
                    CorreosCashCancelarSacarEfectivoConfirmacionViewModelArgs confirmacionCancelarViewModelArgs = new()
                    {
                        EsEnvioDomicilio = EsEnvioDomicilio,
                        Flat = InputParameter?.Flat
                    };
                    await _navigationService.Navigate<CorreosCashCancelarSacarEfectivoConfirmacionViewModel,CorreosCashCancelarSacarEfectivoConfirmacionViewModelArgs>(confirmacionCancelarViewModelArgs);
                    
                }
                else
                {

                    CorreosCashCancelarSacarEfectivoErrorViewModelArgs param = new()
                    {
                        EsEnvioDomicilio = EsEnvioDomicilio
                    };

                    await _navigationService.Navigate<CorreosCashCancelarSacarEfectivoErrorViewModel,CorreosCashCancelarSacarEfectivoErrorViewModelArgs>(param);

                }
            }       
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
            finally
            {
                // Clears IsBusy even when this method is called from ExecuteFirmarCommand, which
                // clears it again in its own finally.
                IsBusy = false;
            }
        }


        private IMvxCommand visualizarClaveFirmaCommand;
        public IMvxCommand VisualizarClaveFirmaCommand
        {
            get
            {
                return visualizarClaveFirmaCommand
                    ?? (visualizarClaveFirmaCommand = new MvxCommand(ExecuteVisualizarClaveFirmaCommand));
            }
        }

        private void ExecuteVisualizarClaveFirmaCommand()
        {
            // Each run flips the flag, so the view switches between showing and hiding the
            // signature key.
            ClaveFirmaVisible = !ClaveFirmaVisible;
        }

        private IMvxCommand visualizarClaveSMSCommand;
        public IMvxCommand VisualizarClaveSMSCommand
        {
            get
            {
                return visualizarClaveSMSCommand
                    ?? (visualizarClaveSMSCommand = new MvxCommand(ExecuteVisualizarClaveSMSCommand));
            }
        }

        private void ExecuteVisualizarClaveSMSCommand()
        {
            // Each run flips the flag that shows or hides the SMS code.
            ClaveSMSVisible = !ClaveSMSVisible;
        }

        private bool claveFirmaVisible;
        public bool ClaveFirmaVisible
        {
            get { return claveFirmaVisible; }
            set { SetProperty(ref claveFirmaVisible, value); }
        }

        private bool claveSMSVisible;
        public bool ClaveSMSVisible
        {
            get { return claveSMSVisible; }
            set { SetProperty(ref claveSMSVisible, value); }
        }
        private IMvxAsyncCommand _reenviarSMSCommand;
        public IMvxAsyncCommand ReenviarSMSCommand => _reenviarSMSCommand ?? (_reenviarSMSCommand = new MvxAsyncCommand(async () => await ExecuteReenviarSMSCommand(), CanExecuteReenviarSMSCommand));

        private async Task ExecuteReenviarSMSCommand()
        {
            try
            {

                IsBusy = true;

                // Waits 100 ms after IsBusy is set, then asks Firma to send the SMS again. Firma
                // must already exist, otherwise the null reference goes to HandleTalvotixError.
                await Task.Delay(100);
                await Firma.ReenviarSMS();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
                return;
            }
            finally
            {
                IsBusy = false;

            }
        }

        private bool CanExecuteReenviarSMSCommand()
        {
            return true;
        }

        public async override Task OnBackNavigation()
        {
            // IsNonReturnableCheckpoint is true in this class, so back navigation takes the same
            // confirmed-cancel path as the close cross.
            if(IsNonReturnableCheckpoint)
            {
                await OnCancelRequested();
            }
            else
            {
                await NotificarCancelacionFirma();
                await _navigationService!.Close(this);
            }
        }

        public async override Task<bool> OnCancelRequested()
        {
            // Only a confirmation from the user notifies the cancellation and closes the whole
            // wizard; otherwise false is returned and the screen stays open.
            if (await RequestCancelConfirmationFromUser(GetLocalizedSharedText("WizardCancelMessage"), GetLocalizedSharedText("WizardCancelTitle"), GetLocalizedSharedText("WizardCancelYes"), GetLocalizedSharedText("WizardCancelNo")))
            {
                await NotificarCancelacionFirma();

                return await _navigationService!.ChangePresentation(new CloseWizardPresentationHint());
            }
            return false;
        }

        private async Task NotificarCancelacionFirma()
        {
           // A notice is sent only if Firma exists and holds a non-blank IdOperacion. That id
           // comes from Firma, not from responseIniciar as in the finish paths.
           if
            (!String.IsNullOrWhiteSpace(Firma?.IdOperacion))
            {
                try
                {

                    // Sends the manual-cancellation error code through the same finish endpoint
                    // that signing uses, converted with ToServiceRequest.
                    var request = new OperacionFirmaFinalizar()
                    {
                        ErrorCode = Models.Jaltatix.Firma.FirmaConstants.ErrorFirmaCanceladaManualmente,
                        OperacionId = Firma.IdOperacion
                    };

                    ICorreosCashManager _operativassMetasManager = Mvx.IoCProvider.Resolve<ICorreosCashManager>();

                    if (EsEnvioDomicilio)
                    await _operativassMetasManager.ConfirmarCancelacionEnvioDomicilioFinalizarFirma(request.ToServiceRequest());
                    else
                    await _operativassMetasManager.ConfirmarCancelacionEnvioOficinaFinalizarFirma(request.ToServiceRequest());
                }
                catch
                {
                    // Ignoramos los posibles errores en esta notificación "inesperada"
                }

            }
        }

        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }

        /// <summary>
        /// Records an analytics error state with the error type and message taken from the
        /// exception, plus origin and transaction id from Flat when present.
        /// </summary>
        void RegistrarFirmaErrorCancelarSacarEfectivoFlat(FirmaIdentidadException fex)
        {
            // Reads the flag from InputParameter itself; Initialize copied that same value into
            // EsEnvioDomicilio.
            if (InputParameter.EsEnvioDomicilio)
            {
                TrackState(new DataLayerBuilder()
                .WithPageContentType("error:" + DataLayerBuilder.GetErrorType(fex))
                .WithSubsections("cuentas", "correos cash", "error", DataLayerBuilder.GetErrorMessage(fex), "", "")
                .WithProductType("cuentas")
                .WithProcessType("operativa cliente")
                .WithProcessName("cancelar operacion")
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .Build());
            }
            else
            {
                TrackState(new DataLayerBuilder()
                .WithPageContentType("error:" + DataLayerBuilder.GetErrorType(fex))
                .WithSubsections("cuentas", "correos cash", "error", DataLayerBuilder.GetErrorMessage(fex), "", "")
                .WithProductType("cuentas")
                .WithProcessType("operativa cliente")
                .WithProcessName("cancelar operacion")
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .Build());
            }
        }

        /// <summary>
        /// Records step 2 as completed. The two branches differ only in the process term, which
        /// names home delivery or office withdrawal.
        /// </summary>
        void RegistrarFirmaOkCancelarSacarEfectivoFlat()
        {            

            if (InputParameter.EsEnvioDomicilio)
            {
                TrackState(new DataLayerBuilder()
                .WithSubsections("cuentas", "correos cash", "2 operacion ok", "", "", "")
                .WithProductType("cuentas")
                .WithProcessStep("2")
                .WithProcessType("operativa cliente")
                .WithProcessName("cancelar operacion")
                .WithProcessStatus(AdobeAnalyticsService.Constants.Datalayer.VALUE_PROCESSSTATUS_COMPLETADO)
                .WithProcessTerm("retirada efectivo domicilio")
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .Build());
            }
            else
            {
                TrackState(new DataLayerBuilder()
                .WithSubsections("cuentas", "correos cash", "2 operacion ok", "", "", "")
                .WithProductType("cuentas")
                .WithProcessStep("2")
                .WithProcessType("operativa cliente")
                .WithProcessName("cancelar operacion")
                .WithProcessStatus(AdobeAnalyticsService.Constants.Datalayer.VALUE_PROCESSSTATUS_COMPLETADO)
                .WithProcessTerm("retirada efectivo oficina")
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .Build());
            }
        }
    }
}
