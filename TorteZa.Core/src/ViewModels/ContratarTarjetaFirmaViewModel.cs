/*
 * Drives the signature step of the card contracting wizard. Initialize asks
 * ITarjetaContratacionManager to start the operation. On an error response it goes to the error
 * screen. Otherwise it builds a FirmaIdentidadViewModel and hands it this view model's sign and
 * resend commands. When signing succeeds, a finalize request is sent, and a Finalizada state leads
 * to the confirmation screen with the card number. Analytics states are tracked along the way
 * (step 6, error, step 7), and cancelling finalizes the operation with a manual-cancel code before
 * closing the wizard.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using TorteZa.Core.JaltatixManagers.TrajetasContratacion;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.Models.Jaltatix.Firma;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Contratacion;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// InputParameter supplies IdOperacion, DatosOperacion and the Flat analytics fields used
    /// throughout.
    /// </summary>
    public class ContratarTarjetaFirmaViewModel : BaseReturnableWizardViewModel<ContratarTarjetaFirmaViewModelArgs>
    {
        /// <summary>
        /// Holds the start response; it is only read inside InicializarOperacion.
        /// </summary>
        private IniciarContratacionTarjetaResponse responseIniciar;

        private FirmaIdentidadViewModel _firma;
        private IMvxAsyncCommand _firmarCommand;
        IMvxCommand visualizarClaveFirmaCommand;
        IMvxCommand visualizarClaveSMSCommand;
        private bool claveFirmaVisible;
        private bool claveSMSVisible;
        private IMvxAsyncCommand _reenviarSMSCommand;
        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar => true;

        public ContratarTarjetaFirmaViewModel()
        {
            
        }

        /// <summary>
        /// IsBusyDocumento stays set while the operation is started and is cleared in finally, even
        /// when starting fails.
        /// </summary>
        public override async Task Initialize()
       {
            await base.Initialize();

            try
            {
                this.IsBusyDocumento = true;

                Title = GetLocalizedText("Title");

                // This reads InputParameter.IdOperacion without a null check, so a missing
                // parameter throws NullReferenceException here and is routed to the catch below.
                await InicializarOperacion();
            }
            catch(Exception ex)
            {
                await HandleTalvotixError(ex, true, nombreOperacion: "Client Operation", numero: -1, url: "https://www.banco.example/forms/informacion");
            }
            finally { this.IsBusyDocumento = false; }
            
        }

        #region Propiedades

        public FirmaIdentidadViewModel Firma
        {
            get { return _firma; }
            set { SetProperty(ref _firma, value); }
        }

        #endregion

        #region Comandos

        /// <summary>
        /// The command is created lazily once, and the same instance is given to Firma, so the
        /// signature view triggers ExecuteFirmarCommand here. It cannot execute until
        /// InicializarOperacion has set Firma.
        /// </summary>
        public IMvxAsyncCommand FirmarCommand => _firmarCommand ?? (_firmarCommand = new MvxAsyncCommand(async () => await ExecuteFirmarCommand(), CanExecuteFirmarCommand));


        /// <summary>
        /// Signs through Firma, then finalizes via OnFinalizarFirmarOk on success, or via
        /// Firma.OnFinalizarFirmarError on a FirmaIdentidadException. IsBusy wraps the whole
        /// sequence.
        /// </summary>
        async Task ExecuteFirmarCommand()
        {
            try
            {
                this.IsBusy = true;

                OperacionFirmaFinalizar operacionFirmaFinalizar = await Firma.Firmar();

                #region Ano
                // A null result from Firmar ends the command with nothing sent to the server.
                if (operacionFirmaFinalizar != null)
                    await OnFinalizarFirmarOk(operacionFirmaFinalizar);
                #endregion

            }
            catch (FirmaIdentidadException exfirma)
            {
                // A signature failure still carries finalization data (error code, text, second
                // factor, token), which is forwarded below in the same request shape that the
                // success path sends.
                ErrorFlat(exfirma);
                _log.LogDebug($"Error firmando {exfirma.Message}");

                var _tarjetaContratacionManager = Mvx.IoCProvider.Resolve<ITarjetaContratacionManager>();

                // OperacionId is null when InputParameter is null; otherwise it is the string form
                // of the Guid id.
                var request = new Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.FinalizarOperacionRequest()
                {
                    ErrorCode = exfirma.OperacionFirmaFinalizar.ErrorCode,
                    ErrorText = exfirma.OperacionFirmaFinalizar.ErrorText,
                    OperacionId = this.InputParameter?.IdOperacion.ToString(),
                    SegundoFactor = exfirma.OperacionFirmaFinalizar.SegundoFactor,
                    Token = exfirma.OperacionFirmaFinalizar.FirmaToken,
                };
                // The finalize call is passed as a delegate with Title, so Firma decides how and
                // when it runs.
                await Firma.OnFinalizarFirmarError(async () =>
                    await _tarjetaContratacionManager.FinalizarContratacionTarjeta(request), Title);


            }
            catch (Exception ex)
            {
                // Reached for every other exception type, because the more specific
                // FirmaIdentidadException catch above is matched first.
                ErrorFlat(ex);
                await HandleTalvotixError(ex, nombreOperacion: "Client Operation", numero: -1, url: "https://www.banco.example/forms/informacion");
            }

            finally
            {
                this.IsBusy = false;
            }
        }

        /// <summary>
        /// Guards against a null Firma, for example when the start response had Error set, before
        /// delegating to Firma's own check.
        /// </summary>
        bool CanExecuteFirmarCommand()
        {
            return ((Firma != null) && (Firma.CanExecuteFirmar()));
        }

        public async Task InicializarOperacion()
        {
            #region Ano
            var _tarjetaContratacionManager = Mvx.IoCProvider.Resolve<ITarjetaContratacionManager>();
            var request = new IniciarContratacionTarjetaRequest
            {
                IdOperacion = this.InputParameter.IdOperacion,
            };

            responseIniciar = await _tarjetaContratacionManager.IniciarContratacionTarjeta(request);
            #endregion

            // On error Firma is never created, so FirmarCommand stays disabled.
            if (responseIniciar.Error)
            {
                await _navigationService.Navigate<ContratarTarjetaErrorViewModel>();
            }
            else
            {
                // Error is copied but is always false in this branch.
                var operacion = new OperacionFirmaIniciar()
                {
                    Error = responseIniciar.Error,
                    Mensaje = responseIniciar.Mensaje,
                    UrlFirma = responseIniciar.UrlFirma,
                    IdOperacion = responseIniciar.IdOperacion
                };

                Firma = FirmaIdentidadViewModel.GetInstance(operacion, GetLocalizedText("Continuar"), GetLocalizedText("Firma"));
                // The commands are wired before InicializarFirma so the signature view model has
                // them when it initializes.
                Firma.FirmarCommand = this.FirmarCommand;
                Firma.ReenviarSMSCommand = this.ReenviarSMSCommand;

                await Firma.InicializarFirma();

            }
        }
        #region Ano
        /// <summary>
        /// Finalizes the contract with the signature result. Only the Finalizada state moves on to
        /// confirmation; any other state shows response.Mensaje in an alert.
        /// </summary>
        public async Task OnFinalizarFirmarOk(OperacionFirmaFinalizar operacionFirmaFinalizar)
        {
            try
            {
                // Step 6 is tracked before the finalize call, so it is recorded even if that call
                // throws.
                this.FirmaFlat();

                var _tarjetaContratacionManager = Mvx.IoCProvider.Resolve<ITarjetaContratacionManager>();

                var request = new Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.FinalizarOperacionRequest()
                {
                    ErrorCode = operacionFirmaFinalizar.ErrorCode,
                    ErrorText = operacionFirmaFinalizar.ErrorText,
                    OperacionId = this.InputParameter?.IdOperacion.ToString(),
                    SegundoFactor = operacionFirmaFinalizar.SegundoFactor,
                    Token = operacionFirmaFinalizar.FirmaToken,
                };

                var response = await _tarjetaContratacionManager.FinalizarContratacionTarjeta(request);

                if (response.EstadoFirma == EstadoFirmaContratacionTarjeta.Finalizada)
                {
                    //NavegarSiguientePantalla
                    Mvx.IoCProvider.Resolve<IFileService>().DeletePrivateData();

                    // The card number returned by the server travels in DatosOperacion to the
                    // confirmation view model. It is null when DatosExtras is absent.
                    this.InputParameter.DatosOperacion.NumeroTarjeta = response?.DatosExtras?.NumeroTarjeta;

                    var args = new ContratarTarjetaConfirmacionViewModelArgs()
                    {
                        Flat = this.InputParameter?.Flat,
                        IdOperacion = this.InputParameter.IdOperacion,
                        DatosOperacion = this.InputParameter?.DatosOperacion
                    };
                    await _navigationService.Navigate<ContratarTarjetaConfirmacionViewModel, ContratarTarjetaConfirmacionViewModelArgs>(args);
                    // Step 7 is tracked only after the navigation await completes.
                    this.ConfirmacionFlat();
                }
                else
                {
                    // The server message is used as the error label in analytics and as the alert
                    // text.
                    this.ErrorFlat(response.Mensaje);
                    await _navigationService.ShowAlertDialogAsync(response.Mensaje, "", "Ok");
                }
            }
            catch (Exception ex)
            {
                // Covers failures from resolving the manager, the finalize call and the navigation
                // alike.
                ErrorFlat(ex);
                await HandleTalvotixError(ex, nombreOperacion: "Client Operation", numero: -1, url: "https://www.banco.example/forms/informacion");
            }
        }
        #endregion

        /// <summary>
        /// Both toggle commands are created lazily and flip their visibility flag on each
        /// execution.
        /// </summary>
        public IMvxCommand VisualizarClaveFirmaCommand => visualizarClaveFirmaCommand ?? (visualizarClaveFirmaCommand = new MvxCommand(ExecuteVisualizarClaveFirmaCommand));

        void ExecuteVisualizarClaveFirmaCommand()
        {
            ClaveFirmaVisible = !ClaveFirmaVisible;
        }

        public IMvxCommand VisualizarClaveSMSCommand => visualizarClaveSMSCommand ?? (visualizarClaveSMSCommand = new MvxCommand(ExecuteVisualizarClaveSMSCommand));

        void ExecuteVisualizarClaveSMSCommand()
        {
            ClaveSMSVisible = !ClaveSMSVisible;
        }

        /// <summary>
        /// SetProperty notifies bindings only when the value actually changes.
        /// </summary>
        public bool ClaveFirmaVisible { get { return this.claveFirmaVisible; } set { this.SetProperty(ref this.claveFirmaVisible, value); } }
        public bool ClaveSMSVisible { get { return this.claveSMSVisible; } set { this.SetProperty(ref this.claveSMSVisible, value); } }

        /// <summary>
        /// Like FirmarCommand, this instance is handed to Firma in InicializarOperacion.
        /// </summary>
        public IMvxAsyncCommand ReenviarSMSCommand => _reenviarSMSCommand ?? (_reenviarSMSCommand = new MvxAsyncCommand(async () => await ExecuteReenviarSMSCommand(), CanExecuteReenviarSMSCommand));

        async Task ExecuteReenviarSMSCommand()
        {
            try
            {
                IsBusy = true;

                await Task.Delay(100);
                // Throws NullReferenceException if Firma was never created; the catch below
                // handles it.
                await this.Firma.ReenviarSMS();
            }
            catch (Exception ex)
            {
               await  HandleTalvotixError(ex, nombreOperacion: "Client Operation", numero: -1, url: "https://www.banco.example/forms/informacion");
            }
            finally
            {
                IsBusy = false;
            }
        }
        /// <summary>
        /// Resend is always enabled.
        /// </summary>
        bool CanExecuteReenviarSMSCommand()
        {
            return true;
        }
        #endregion

        #region Misc
        /// <summary>
        /// Método que pregunta al usuario para determinar si desea salir del proceso
        /// </summary>
        public override async Task<bool> OnCancelRequested()
        {
            // Returns false and leaves the wizard open when the user declines.
            if(await RequestCancelConfirmationFromUser(
                message: GetLocalizedSharedText("WizardCancelMessage"),
                title: GetLocalizedSharedText("WizardCancelTitle"),
                okText: GetLocalizedSharedText("WizardCancelYes"),
                cancelText: GetLocalizedSharedText("WizardCancelNo")))
            {
                // Finalization is attempted only when a signature operation id exists; if the
                // start failed, Firma is null and this is skipped.
                if (!string.IsNullOrWhiteSpace(this.Firma?.IdOperacion))
                {
                    try
                    {
                        // The manual-cancel error code is sent through ToServiceRequest in the
                        // same finalize call used after signing.
                        var operacionFinalizar = new OperacionFirmaFinalizar
                        {
                            ErrorCode = FirmaConstants.ErrorFirmaCanceladaManualmente,
                            OperacionId = this.Firma.IdOperacion,
                        };

                        var _tarjetaContratacionManager = Mvx.IoCProvider.Resolve<ITarjetaContratacionManager>();
                        // The response is discarded, and any exception falls into the empty catch,
                        // so the wizard closes either way.
                        _ = await _tarjetaContratacionManager.FinalizarContratacionTarjeta(operacionFinalizar.ToServiceRequest());
                    }
                    catch
                    {

                    }
                }
                // The method's result is whatever ChangePresentation returns for the close hint.
                return await _navigationService.ChangePresentation(new CloseWizardPresentationHint(false));

            }
            return false;
        }
        #endregion

        /// <summary>
        /// Returns null. Analytics for this step are sent directly via TrackState in the helpers
        /// below.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }
        /// <summary>
        /// Tracks step 6 with status "en curso" and event 6, keyed by the Flat transaction id.
        /// </summary>
        private void FirmaFlat()
        {
            this.TrackState(new AdobeAnalyticsService.DataLayerBuilder()

                .WithSubsections("tarjetas", "contratar tarjeta financiera", "6 firma")
                .WithProductName(InputParameter?.Flat?.ProductName)
                .WithProductType("tarjetas")
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .WithProcessStep("6")
                .WithProcessType("contratacion")
                .WithProcessName("contratacion tarjeta financiera")
                .WithProcessStatus("en curso")
                .WithProcessTerm(InputParameter?.Flat?.ProcessTerm)
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .WithEvent(6, InputParameter?.Flat?.TransactionId)
                .Build()
                );
        }
        /// <summary>
        /// The server message appears both in the page content type ("error:" + message) and as the
        /// last subsection.
        /// </summary>
        private void ErrorFlat(string errorMensaje)
        {
            this.TrackState(new AdobeAnalyticsService.DataLayerBuilder()
                .WithPageContentType("error:"+ errorMensaje)
                .WithSubsections("tarjetas", "contratar tarjeta financiera", "error", errorMensaje)
                .WithProductName(InputParameter?.Flat?.ProductName)
                .WithProductType("tarjetas")
                .WithProcessType("contratacion")
                .WithProcessName("contratacion tarjeta financiera")
                .WithProcessTerm(InputParameter?.Flat?.ProcessTerm)
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .Build()
                );
        }
        /// <summary>
        /// Error type and message are derived from the exception by the builder's static helpers.
        /// </summary>
        private void ErrorFlat(Exception ex)
        {
            this.TrackState(new AdobeAnalyticsService.DataLayerBuilder()
                .WithPageContentType("error:" + AdobeAnalyticsService.DataLayerBuilder.GetErrorType(ex))
                .WithSubsections("tarjetas", "contratar tarjeta financiera", "error", AdobeAnalyticsService.DataLayerBuilder.GetErrorMessage(ex))
                .WithProductName(InputParameter?.Flat?.ProductName)
                .WithProductType("tarjetas")
                .WithProcessType("contratacion")
                .WithProcessName("contratacion tarjeta financiera")
                .WithProcessTerm(InputParameter?.Flat?.ProcessTerm)
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .Build()
                );
        }
        /// <summary>
        /// Tracks step 7 with status "completado" and event 13 after a finalized contract.
        /// </summary>
        private void ConfirmacionFlat()
        {
            this.TrackState(new AdobeAnalyticsService.DataLayerBuilder()
                .WithSubsections("tarjetas", "contratar tarjeta financiera", "7 operación ok")
                .WithProductName(InputParameter?.Flat?.ProductName)
                .WithProductType("tarjetas")
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .WithProcessStep("7")
                .WithProcessType("contratacion")
                .WithProcessName("contratacion tarjeta financiera")
                .WithProcessStatus("completado")
                .WithProcessTerm(InputParameter?.Flat?.ProcessTerm)
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .WithEvent(13, InputParameter?.Flat?.TransactionId)
                .Build()
                );
        }
    }
}
