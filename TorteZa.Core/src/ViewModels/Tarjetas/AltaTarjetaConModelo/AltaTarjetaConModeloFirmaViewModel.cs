/*
 * Runs the signing step of a card-with-model registration wizard. Initialize asks the card
 * contracting manager to start the operation, then either navigates to the error screen or builds
 * a FirmaIdentidadViewModel and hands it this view model's sign and resend-SMS commands. Signing
 * calls Firma.Firmar: a non-null result is finalized through the manager, and an accepted state
 * deletes private data, navigates to confirmation and records two analytics states. A
 * FirmaIdentidadException is finalized instead through Firma.OnFinalizarFirmarError with the
 * failure details. Confirmed cancellation tries a manual-cancel finalization and then closes the
 * wizard.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.TrajetasContratacion;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.Models.Jaltatix.Firma;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Auditoria;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.AltaModelo;
using Microsoft.Extensions.Logging;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels.Tarjetas.AltaTarjetaConModelo
{
    public class AltaTarjetaConModeloFirmaViewModel : BaseReturnableWizardViewModel<AltaTarjetaConModeloFirmaViewModelArgs>
    {
        /// <summary>
        /// Set in InicializarOperacion and read there to choose between error navigation and
        /// building the signature data.
        /// </summary>
        private IniciarAltaModeloTarjetaResponse responseIniciar;
        
        protected override bool IsNonReturnableCheckpoint => true;
        public override bool UsarAspaParaCancelar => true;

        public AltaTarjetaConModeloFirmaViewModel()
        {
        }

        /// <summary>
        /// Awaits base initialization first, then sets the title and starts the operation with
        /// IsBusy raised; the finally block clears IsBusy even when the start throws.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                // Any failure while starting the operation goes to HandleTalvotixError with true,
                // unlike the sign and resend paths, which pass false.
                await InicializarOperacion();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, true, "Client Operation");
            }
            finally
            {
                IsBusy = false;
            }
        }
        /// <summary>
        /// Stays null until InicializarOperacion gets a start response without error, which is why
        /// CanExecuteFirmarCommand and OnCancelRequested check it for null.
        /// </summary>
        private FirmaIdentidadViewModel _firma;
        public FirmaIdentidadViewModel Firma { get { return _firma; } set { SetProperty(ref _firma, value); } }
        IMvxAsyncCommand _firmarCommand;
        public IMvxAsyncCommand FirmarCommand
        {
            get
            {
                // Built once and cached, so the same instance is the one handed to Firma in
                // InicializarOperacion; the false argument disallows concurrent executions, so a
                // second tap while signing is running does not start another run.
                return _firmarCommand ?? (_firmarCommand = new MvxAsyncCommand(async () =>
                    await ExecuteFirmarCommand(),
                                        () => CanExecuteFirmarCommand(), false
                    ));
            }
        }

        /// <summary>
        /// The inner try catches FirmaIdentidadException before the general Exception handler;
        /// swapping the order would send signing failures to HandleTalvotixError instead of the
        /// finalize-with-error path.
        /// </summary>
        private async Task ExecuteFirmarCommand()
        {
            try
            {
                IsBusy = true;
                OperacionFirmaFinalizar operacionFirmaFinalizar = null;
                try
                {
                    operacionFirmaFinalizar = await Firma.Firmar();
                    // A null result from Firmar does nothing further: no finalization and no audit
                    // event.
                    if (operacionFirmaFinalizar != null)
                    {
                        await OnFinalizarFirmarOk(operacionFirmaFinalizar);
                        // Runs after OnFinalizarFirmarOk returns, and that method catches its own
                        // exceptions, so the event is recorded whether or not the finalization was
                        // accepted.
                        Mvx.IoCProvider.Resolve<IEventoManager>().RegistrarEvento(EventoAuditoriaEnum.TarjetasAltaModeloPasoFirmaSeleccionado).LogExceptions();
                    }
                }
                catch (FirmaIdentidadException firmaIdentidadException)
                {
                    ErrorFlat(firmaIdentidadException);
                    _log.LogDebug("Error firmando " + firmaIdentidadException.Message);
                    var _tarjetaContratacionManager = Mvx.IoCProvider.Resolve<ITarjetaContratacionManager>();
                    // Error code, text, second factor and token come from the exception's
                    // OperacionFirmaFinalizar; OperacionId is the wizard's Guid as text, or null
                    // when InputParameter is null.
                    var request = new FinalizarOperacionRequest()
                    {
                        ErrorCode = firmaIdentidadException.OperacionFirmaFinalizar.ErrorCode,
                        ErrorText = firmaIdentidadException.OperacionFirmaFinalizar.ErrorText,
                        OperacionId = InputParameter?.IdOperacion.ToString(),
                        SegundoFactor = firmaIdentidadException.OperacionFirmaFinalizar.SegundoFactor,
                        Token = firmaIdentidadException.OperacionFirmaFinalizar.FirmaToken
                    };
                    // The finalize call is passed as a lambda, so the request is sent only if
                    // Firma invokes it.
                    await Firma.OnFinalizarFirmarError(async () => await _tarjetaContratacionManager.FinalizarAltaModeloTarjeta(request), Title);
                }
                catch (Exception ex)
                {
                    ErrorFlat(ex);
                    await HandleTalvotixError(ex, false, "Client Operation");
                }
            }
            finally
            {
                IsBusy = false;
            }
        }
        /// <summary>
        /// Keeps signing disabled until Firma exists and reports it can sign.
        /// </summary>
        private bool CanExecuteFirmarCommand()
        {
            return Firma != null && Firma.CanExecuteFirmar();
        }

        #region Flujo
        /// <summary>
        /// Reads InputParameter.IdOperacion without a null check, so InputParameter must be set
        /// before this runs. On an error response it navigates to the error view and leaves Firma
        /// null.
        /// </summary>
        public async Task InicializarOperacion()
        {
            var response = await Mvx.IoCProvider.Resolve<ITarjetaContratacionManager>().IniciarAltaModeloTarjeta(new IniciarAltaModeloTarjetaRequest()
            {
                IdOperacion = InputParameter.IdOperacion
            });
            responseIniciar = response;

            if(responseIniciar.Error)
            {
                await _navigationService.Navigate<AltaTarjetaConModeloErrorViewModel>();
                
            }  
            else 
            {                
                // Error is always false on this branch, because the true case navigated away
                // above.
                var operacionFirmaIniciar = new OperacionFirmaIniciar()
                {
                    Error = responseIniciar.Error,
                    Mensaje = responseIniciar.Mensaje,
                    UrlFirma = responseIniciar.UrlFirma
                };
                Firma = FirmaIdentidadViewModel.GetInstance(operacionFirmaIniciar, GetLocalizedText("Continuar"), GetLocalizedText("Firma"));
                // Both commands are assigned before InicializarFirma is awaited, so Firma holds
                // this view model's commands from its first initialization.
                Firma.FirmarCommand = FirmarCommand;
                Firma.ReenviarSMSCommand = ReenviarSMSCommand;
                await Firma.InicializarFirma();
            }
        }
        /// <summary>
        /// Sends the finalization with the data returned by signing. Only EstadoFirma.Aceptada
        /// continues the flow; any other state records an error analytics state with
        /// response.Mensaje and shows that message in an alert with an "Ok" button. Exceptions are
        /// tracked and passed to HandleTalvotixError with false.
        /// </summary>
        public async Task OnFinalizarFirmarOk(OperacionFirmaFinalizar operacionFirmaFinalizar)
        {
            try
            {
                var _tarjetaContratacionManager = Mvx.IoCProvider.Resolve<ITarjetaContratacionManager>();
                //Primer paso si el error code es OK finalizamos la operacion de Firmar
                var response = await _tarjetaContratacionManager.FinalizarAltaModeloTarjeta(new FinalizarOperacionRequest()
                {
                    ErrorCode = operacionFirmaFinalizar.ErrorCode,
                    ErrorText = operacionFirmaFinalizar.ErrorText,
                    OperacionId = InputParameter?.IdOperacion.ToString(),
                    SegundoFactor = operacionFirmaFinalizar.SegundoFactor,
                    Token = operacionFirmaFinalizar.FirmaToken
                });

                if (response.EstadoFirma == EstadoFirmaAltaModeloTarjeta.Aceptada)
                {
                    //eliminamos la carpeta de datos privada
                    Mvx.IoCProvider.Resolve<IFileService>().DeletePrivateData();

                    //Navegacion a la confirmación
                    var parameter = new AltaTarjetaConModeloConfirmacionViewModelArgs
                    {
                        Flat = InputParameter?.Flat,
                        IdOperacion = InputParameter.IdOperacion,
                        PlasticoTarjeta = InputParameter?.PlasticoTarjeta,
                        DatosOperacion = InputParameter?.DatosOperacion,
                        NumeroTarjetaAnulada = InputParameter?.NumeroTarjetaAnulada
                    };
                    await _navigationService.Navigate<AltaTarjetaConModeloConfirmacionViewModel, AltaTarjetaConModeloConfirmacionViewModelArgs>(parameter);

                    // Both analytics states are sent only after the confirmation navigation
                    // completes, step 4 first and then step 5.
                    RegistrarFirmaFlat();
                    RegistrarConfirmacionFlat();
                }
                else
                {
                    this.ErrorFlat(response.Mensaje);
                    await _navigationService.ShowAlertDialogAsync(response.Mensaje, "", "Ok");
                }                                                
            }
            catch (Exception ex)
            {
                ErrorFlat(ex);
                await HandleTalvotixError(ex, false, "Client Operation");
            }
        }
        #endregion

        #region Propiedades del control de visualizacion contraseña
        public IMvxCommand VisualizarClaveFirmaCommand
        {
            get
            {
                // Created on first access and reused afterwards; each execution flips
                // ClaveFirmaVisible.
                visualizarClaveFirmaCommand ??= new MvxCommand(this.ExecuteVisualizarClaveFirmaCommand);
                return visualizarClaveFirmaCommand;
            }
        }
        IMvxCommand visualizarClaveFirmaCommand;
        private void ExecuteVisualizarClaveFirmaCommand()
        {
            ClaveFirmaVisible = !ClaveFirmaVisible;
        }
        public IMvxCommand VisualizarClaveSMSCommand
        {
            get
            {
                // Same lazy pattern as VisualizarClaveFirmaCommand, flipping ClaveSMSVisible
                // instead.
                visualizarClaveSMSCommand ??= new MvxCommand(this.ExecuteVisualizarClaveSMSCommand);
                return visualizarClaveSMSCommand;
            }
        }
        IMvxCommand visualizarClaveSMSCommand;
        private void ExecuteVisualizarClaveSMSCommand()
        {
            ClaveSMSVisible = !ClaveSMSVisible;
        }
        /// <summary>
        /// SetProperty raises change notification only when the new value differs, so a toggle
        /// always notifies.
        /// </summary>
        private bool claveFirmaVisible;
        public bool ClaveFirmaVisible
        {
            get { return claveFirmaVisible; }
            set { this.SetProperty(ref claveFirmaVisible, value); }
        }
        private bool claveSMSVisible;
        public bool ClaveSMSVisible
        {
            get { return claveSMSVisible; }
            set { this.SetProperty(ref claveSMSVisible, value); }
        }
        #endregion

        #region ReenvioSMS

        IMvxAsyncCommand _reenviarSMSCommand;

        public IMvxAsyncCommand ReenviarSMSCommand
        {
            get
            {
                // Same caching and no-concurrency setup as FirmarCommand; this instance is handed
                // to Firma as its ReenviarSMSCommand.
                return _reenviarSMSCommand ?? (_reenviarSMSCommand = new MvxAsyncCommand(async () =>
                    await ExecuteReenviarSMSCommand(),
                                        () => CanExecuteReenviarSMSCommand(), false
                    ));
            }
        }

        /// <summary>
        /// Waits 100 ms with IsBusy raised before asking Firma to resend. Failures go to
        /// HandleTalvotixError with false and, unlike the signing path, record no analytics error.
        /// </summary>
        private async Task ExecuteReenviarSMSCommand()
        {
            try
            {
                IsBusy = true;
                await Task.Delay(100);
                await Firma.ReenviarSMS();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation");
            }
            finally
            {
                IsBusy = false;
            }
        }
        /// <summary>
        /// Always true, so only the no-concurrency setting limits when the resend runs.
        /// </summary>
        private bool CanExecuteReenviarSMSCommand()
        {
            return true;
        }

        #endregion

        #region Cancelar

        /// <summary>
        /// Returns false when the user declines. When confirmed, and Firma has a non-blank
        /// IdOperacion, it tries to finalize with the manual-cancel error code; any exception there
        /// is swallowed so the wizard still closes, and the result of ChangePresentation is
        /// returned.
        /// </summary>
        public override async Task<bool> OnCancelRequested()
        {
            var cancelar = await RequestCancelConfirmationFromUser(
                GetLocalizedSharedText("WizardCancelMessage"),
                GetLocalizedSharedText("WizardCancelTitle"),
                GetLocalizedSharedText("WizardCancelYes"),
                GetLocalizedSharedText("WizardCancelNo"));

            if (cancelar)
            {
                if (!string.IsNullOrWhiteSpace(Firma?.IdOperacion))
                {
                    try
                    {
                        var operacionFirmaFinalizar = new OperacionFirmaFinalizar()
                        {
                            ErrorCode = FirmaConstants.ErrorFirmaCanceladaManualmente,
                            OperacionId = Firma.IdOperacion
                        };
                        await Mvx.IoCProvider.Resolve<ITarjetaContratacionManager>().FinalizarAltaModeloTarjeta(operacionFirmaFinalizar.ToServiceRequest());
                    }
                    catch { }
                }
                return await _navigationService.ChangePresentation(new CloseWizardPresentationHint(false));
            }

            return false;
        }

        /// <summary>
        /// Returns null; this step sends its analytics through the TrackState calls in the Flat
        /// region.
        /// </summary>
        public override System.Collections.Generic.Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }
        #endregion

        #region Flat

        /// <summary>
        /// Records step "4" with status "en curso" and event 4 tied to the transaction id; Flat
        /// values are read null-safely, so a missing Flat passes nulls to the builder.
        /// </summary>
        private void RegistrarFirmaFlat()
        {
            TrackState(new AdobeAnalyticsService.DataLayerBuilder()
                          .WithSubsections("tarjetas", "contratar tarjeta financiera alta con modelo", "4 firma", "", "", "")
                          .WithProductName(InputParameter?.Flat?.ProductName)
                          .WithProductType("tarjetas")
                          .WithProcessStep("4")
                          .WithProductArea("particulares")
                          .WithProcessType("contratacion")
                          .WithProcessName("contratar tarjeta financiera alta con modelo")
                          .WithProcessStatus("en curso")
                          .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                          .WithTransactionID(InputParameter?.Flat?.TransactionId)
                          .WithProcessTerm(InputParameter?.Flat?.ProcessTerm)
                          .WithEvent(4, InputParameter?.Flat?.TransactionId)
                          .Build());
        }

        /// <summary>
        /// Puts the message both in the page content type and in the fourth subsection, so the
        /// message "X" yields "error:X". Unlike the exception overload, it sends no ProcessTerm.
        /// </summary>
        private void ErrorFlat(string errorMensaje)
        {
            TrackState(new AdobeAnalyticsService.DataLayerBuilder()
                .WithPageContentType("error:" + errorMensaje)
                .WithSubsections("tarjetas", "contratar tarjeta financiera alta con modelo", "error", errorMensaje, "", "")
                .WithProductName(InputParameter?.Flat?.ProductName)
                .WithProductArea("particulares")
                .WithProductType("tarjetas")
                .WithProcessType("contratacion")
                .WithProcessName("contratar tarjeta financiera alta con modelo")
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .Build());
        }

        /// <summary>
        /// Takes the error type and message from the builder's helpers on the exception instead of
        /// a given text.
        /// </summary>
        private void ErrorFlat(Exception ex)
        {
            TrackState(new AdobeAnalyticsService.DataLayerBuilder()
                .WithPageContentType("error:" + AdobeAnalyticsService.DataLayerBuilder.GetErrorType(ex))
                .WithSubsections("tarjetas", "contratar tarjeta financiera alta con modelo", "error", AdobeAnalyticsService.DataLayerBuilder.GetErrorMessage(ex), "", "")
                .WithProductName(InputParameter?.Flat?.ProductName)
                .WithProductArea("particulares")
                .WithProductType("tarjetas")
                .WithProcessType("contratacion")
                .WithProcessName("contratar tarjeta financiera alta con modelo")
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .WithProcessTerm(InputParameter?.Flat?.ProcessTerm)
                .Build());
        }



        /// <summary>
        /// Records step "5" with status "completado" and event 13, sent right after
        /// RegistrarFirmaFlat once the signature is accepted.
        /// </summary>
        private void RegistrarConfirmacionFlat()
        {
            TrackState(new AdobeAnalyticsService.DataLayerBuilder()
                .WithSubsections("tarjetas", "contratar tarjeta financiera alta con modelo", "5 operacion ok", "", "", "")
                          .WithProductName(InputParameter?.Flat?.ProductName)
                          .WithProductType("tarjetas")
                          .WithProcessStep("5")
                          .WithProductArea("particulares")
                          .WithProcessType("contratacion")
                          .WithProcessName("contratar tarjeta financiera alta con modelo")
                          .WithProcessStatus("completado")
                          .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                          .WithTransactionID(InputParameter?.Flat?.TransactionId)
                          .WithProcessTerm(InputParameter?.Flat?.ProcessTerm)
                          .WithEvent(13, InputParameter?.Flat?.TransactionId)
                          .Build());
        }
        #endregion
    }
}
