/*
 * Drives the signing step of the account-contracting wizard. Initialize records the step-3
 * analytics event, then asks IContratarCuentaConTuCasaManager to start the operation. On success
 * it builds a FirmaIdentidadViewModel and hands it this screen's sign and resend commands. Signing
 * runs Firma.Firmar and passes its result to FinalizarOperacionAltaCuenta, which decides between
 * the confirmation screen and the error screen. Cancelling or going back asks the user to confirm,
 * closes any started operation as manually cancelled, and returns to the root view.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross.Base;
using MvvmCross.Commands;
using MvvmCross.Logging;
using TorteZa.Core.Managers;
using TorteZa.Core.Services;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaConTuCasa;
using Microsoft.Extensions.Logging;
using TorteZa.Core.Models.Jaltatix.Firma;
using TorteZa.Core.Presenters;

namespace TorteZa.Core.ViewModels
{
    public class ContratarCuentaConTuCasaFirmaViewModel : BaseReturnableWizardViewModel<ContratarCuentaConTuCasaFirmaViewModelArgs>
    {
        
        /// <summary>
        /// Set by InicializarOperacion and read again in OnFinalizarFirmarOk for the confirmation
        /// arguments, so it is null until the start call has returned.
        /// </summary>
        private IniciarAltaCuentaConTuCasaResponse responseIniciarFirma;
        /// <summary>
        /// Created only after a successful start; until then CanExecuteFirmarCommand is false and
        /// FirmarCommand stays disabled.
        /// </summary>
        private FirmaIdentidadViewModel _firma;
        private IMvxAsyncCommand _firmarCommand;
        private IMvxCommand visualizarClaveFirmaCommand;
        private IMvxCommand visualizarClaveSMSCommand;
        private bool claveFirmaVisible;
        private bool claveSMSVisible;
        private IMvxAsyncCommand reenviarSMSCommand;

        protected override bool IsNonReturnableCheckpoint => true; // Final del proceso - no se puede volver atrás

        public override bool UsarAspaParaCancelar => true;

        public ContratarCuentaConTuCasaFirmaViewModel() : base()
        {
            
        }
        /// <summary>
        /// base.Initialize runs before anything else. The analytics call comes before the remote
        /// start, so step 3 is tracked even when the start fails. Any exception goes to
        /// HandleTalvotixError with true, and the finally block clears IsBusy on every path.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                FirmaCuentaConTuCasaFlat();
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
        public FirmaIdentidadViewModel Firma
        {
            get { return _firma; }
            set { SetProperty(ref _firma, value); }
        }

        /// <summary>
        /// Comando para confirmar la firma
        /// </summary>
        public IMvxAsyncCommand FirmarCommand
        {
            get
            {
                // Created once and reused. InicializarOperacion hands this same instance to Firma,
                // so the nested view and this screen share one command and one CanExecute check.
                return _firmarCommand ??
                    (_firmarCommand = new MvxAsyncCommand(async () =>
                    {
                        await ExecuteFirmarCommand();
                    }, () =>
                    {
                        return CanExecuteFirmarCommand();
                    }));
            }
        }
        private async Task ExecuteFirmarCommand()
        {
            try
            {
                IsBusy = true;
                OperacionFirmaFinalizar operacionFirmaFinalizar = await Firma.Firmar();
                // A null result from Firmar ends the command with no navigation; the finally block
                // still clears IsBusy.
                if (operacionFirmaFinalizar != null)
                {
                    await OnFinalizarFirmarOk(operacionFirmaFinalizar);
                }
            }
            catch (FirmaIdentidadException fex)
            {
                // This exception carries its own OperacionFirmaFinalizar. The callback given to
                // OnFinalizarFirmarError closes the operation with it, and the return skips the
                // generic handler; IsBusy is still cleared in finally.
                ErrorCuentaConTuCasaFlat(fex.GetType().ToString(), fex.Message);
                _log.LogDebug("Error firmando " + fex.Message);
                var _contratarManager = Mvx.IoCProvider.Resolve<IContratarCuentaConTuCasaManager>();
                await Firma.OnFinalizarFirmarError(async () =>
                {
                    await _contratarManager.FinalizarOperacionAltaCuenta(fex.OperacionFirmaFinalizar);
                }, Title);
                return;
            }
            catch (Exception e)
            {
                // Other failures, mainly from Firmar, are tracked with the exception type name and
                // message and then passed to the shared error handler. OnFinalizarFirmarOk catches
                // its own errors.
                ErrorCuentaConTuCasaFlat(e.GetType().ToString(), e.Message);
                await HandleTalvotixError(e);
            }
            finally
            {
                IsBusy = false;
            }
        }
        /// <summary>
        /// Stays false while Firma is null, that is before a successful start or after a start that
        /// reported Error.
        /// </summary>
        private bool CanExecuteFirmarCommand()
        {
            return Firma != null && Firma.CanExecuteFirmar();
        }


        public async Task InicializarOperacion()
        {
            // Needs InputParameter to be set. A null response would throw on the next line, and
            // Initialize's catch would handle it.
            responseIniciarFirma = await Mvx.IoCProvider.Resolve<IContratarCuentaConTuCasaManager>().IniciarOperacionAltaCuenta(InputParameter.IdOperacion);

            if (responseIniciarFirma.Error)
            {
                // On a start error Firma is never built, so signing stays disabled behind the
                // error screen.
                await _navigationService.Navigate<ContratarCuentaConTuCasaErrorViewModel>();
            }
            else
            {
                // Copies the start response into the shape FirmaIdentidadViewModel.GetInstance
                // accepts.
                var opInicio = new OperacionFirmaIniciar()
                {
                    Error = responseIniciarFirma.Error,
                    Mensaje = responseIniciarFirma.Mensaje,
                    UrlFirma = responseIniciarFirma.UrlFirma,
                    IdOperacion = responseIniciarFirma.IdOperacion,
                };
                Firma = FirmaIdentidadViewModel.GetInstance(opInicio, GetLocalizedText("Continuar"),
                    GetLocalizedText("Firma"));
                // Both commands are attached before InicializarFirma runs, so the nested view has
                // them from its first use.
                Firma.FirmarCommand = FirmarCommand;
                Firma.ReenviarSMSCommand = ReenviarSMSCommand;
                await Firma.InicializarFirma();
            }
        }

        public async Task OnFinalizarFirmarOk(OperacionFirmaFinalizar operacionFirmaFinalizar)
        {
            try
            {
                FinalizarAltaCuentaConTuCasaResponse finalizarAltaCuentaConTuCasaResponse = await Mvx.IoCProvider.Resolve<IContratarCuentaConTuCasaManager>().FinalizarOperacionAltaCuenta(operacionFirmaFinalizar);
                // Only Aceptada leads to confirmation. Any other EstadoFirma is tracked by its
                // name with RejectedMessage and sends the user to the error screen.
                if (finalizarAltaCuentaConTuCasaResponse.EstadoFirma == EstadoFirmaAltaCuentaConTuCasa.Aceptada)
                {
                    // Private data is deleted before leaving for the confirmation screen. The
                    // IdOperacion passed on comes from the start response, not from the finalize
                    // result.
                    Mvx.IoCProvider.Resolve<IFileService>().DeletePrivateData();
                    ContratarCuentaConTuCasaConfirmacionViewModelArgs inputParameter = new ContratarCuentaConTuCasaConfirmacionViewModelArgs
                    {
                        IdOperacion = responseIniciarFirma.IdOperacion,
                        Flat = InputParameter?.Flat
                    };
                    await _navigationService.Navigate<ContratarCuentaConTuCasaConfirmacionViewModel, ContratarCuentaConTuCasaConfirmacionViewModelArgs>(inputParameter);
                }
                else
                {
                    ErrorCuentaConTuCasaFlat(finalizarAltaCuentaConTuCasaResponse.EstadoFirma.ToString(), finalizarAltaCuentaConTuCasaResponse.RejectedMessage);
                    await _navigationService.Navigate<ContratarCuentaConTuCasaErrorViewModel>();
                }
            }
            catch (System.Exception e)
            {
                // Covers failures of the finalize call and of either navigation. Both are tracked
                // the same way as signing errors.
                ErrorCuentaConTuCasaFlat(e.GetType().ToString(), e.Message);
                await HandleTalvotixError(e);
            }
        }
        public IMvxCommand VisualizarClaveFirmaCommand
        {
            get
            {
                return visualizarClaveFirmaCommand ??
                    (visualizarClaveFirmaCommand = new MvxCommand(ExecuteVisualizarClaveFirmaCommand));
            }
        }
        private void ExecuteVisualizarClaveFirmaCommand()
        {
            // Each run flips the flag, so two taps return it to its starting value. SetProperty
            // notifies the bound view.
            ClaveFirmaVisible = !ClaveFirmaVisible;
        }
        public IMvxCommand VisualizarClaveSMSCommand
        {
            get
            {
                return visualizarClaveSMSCommand ??
                    (visualizarClaveSMSCommand = new MvxCommand(ExecuteVisualizarClaveSMSCommand));
            }
        }
        private void ExecuteVisualizarClaveSMSCommand()
        {
            ClaveSMSVisible = !ClaveSMSVisible;
        }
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
        public IMvxAsyncCommand ReenviarSMSCommand
        {
            get
            {
                return reenviarSMSCommand ??
                    (reenviarSMSCommand = new MvxAsyncCommand(async () =>
                    {
                        await ExecuteReenviarSMSCommand();
                    }));
            }
        }
        /// <summary>
        /// Has no CanExecute. If Firma is still null, the call throws and the catch passes the
        /// error to HandleTalvotixError. IsBusy is set before the 100 ms wait and cleared in
        /// finally.
        /// </summary>
        private async Task ExecuteReenviarSMSCommand()
        {
            try
            {
                IsBusy = true;
                await Task.Delay(100);
                await Firma.ReenviarSMS();
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
            finally
            {
                IsBusy = false;
            }
        }

        public override Dictionary<string, string> GenerarDataLayer()
        {
            // Returns null; this screen sends its analytics through FirmaCuentaConTuCasaFlat and
            // ErrorCuentaConTuCasaFlat instead.
            return null;
        }

        private void FirmaCuentaConTuCasaFlat()
        {
            // Step 3 with status "en curso" and event 3. The null-conditional reads mean a missing
            // Flat gives null transaction, term and origin values instead of throwing.
            var dictionaryCuentaConTuCasa = new AdobeAnalyticsService.DataLayerBuilder()
                .WithSubsections("cuentas", "contratacion cuenta con tu casa", "3 firma", "", "", "")
                .WithProductName("cuenta con tu casa").WithProductType("cuentas").WithProductCode("")
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .WithProcessStep("3")
                .WithProcessType("contratacion")
                .WithProcessName("contratacion cuenta con tu casa")
                .WithProcessStatus("en curso")
                .WithProcessTerm(InputParameter?.Flat?.ProcessTerm)
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .WithEvent(3, InputParameter?.Flat?.TransactionId)
                .Build();

            TrackState(dictionaryCuentaConTuCasa);
        }
        private void ErrorCuentaConTuCasaFlat(string tipo, string mensaje)
        {
            // tipo becomes the page content type and mensaje the fourth subsection. Unlike the
            // step tracker, no step, status or event is set.
            var dictionaryCuentaConTuCasa = new AdobeAnalyticsService.DataLayerBuilder()
                .WithPageContentType(tipo)
                .WithSubsections("cuentas", "contratacion cuenta con tu casa", "error", mensaje, "", "")
                .WithProductName("cuenta con tu casa").WithProductType("cuentas").WithProductCode("")
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .WithProcessType("contratacion").WithProcessName("contratacion cuenta con tu casa")
                .WithProcessTerm(InputParameter?.Flat?.ProcessTerm)
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .Build();

            TrackState(dictionaryCuentaConTuCasa);

        }

        public override async Task<bool> OnCancelRequested()
        {
            // If the user declines, the method returns false and the operation is left untouched.
            if (await RequestCancelConfirmationFromUser(
                GetLocalizedSharedText("WizardCancelMessage"),
                GetLocalizedSharedText("WizardCancelTitle"),
                GetLocalizedSharedText("WizardCancelYes"),
                GetLocalizedSharedText("WizardCancelNo")))
            {
                // Finalizar la operación en estado cancelado si existe
                if (!string.IsNullOrWhiteSpace(Firma?.IdOperacion))
                {
                    try
                    {
                        // Firma.IdOperacion is non-blank only after a successful start, so a
                        // failed start is never closed here. ErrorFirmaCanceladaManualmente marks
                        // the close as a user cancellation.
                        var opFin = new OperacionFirmaFinalizar()
                        {
                            ErrorCode = FirmaConstants.ErrorFirmaCanceladaManualmente,
                            OperacionId = Firma.IdOperacion
                        };
                        await Mvx.IoCProvider.Resolve<IContratarCuentaConTuCasaManager>()
                            .FinalizarOperacionAltaCuenta(opFin);
                    }
                    catch
                    {
                        // Ignorar errores al cancelar en esta fase
                    }
                }

                // The result of the presentation change becomes this method's result, which
                // OnBackNavigation also returns.
                return await _navigationService.ChangePresentation(new RootViewPresentationHint(true));
            }
            return false;
        }

        public override Task OnBackNavigation()
        {
            return OnCancelRequested(); // No hay navegación atrás, solo cancelación
        }
    }
}
