/*
 * Runs the signing step of sending a Bizum payment. Initialize calls InicializarOperacion, which
 * starts the operation on the backend, keeps the response in responseIniciar and builds the
 * FirmaIdentidadViewModel that the view binds to. When the user signs, ExecuteFirmarCommand either
 * finalizes the operation through OnFinalizarFirmarOk or, on a signing failure, reports it to the
 * backend. After a successful finalize, the code saves frequent contacts, uploads the optional
 * photo and message for each beneficiary, marks each recipient's result and opens the confirmation
 * screen. Both finalize paths read responseIniciar, so the operation must have been started before
 * the user signs.
 */
using TorteZa.Core.JaltatixManagers.BizumComun;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models.Jaltatix;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using TorteZa.Core.Models;
using MvvmCross.ViewModels;
using TorteZa.Core.Presenters;
using TorteZa.Core.Models.Jaltatix.Firma;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.ContactosFrecuentes;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.BizumEntrePersonas;
using TorteZa.Core.ViewModels.Bizum.Parcial;
using Microsoft.Extensions.Logging;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Wizard step that reads its data from InputParameter, of type BizumEnviarFirmaViewModelArgs,
    /// and from App.Usuario.PerfilBizum.
    /// </summary>
    public class BizumEnviarFirmaViewModel : BaseReturnableWizardViewModel<BizumEnviarFirmaViewModelArgs>
    {
        /// <summary>
        /// Assigned in InicializarOperacion from the start call. Its IdOperacion becomes
        /// OperacionId in both finalize requests, and it is also passed to the confirmation screen.
        /// </summary>
        Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.IniciarOperacionResponse responseIniciar = null;

        /// <summary>
        /// Stays null until the operation starts without error, so until then FirmarCommand cannot
        /// execute.
        /// </summary>
        FirmaIdentidadViewModel _firma;

        /// <summary>
        /// Created on first access and cached, so the same instance is handed to Firma and bound by
        /// the view.
        /// </summary>
        IMvxAsyncCommand _firmarCommand;

        IMvxCommand visualizarClaveFirmaCommand;
        IMvxCommand visualizarClaveSMSCommand;

        /// <summary>
        /// These back ClaveFirmaVisible and ClaveSMSVisible, which the two visualizar commands
        /// flip.
        /// </summary>
        bool claveFirmaVisible;
        bool claveSMSVisible;

        IMvxAsyncCommand reenviarSMSCommand;

        IMvxAsyncCommand _CancelarCommand;
        protected override bool IsNonReturnableCheckpoint => true;
        public override bool UsarAspaParaCancelar => true;


        public BizumEnviarFirmaViewModel() { }
        #region Overrides

        /// <summary>
        /// Errors raised while starting the operation are routed to HandleTalvotixError with true,
        /// unlike the command handlers.
        /// </summary>
        public override async Task Initialize()
        {
            // The base initialization runs before the busy flag and title are set.
            await base.Initialize();

            try
            {
                // The finally block clears IsBusy even when the start call throws or navigates to
                // the error screen.
                IsBusy = true;

                Title = GetLocalizedText("Title");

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
        #endregion

        #region Properties
        public FirmaIdentidadViewModel Firma
        {
            get { return _firma; }
            set { SetProperty(ref _firma, value); }
        }

        public IMvxAsyncCommand FirmarCommand
        {
            get
            {
                // The can-execute delegate reads Firma each time it is evaluated, so the command
                // stays disabled until InicializarOperacion has assigned Firma.
                return _firmarCommand = _firmarCommand ?? new MvxAsyncCommand(
                    async () => await ExecuteFirmarCommand(),
                    () => CanExecuteFirmarCommand());
            }
        }
        /// <summary>
        /// There are three outcomes. If Firmar returns a result, it is finalized as a success. A
        /// null result ends the method without any backend call. A FirmaIdentidadException carries
        /// the failed signature data, which is sent to the backend as a finalize request through
        /// Firma.OnFinalizarFirmarError.
        /// </summary>
        async Task ExecuteFirmarCommand()
        {
            try
            {
                IsBusy = true;

                var operacionFirmaFinalizar = await Firma.Firmar();

                // A null result means nothing is finalized and the user stays on this screen.
                if (operacionFirmaFinalizar is not null)
                {
                    await OnFinalizarFirmarOk(operacionFirmaFinalizar);
                }
            }
            catch (FirmaIdentidadException ex)
            {
                _log.LogDebug("Error firmando " + ex.Message);
                var _bizumManager = Mvx.IoCProvider.Resolve<IBizumEntreParticularesManager>();
                // Built the same way as the request in OnFinalizarFirmarOk, but from the
                // exception's OperacionFirmaFinalizar. The OperacionId comes from responseIniciar.
                var request = new FinalizarOperacionRequest
                {
                    ErrorCode = ex.OperacionFirmaFinalizar.ErrorCode,
                    ErrorText = ex.OperacionFirmaFinalizar.ErrorText,
                    OperacionId = responseIniciar.IdOperacion.ToString(),
                    SegundoFactor = ex.OperacionFirmaFinalizar.SegundoFactor,
                    Token = ex.OperacionFirmaFinalizar.FirmaToken
                };
                // The finalize calls pass the total Importe, while the start request uses
                // ImporteIndividual.
                decimal _importe = Convert.ToDecimal(InputParameter.DatosOperacion.Importe.AmountValue);
                //Informar de la firma fallida al backend y mostrar mensaje de error
                await Firma.OnFinalizarFirmarError(async () =>
                {
                    // The finalize call is wrapped in a delegate, so it runs only when
                    // OnFinalizarFirmarError invokes it.
                    await _bizumManager.FinalizarOperacionPagoBizum(request, _importe);

                }, Title);
            }
            catch (Exception ex)
            {
                // Any other failure goes to HandleTalvotixError without the true flag that
                // Initialize passes.
                await HandleTalvotixError(ex);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private bool CanExecuteFirmarCommand()
        {
            // This is false while Firma is null; otherwise Firma decides whether signing can go
            // ahead.
            return Firma != null && Firma.CanExecuteFirmar();
        }
        #endregion

        #region Operaciones

        /// <summary>
        /// Builds the start request from InputParameter and the user's Bizum profile. If the
        /// backend reports an error, the method tracks analytics, opens the error screen and
        /// returns with Firma still null. Otherwise it creates Firma from the response and wires
        /// this view model's commands into it before InicializarFirma runs.
        /// </summary>
        public async Task InicializarOperacion()
        {
            IBizumEntreParticularesManager _manager = Mvx.IoCProvider.Resolve<IBizumEntreParticularesManager>();

            // The request is a P2P payment that is not a payment request (EsSolicitudDePago
            // false). Concepto is used for both Concepto and Informacion.
            var request = new IniciarOperacionEnvioPagoBizumRequest
            {
                Beneficiarios = GetBeneficiariosFirma(InputParameter.ResultAnalizarBizum.BeneficiariosAnalizados),
                Concepto = InputParameter.DatosOperacion.Concepto,
                IbanOrdenante = InputParameter.DatosOperacion.CuentaOrigen.Iban,
                Importe = Convert.ToDecimal(InputParameter.DatosOperacion.ImporteIndividual.AmountValue),
                Informacion = InputParameter.DatosOperacion.Concepto,
                MovilOrdenante = App.Usuario.PerfilBizum.Movil,
                NifOrdenante = App.Usuario.NIF,
                NombreOrdenante =  App.Usuario.PerfilBizum.Nombre,
                TipoPago = PagoType.P2P,
                SessionId =  App.Usuario.PerfilBizum.CecaSesionId,
                EsSolicitudDePago = false
            };

            responseIniciar = await _manager.IniciarOperacionPagoBizum(request);

            // On this path Firma is never assigned, so the signing command cannot run for this
            // start attempt.
            if (responseIniciar.Error)
            {
                // The step-3 analytics state is tracked before leaving for the error screen.
                BizumEnviarFirmaFlat();

                await _navigationService.Navigate<BizumEnviarErrorViewModel, BizumEnviarErrorViewModelArgs>(new BizumEnviarErrorViewModelArgs
                {
                    MensajeError = $"Se ha producido un error. Por favor, vuelva a intentarlo mas tarde",
                    Flat = InputParameter?.Flat
                });

                return;
            }

            // Error is copied into the object, but here it is always false because the error case
            // has already returned.
            var operacionIniciar = new OperacionFirmaIniciar
            {
                Error = responseIniciar.Error,
                Mensaje = responseIniciar.Mensaje,
                UrlFirma = responseIniciar.UrlFirma,
                IdOperacion = responseIniciar.IdOperacion
            };

            // Generar FirmaIdentidad con Acción por defecto de firma Bizum (Continuar)
            Firma = FirmaIdentidadViewModel.GetInstance(operacionIniciar, GetLocalizedText("Continuar"), GetLocalizedText("Firma"));

            ///Se retornan los comandos a la vista en el caso de que haya que volver a firmar, ya haya sido por ERROR de firma o por MAXIMO de intentos de firma
            Firma.FirmarCommand = FirmarCommand;
            // Firma gets this view model's own command instances, so a repeated signature still
            // goes through ExecuteFirmarCommand and ExecuteReenviarSMSCommand.
            Firma.ReenviarSMSCommand = ReenviarSMSCommand;

            // Runs only after the commands are assigned, so Firma already has them when its
            // initialization starts.
            await Firma.InicializarFirma();
        }

        /// <summary>
        /// Maps each analyzed beneficiary to one BeneficiarioEnvioPagoBizum in the same order. An
        /// empty list gives an empty list, and a null list throws in the foreach.
        /// </summary>
        private List<BeneficiarioEnvioPagoBizum> GetBeneficiariosFirma(List<Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.BizumEntrePersonas.BeneficiarioAceptarPagoMultipleDto> beneficiariosAnalizados)
        {
            var beneficiarios = new List<BeneficiarioEnvioPagoBizum>();
            foreach (var item in beneficiariosAnalizados)
            {
                var beneficiario = new BeneficiarioEnvioPagoBizum
                {
                    Nombre = item.Nombre,
                    Movil = item.Movil,
                    IdTransaccion = item.IdTransaccion,
                    IdTransaccionExtremoAExtremo = item.IdTransaccionExtremoAExtremo,
                    ReferenciaOperacionAsignada = item.ReferenciaOperacionAsignada,
                    UsuarioActivo = item.UsuarioActivo
                };
                beneficiarios.Add(beneficiario);
            }
            return beneficiarios;

        }

        /// <summary>
        /// Sends the finalize request, then branches on EstadoFirma. Firmado leads to contact
        /// saving, media upload, per-recipient status updates and the confirmation screen. Any
        /// other state leads to the error screen. Exceptions outside the two upload blocks
        /// propagate to the caller.
        /// </summary>
        public async Task OnFinalizarFirmarOk(OperacionFirmaFinalizar operacionFirmaFinalizar)
        {
            IBizumEntreParticularesManager _manager = Mvx.IoCProvider.Resolve<IBizumEntreParticularesManager>();

            var request = new FinalizarOperacionRequest
            {
                ErrorCode = operacionFirmaFinalizar.ErrorCode,
                ErrorText = operacionFirmaFinalizar.ErrorText,
                OperacionId = responseIniciar.IdOperacion.ToString(),
                SegundoFactor = operacionFirmaFinalizar.SegundoFactor,
                Token = operacionFirmaFinalizar.FirmaToken
            };

            decimal _importe = Convert.ToDecimal(InputParameter.DatosOperacion.Importe.AmountValue);

            // Step-3 analytics is tracked before the finalize call, whatever the outcome.
            BizumEnviarFirmaFlat();

            var resultFinalizar = await _manager.FinalizarOperacionPagoBizum(request, _importe);
            // Only EstadoFirma.Firmado is treated as success. Any other state goes to the error
            // screen.
            if (resultFinalizar.EstadoFirma == EstadoFirma.Firmado)
            {
                // Runs before the media uploads. A failure here propagates and skips everything
                // that follows, including navigation.
                await Mvx.IoCProvider.Resolve<IContactosFrecuentesBizumManager>()
                     .GuardarContactosFrecuentes(InputParameter?.DatosOperacion?.Destinatarios);
                var _gestionMultimediaManager = Mvx.IoCProvider.Resolve<IBizumComunManager>();
                // ----------  Cargar los datos multimedia de la operación ---------- 
                bool errorFoto = false, errorMensaje = false;
                //----------  Foto ---------- 
                try
                {
                    // The photo is uploaded once per beneficiary response, keyed by its RefId. For
                    // example, three beneficiaries give three identical Base64 uploads with three
                    // different IdElementoACargar values.
                    if (InputParameter?.DatosOperacion?.Foto is not null)
                    {
                        foreach (var item in resultFinalizar.RespuestaBeneficiarios)
                        {
                            CargarContenidoBizumRequest request2 = new CargarContenidoBizumRequest
                            {
                                TipoFichero = FicheroType.OPE,
                                TipoDato = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.DatoType.IMG,
                                EstadoOperacion = EstadoConsultasOperaciones.Boceto,
                                ExtensionFichero = "PNG",
                                IdElementoACargar = item.RefId,
                                Fichero = Convert.ToBase64String(InputParameter.DatosOperacion.Foto),
                                NombreFichero = "FOTO",
                                SessionId = App.Usuario.PerfilBizum.CecaSesionId
                            };

                            // Only a thrown exception marks the photo upload as failed; the
                            // returned value is not checked.
                            var resultadoCargarContenido = await _gestionMultimediaManager.CargarContenidoBizum(request2); // request viene del paso 3 
                        }
                    }
                }
                catch (Exception)
                {
                    errorFoto = true;
                }

                //---------- Mensaje ptif ---------- 
                try
                {
                    // The message text is encoded as UTF-8 bytes and then as Base64, then sent per
                    // beneficiary in the same way as the photo.
                    if (!string.IsNullOrEmpty(InputParameter?.DatosOperacion?.Mensaje))
                    {
                        foreach (var item in resultFinalizar.RespuestaBeneficiarios)
                        {
                            CargarContenidoBizumRequest request2 = new CargarContenidoBizumRequest
                            {
                                TipoFichero = FicheroType.OPE,
                                TipoDato = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.DatoType.MSG,
                                EstadoOperacion = EstadoConsultasOperaciones.Boceto,
                                IdElementoACargar = item.RefId,
                                Fichero = Convert.ToBase64String(Encoding.UTF8.GetBytes(InputParameter?.DatosOperacion.Mensaje)),
                                NombreFichero = "MENSAJE",
                                SessionId = App.Usuario.PerfilBizum.CecaSesionId
                            };

                            var resultadoCargarContenido = await _gestionMultimediaManager.CargarContenidoBizum(request2); // request viene del paso 3 
                        }
                    }
                }
                catch (Exception)
                {
                    errorMensaje = true;
                }

                // One alert is shown whose text depends on which upload failed. When both fail,
                // ImagenMensajeError is used. After the alert is dismissed the flow still
                // continues to the confirmation screen.
                if (errorFoto || errorMensaje)
                {
                    string msg;
                    if (errorFoto && errorMensaje)
                        msg = GetLocalizedText("ImagenMensajeError");
                    else if (errorFoto)
                        msg = GetLocalizedText("ImagenError");
                    else
                        msg = GetLocalizedText("MensajeError");

                    await _navigationService.ShowAlertDialogAsync(msg, null, GetLocalizedSharedText("Ok"));
                }


                Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.BizumEntrePersonas.FinalizarOperacionEnvioPagoBizumResponse response = resultFinalizar;

                // For each RefId, aceptado needs both states Correcto, and pendiente needs 2388
                // Correcto with 2387 Pendiente. Example: 2388 Correcto and 2387 Pendiente give
                // EsPendiente true, leave Success unset and, because aceptado is false, reset
                // Importe to 0 €.
                foreach (BeneficiarioOperacionResponseDto item in response?.RespuestaBeneficiarios)
                {
                    bool aceptado = item.EstadoOperacion2388 == EstadoOperacionSolicitudPago.Correcto
                                    && item.EstadoOperacion2387 == EstadoOperacionSolicitudPago.Correcto;

                    bool pendiente = item.EstadoOperacion2388 == EstadoOperacionSolicitudPago.Correcto
                                     && item.EstadoOperacion2387 == EstadoOperacionSolicitudPago.Pendiente;

                    // Select is lazy, so the trailing ToList is what makes these assignments run
                    // on the matching validated recipients.
                    InputParameter?.DatosOperacion?.DestinatariosValidados
                        .Where(d => d.Referencia == item.RefId)
                        .Select(u => u.EsPendiente = pendiente)
                        .ToList();

                    // Recipients that are not fully accepted, including pending ones, get their
                    // Importe replaced by 0 €.
                    if (aceptado)
                        InputParameter?.DatosOperacion?.DestinatariosValidados
                        .Where(d => d.Referencia == item.RefId)
                        .Select(u => u.Success = aceptado)
                        .ToList();
                    else
                        InputParameter?.DatosOperacion?.DestinatariosValidados
                        .Where(d => d.Referencia == item.RefId).Select(u => u.Importe = new AmountViewModel() { Amount = 0, Currency = "€" }).ToList();

                }
                // Only a single-beneficiary payment passes EsInvitacion to the confirmation
                // screen; otherwise the two argument sets are the same.
                if (resultFinalizar.RespuestaBeneficiarios.Count == 1)
                {
                    var nextInputParameter = new BizumEnviarConfirmacionViewModelArgs
                    {
                        DatosOperacion = InputParameter?.DatosOperacion,
                        EsInvitacion = InputParameter.EsInvitacion,
                        Flat = InputParameter?.Flat,
                        IdOperacion = responseIniciar.IdOperacion
                    };

                    await _navigationService.Navigate<BizumEnviarConfirmacionViewModel, BizumEnviarConfirmacionViewModelArgs>(nextInputParameter);
                }
                else
                {
                    var nextInputParameter = new BizumEnviarConfirmacionViewModelArgs
                    {
                        DatosOperacion = InputParameter?.DatosOperacion,
                        Flat = InputParameter?.Flat,
                        IdOperacion = responseIniciar.IdOperacion
                    };

                    await _navigationService.Navigate<BizumEnviarConfirmacionViewModel, BizumEnviarConfirmacionViewModelArgs>(nextInputParameter);
                }
            }
            else
            {
                // Uses the backend's Mensaje when it is present, otherwise a fixed text. Unlike
                // the start error, Flat is not passed here.
                var nextInputParameter = new BizumEnviarErrorViewModelArgs
                {
                    MensajeError = !string.IsNullOrEmpty(resultFinalizar?.Mensaje) ? resultFinalizar.Mensaje : "Se ha producido un error. Por favor, vuelva a intentarlo mas tarde"
                };

                await _navigationService.Navigate<BizumEnviarErrorViewModel, BizumEnviarErrorViewModelArgs>(nextInputParameter);
            }
        }
        #endregion

        #region Clave SMS

        public IMvxCommand VisualizarClaveFirmaCommand
        {
            get
            {
                // Each execution flips ClaveFirmaVisible; ExecuteVisualizarClaveSMSCommand does
                // the same for ClaveSMSVisible.
                return visualizarClaveFirmaCommand = visualizarClaveFirmaCommand ?? new MvxCommand(ExecuteVisualizarClaveFirmaCommand);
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
                return visualizarClaveSMSCommand = visualizarClaveSMSCommand ?? new MvxCommand(ExecuteVisualizarClaveSMSCommand);
            }
        }
        private void ExecuteVisualizarClaveSMSCommand()
        {
            ClaveSMSVisible = !ClaveSMSVisible;
        }

        public bool ClaveFirmaVisible
        {
            get { return claveFirmaVisible; }
            set { SetProperty(ref claveFirmaVisible, value); }
        }

        public bool ClaveSMSVisible
        {
            get { return claveSMSVisible; }
            set { SetProperty(ref claveSMSVisible, value); }
        }

        public IMvxAsyncCommand ReenviarSMSCommand
        {
            get
            {
                return reenviarSMSCommand = reenviarSMSCommand ?? new MvxAsyncCommand(ExecuteReenviarSMSCommand);
            }
        }
        /// <summary>
        /// Sets IsBusy, waits 100 ms, then asks Firma to resend the SMS. The entered SMS code is
        /// cleared only if the resend does not throw.
        /// </summary>
        private async Task ExecuteReenviarSMSCommand()
        {
            try
            {
                IsBusy = true;

                await Task.Delay(100);

                await Firma.ReenviarSMS();

                Firma.ClaveSms = string.Empty;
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

        public IMvxAsyncCommand CancelarCommand
        {
            get
            {
                // Cached like the other commands. Its can-execute delegate always returns true.
                return _CancelarCommand = _CancelarCommand ?? new MvxAsyncCommand(
                    async () => await ExecuteCancelarCommand(),
                    () => CanExecuteCancelarCommand());
            }
        }
        private async Task ExecuteCancelarCommand()
        {
            try
            {
                // Cancelling from this command runs the base back navigation, not
                // OnCancelRequested.
                await OnBackNavigation();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }
        private bool CanExecuteCancelarCommand()
        {
            return true;
        }
        #endregion
        #region DataLayer
        /// <summary>
        /// No data layer dictionary is produced for this screen; this step's analytics go through
        /// BizumEnviarFirmaFlat.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }
        #endregion

        /// <summary>
        /// Tracks step 3 with status "en curso", taking product and process fields from
        /// InputParameter.Flat. When Flat is missing, those fields are null and the event's
        /// transaction id becomes an empty string.
        /// </summary>
        private void BizumEnviarFirmaFlat()
        {
            TrackState(new TorteZa.Core.Services.AdobeAnalyticsService.DataLayerBuilder()
                    .WithSubsections("cuentas", "operaciones bizum", "3 firma", "", "", "")
                    .WithProductName(InputParameter?.Flat?.ProductName)
                    .WithProductArea("particulares")
                    .WithProductCode(InputParameter?.Flat?.ProductCode)
                    .WithProductType("cuentas")
                    .WithProcessType("operativa cliente")
                    .WithProcessName(InputParameter?.Flat?.ProcessName)
                    .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                    .WithTransactionID(InputParameter?.Flat?.TransactionId)
                    .WithProcessQuantity(InputParameter?.Flat?.ProcessQuantity)
                    .WithProcessStatus("en curso")
                    .WithProcessStep("3")
                    .WithProcessTerm(InputParameter?.Flat?.ProcessTerm)
                    .WithEvent(3, $"{InputParameter?.Flat?.TransactionId ?? ""}")
                    .Build());
        }

        /// <summary>
        /// Asks the user to confirm and returns false if they decline. On confirmation it first
        /// closes any started operation on the backend with the manual-cancellation error code,
        /// then returns the outcome of closing the wizard.
        /// </summary>
        public override async Task<bool> OnCancelRequested()
        {
            var confirmado = await RequestCancelConfirmationFromUser(
                GetLocalizedSharedText("WizardCancelMessage"),
                GetLocalizedSharedText("WizardCancelTitle"),
                GetLocalizedSharedText("WizardCancelYes"),
                GetLocalizedSharedText("WizardCancelNo"));

            if (confirmado)
            {
                // Limpiar firma pendiente si existe
                if (!string.IsNullOrWhiteSpace(Firma?.IdOperacion))
                {
                    try
                    {
                        var request = new FinalizarOperacionRequest
                        {
                            ErrorCode = FirmaConstants.ErrorFirmaCanceladaManualmente,
                            OperacionId = Firma.IdOperacion
                        };
                        // This path passes ImporteIndividual as the amount, while both signing
                        // paths pass Importe.
                        await Mvx.IoCProvider.Resolve<IBizumEntreParticularesManager>()
                            .FinalizarOperacionPagoBizum(request, Convert.ToDecimal(InputParameter.DatosOperacion.ImporteIndividual.AmountValue));
                    }
                    catch { }
                }
                return await _navigationService.ChangePresentation(new CloseWizardPresentationHint(false));
            }

            return false;
        }
    }
}
