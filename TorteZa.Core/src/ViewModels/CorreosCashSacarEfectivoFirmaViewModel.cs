/*
 * Runs the signing step of a Correos Cash cash withdrawal and finishes the operation as home
 * delivery or office pickup. Initialize picks the delivery mode from the form and calls the
 * matching ICorreosCashManager start method. If that start call reports an error, the user goes to
 * the error screen; otherwise a FirmaIdentidadViewModel is built and wired to this view model's
 * sign and resend commands. A finished signature goes to the matching finalize method. Success
 * clears cached Correos Cash parameters, opens the confirmation screen and records an audit event;
 * rejection opens the error screen. The responseIniciar and EsEnvioDomicilio fields are set during
 * Initialize and read by every later step, so signing, error reporting and cancellation all depend
 * on Initialize having run first.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Auditoria;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CorreosCash;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CorreosCash.Response;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using TorteZa.Core.Models.Jaltatix;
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

namespace TorteZa.Core.ViewModels
{
    public class CorreosCashSacarEfectivoFirmaViewModel : BaseReturnableWizardViewModel<CorreosCashSacarEfectivoFirmaViewModelArgs>
    {
        /// <summary>
        /// Start response saved by InicializarOperacion. Its IdOperacion becomes the OperacionId of
        /// the finalize request on both the success and the signing-error paths. It stays null
        /// until the start call returns.
        /// </summary>
        IniciarOperacionResponse responseIniciar;
        /// <summary>
        /// Set once in Initialize. It chooses the home or office manager methods, the error-screen
        /// argument, the audit event and the tracked process term everywhere below.
        /// </summary>
        private bool EsEnvioDomicilio;

        /// <summary>
        /// Because this is true, OnBackNavigation always goes through the confirm-and-close-wizard
        /// path instead of closing only this step.
        /// </summary>
        protected override bool IsNonReturnableCheckpoint
        {
            get { return true; }
        }

        public override bool UsarAspaParaCancelar => true;

        public CorreosCashSacarEfectivoFirmaViewModel()
            : base()
        {
        }

        /// <summary>
        /// The mode must be set before InicializarOperacion, which reads it. A failure here is
        /// handled with navigateBack: true, so the user leaves the step; the signing and resend
        /// handlers keep the user on the screen instead.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = InputParameter?.Title ?? GetLocalizedText("Title");

                // A null form or any other TipoEnvio value counts as office pickup.
                EsEnvioDomicilio = InputParameter?.Formulario?.TipoEnvio == TipoOrden.EnviarDomicilioEfectivoCorreosCash;

                await InicializarOperacion();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, navigateBack: true, nombreOperacion: "Client Operation");
            }
            finally
            {
                IsBusy = false;
            }

        }

        #region Firma
        /// <summary>
        /// Signing component. It is created only when the start response has no error, so it stays
        /// null on the error path and CanExecuteFirmarCommand then returns false.
        /// </summary>
        private FirmaIdentidadViewModel _firma;

        public FirmaIdentidadViewModel Firma
        {
            get => _firma;
            set => SetProperty(ref _firma, value);
        }

        private IMvxAsyncCommand _firmarCommand;

        /// <summary>
        /// Created lazily, once. The same instance is handed to Firma in InicializarOperacion, so
        /// the component's sign button runs ExecuteFirmarCommand here.
        /// </summary>
        public IMvxAsyncCommand FirmarCommand => _firmarCommand ?? (_firmarCommand = new MvxAsyncCommand(
             async () =>
             {
                 await ExecuteFirmarCommand();
             },
             CanExecuteFirmarCommand));

        /// <summary>
        /// Firma.Firmar supplies the signing result, and a non-null result is finalized through
        /// OnFinalizarFirmarOk. A FirmaIdentidadException carries its own OperacionFirmaFinalizar
        /// (error code, text, second factor and token). That data is sent to the mode's finalize
        /// method and then tracked as an error. Any other exception is handled without navigating
        /// back.
        /// </summary>
        private async Task ExecuteFirmarCommand()
        {
            try
            {
                IsBusy = true;
                OperacionFirmaFinalizar operacionFirmaFinalizar = await Firma.Firmar();

                // A null result finalizes nothing; the user stays on the signing screen.
                if (operacionFirmaFinalizar != null)
                {
                    await OnFinalizarFirmarOk(operacionFirmaFinalizar);
                }
            }
            catch (FirmaIdentidadException fex)
            {
                _log.LogDebug("Error firmando " + fex.Message);
                ICorreosCashManager _operativassMetasManager = Mvx.IoCProvider.Resolve<ICorreosCashManager>();
                // Same request shape as the success path, but filled from the exception's data, so
                // the back end learns how the signature failed.
                FinalizarOperacionRequest request = new FinalizarOperacionRequest
                {
                    ErrorCode = fex.OperacionFirmaFinalizar.ErrorCode,
                    ErrorText = fex.OperacionFirmaFinalizar.ErrorText,
                    OperacionId = responseIniciar.IdOperacion.ToString(),
                    SegundoFactor = fex.OperacionFirmaFinalizar.SegundoFactor,
                    Token = fex.OperacionFirmaFinalizar.FirmaToken
                };

                // The manager call is passed as a delegate, so Firma.OnFinalizarFirmarError
                // decides when to invoke it. Error tracking runs only after that call has
                // completed without throwing.
                if (EsEnvioDomicilio)
                {
                    await Firma.OnFinalizarFirmarError(async () => { await _operativassMetasManager.ConfirmarEnvioDomicilioFinalizarFirma(request); }, Title);
                    RegistrarFirmaErrorDomicilioSacarEfectivoFlat(fex);
                }
                else
                {
                    await Firma.OnFinalizarFirmarError(async () => { await _operativassMetasManager.ConfirmarEnvioOficinaFinalizarFirma(request); }, Title);
                    RegistrarFirmaErrorOficinaSacarEfectivoFlat(fex);
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, navigateBack: false, nombreOperacion: "Client Operation");
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Delegates to the component, so the command stays disabled while Firma is null.
        /// </summary>
        private bool CanExecuteFirmarCommand()
        {
            return Firma != null && Firma.CanExecuteFirmar();
        }

        /// <summary>
        /// Both branches send the IdOperacion from the previous step's IniciarEnviarResponse; a
        /// missing form or response sends a null id. Only the request type and the manager method
        /// differ between home delivery and office pickup.
        /// </summary>
        public async Task InicializarOperacion()
        {
            if (EsEnvioDomicilio)
            {
                IniciarFirmaEnvioDomicilioCorreosCashRequest iniciarFirmaEnvioDomicilioCorreosCashRequest = new IniciarFirmaEnvioDomicilioCorreosCashRequest()
                {
                    IdOperacionCorreos = InputParameter?.Formulario?.IniciarEnviarResponse?.IdOperacion,
                };

                IniciarOperacionResponse response = await Mvx.IoCProvider.Resolve<ICorreosCashManager>().ConfirmarEnvioDomicilioIniciarFirma(iniciarFirmaEnvioDomicilioCorreosCashRequest);
                responseIniciar = response;
            }
            else
            {
                IniciarFirmaEnvioOficinaCorreosCashRequest iniciarFirmaEnvioOficinaCorreosCashRequest = new IniciarFirmaEnvioOficinaCorreosCashRequest()
                {
                    IdOperacionCorreos = InputParameter?.Formulario?.IniciarEnviarResponse?.IdOperacion
                };
                IniciarOperacionResponse response = await Mvx.IoCProvider.Resolve<ICorreosCashManager>().ConfirmarEnvioOficinaIniciarFirma(iniciarFirmaEnvioOficinaCorreosCashRequest);
                responseIniciar = response;
            }

            // On a start error the user is sent to the error screen with the mode flag, and no
            // signing component is built.
            if (responseIniciar.Error)
            {
                CorreosCashSacarEfectivoErrorViewModelArgs input = new CorreosCashSacarEfectivoErrorViewModelArgs()
                {
                    EsEnvioDomicilio = EsEnvioDomicilio,
                };
                await _navigationService.Navigate<CorreosCashSacarEfectivoErrorViewModel, CorreosCashSacarEfectivoErrorViewModelArgs>(input);
            }
            else
            {
                // Error is always false on this branch; only the message and signing URL carry
                // information.
                OperacionFirmaIniciar operacionFirmaIniciar = new OperacionFirmaIniciar()
                {
                    Error = responseIniciar.Error,
                    Mensaje = responseIniciar.Mensaje,
                    UrlFirma = responseIniciar.UrlFirma
                };

                // Builds the signing component from the start response, labelled with the
                // localized continue and signature texts.
                Firma = FirmaIdentidadViewModel.GetInstance(operacionFirmaIniciar, textoFirmar: GetLocalizedText("Continuar"), titulo: GetLocalizedText("Firma"));

                // Both commands are attached before InicializarFirma runs, so the component's
                // buttons route back to this view model from the start.
                Firma.FirmarCommand = FirmarCommand;
                Firma.ReenviarSMSCommand = ReenviarSMSCommand;

                await Firma.InicializarFirma();
            }
        }

        /// <summary>
        /// Success means the finalize response is non-null and not Rejected. Any exception goes to
        /// HandleTalvotixError without navigating back. IsBusy is also cleared here, since this
        /// method can be called on its own.
        /// </summary>
        public async Task OnFinalizarFirmarOk(OperacionFirmaFinalizar operacionFirmaFinalizar)
        {
            try
            {
                ICorreosCashManager _operativassMetasManager = Mvx.IoCProvider.Resolve<ICorreosCashManager>();

                FinalizarOperacionRequest request = new FinalizarOperacionRequest
                {
                    ErrorCode = operacionFirmaFinalizar.ErrorCode,
                    ErrorText = operacionFirmaFinalizar.ErrorText,
                    OperacionId = responseIniciar.IdOperacion.ToString(),
                    SegundoFactor = operacionFirmaFinalizar.SegundoFactor,
                    Token = operacionFirmaFinalizar.FirmaToken
                };

                bool success;  

                if (EsEnvioDomicilio)
                {
                    FinalizarFirmaEnvioDomicilioCorreosCashResponse response = await _operativassMetasManager.ConfirmarEnvioDomicilioFinalizarFirma(request);
                    success = response != null && !response.Rejected;
                    
                }
                else
                {
                    FinalizarFirmaEnvioOficinaCorreosCashResponse response = await _operativassMetasManager.ConfirmarEnvioOficinaFinalizarFirma(request);
                    success = response != null && !response.Rejected;

                    // Only the office branch records a locator. It is written onto the form passed
                    // on to the confirmation screen; a null response leaves it null.
                    InputParameter.Formulario.Localizador = response?.LocalizadorCorreos;
                }

                if (success)
                {
                    // Limpiamos la caché de Correos Cash
                    ICacheService _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
                    // The cache is cleared only on success, so a rejected or failed signature
                    // keeps the cached send and deposit parameters.
                    await _cacheService.ClearPrivateData("correoscash_parametros_envio.txt");
                    await _cacheService.ClearPrivateData("correoscash_parametros_ingreso.txt");

                    CorreosCashSacarEfectivoConfirmacionViewModelArgs input = new CorreosCashSacarEfectivoConfirmacionViewModelArgs()
                    {
                        Formulario = InputParameter?.Formulario,
                        Flat = InputParameter?.Flat
                    };
                    await _navigationService.Navigate<CorreosCashSacarEfectivoConfirmacionViewModel, CorreosCashSacarEfectivoConfirmacionViewModelArgs>(input);
                    // The audit event is recorded after the confirmation navigation has been
                    // awaited, and only on success.
                    RegistrarEventoAuditoria();
                }
                else
                {
                    CorreosCashSacarEfectivoErrorViewModelArgs input = new CorreosCashSacarEfectivoErrorViewModelArgs()
                    {
                        EsEnvioDomicilio = EsEnvioDomicilio
                    };
                    await _navigationService.Navigate<CorreosCashSacarEfectivoErrorViewModel, CorreosCashSacarEfectivoErrorViewModelArgs>(input);
                }

            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, navigateBack: false, nombreOperacion: "Client Operation");
            }
            finally
            {
                IsBusy = false;
            }
        }
        #endregion Firma

        #region Visualizar Firma
        private IMvxCommand visualizarClaveFirmaCommand;

        /// <summary>
        /// Toggles whether the signature key is shown. The view binds to ClaveFirmaVisible, and
        /// each call flips the current value.
        /// </summary>
        public IMvxCommand VisualizarClaveFirmaCommand => visualizarClaveFirmaCommand ?? (visualizarClaveFirmaCommand = new MvxCommand(ExecuteVisualizarClaveFirmaCommand));

        private void ExecuteVisualizarClaveFirmaCommand()
        {
            ClaveFirmaVisible = !ClaveFirmaVisible;
        }
        #endregion Visualizar Firma

        #region Visualizar SMS
        private IMvxCommand visualizarClaveSMSCommand;

        /// <summary>
        /// Same toggle for the SMS code, bound to ClaveSMSVisible.
        /// </summary>
        public IMvxCommand VisualizarClaveSMSCommand => visualizarClaveSMSCommand ?? (visualizarClaveSMSCommand = new MvxCommand(ExecuteVisualizarClaveSMSCommand));

        private void ExecuteVisualizarClaveSMSCommand()
        {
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
        #endregion Visualizar SMS

        #region ReenviarSMS
        private IMvxAsyncCommand _reenviarSMSCommand;

        /// <summary>
        /// Created once and handed to Firma. CanExecuteReenviarSMSCommand always returns true, so
        /// resending is never disabled from here.
        /// </summary>
        public IMvxAsyncCommand ReenviarSMSCommand => _reenviarSMSCommand ?? (_reenviarSMSCommand = new MvxAsyncCommand(
             async () =>
             {
                 await ExecuteReenviarSMSCommand();
             },
             CanExecuteReenviarSMSCommand));

        /// <summary>
        /// Sets IsBusy, waits 100 ms, then asks the component to resend the SMS. Errors are handled
        /// without leaving the screen.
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
                await HandleTalvotixError(ex, navigateBack: false, nombreOperacion: "Client Operation");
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
        #endregion

        #region Backward Navigation

        /// <summary>
        /// With IsNonReturnableCheckpoint fixed at true, the else branch is never taken in this
        /// class.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            if (IsNonReturnableCheckpoint)
            {
                // Si el wizard no tiene capacidad de paso atrás, aseguramos que se cancele correctamente y se notifique evento de cancelación
                await OnCancelRequested();
            }
            else
            {
                await NotificarCancelacionFirma();
                await _navigationService.Close(this);
            }
        }

        /// <summary>
        /// Asks the user to confirm with shared localized texts. On yes, the pending signature is
        /// reported as cancelled and the whole wizard is closed without animation, returning the
        /// presentation change's result. On no, it returns false and the user stays.
        /// </summary>
        public override async Task<bool> OnCancelRequested()
        {
            if (await RequestCancelConfirmationFromUser(GetLocalizedSharedText("WizardCancelMessage"), title: GetLocalizedSharedText("WizardCancelTitle"),
                okText: GetLocalizedSharedText("WizardCancelYes"), cancelText: GetLocalizedSharedText("WizardCancelNo")))
            {
                await NotificarCancelacionFirma();
                return await _navigationService.ChangePresentation(new CloseWizardPresentationHint(animated: false));
            }

            return false;
        }

        /// <summary>
        /// Runs only when Firma exists and has a non-blank IdOperacion, so nothing is sent if
        /// signing was never started. It uses the component's own operation id, not
        /// responseIniciar, and reports the manual-cancel error code to the mode's finalize method.
        /// </summary>
        private async Task NotificarCancelacionFirma()
        {
            if (!string.IsNullOrWhiteSpace(Firma?.IdOperacion))
            {
                try
                {
                    OperacionFirmaFinalizar operacionFirmaFinalizar = new OperacionFirmaFinalizar
                    {
                        ErrorCode = FirmaConstants.ErrorFirmaCanceladaManualmente,
                        OperacionId = Firma.IdOperacion,
                    };

                    ICorreosCashManager _operativassMetasManager = Mvx.IoCProvider.Resolve<ICorreosCashManager>();

                    if (EsEnvioDomicilio)
                    {
                        await _operativassMetasManager.ConfirmarEnvioDomicilioFinalizarFirma(operacionFirmaFinalizar.ToServiceRequest());
                    }
                    else
                    {
                        await _operativassMetasManager.ConfirmarEnvioOficinaFinalizarFirma(operacionFirmaFinalizar.ToServiceRequest());
                    }
                }
                catch
                {
                    // Si falla notificar la cancelación no podemos hacer nada más - se cancela aunque no se notifique.
                }
            }
        }

        #endregion Backward Navigation

        /// <summary>
        /// The full name is split into two audit fields of up to 40 characters each; e.g. a
        /// 95-character name gives characters 0-39 and 40-79, and the rest is dropped. Names of 40
        /// or fewer go whole into the first field and leave the second empty.
        /// </summary>
        private void RegistrarEventoAuditoria()
        {
            // The name is read from the global user; see the summary above for how it is split
            // across the two audit fields.
            IEventoManager _eventoManager = Mvx.IoCProvider.Resolve<IEventoManager>();

            var nombreCompleto = App.Usuario.NombreCompleto;
            string datoAmpliadoNegocio1 = nombreCompleto;
            string datoAmpliadoNegocio2 = string.Empty;

            if (App.Usuario.NombreCompleto.Length > 40)
            {
                datoAmpliadoNegocio1 = nombreCompleto.Substring(0, 40);
                datoAmpliadoNegocio2 = nombreCompleto.Substring(40, nombreCompleto.Length - 40);
                if (datoAmpliadoNegocio2.Length > 40)
                {
                    datoAmpliadoNegocio2 = datoAmpliadoNegocio2.Substring(0, 40);
                }
            }

            // The commission is converted to double and wrapped in an AmountViewModel with the
            // euro symbol, then its value is formatted with two decimals into Cuenta2. For
            // example, a commission of 1.5 gives "1.50" under a culture that uses a point as the
            // decimal separator. A null commission or amount converts to 0.
            CrearEventoAuditoriaRequest parametros = new CrearEventoAuditoriaRequest
            {
                Cuenta1 = InputParameter?.Formulario?.Cuenta,
                Cuenta2 = new AmountViewModel(Convert.ToDouble(InputParameter?.Formulario?.IniciarEnviarResponse?.ComisionOperacion), "€").AmountValue.ToString("N2"),
                Importe = Convert.ToDecimal(InputParameter?.Formulario?.Importe.AmountValue),
                DatoAmpliadoNegocio1 = datoAmpliadoNegocio1,
                DatoAmpliadoNegocio2 = datoAmpliadoNegocio2
            };

            // The event type depends on the mode. The registration task is not awaited, so audit
            // failures do not delay or block the confirmation flow.
            if (EsEnvioDomicilio)
            {
                _eventoManager.RegistrarEvento(EventoAuditoriaEnum.CorreosCashSacarADomicilioFirma, parametros).LogExceptions();
            }
            else
            {
                _eventoManager.RegistrarEvento(EventoAuditoriaEnum.CorreosCashSacarEnCorreosFirma, parametros).LogExceptions();
            }
        }

        /// <summary>
        /// Returns null for this screen; its tracking is done only by the TrackState calls in the
        /// signing-error handlers below.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }

        /// <summary>
        /// Tracks an office-pickup signing error. A repeated operation adds "repetir operacion"
        /// before "error", which shifts the error message one slot later. Both subsection lists
        /// have six entries, padded with empty strings. The error type and message come from the
        /// exception, and the product and transaction fields come from the incoming Flat data.
        /// </summary>
        private void RegistrarFirmaErrorOficinaSacarEfectivoFlat(FirmaIdentidadException fex)
        {
            if (InputParameter != null && InputParameter.Formulario != null && InputParameter.Formulario.EsRepeticion)
            {
                TrackState(new DataLayerBuilder()
                     .WithPageContentType("error:" + DataLayerBuilder.GetErrorType(fex))
                     .WithSubsections(
                         "cuentas",
                         "correos cash",
                         "repetir operacion",
                         "error",
                         DataLayerBuilder.GetErrorMessage(fex),
                         "")
                     .WithProductType("cuentas")
                     .WithProcessType("operativa cliente")
                     .WithProcessName("retirada efectivo")
                     .WithProcessTerm("retirada efectivo oficina")
                     .WithProductName(this.InputParameter?.Flat?.ProductName)
                     .WithProcessQuantity(this.InputParameter?.Flat?.ProcessQuantity)
                     .WithProcessOrigin(this.InputParameter?.Flat?.ProcessOrigin)
                     .WithTransactionID(this.InputParameter?.Flat?.TransactionId)
                     .Build());
            }
            else
            {
                TrackState(new DataLayerBuilder()
                         .WithPageContentType("error:" + DataLayerBuilder.GetErrorType(fex))
                         .WithSubsections(
                             "cuentas",
                             "correos cash",
                             "error",
                             DataLayerBuilder.GetErrorMessage(fex),
                             "",
                             "")
                         .WithProductType("cuentas")
                         .WithProcessType("operativa cliente")
                         .WithProcessName("retirada efectivo")
                         .WithProcessTerm("retirada efectivo oficina")
                         .WithProductName(this.InputParameter?.Flat?.ProductName)
                         .WithProcessQuantity(this.InputParameter?.Flat?.ProcessQuantity)
                         .WithProcessOrigin(this.InputParameter?.Flat?.ProcessOrigin)
                         .WithTransactionID(this.InputParameter?.Flat?.TransactionId)
                         .Build());
            }
        }

        /// <summary>
        /// Same tracking for home delivery, using the same repeat-versus-new subsection logic; only
        /// the process term differs.
        /// </summary>
        private void RegistrarFirmaErrorDomicilioSacarEfectivoFlat(FirmaIdentidadException fex)
        {
            if (InputParameter != null && InputParameter.Formulario != null && InputParameter.Formulario.EsRepeticion)
            {
                TrackState(new DataLayerBuilder()
                     .WithPageContentType("error:" + DataLayerBuilder.GetErrorType(fex))
                     .WithSubsections(
                         "cuentas",
                         "correos cash",
                         "repetir operacion",
                         "error",
                         DataLayerBuilder.GetErrorMessage(fex),
                         "")
                     .WithProductType("cuentas")
                     .WithProcessType("operativa cliente")
                     .WithProcessName("retirada efectivo")
                     .WithProcessTerm("retirada efectivo domicilio")
                     .WithProductName(this.InputParameter?.Flat?.ProductName)
                     .WithProcessQuantity(this.InputParameter?.Flat?.ProcessQuantity)
                     .WithProcessOrigin(this.InputParameter?.Flat?.ProcessOrigin)
                     .WithTransactionID(this.InputParameter?.Flat?.TransactionId)
                     .Build());
            }
            else
            {
                TrackState(new DataLayerBuilder()
                         .WithPageContentType("error:" + DataLayerBuilder.GetErrorType(fex))
                         .WithSubsections(
                             "cuentas",
                             "correos cash",
                             "error",
                             DataLayerBuilder.GetErrorMessage(fex),
                             "",
                             "")
                         .WithProductType("cuentas")
                         .WithProcessType("operativa cliente")
                         .WithProcessName("retirada efectivo")
                         .WithProcessTerm("retirada efectivo domicilio")
                         .WithProductName(this.InputParameter?.Flat?.ProductName)
                         .WithProcessQuantity(this.InputParameter?.Flat?.ProcessQuantity)
                         .WithProcessOrigin(this.InputParameter?.Flat?.ProcessOrigin)
                         .WithTransactionID(this.InputParameter?.Flat?.TransactionId)
                         .Build());
            }
        }
    }
}
