/*
 * Runs the signing step of a wizard. On Initialize it asks ITarjetaContratacionManager to start
 * the operation, then either navigates to an error screen or builds a FirmaIdentidadViewModel from
 * the returned signing URL. The signing view's sign and resend buttons are bound to commands owned
 * here, so a non-null result from Firma.Firmar flows into OnFinalizarFirmarOk. That method
 * confirms the operation with the backend and moves on to the confirmation screen. Cancelling asks
 * the user, then makes a best-effort attempt to close the signing operation before closing the
 * wizard, and each stage sends an analytics state through TrackState.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.AltaModelo;
using TorteZa.Core.JaltatixManagers.TrajetasContratacion;
using TorteZa.Core.Models.Jaltatix.Firma;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;
using Microsoft.Extensions.Logging;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels.Tarjetas.AltaTarjetaConModeloReemplazar
{
    public class AltaTarjetaConModeloReemplazarFirmaViewModel : BaseReturnableWizardViewModel<AltaTarjetaConModeloReemplazarFirmaViewModelArgs>
    {
        public override bool UsarAspaParaCancelar => true;

        protected override bool IsNonReturnableCheckpoint => true;

        /// <summary>
        /// Keeps the start response from InicializarOperacion; only its Error, Mensaje and UrlFirma
        /// values are read, to decide the branch and to seed the signing model.
        /// </summary>
        private IniciarAltaModeloDuplicadoTarjetaResponse responseIniciar;
        public AltaTarjetaConModeloReemplazarFirmaViewModel() : base()
        {
        }

        /// <summary>
        /// Awaits the base initialization before anything else so that the title and the start call
        /// run on a fully set-up view model. IsBusy is cleared in finally even when
        /// InicializarOperacion has navigated to the error screen or thrown.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText(nameof(Title));
                await InicializarOperacion();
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
        /// Stays null until InicializarOperacion gets a start response without Error, so
        /// FirmarCommand cannot execute before then.
        /// </summary>
        private FirmaIdentidadViewModel _firma = null;
        public FirmaIdentidadViewModel Firma
        {
            get => _firma;
            set => SetProperty(ref _firma, value);
        }


        private IMvxAsyncCommand _firmarCommand;
        public IMvxAsyncCommand FirmarCommand
        {
            get
            {
                // The command is created once and cached, so the instance handed to Firma in
                // InicializarOperacion is the same one the view binds to, and its CanExecute
                // always reflects the current Firma.
                return _firmarCommand ?? (_firmarCommand = new MvxAsyncCommand(async () =>
                {
                    await ExecuteFirmarCommand();
                }, () =>
                {
                    return CanExecuteFirmarCommand();
                }));
            }
        }

        /// <summary>
        /// A null response from Firma.Firmar does nothing beyond clearing IsBusy. A
        /// FirmaIdentidadException carries the signing result, whose error code, text, second
        /// factor and token are copied into a FinalizarOperacionRequest. The manager call is passed
        /// to Firma.OnFinalizarFirmarError as a delegate, so that method decides when it runs.
        /// Every other exception is tracked and then passed to HandleTalvotixError.
        /// </summary>
        private async Task ExecuteFirmarCommand()
        {
            try
            {
                IsBusy = true;

                var response = await Firma.Firmar();
                if (response != null)
                    await OnFinalizarFirmarOk(response);
            }
            catch (FirmaIdentidadException ex)
            {
                ErrorFlat(ex);
                _log.LogDebug($"Error firmando {ex.Message}");

                var _tarjetaContratacionManager = Mvx.IoCProvider.Resolve<ITarjetaContratacionManager>();
                var request = new FinalizarOperacionRequest()
                {
                    ErrorCode = ex.OperacionFirmaFinalizar.ErrorCode,
                    ErrorText = ex.OperacionFirmaFinalizar.ErrorText,
                    OperacionId = InputParameter?.IdOperacion.ToString(),
                    SegundoFactor = ex.OperacionFirmaFinalizar.SegundoFactor,
                    Token = ex.OperacionFirmaFinalizar.FirmaToken
                };

                await Firma.OnFinalizarFirmarError(async () =>
                {
                    await _tarjetaContratacionManager.FinalizarAltaModeloTarjeta(request);
                }, Title);
            }
            catch (Exception ex)
            {
                ErrorFlat(ex);
                // Passing false gives different handling from initialization, which uses the
                // default. The exact meaning depends on HandleTalvotixError.
                await HandleTalvotixError(ex, false);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// False while Firma is null, and otherwise delegates to the signing model's own readiness
        /// check.
        /// </summary>
        private bool CanExecuteFirmarCommand()
        {
            return Firma != null && Firma.CanExecuteFirmar();
        }

        //Inicializa la operacion iniciando la firma
        public async Task InicializarOperacion()
        {
            // The request carries only the operation id from the wizard arguments. Unlike the
            // other reads, this one does not use null-conditional access.
            var response = await Mvx.IoCProvider.Resolve<ITarjetaContratacionManager>().IniciarAltaModeloDuplicadoTarjeta(new IniciarAltaModeloDuplicadoTarjetaRequest()
            {
                IdOperacion = InputParameter.IdOperacion,
            });
            responseIniciar = response;
            // On error the user is sent to the error screen with the analytics data, selected card
            // and request reason. No Firma is created in this case, so the sign command stays
            // disabled.
            if (responseIniciar.Error)
            {
                var param = new AltaTarjetaConModeloReemplazarErrorViewModelArgs()
                {
                    Flat = InputParameter?.Flat,
                    TarjetaSeleccionada = InputParameter?.TarjetaSeleccionada,
                    MotivoSolicitud = InputParameter?.MotivoSolicitud
                };
                await _navigationService.Navigate<AltaTarjetaConModeloReemplazarErrorViewModel, AltaTarjetaConModeloReemplazarErrorViewModelArgs>(param);
            }
            else
            {
                // Copies the three start fields into the model type that
                // FirmaIdentidadViewModel.GetInstance takes, together with localized texts for its
                // button and title.
                var iniciarfirma = new Core.Models.Jaltatix.OperacionFirmaIniciar()
                {
                    Error = responseIniciar.Error,
                    Mensaje = responseIniciar.Mensaje,
                    UrlFirma = responseIniciar.UrlFirma
                };
                Firma = FirmaIdentidadViewModel.GetInstance(iniciarfirma, GetLocalizedText("Continuar"), GetLocalizedText("Firma"));
                // Both commands are attached before InicializarFirma is awaited, so presses in the
                // signing view run ExecuteFirmarCommand and ExecuteReenviarSMSCommand on this view
                // model.
                Firma.FirmarCommand = FirmarCommand;
                Firma.ReenviarSMSCommand = ReenviarSMSCommand;
                await Firma.InicializarFirma();
            }
        }

        /// <summary>
        /// Sends the step 5 analytics state first, then finalizes the operation using the token and
        /// second factor from the signing result. Only an Aceptada state deletes private files
        /// through IFileService and opens the confirmation screen, after which the step 6 state is
        /// tracked. Any other state tracks the backend message as an error and shows it in an
        /// alert, leaving the user on this screen. Exceptions are tracked and handled with the same
        /// false flag used by the sign command.
        /// </summary>
        public async Task OnFinalizarFirmarOk(Core.Models.Jaltatix.OperacionFirmaFinalizar operacionFirmaFinalizar)
        {
            try
            {
                FirmaFlat();

                // CheckPoint pattern: call actual duplication confirmation on backend
                var _tarjetaContratacionManager = Mvx.IoCProvider.Resolve<ITarjetaContratacionManager>();
                var request = new FinalizarOperacionRequest()
                {
                    ErrorCode = operacionFirmaFinalizar.ErrorCode,
                    ErrorText = operacionFirmaFinalizar.ErrorText,
                    OperacionId = InputParameter?.IdOperacion.ToString(),
                    SegundoFactor = operacionFirmaFinalizar.SegundoFactor,
                    Token = operacionFirmaFinalizar.FirmaToken
                };
                var finalizarResponse = await _tarjetaContratacionManager.FinalizarAltaModeloDuplicadoTarjeta(request);

                if (finalizarResponse.EstadoFirma == EstadoFirmaAltaModeloTarjeta.Aceptada)
                {
                    Mvx.IoCProvider.Resolve<IFileService>().DeletePrivateData();
                    var confirmacionParam = new AltaTarjetaConModeloReemplazarConfirmacionViewModelArgs()
                    {
                        IdOperacion = InputParameter.IdOperacion,
                        DatosOperacion = InputParameter?.DatosOperacion,
                        NumeroTarjetaAnulada = InputParameter?.NumeroTarjetaAnulada,
                        TarjetaSeleccionada = InputParameter?.TarjetaSeleccionada,
                        Flat = InputParameter?.Flat
                    };
                    await _navigationService.Navigate<AltaTarjetaConModeloReemplazarConfirmacionViewModel, AltaTarjetaConModeloReemplazarConfirmacionViewModelArgs>(confirmacionParam);
                    // Runs only after the navigation await has returned, so the completed state is
                    // sent after the confirmation screen was requested.
                    ConfirmacionFlat();
                }
                else
                {
                    ErrorFlat(finalizarResponse.Mensaje);
                    await _navigationService.ShowAlertDialogAsync(finalizarResponse.Mensaje);
                }
            }
            catch (Exception ex)
            {
                ErrorFlat(ex);
                await HandleTalvotixError(ex, false);
            }
        }


        private IMvxCommand visualizarClaveFirmaCommand;
        public IMvxCommand VisualizarClaveFirmaCommand
        {
            get
            {
                // Created once and cached. Each execution flips ClaveFirmaVisible, for example
                // from false to true and back.
                return visualizarClaveFirmaCommand ?? (visualizarClaveFirmaCommand = new MvxCommand(ExecuteVisualizarClaveFirmaCommand));
            }
        }

        private void ExecuteVisualizarClaveFirmaCommand()
        {
            ClaveFirmaVisible = !ClaveFirmaVisible;
        }

        private IMvxCommand visualizarClaveSMSCommand;

        public IMvxCommand VisualizarClaveSMSCommand
        {
            get
            {
                return visualizarClaveSMSCommand ?? (visualizarClaveSMSCommand = new MvxCommand(ExecuteVisualizarClaveSMSCommand));
            }
        }

         /// <summary>
         /// Flips ClaveSMSVisible in the same way as the signing-key toggle.
         /// </summary>
         private void ExecuteVisualizarClaveSMSCommand()
        {
            ClaveSMSVisible = !ClaveSMSVisible;
        }

        /// <summary>
        /// Both visibility flags start hidden. SetProperty raises a change notification only when
        /// the value actually changes.
        /// </summary>
        private bool claveFirmaVisible = false;
        public bool ClaveFirmaVisible
        {
            get => claveFirmaVisible;
            set => SetProperty(ref claveFirmaVisible, value);
        }

        private bool claveSMSVisible = false;
        public bool ClaveSMSVisible
        {
            get => claveSMSVisible;
            set => SetProperty(ref claveSMSVisible, value);
        }




        private IMvxAsyncCommand _reenviarSMSCommand = null;
        public IMvxAsyncCommand ReenviarSMSCommand
        {
            get
            {
                return _reenviarSMSCommand ?? (_reenviarSMSCommand = new MvxAsyncCommand(async () => { await ExecuteReenviarSMSCommand(); },
                   () =>
                   {
                       return CanExecuteReenviarSMSCommand();
                   }));
            }
        }

        /// <summary>
        /// Sets IsBusy and waits 100 ms before asking Firma to resend the SMS. Errors go to
        /// HandleTalvotixError with false, and no analytics error is tracked here.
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
                await HandleTalvotixError(ex, false);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Always returns true, so the resend button is never disabled by this command.
        /// </summary>
        private bool CanExecuteReenviarSMSCommand()
        {
            return true;
        }

         /// <summary>
         /// Returns false and leaves everything as it is when the user declines the confirmation
         /// dialog. When the user confirms and Firma has a non-blank IdOperacion, the signing
         /// operation is finalized with the manual-cancellation error code. Any failure in that
         /// call is swallowed, so the wizard is still closed, and the result of ChangePresentation
         /// is returned.
         /// </summary>
         public override async Task<bool> OnCancelRequested()
        {
            if (await RequestCancelConfirmationFromUser(
                GetLocalizedSharedText("WizardCancelMessage"),
                GetLocalizedSharedText("WizardCancelTitle"),
                GetLocalizedSharedText("WizardCancelYes"),
                GetLocalizedSharedText("WizardCancelNo")))
            {
                // A null Firma, as after a start error, skips the backend call and only closes the
                // wizard.
                if (!string.IsNullOrWhiteSpace(Firma?.IdOperacion))
                {
                    try
                    {
                        var request = new Core.Models.Jaltatix.OperacionFirmaFinalizar
                        {
                            ErrorCode = FirmaConstants.ErrorFirmaCanceladaManualmente,
                            OperacionId = Firma.IdOperacion,
                        };
                        var _tarjetaContratacionManager = Mvx.IoCProvider.Resolve<ITarjetaContratacionManager>();
                        await _tarjetaContratacionManager.FinalizarAltaModeloTarjeta(request.ToServiceRequest());
                    }
                    catch
                    {
                        // Best effort cancellation.
                    }
                }

                return await _navigationService.ChangePresentation(new CloseWizardPresentationHint(false));
            }

            return false;
        }

        /// <summary>
        /// Returns null, because this view model sends its analytics through the TrackState calls
        /// in the Flat methods below.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }

        /// <summary>
        /// Tracks step "5" with status "en curso" and event 5, keyed by the transaction id from the
        /// wizard's analytics data. This is called at the start of OnFinalizarFirmarOk. Flat is
        /// dereferenced without null-conditional access here, unlike in the error builders.
        /// </summary>
        private void FirmaFlat()
        {
            TrackState(new DataLayerBuilder()
                .WithSubsections("tarjetas", "reemplazar tarjeta", "5 firma", "", "", "")
                .WithProductName(InputParameter?.Flat.ProductName)
                .WithProductType("tarjetas")
                .WithTransactionID(InputParameter?.Flat.TransactionId)
                .WithProcessStep("5")
                .WithEventDetail(InputParameter?.MotivoSolicitud)
                .WithProductArea("particulares")
                .WithProcessType("reemplazo")
                .WithProcessName("reemplazo tarjeta")
                .WithProcessStatus("en curso")
                .WithProcessDetail(InputParameter?.Flat.ProcessDetail)
                .WithProcessOrigin(InputParameter?.Flat.ProcessOrigin)
                .WithEvent(5, InputParameter?.Flat.TransactionId)
                .Build());
        }

        /// <summary>
        /// Uses the same fields as FirmaFlat but with step "6", status "completado" and event 13.
        /// It is sent only after an Aceptada finalization.
        /// </summary>
        private void ConfirmacionFlat()
        {
            TrackState(new DataLayerBuilder()
                .WithSubsections("tarjetas", "reemplazar tarjeta", "6 operación ok", "", "", "")
                .WithProductName(InputParameter?.Flat.ProductName)
                .WithProductType("tarjetas")
                .WithTransactionID(InputParameter?.Flat.TransactionId)
                .WithProcessStep("6")
                .WithEventDetail(InputParameter?.MotivoSolicitud)
                .WithProductArea("particulares")
                .WithProcessType("reemplazo")
                .WithProcessName("reemplazo tarjeta")
                .WithProcessStatus("completado")
                .WithProcessDetail(InputParameter?.Flat.ProcessDetail)
                .WithProcessOrigin(InputParameter?.Flat.ProcessOrigin)
                .WithEvent(13, InputParameter?.Flat.TransactionId)
                .Build());
        }

        /// <summary>
        /// Puts the message in two places: it is prefixed into the page content type, so a message
        /// "X" gives "error:X", and it is also the fourth subsection. Unlike the step builders, it
        /// adds ProcessTerm, omits step, status and event, and reads every Flat field null-safely.
        /// </summary>
        private void ErrorFlat(string errorMensaje)
        {
            TrackState(new DataLayerBuilder()
                .WithPageContentType("error:" + errorMensaje)
                .WithSubsections("tarjetas", "reemplazar tarjeta", "error", errorMensaje, "", "")
                .WithProductName(InputParameter?.Flat?.ProductName)
                .WithProductType("tarjetas")
                .WithEventDetail(InputParameter?.MotivoSolicitud)
                .WithProductArea("particulares")
                .WithProcessType("reemplazo")
                .WithProcessName("reemplazo tarjeta")
                .WithProcessDetail(InputParameter?.Flat?.ProcessDetail)
                .WithProcessTerm(InputParameter?.Flat?.ProcessTerm)
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .Build());
        }

        /// <summary>
        /// Same layout as the string overload, but the content type uses
        /// DataLayerBuilder.GetErrorType of the exception and the subsection uses GetErrorMessage.
        /// </summary>
        private void ErrorFlat(Exception ex)
        {
            TrackState(new DataLayerBuilder()
                .WithPageContentType("error:" + DataLayerBuilder.GetErrorType(ex))
                .WithSubsections("tarjetas", "reemplazar tarjeta", "error", DataLayerBuilder.GetErrorMessage(ex), "", "")
                .WithProductName(InputParameter?.Flat?.ProductName)
                .WithProductType("tarjetas")
                .WithEventDetail(InputParameter?.MotivoSolicitud)
                .WithProductArea("particulares")
                .WithProcessType("reemplazo")
                .WithProcessName("reemplazo tarjeta")
                .WithProcessDetail(InputParameter?.Flat?.ProcessDetail)
                .WithProcessTerm(InputParameter?.Flat?.ProcessTerm)
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .Build());
        }
    }

    /// <summary>
    /// Arguments type that inherits BaseViewModelArgs. It carries the operation id, Cuota and
    /// Comision as decimals, the DatosOperacion data and the NumeroTarjetaAnulada string, each as a
    /// plain settable property.
    /// </summary>
    public class AltaTarjetaConModeloReemplazarResumenViewModelArgs : BaseViewModelArgs
    {
        public Guid IdOperacion { get; set; }
        public decimal Cuota { get; set; }
        public decimal Comision { get; set; }
        public DatosOperacionContratacionTarjeta DatosOperacion { get; set; }
        public string NumeroTarjetaAnulada { get; set; }
    }
}
