/*
 * Runs the signing step of a transfer wizard. Initialize builds a FirmaIdentidadViewModel from the
 * operation start data in the input arguments, hands it this view model's FirmarCommand, and
 * records a step-4 analytics event. When the command runs, it signs through Firma. A non-null
 * result goes to OnFinalizarFirmarOk, which finalizes the transfer and navigates to either the
 * confirmation screen or the error screen. Cancelling after the user confirms finalizes any open
 * operation with a manual-cancel code before the wizard closes, and two toggles show or hide the
 * signature and SMS keys.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Traspasos;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.Models.Jaltatix.Firma;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using Microsoft.Extensions.Logging;
using MvvmCross.Commands;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class TraspasosFirmaViewModel : BaseReturnableWizardViewModel<TraspasosFirmaViewModelArgs>
    {
        /// <summary>
        /// Resolved once in the constructor and used only by the signature-error callback;
        /// OnFinalizarFirmarOk and OnCancelRequested resolve ITraspasosManager from the container
        /// again.
        /// </summary>
        private readonly ITraspasosManager _traspasoManager;
        /// <summary>
        /// Null until InicializarOperacion runs, so every use outside that path must tolerate null
        /// (CanExecuteFirmarCommand and OnCancelRequested do).
        /// </summary>
        private FirmaIdentidadViewModel _firma;
        /// <summary>
        /// Created lazily on first access; the same instance is also assigned to
        /// Firma.FirmarCommand.
        /// </summary>
        private IMvxAsyncCommand _firmarCommand;
        private IMvxCommand visualizarClaveFirmaCommand;
        private IMvxCommand visualizarClaveSMSCommand;
        /// <summary>
        /// Both flags start false, so both keys start hidden until their toggle command runs.
        /// </summary>
        private bool claveFirmaVisible = false;
        private bool claveSMSVisible = false;

        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar => true;

        public TraspasosFirmaViewModel()
        {
            // Resolved from the MvvmCross IoC container at construction, so ITraspasosManager must
            // be registered before this view model is created.
            this._traspasoManager = MvvmCross.Mvx.IoCProvider.Resolve<ITraspasosManager>();
        }

        /// <summary>
        /// IsBusy stays true until the signature is built and the step event is sent. Any failure
        /// here goes to HandleTalvotixError with true, unlike the later handlers, which pass false.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");

                // The signature must exist before the analytics step is recorded; if
                // InicializarOperacion throws, the step-4 event is never sent.
                await InicializarOperacion();

                RegistrarFirma();
            }
            catch (Exception ex)
            {

                await this.HandleTalvotixError(ex, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        public FirmaIdentidadViewModel Firma
        {
            get { return _firma; }
            set { SetProperty(ref _firma, value); }
        }


        /// <summary>
        /// The can-execute check reads Firma on each evaluation, so the command stays disabled
        /// until InicializarOperacion has assigned Firma.
        /// </summary>
        public IMvxAsyncCommand FirmarCommand =>
            _firmarCommand ?? (_firmarCommand = new MvxAsyncCommand(async () => {
                await ExecuteFirmarCommand();
            }, () => {
                return CanExecuteFirmarCommand();
            }));

        /// <summary>
        /// IsBusy covers the whole flow, including finalization and navigation inside
        /// OnFinalizarFirmarOk, and is reset in finally on every path.
        /// </summary>
        private async Task ExecuteFirmarCommand()
        {
            try
            {
                IsBusy = true;
                OperacionFirmaFinalizar resultadoFirma = await Firma.Firmar();
                // A null signing result ends the attempt silently: no finalization, no navigation
                // and no analytics, only the IsBusy reset.
                if(resultadoFirma != null)
                    await OnFinalizarFirmarOk(resultadoFirma);
                
            }
            catch (FirmaIdentidadException fex)
            {
                // Signature exceptions are tracked and logged, then passed to
                // Firma.OnFinalizarFirmarError together with a callback that finalizes the
                // transfer with the OperacionFirmaFinalizar carried by the exception, plus the
                // screen Title.
                RegistrarFirmaError(fex);

                _log.LogDebug("Error firmando " + fex.Message);

                await Firma.OnFinalizarFirmarError(async () => {

                    await _traspasoManager.FinalizarTraspaso(fex.OperacionFirmaFinalizar);

                }, Title);
            }
            catch (Exception ex)
            {
                // Any other exception is tracked and routed to HandleTalvotixError with false,
                // unlike Initialize, which passes true.
                RegistrarFirmaError(ex);

                await this.HandleTalvotixError(ex, false);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private bool CanExecuteFirmarCommand()
        {
            // Both conditions are needed: Firma is null before initialization, and after that the
            // signature view model decides whether signing is possible.
            return Firma != null && Firma.CanExecuteFirmar();
        }

        /// <summary>
        /// Reads InputParameter.DatosOperacionTransferencia without null checks, so both must be
        /// set. Here a null reaches Initialize's catch.
        /// </summary>
        public async Task InicializarOperacion()
        {
            Firma = FirmaIdentidadViewModel.GetInstance(InputParameter.DatosOperacionTransferencia.OperacionFirmaIniciar, GetLocalizedText("Confirmar"), GetLocalizedText("Firma"));
            // The command is assigned before InicializarFirma is awaited, so Firma already has it
            // during its own initialization.
            Firma.FirmarCommand = this.FirmarCommand;
            await Firma.InicializarFirma();
        }

        /// <summary>
        /// Catches all of its own exceptions, so a failure while finalizing or navigating is
        /// tracked here and never reaches the catch blocks of ExecuteFirmarCommand.
        /// </summary>
        public async Task OnFinalizarFirmarOk(OperacionFirmaFinalizar operacionFirmaFinalizar)
        {
            try
            {

                FinalizarTraspasoResponse response = await MvvmCross.Mvx.IoCProvider.Resolve<ITraspasosManager>().
                                                       FinalizarTraspaso(operacionFirmaFinalizar);
                // A response flagged as an error tracks the message, opens the error screen with
                // it, and returns before the success analytics, the private-data deletion and the
                // confirmation navigation.
                if (response.Error)
                {
                    RegistrarFirmaError(response.ErrorMessage);

                    await _navigationService.Navigate<TraspasosErrorViewModel, TraspasosErrorViewModelArgs>(
                        new TraspasosErrorViewModelArgs { MensajeError = response.ErrorMessage });
                    return;
                }

                // The success path runs in this order: step-5 analytics, deletion of private data,
                // then navigation to the confirmation screen.
                RegistrarFirmaOk();

                // The null-conditional call skips deletion when the resolve yields null.
                MvvmCross.Mvx.IoCProvider.Resolve<IFileService>()?.DeletePrivateData();

                // The confirmation screen gets the original operation data and the Flat analytics
                // data, and takes the response's TituloMensaje and ErrorMessage as its title and
                // message.
                TraspasosConfirmacionViewModelArgs args = new TraspasosConfirmacionViewModelArgs
                {
                    DatosOperacionTransferencia = this.InputParameter.DatosOperacionTransferencia,
                    Flat = InputParameter?.Flat,
                    Titulo = response.TituloMensaje,
                    Mensaje = response.ErrorMessage
                };

                await _navigationService
                             .Navigate<TraspasosConfirmacionViewModel, TraspasosConfirmacionViewModelArgs>(args);
            }
            catch (Exception e)
            {
                RegistrarFirmaError(e);
                await this.HandleTalvotixError(e, false);
            }
        }

        #region Comandos para visualizar o no las claves

        /// <summary>
        /// Both commands are created lazily and only invert their visibility flag, so each call
        /// flips between shown and hidden.
        /// </summary>
        public IMvxCommand VisualizarClaveFirmaCommand =>
                         visualizarClaveFirmaCommand ?? (visualizarClaveFirmaCommand = new MvxCommand(ExecuteVisualizarClaveFirmaCommand));

            public IMvxCommand VisualizarClaveSMSCommand =>
                visualizarClaveSMSCommand ?? (visualizarClaveSMSCommand = new MvxCommand(ExecuteVisualizarClaveSMSCommand));

            private void ExecuteVisualizarClaveFirmaCommand()
            {
                ClaveFirmaVisible = !ClaveFirmaVisible;
            }

            private void ExecuteVisualizarClaveSMSCommand()
            {
                ClaveSMSVisible = !ClaveSMSVisible;
            }

        #endregion

        #region Propiedades para hacer visibles las claves
        /// <summary>
        /// The view binds to this; SetProperty raises a change notification only when the value
        /// actually changes.
        /// </summary>
        public bool ClaveFirmaVisible
        {
            get
            {
                return claveFirmaVisible;
            }
            set
            {
                SetProperty(ref claveFirmaVisible, value);
            }
        }
        public bool ClaveSMSVisible
        {
            get
            {
                return claveSMSVisible;
            }
            set
            {
                SetProperty(ref claveSMSVisible, value);
            }
        }
        #endregion
        /// <summary>
        /// Returns false, leaving the wizard open, when the user declines the dialog. On
        /// confirmation, it returns whatever closing the wizard through the presentation hint
        /// returns.
        /// </summary>
        public override async Task<bool> OnCancelRequested()
        {
            if (await _navigationService.ShowConfirmationDialogAsync(
                        GetLocalizedSharedText("WizardCancelMessage"), GetLocalizedSharedText("WizardCancelTitle"),
                        GetLocalizedSharedText("WizardCancelYes"), GetLocalizedSharedText("WizardCancelNo"),
                        okButtonStyle: ConfirmationButtonStyle.Azul, cancelButtonStyle: ConfirmationButtonStyle.Blanco))
            {
                // The null-conditional check covers a Firma that was never created. A blank
                // IdOperacion means there is no server operation to cancel.
                if (!string.IsNullOrWhiteSpace(Firma?.IdOperacion))
                {
                    try
                    {
                        // The operation is closed with the manual-cancel error code. Any exception
                        // from this call is swallowed, so the wizard still closes.
                        OperacionFirmaFinalizar operacionFinalizarCancelada = new OperacionFirmaFinalizar
                        {
                            ErrorCode = FirmaConstants.ErrorFirmaCanceladaManualmente,
                            OperacionId = Firma.IdOperacion
                        };
                        await MvvmCross.Mvx.IoCProvider.Resolve<ITraspasosManager>().
                                     FinalizarTraspaso(operacionFinalizarCancelada);
                    }
                    catch
                    {

                    }
                }
                return await _navigationService.ChangePresentation(new CloseWizardPresentationHint());
            }

            return false;
        }

        public override Dictionary<string, string> GenerarDataLayer()
        {
            // Returns null; this screen's analytics are sent by the TrackState calls in the
            // Registrar methods below.
            return null;
        }


        /// <summary>
        /// Records step 4 with status "en curso" and event 4. Every Flat value is read
        /// null-conditionally, so a missing Flat sends nulls instead of throwing.
        /// </summary>
        private void RegistrarFirma()
        {
            TrackState(new AdobeAnalyticsService.DataLayerBuilder()
                        .WithSubsections("traspaso", "4 firma", "", "", "", "")
                        .WithProductName(InputParameter?.Flat?.ProductName)
                        .WithProductType("cuentas")
                        .WithProcessStep("4")
                        .WithProcessType("operativa cliente")
                        .WithProcessName(InputParameter?.Flat?.ProcessName)
                        .WithProcessStatus("en curso")
                        .WithTransactionID(InputParameter?.Flat?.TransactionId)
                        .WithProcessTerm(InputParameter?.Flat?.ProcessTerm)
                        .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                        .WithEvent(4, InputParameter?.Flat?.TransactionId)
                        .Build());
        }

        /// <summary>
        /// Records step 5 with status "completado" and event 13, keyed by the same transaction id
        /// as step 4.
        /// </summary>
        private void RegistrarFirmaOk()
        {
            TrackState(new AdobeAnalyticsService.DataLayerBuilder()
                        .WithSubsections("traspaso", "5 operacion firma ok", "", "", "", "")
                        .WithProductName(InputParameter?.Flat?.ProductName)
                        .WithProductType("cuentas")
                        .WithProcessStep("5")
                        .WithProcessType("operativa cliente")
                        .WithProcessName(InputParameter?.Flat?.ProcessName)
                        .WithProcessStatus("completado")
                        .WithTransactionID(InputParameter?.Flat?.TransactionId)
                        .WithProcessTerm(InputParameter?.Flat?.ProcessTerm)
                        .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                        .WithEvent(13, InputParameter?.Flat?.TransactionId)
                        .Build());
        }

        /// <summary>
        /// Derives the error type and the message from the exception through the builder's helpers.
        /// Unlike the step events, it sends no step, status or event number.
        /// </summary>
        private void RegistrarFirmaError(Exception ex)
        {
            TrackState(new AdobeAnalyticsService.DataLayerBuilder()
                        .WithPageContentType("error:" + AdobeAnalyticsService.DataLayerBuilder.GetErrorType(ex))
                        .WithSubsections(InputParameter?.Flat?.ProcessName, "error", AdobeAnalyticsService.DataLayerBuilder.GetErrorMessage(ex), "", "", "")
                        .WithProductType("cuentas")
                        .WithProductCode("")
                        .WithTransactionID(InputParameter?.Flat?.TransactionId)
                        .WithProcessType("operativa cliente")
                        .WithProcessName(InputParameter?.Flat?.ProcessName)
                        .WithProcessTerm(InputParameter?.Flat?.ProcessTerm)
                        .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                        .Build());
        }

        /// <summary>
        /// Puts the raw text in two places: for the text "X", the content type becomes "error:X"
        /// and the third subsection becomes "X".
        /// </summary>
        private void RegistrarFirmaError(string error)
        {
            TrackState(new AdobeAnalyticsService.DataLayerBuilder()
                        .WithPageContentType("error:" + error)
                        .WithSubsections(InputParameter?.Flat?.ProcessName, "error", error, "", "", "")
                        .WithProductType("cuentas")
                        .WithProductCode("")
                        .WithTransactionID(InputParameter?.Flat?.TransactionId)
                        .WithProcessType("operativa cliente")
                        .WithProcessName(InputParameter?.Flat?.ProcessName)
                        .WithProcessTerm(InputParameter?.Flat?.ProcessTerm)
                        .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                        .Build());
        }
    }
}
