/*
 * Runs the signing step of the card payment-mode change wizard. Initialize opens the operation on
 * the server with IniciarCambioModalidadPagoV2, wraps the response in a FirmaIdentidadViewModel
 * and gives it this view model's sign and resend-SMS commands, so the child's buttons run the
 * logic defined here. After a successful signature, FinalizarCambioModalidadPagoV2 receives the
 * signature result, and the response's Error flag decides between the confirmation screen and the
 * error screen. Cancelling after the user confirms first reports a manual-cancel error code for
 * the open operation and then closes the wizard. The start, the success and any exception on
 * finalizing are each recorded through TrackState.
 */
using TorteZa.Core.JaltatixManagers.Tarjetas;
using TorteZa.Core.ViewModels;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;
using TorteZa.Core.Models.Jaltatix.Firma;
using TorteZa.Core.Managers;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using MvvmCross.ViewModels;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Documentos;
using MvvmCross.Commands;
using MvvmCross;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;

namespace TorteZa.Core.ViewModels
{
    public class CambioModalidadTarjetaFirmaViewModel : BaseReturnableWizardViewModel<CambioModalidadTarjetaFirmaViewModelArg>
    {
        /// <summary>
        /// Stays null until InicializarOperacion gets a response without Error, and
        /// CanExecuteFirmarCommand reads it, so signing is unavailable until then.
        /// </summary>
        FirmaIdentidadViewModel _firma;
        IMvxAsyncCommand _firmarCommand;
        IMvxCommand visualizarClaveFirmaCommand;
        IMvxCommand visualizarClaveSMSCommand;
        /// <summary>
        /// Both password-visibility flags start hidden and change only through the two Visualizar
        /// commands.
        /// </summary>
        bool claveFirmaVisible = false;
        bool claveSMSVisible = false;
        IMvxAsyncCommand _reenviarSMSCommand;

        protected override bool IsNonReturnableCheckpoint => false;

        public override bool UsarAspaParaCancelar => true;

        public CambioModalidadTarjetaFirmaViewModel()
        {

        }

        /// <summary>
        /// Initialize does not rethrow; a failure in starting the operation goes to
        /// HandleTalvotixError and the busy flag is always cleared.
        /// </summary>
        public override async Task Initialize()
        {
            // This call sits outside the try block, so only failures after it reach
            // HandleTalvotixError and the finally block.
            await base.Initialize();

            try
            {
                Title = GetLocalizedText("Title");
                IsBusy = true;
                await InicializarOperacion();
                // InicializarOperacion returns normally after it navigates to the error screen, so
                // step 3 is still tracked in that case.
                CambioModalidadFirmaInicioFlat();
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

        public FirmaIdentidadViewModel Firma
        {
            get => _firma;
            set => SetProperty(ref _firma, value);
        }

        /// <summary>
        /// Reads the card number from the wizard input, starts the operation, and builds the
        /// signing child from the response.
        /// </summary>
        public async Task InicializarOperacion()
        {
            var numeroTarjeta = InputParameter.ModalidadTarjeta.Numero;

            var iniciarOperacionResponse = await Mvx.IoCProvider.Resolve<ITarjetasOperatoriaManager>().IniciarCambioModalidadPagoV2(numeroTarjeta, new IniciarCambioModalidadPagoV2Request
            {
                IdOperacion = InputParameter.IdOperacion,
            });


            // On a service-reported error the method returns before Firma is set, which leaves
            // FirmarCommand unable to execute.
            if (iniciarOperacionResponse.Error)
            {
                await _navigationService.Navigate<CambioModalidadTarjetaErrorViewModel, CambioModalidadTarjetaErrorViewModelArgs>(new CambioModalidadTarjetaErrorViewModelArgs
                {
                    MensajeError = iniciarOperacionResponse.Mensaje
                });
                return;
            }

            // Copies the service response into the signing model the child view model expects.
            // Error is always false at this point.
            var operacionFirmaIniciar = new OperacionFirmaIniciar
            {
                Error = iniciarOperacionResponse.Error,
                IdOperacion = iniciarOperacionResponse.IdOperacion,
                Mensaje = iniciarOperacionResponse.Mensaje,
                UrlFirma = iniciarOperacionResponse.UrlFirma
            };
            Firma = FirmaIdentidadViewModel.GetInstance(operacionFirmaIniciar, GetLocalizedText("CambiarModalidadPago"));
            // Both commands must be assigned before InicializarFirma, so the child is wired to
            // this view model's handlers when it starts.
            Firma.FirmarCommand = FirmarCommand;
            Firma.ReenviarSMSCommand = ReenviarSMSCommand;
            await Firma.InicializarFirma();
        }

        /// <summary>
        /// Only an exception triggers the error analytics. A response with Error set goes to the
        /// error screen without a TrackState call.
        /// </summary>
        public async Task OnFinalizarFirmarOk(OperacionFirmaFinalizar operacionFirmaFinalizar)
        {
            try
            {
                var numeroTarjeta = InputParameter.ModalidadTarjeta.Numero;
                var ejecutarCambioModalidadPagoV2Response = await Mvx.IoCProvider.Resolve<ITarjetasOperatoriaManager>().FinalizarCambioModalidadPagoV2(numeroTarjeta, operacionFirmaFinalizar.ToServiceRequest());
                if (!ejecutarCambioModalidadPagoV2Response.Error)
                {
                    // Private files are deleted only after the server confirms the change and
                    // before the confirmation screen opens.
                    Mvx.IoCProvider.Resolve<IFileService>().DeletePrivateData();

                    var cambioModalidadResumenViewModelArg = new CambioModalidadTarjetaConfirmacionViewModelArg
                    {
                        ModalidadTarjeta = InputParameter?.ModalidadTarjeta,
                        InfoDocumentoIneTarjetaResponse = InputParameter.InfoDocumentoIneTarjetaResponse,
                        IdOperacion = InputParameter.IdOperacion
                    };

                    await _navigationService.Navigate<CambioModalidadTarjetaConfirmacionViewModel, CambioModalidadTarjetaConfirmacionViewModelArg>(cambioModalidadResumenViewModelArg);
                    // Step 4 is tracked after the navigation to the confirmation screen has been
                    // awaited.
                    CambioModalidadFirmaOkFlat();
                }
                else
                {
                    await _navigationService.Navigate<CambioModalidadTarjetaErrorViewModel, CambioModalidadTarjetaErrorViewModelArgs>(new CambioModalidadTarjetaErrorViewModelArgs
                    {
                        MensajeError = ejecutarCambioModalidadPagoV2Response.Mensaje
                    });
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
                CambioModalidadErrorFlat(ex);
            }
        }

        public IMvxAsyncCommand FirmarCommand
        {
            get
            {
                // Created once and cached, so the same instance handed to Firma is the one the
                // view binds. The predicate is evaluated again on every check.
                _firmarCommand = _firmarCommand ?? new MvxAsyncCommand(async () => await ExecuteFirmarCommand(), () => CanExecuteFirmarCommand());
                return _firmarCommand;
            }
        }

        /// <summary>
        /// When Firma.Firmar returns null there is nothing to finalize. A FirmaIdentidadException
        /// carries a finalize payload, which the child uses to close the server operation through
        /// the delegate passed to OnFinalizarFirmarError. Any other exception goes to
        /// HandleTalvotixError.
        /// </summary>
        private async Task ExecuteFirmarCommand()
        {
            try
            {
                IsBusy = true;
                var operacionFirmaFinalizar = await Firma.Firmar();
                if (operacionFirmaFinalizar != null)
                    await OnFinalizarFirmarOk(operacionFirmaFinalizar);
            }
            catch (FirmaIdentidadException fex)
            {
                _log.LogDebug("Error firmando " + fex.Message);
                var _tarjetaOperatoriaManager = Mvx.IoCProvider.Resolve<ITarjetasOperatoriaManager>();
                var tarjeta = InputParameter?.ModalidadTarjeta?.Numero;
                // The lambda captures the card number and the exception's payload, so Firma
                // decides whether and when the server-side finalize call runs.
                await Firma.OnFinalizarFirmarError(
                    async () => await _tarjetaOperatoriaManager.FinalizarCambioModalidadPagoV2(tarjeta, fex.OperacionFirmaFinalizar.ToServiceRequest()),
                    this.Title);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
            finally
            {
                // IsBusy is cleared only after OnFinalizarFirmarOk, including its navigation, has
                // finished.
                IsBusy = false;
            }
        }

        private bool CanExecuteFirmarCommand()
        {
            // Requires both that the operation was started (Firma not null) and that the child
            // reports it is ready to sign.
            return Firma != null && Firma.CanExecuteFirmar();
        }

        public IMvxCommand VisualizarClaveFirmaCommand
        {
            get
            {
                visualizarClaveFirmaCommand = visualizarClaveFirmaCommand ?? new MvxCommand(ExecuteVisualizarClaveFirmaCommand);
                return visualizarClaveFirmaCommand;
            }
        }

        private void ExecuteVisualizarClaveFirmaCommand()
        {
            ClaveFirmaVisible = !ClaveFirmaVisible;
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

        /// <summary>
        /// Setters go through SetProperty, so bound views get notified of each toggle.
        /// </summary>
        public bool ClaveFirmaVisible { get => claveFirmaVisible; set => SetProperty(ref claveFirmaVisible, value); }
        public bool ClaveSMSVisible { get => claveSMSVisible; set => SetProperty(ref claveSMSVisible, value); }

        public IMvxAsyncCommand ReenviarSMSCommand
        {
            get
            {
                _reenviarSMSCommand = _reenviarSMSCommand ?? new MvxAsyncCommand(async () => await ExecuteReenviarSMSCommand(), () => CanExecuteReenviarSMSCommand());
                return _reenviarSMSCommand;
            }
        }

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
        /// Always true, so resending the SMS never depends on view-model state.
        /// </summary>
        private bool CanExecuteReenviarSMSCommand()
        {
            return true;
        }

        /// <summary>
        /// Returns false when the user declines. Otherwise it tries to close the server operation
        /// as manually cancelled and then returns the result of closing the wizard presentation.
        /// </summary>
        public override async Task<bool> OnCancelRequested()
        {
            if (await RequestCancelConfirmationFromUser(GetLocalizedSharedText("WizardCancelMessage"), GetLocalizedSharedText("WizardCancelTitle"), GetLocalizedSharedText("WizardCancelYes"), GetLocalizedSharedText("WizardCancelNo")))
            {
                // With no Firma or no operation id, no server operation was opened, so there is
                // nothing to report.
                if (!string.IsNullOrWhiteSpace(Firma?.IdOperacion))
                {
                    try
                    {
                        var firmaFin = new OperacionFirmaFinalizar
                        {
                            ErrorCode = FirmaConstants.ErrorFirmaCanceladaManualmente,
                            OperacionId = Firma.IdOperacion
                        };
                        var tarjetaOperatorioaManager = Mvx.IoCProvider.Resolve<ITarjetasOperatoriaManager>();
                        string? tarjeta = InputParameter?.ModalidadTarjeta?.Numero;
                        await tarjetaOperatorioaManager.FinalizarCambioModalidadPagoV2(tarjeta, firmaFin.ToServiceRequest());
                    }
                    catch
                    {
                    }
                }

                return await _navigationService.ChangePresentation(new CloseWizardPresentationHint(false));
            }

            return false;
        }

        /// <summary>
        /// Returns null. This screen's analytics are sent through the explicit TrackState calls
        /// below.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }

        /// <summary>
        /// Step 3, status "en curso", event 3, tagged with the transaction id and origin from the
        /// wizard's Flat data.
        /// </summary>
        private void CambioModalidadFirmaInicioFlat()
        {
            TrackState(new DataLayerBuilder()
                .WithSubsections("tarjetas", "cambiar modalidad de pago", "3 firma", "", "", "")
                .WithProductType("tarjetas")
                .WithProductName(InputParameter?.ModalidadTarjeta?.Nombre)
                .WithProcessStep("3")
                .WithProcessType("operativa cliente")
                .WithProcessName("cambio modalidad pago")
                .WithProcessStatus("en curso")
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .WithEvent(3, InputParameter?.Flat?.TransactionId)
                .Build());
        }

        /// <summary>
        /// Step 4, status "completado", event 13. It is reached only after a successful finalize
        /// and navigation.
        /// </summary>
        private void CambioModalidadFirmaOkFlat()
        {
            TrackState(new DataLayerBuilder()
                .WithSubsections("tarjetas", "cambiar modalidad de pago", "4 operacion ok", "", "", "")
                .WithProductType("tarjetas")
                .WithProductName(InputParameter?.ModalidadTarjeta?.Nombre)
                .WithProcessStep("4")
                .WithProcessType("operativa cliente")
                .WithProcessName("cambio modalidad pago")
                .WithProcessStatus("completado")
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .WithEvent(13, InputParameter?.Flat?.TransactionId)
                .Build());
        }

        /// <summary>
        /// Error state: the page content type is "error:" plus the error type, and the error
        /// message goes in the fourth subsection. No step or status is set.
        /// </summary>
        private void CambioModalidadErrorFlat(Exception ex)
        {
            TrackState(new DataLayerBuilder()
                .WithPageContentType("error:" + DataLayerBuilder.GetErrorType(ex))
                .WithSubsections("tarjetas", "cambiar modalidad de pago", "error", DataLayerBuilder.GetErrorMessage(ex), "", "")
                .WithProductType("tarjetas")
                .WithProductName(InputParameter?.ModalidadTarjeta?.Nombre)
                .WithProcessType("operativa cliente")
                .WithProcessName("cambio modalidad de pago")
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .Build());
        }
    }
}
