/*
 * Runs the signing step of the TGSS consent wizard. On Initialize it asks IConsentimientosManager
 * to start an operation from the consent it was given, then builds a FirmaIdentidadViewModel from
 * the returned signing URL and hands it this view model's sign and SMS resend commands. When
 * signing ends, the outcome is reported through FinalizacionConsentimientos, and navigation goes
 * to the confirmation or the error screen. responseIniciarFirma is the state these paths share:
 * the success, signing-error and cancel requests all read its IdOperacion, so InicializarOperacion
 * has to complete first. Cancelling asks the user to confirm, reports a manual cancellation only
 * when an operation id exists, and then closes the wizard.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Consentimientos;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.Consentimientos;
using TorteZa.Core.Models;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.Models.Jaltatix.Firma;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class ConsentimientosTGSSFirmaViewModel : BaseReturnableWizardViewModel<ConsentimientosTGSSFirmaViewModelArgs>
    {
        /// <summary>
        /// Returns true here, while the consent-choice step before it returns false.
        /// </summary>
        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar => true;

        /// <summary>
        /// Start response whose IdOperacion goes into every finalize request. It stays null if
        /// Initialize fails before InicioConsentimiento returns.
        /// </summary>
        private InicioConsentimientoResponse responseIniciarFirma;

        public ConsentimientosTGSSFirmaViewModel() : base()
        {

        }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                // Any failure while starting the operation goes to HandleTalvotixError with true,
                // the same flag the other steps pass from Initialize.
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
        /// <summary>
        /// Assigned only after a start response without error, so after an error response it stays
        /// null and CanExecuteFirmarCommand returns false.
        /// </summary>
        public FirmaIdentidadViewModel Firma
        {
            get { return _firma; }
            set { SetProperty(ref _firma, value); }
        }

        private IMvxAsyncCommand _firmarCommand;
        /// <summary>
        /// Created once and cached, and the same instance is handed to Firma, so a sign action in
        /// the signing view runs ExecuteFirmarCommand here.
        /// </summary>
        public IMvxAsyncCommand FirmarCommand => _firmarCommand ?? (_firmarCommand = new MvxAsyncCommand(async () =>
        {
            await ExecuteFirmarCommand();
        }, () => CanExecuteFirmarCommand()));
        private async Task ExecuteFirmarCommand()
        {
            try
            {
                IsBusy = true;

                // A null result from Firmar skips finalization and only clears IsBusy.
                var OperacionFirmaFinalizar = await Firma.Firmar();

                if (OperacionFirmaFinalizar != null)
                {
                    await OnFinalizarFirmarOk(OperacionFirmaFinalizar);
                }                
            }
            catch (FirmaIdentidadException ex)
            {
                // A FirmaIdentidadException carries the failed signing result. Its error code,
                // text, second factor and token are reported against the started operation, in the
                // same request shape OnFinalizarFirmarOk builds.
                var _consentimientosManager = Mvx.IoCProvider.Resolve<IConsentimientosManager>();

                var request = new FinalizarOperacionRequest()
                {
                    ErrorCode = ex.OperacionFirmaFinalizar.ErrorCode,
                    ErrorText = ex.OperacionFirmaFinalizar.ErrorText,
                    OperacionId = responseIniciarFirma.IdOperacion.ToString(),
                    SegundoFactor = ex.OperacionFirmaFinalizar.SegundoFactor,
                    Token = ex.OperacionFirmaFinalizar.FirmaToken
                };

                // The finalize call is passed as a delegate together with Title, so Firma decides
                // whether and when it runs.
                await Firma.OnFinalizarFirmarError(async () =>
                {
                    await _consentimientosManager.FinalizacionConsentimientos(request);
                }, Title);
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
        /// Returns false until InicializarOperacion has assigned Firma, and after that defers to
        /// Firma.CanExecuteFirmar.
        /// </summary>
        private bool CanExecuteFirmarCommand()
        {
            return Firma != null && Firma.CanExecuteFirmar();
        }

        public async Task InicializarOperacion()
        {
            // A missing InputParameter or Consentimiento does not throw: Estado falls back to -1
            // and TipoConsentimiento to 0, cast to the enum.
            InicioConsentimientoRequest IniciarAltaComplejaConsentimientosRequest = new InicioConsentimientoRequest()
            {
                EstadoConsentimiento = InputParameter?.Consentimiento?.Estado ?? -1,
                NombreCreador = App.Usuario.NombreCompleto,
                TipoConsentimiento = (TipoConsentimiento)(InputParameter?.Consentimiento?.TipoConsentimiento ?? 0)
            };


            //Run Action     
            var _consentimientosTgssManager = Mvx.IoCProvider.Resolve<IConsentimientosManager>();

            responseIniciarFirma = await _consentimientosTgssManager.InicioConsentimiento(IniciarAltaComplejaConsentimientosRequest);
                      

            // An error response ends initialization on the error screen, and Firma is never
            // created.
            if (responseIniciarFirma.Error)
            {
                await _navigationService.Navigate<ConsentimientosTGSSErrorViewModel>();

                return;
            }

            // Only Error, Mensaje and UrlFirma are passed on, and Error is always false at this
            // point.
            var operacionFirmaGenerica = new OperacionFirmaIniciar()
            {
                Error = responseIniciarFirma.Error,
                Mensaje = responseIniciarFirma.Mensaje,
                UrlFirma = responseIniciarFirma.UrlFirma
            };

            Firma = FirmaIdentidadViewModel.GetInstance(operacionFirmaGenerica, GetLocalizedText("Continuar"), GetLocalizedText("Firma"));
            // The signing view model receives this class's commands, so signing and SMS resend run
            // the handlers here, which depend on responseIniciarFirma.
            Firma.FirmarCommand = FirmarCommand;
            Firma.ReenviarSMSCommand = ReenviarSMSCommand;
            await Firma.InicializarFirma();
        }      

        /// <summary>
        /// Called by ExecuteFirmarCommand with a non-null signing result. It reports the result for
        /// IdOperacion and then navigates based on the returned EstadoFirma.
        /// </summary>
        public async Task OnFinalizarFirmarOk(OperacionFirmaFinalizar operacionFirmaFinalizar)
        {
            try
            {
                var IniciaFinalizarFirmaRequest = new FinalizarOperacionRequest()
                {
                    ErrorCode = operacionFirmaFinalizar.ErrorCode,
                    ErrorText = operacionFirmaFinalizar.ErrorText,
                    OperacionId = responseIniciarFirma.IdOperacion.ToString(),
                    SegundoFactor = operacionFirmaFinalizar.SegundoFactor,
                    Token = operacionFirmaFinalizar.FirmaToken
                };

                //Run Action
                var _consentimientosManager = Mvx.IoCProvider.Resolve<IConsentimientosManager>();

                var response = await _consentimientosManager.FinalizacionConsentimientos(IniciaFinalizarFirmaRequest);

                // Only the Finalizada state counts as success; any other returned state goes to the
                // error screen.
                if (response.EstadoFirma == EstadoFirmaConsentimiento.Finalizada)
                {
                    //Borramos el fichero del dispositivo para que no quede huella
                    Mvx.IoCProvider.Resolve<IFileService>().DeletePrivateData();

                    // The confirmation screen gets the operation id from the start response, not
                    // from the finalize response.
                    await _navigationService.Navigate<ConsentimientosTGSSConfirmacionViewModel, ConsentimientosTGSSConfirmacionViewModelArgs>(new ConsentimientosTGSSConfirmacionViewModelArgs()
                    {
                        IdOperacion = responseIniciarFirma.IdOperacion
                    });
                    return;
                }
                await _navigationService.Navigate<ConsentimientosTGSSErrorViewModel>();

            }
            catch (Exception ex)
            {
                // Failures are handled here, so they never reach ExecuteFirmarCommand's catch
                // blocks.
                await HandleTalvotixError(ex);
            }
        }

        private IMvxCommand visualizarClaveFirmaCommand;

        public IMvxCommand VisualizarClaveFirmaCommand => visualizarClaveFirmaCommand ?? (visualizarClaveFirmaCommand = new MvxCommand(ExecuteVisualizarClaveFirmaCommand));

        private void ExecuteVisualizarClaveFirmaCommand()
        {
            // Each execution flips the flag, so two taps bring back the previous visibility.
            // ClaveFirmaVisible starts as false.
            ClaveFirmaVisible = !ClaveFirmaVisible;
        }

        private IMvxCommand visualizarClaveSMSCommand;
        public IMvxCommand VisualizarClaveSMSCommand => visualizarClaveSMSCommand ?? (visualizarClaveSMSCommand = new MvxCommand(ExecuteVisualizarClaveSMSCommand));

        private void ExecuteVisualizarClaveSMSCommand()
        {
            // Same toggle for the SMS key, and it is independent of ClaveFirmaVisible.
            ClaveSMSVisible = !ClaveSMSVisible;
        }

        private bool claveFirmaVisible;
        public bool ClaveFirmaVisible
        {
            get => claveFirmaVisible;
            set => SetProperty(ref claveFirmaVisible, value);
        }

        private bool claveSMSVisible;
        public bool ClaveSMSVisible
        {
            get => claveSMSVisible;
            set => SetProperty(ref claveSMSVisible, value);
        }

        #region SMSReenvio
        private IMvxAsyncCommand reenviarSMSCommand;

        public IMvxAsyncCommand ReenviarSMSCommand => reenviarSMSCommand ?? (reenviarSMSCommand = new MvxAsyncCommand(async () => { await ExecuteReenviarSMSCommand(); }));
        /// <summary>
        /// Sets IsBusy and waits 100 ms before asking Firma to resend the SMS. Errors go to
        /// HandleTalvotixError without the true flag.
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
                await HandleTalvotixError(ex);
            }
            finally
            {
                IsBusy = false;
            }
        }
        #endregion

        #region Cancelar
        /// <summary>
        /// Returns false when the user declines. Otherwise it returns whatever ChangePresentation
        /// returns when closing the wizard.
        /// </summary>
        public async override Task<bool> OnCancelRequested()
        {
            var confirmacion = await RequestCancelConfirmationFromUser(GetLocalizedSharedText("WizardCancelMessage"),
                                                                       GetLocalizedSharedText("WizardCancelTitle"),
                                                                       GetLocalizedSharedText("WizardCancelYes"),
                                                                       GetLocalizedSharedText("WizardCancelNo"));

            if (confirmacion)
            {
                // The backend is told only when an operation was started. If there is no start
                // response or its IdOperacion is empty, the wizard just closes.
                if (!string.IsNullOrEmpty(responseIniciarFirma?.IdOperacion))
                {
                    try
                    {
                        var _consentimientosManager = Mvx.IoCProvider.Resolve<IConsentimientosManager>();
                        // Uses the manual-cancel error code and is turned into the service request
                        // by ToServiceRequest, not built by hand as in the sign paths.
                        var operacionFirmaFinalizar = new OperacionFirmaFinalizar()
                        {
                            ErrorCode = FirmaConstants.ErrorFirmaCanceladaManualmente,
                            OperacionId = responseIniciarFirma.IdOperacion,
                        };

                        // Any failure here is swallowed, so closing the wizard does not depend on
                        // the backend accepting the cancellation.
                        await _consentimientosManager.FinalizacionConsentimientos(operacionFirmaFinalizar.ToServiceRequest());
                    }
                    catch
                    {
                        //No cal fer res
                    }
                }

                return await _navigationService.ChangePresentation(new CloseWizardPresentationHint(false));
            }
            return false;
        }

        #endregion
    }

    /// <summary>
    /// The signing step reads Estado and TipoConsentimiento from this consent. A null consent or
    /// null args fall back to the defaults set in InicializarOperacion.
    /// </summary>
    public class ConsentimientosTGSSFirmaViewModelArgs : BaseViewModelArgs
    {
        public Consentimiento Consentimiento { get; set; }
    }
}
