/*
 * Runs the signing step of a Bizum payment of type CONG: it starts the operation on the backend,
 * has the user sign it, and then finalises it. Initialize calls InicializarOperacion, which stores
 * the start response in responseIniciar and either navigates to the error screen or builds a
 * FirmaIdentidadViewModel wired to this view model's sign and resend-SMS commands. Signing leads
 * to OnFinalizarFirmarOk, which finalises with the stored operation id, uploads an optional photo
 * and message for each beneficiary, marks recipients, and navigates on. A FirmaIdentidadException
 * is turned into the same finalise request and handed to the signing view model. Signing relies on
 * Initialize having set responseIniciar first.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.BizumEntrePersonas;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.BizumComun;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.Services.AdobeAnalyticsService;
using TorteZa.Core.ViewModels.Bizum.Parcial;
using Microsoft.Extensions.Logging;
using MvvmCross;
using MvvmCross.Commands;
using static System.Convert;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Wizard step that reports itself as a non-returnable checkpoint and asks the base class to
    /// show a cross for cancelling.
    /// </summary>
    public class BizumEnviarOngFirmaViewModel : BaseReturnableWizardViewModel<BizumEnviarOngFirmaViewModelArgs>
    {
        /// <summary>
        /// Set by InicializarOperacion and null before it. Both finalise paths read IdOperacion
        /// from it, so signing can only run after a successful start.
        /// </summary>
        private IniciarOperacionResponse responseIniciar;
        /// <summary>
        /// Stays null when starting the operation fails, which keeps FirmarCommand disabled through
        /// CanExecuteFirmarCommand.
        /// </summary>
        private FirmaIdentidadViewModel _firma;

        private IMvxAsyncCommand _firmarCommand;
        private IMvxCommand visualizarClaveFirmaCommand;
        private IMvxCommand visualizarClaveSMSCommand;
        private bool claveFirmaVisible;
        private bool claveSMSVisible;
        private IMvxAsyncCommand reenviarSMSCommand;
        private IMvxAsyncCommand _CancelarCommand;

        protected override bool IsNonReturnableCheckpoint => true;
        public override bool UsarAspaParaCancelar => true;

        public BizumEnviarOngFirmaViewModel() : base() { }
        /// <summary>
        /// Runs the base initialisation first, then sets the title and starts the operation. Any
        /// exception, including a navigation failure, goes to HandleTalvotixError, and IsBusy is
        /// cleared in finally whatever the outcome.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                await InicializarOperacion();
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

        public FirmaIdentidadViewModel Firma
        {
            get => _firma;
            set => SetProperty(ref _firma, value);
        }

        public IMvxAsyncCommand FirmarCommand
        {
            // Created lazily and only once. The same instance is handed to Firma in
            // InicializarOperacion, so the sign button in the signing view runs
            // ExecuteFirmarCommand here.
            get => _firmarCommand ?? (_firmarCommand = new MvxAsyncCommand(
                async () => { await ExecuteFirmarCommand(); },
                () => { return CanExecuteFirmarCommand(); }));
        }
        private async Task ExecuteFirmarCommand()
        {
            try
            {
                IsBusy = true;

                // A null result from Firmar means nothing is finalised and the user stays on this
                // screen.
                var operacionFirmaFinalizar = await Firma.Firmar();
                if (operacionFirmaFinalizar != null)
                    await OnFinalizarFirmarOk(operacionFirmaFinalizar);

            }
            catch (FirmaIdentidadException fe)
            {
                _log.LogDebug("Error firmando " + fe.Message);
                //en el caso de exception simulamos el mismo proceso que un error recibido
                IBizumEntreParticularesManager _bizumManager = Mvx.IoCProvider.Resolve<IBizumEntreParticularesManager>();
                // Built field for field like the request in OnFinalizarFirmarOk, but from the
                // error data the exception carries.
                FinalizarOperacionRequest request = new FinalizarOperacionRequest
                {
                    ErrorCode = fe.OperacionFirmaFinalizar.ErrorCode,
                    ErrorText = fe.OperacionFirmaFinalizar.ErrorText,
                    OperacionId = responseIniciar.IdOperacion.ToString(),
                    SegundoFactor = fe.OperacionFirmaFinalizar.SegundoFactor,
                    Token = fe.OperacionFirmaFinalizar.FirmaToken
                };
                // Uses the total Importe, while the start request uses ImporteIndividual.
                decimal _importe = Convert.ToDecimal(InputParameter.DatosOperacion.Importe.AmountValue);

                // The finalise call is passed as a delegate together with the title. Whether and
                // when it runs is decided by Firma.OnFinalizarFirmarError.
                await Firma.OnFinalizarFirmarError(async () =>
                {
                    await _bizumManager.FinalizarOperacionPagoBizum(request, _importe);
                }, Title);
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false);
            }
            finally
            {
                IsBusy = false;
            }

        }
        /// <summary>
        /// False until Firma exists. After that, Firma decides whether signing is allowed.
        /// </summary>
        private bool CanExecuteFirmarCommand()
        {
            return Firma != null && Firma.CanExecuteFirmar();
        }

        public async Task InicializarOperacion()
        {
            // The manager is resolved from the IoC container on each call and not kept in a field.
            IBizumEntreParticularesManager _bizumManager = Mvx.IoCProvider.Resolve<IBizumEntreParticularesManager>();
            // The ordering party's mobile, name, NIF and session come from App.Usuario. Concepto
            // fills both Concepto and Informacion, the amount is ImporteIndividual, and
            // EsSolicitudDePago is false because this is a payment, not a payment request.
            IniciarOperacionEnvioPagoBizumRequest request = new IniciarOperacionEnvioPagoBizumRequest
            {
                Beneficiarios = GetBeneficiariosFirma(this.InputParameter.ResultAnalizarBizum.BeneficiariosAnalizados),
                Concepto = this.InputParameter.DatosOperacion.Concepto,
                IbanOrdenante = this.InputParameter.DatosOperacion.CuentaOrigen.Iban,
                Importe = Convert.ToDecimal(this.InputParameter.DatosOperacion.ImporteIndividual.AmountValue),
                Informacion = this.InputParameter.DatosOperacion.Concepto,
                MovilOrdenante = App.Usuario.PerfilBizum.Movil,
                NifOrdenante = App.Usuario.NIF,
                NombreOrdenante = App.Usuario.PerfilBizum.Nombre,
                TipoPago = PagoType.CONG,
                SessionId = App.Usuario.PerfilBizum.CecaSesionId,
                EsSolicitudDePago = false
            };

            responseIniciar = await _bizumManager.IniciarOperacionPagoBizum(request);
            // On a backend error, the analytics state is tracked and the error screen is shown
            // with the returned message and Flat. Firma is left null.
            if (responseIniciar.Error)
            {
                this.BizumEnviarOngFirmaFlat();
                await _navigationService.Navigate<BizumEnviarOngErrorViewModel, BizumEnviarOngErrorViewModelArgs>(new BizumEnviarOngErrorViewModelArgs
                {
                    MensajeError = responseIniciar.Mensaje,
                    Flat = InputParameter?.Flat
                });
            }
            else
            {
                // Only the error flag, the message and the signing URL are passed to the signing
                // view model.
                OperacionFirmaIniciar operacionFirmaIniciar = new OperacionFirmaIniciar
                {
                    Error = responseIniciar.Error,
                    Mensaje = responseIniciar.Mensaje,
                    UrlFirma = responseIniciar.UrlFirma
                };
                Firma = FirmaIdentidadViewModel.GetInstance(operacionFirmaIniciar, GetLocalizedText("Continuar"), GetLocalizedText("Firma"));
                // Shares this view model's commands so that buttons bound in the signing view
                // route back to ExecuteFirmarCommand and ExecuteReenviarSMSCommand.
                Firma.FirmarCommand = FirmarCommand;
                Firma.ReenviarSMSCommand = ReenviarSMSCommand;
                // Called after the commands are wired, so the signing view is set up with them
                // already assigned.
                await Firma.InicializarFirma();
            }

        }

        /// <summary>
        /// Maps each analysed beneficiary to a request beneficiary and keeps the input order. An
        /// empty list gives an empty list.
        /// </summary>
        private List<BeneficiarioEnvioPagoBizum> GetBeneficiariosFirma(List<BeneficiarioAceptarPagoMultipleDto> beneficiariosAnalizados)
        {
            List<BeneficiarioEnvioPagoBizum> beneficiariosOp = new List<BeneficiarioEnvioPagoBizum>();
            foreach (BeneficiarioAceptarPagoMultipleDto beneficiario in beneficiariosAnalizados)
            {
                BeneficiarioEnvioPagoBizum beneficiarioop = new BeneficiarioEnvioPagoBizum
                {
                    Nombre = beneficiario.Nombre,
                    Movil = beneficiario.Movil,
                    IdTransaccion = beneficiario.IdTransaccion,
                    IdTransaccionExtremoAExtremo = beneficiario.IdTransaccionExtremoAExtremo,
                    ReferenciaOperacionAsignada = beneficiario.ReferenciaOperacionAsignada,
                    UsuarioActivo = beneficiario.UsuarioActivo,
                };
                beneficiariosOp.Add(beneficiarioop);
            }
            return beneficiariosOp;
        }

        /// <summary>
        /// Finalises after a successful signature. Any exception from finalising, uploading,
        /// dialogs or navigation is caught at the end and passed to HandleTalvotixError.
        /// </summary>
        public async Task OnFinalizarFirmarOk(OperacionFirmaFinalizar operacionFirmaFinalizar)
        {
            try
            {
                IBizumEntreParticularesManager _bizumManager = Mvx.IoCProvider.Resolve<IBizumEntreParticularesManager>();
                FinalizarOperacionRequest request = new FinalizarOperacionRequest
                {
                    ErrorCode = operacionFirmaFinalizar.ErrorCode,
                    ErrorText = operacionFirmaFinalizar.ErrorText,
                    OperacionId = responseIniciar.IdOperacion.ToString(),
                    SegundoFactor = operacionFirmaFinalizar.SegundoFactor,
                    Token = operacionFirmaFinalizar.FirmaToken
                };
                decimal _importe = Convert.ToDecimal(InputParameter.DatosOperacion.Importe.AmountValue);

                FinalizarOperacionEnvioPagoBizumResponse response = await _bizumManager.FinalizarOperacionPagoBizum(request, _importe);
                // Only the Firmada state leads to uploads and the confirmation screen. Any other
                // state goes to the error screen with the response message and no Flat.
                if (response.EstadoFirma == EstadoFirma.Firmada)
                {
                    IBizumComunManager _bizumComunManager = Mvx.IoCProvider.Resolve<IBizumComunManager>();
                    #region FOTO y MENSAJE SOLO SI HA SIDO OK LA FIRMA
                    bool errorImagen = false;
                    // Photo and message are uploaded only after the signature is accepted. A
                    // failed upload does not undo the payment; it only sets a flag that is shown
                    // to the user later.
                    if (InputParameter?.DatosOperacion?.Foto != null)
                    {
                        try
                        {
                            // One photo upload is made for each beneficiary response, keyed by its
                            // RefId. The first failure stops the remaining uploads in the loop.
                            foreach (var r in response.RespuestaBeneficiarios)
                            {
                                CargarContenidoBizumRequest requestFoto = new CargarContenidoBizumRequest
                                {
                                    TipoFichero = FicheroType.OPE,
                                    TipoDato = DatoType.IMG,
                                    EstadoOperacion = EstadoConsultasOperaciones.Solicitada,
                                    ExtensionFichero = "PNG",
                                    IdElementoACargar = r.RefId,
                                    Fichero = ToBase64String(InputParameter.DatosOperacion.Foto),
                                    NombreFichero = "FOTO",
                                    SessionId = App.Usuario.PerfilBizum.CecaSesionId,
                                };
                                await _bizumComunManager.CargarContenidoBizum(requestFoto);
                            }
                        }
                        catch(Exception erImagen)
                        {
                            errorImagen = true;
                        }
                    }

                    bool errorMensaje = false;
                    if (!String.IsNullOrEmpty(InputParameter?.DatosOperacion?.Mensaje))
                    {
                        try
                        {
                            // Same per-beneficiary loop as the photo. A failure stops the
                            // remaining message uploads and sets errorMensaje.
                            foreach (var r in response.RespuestaBeneficiarios)
                            {
                                CargarContenidoBizumRequest requestMensaje = new CargarContenidoBizumRequest
                                {
                                    TipoFichero = FicheroType.OPE,
                                    TipoDato = DatoType.MSG,
                                    EstadoOperacion = EstadoConsultasOperaciones.Solicitada,
                                    IdElementoACargar = r.RefId,
                                    Fichero = ToBase64String(System.Text.Encoding.UTF8.GetBytes(InputParameter?.DatosOperacion.Mensaje)),
                                    NombreFichero = "MENSAJE",
                                    SessionId = App.Usuario.PerfilBizum.CecaSesionId,
                                };
                                await _bizumComunManager.CargarContenidoBizum(requestMensaje);
                            }
                        }
                        catch(Exception erMensaje)
                        {
                            errorMensaje = true;
                        }
                    }

                    // Picks a single alert for the failures: both failed gives ImagenMensajeError,
                    // only the photo gives ImagenError, otherwise MensajeError. The dialog is
                    // awaited before recipients are marked and navigation happens.
                    if(errorMensaje || errorImagen)
                    {
                        string mensajeError ="";
                        if (errorMensaje && errorImagen) 
                        {
                            mensajeError = GetLocalizedText("ImagenMensajeError");
                        }
                        else if (errorImagen)
                        {
                            mensajeError = GetLocalizedText("ImagenError");
                        }
                        else 
                        {
                            mensajeError = GetLocalizedText("MensajeError");
                        }
                        await _navigationService.ShowAlertDialogAsync(mensajeError, null, GetLocalizedSharedText("Ok"));
                    }
                    #endregion

                    #region MARCAR LOS DESTINATARIOS COMO FIRMADOS
                    // Skips the marking when the response list is null or empty.
                    if (response?.RespuestaBeneficiarios?.Any() ?? false)
                    {
                        foreach (var item in response.RespuestaBeneficiarios)
                        {
                            // A beneficiary counts as accepted only when both of its operation
                            // states are Correcto.
                            bool aceptado =  item.EstadoOperacion2388 == EstadoOperacionSolicitudPago.Correcto
                                && item.EstadoOperacion2387 == EstadoOperacionSolicitudPago.Correcto;
                            if (aceptado)
                            {
                                // Select is used for its assignment side effect and ToList forces
                                // it to run. It sets Success on every recipient whose Referencia
                                // matches the RefId.
                                InputParameter?.DatosOperacion?.DestinatariosValidados
                                    .Where(d => d.Referencia == item.RefId)
                                    .Select(u => u.Success = aceptado)
                                    .ToList();
                            }
                            else 
                            {
                                // For a rejected beneficiary, the matching recipient's amount is
                                // replaced with 0 in euros and Success is left unchanged.
                                InputParameter?.DatosOperacion?.DestinatariosValidados
                                    .Where(d => d.Referencia == item.RefId)
                                    .Select(u => u.Importe = new AmountViewModel(){ Amount = 0 , Currency="€"})
                                    .ToList();
                            }
                        }
                    }
                    #endregion

                    // Passes DatosOperacion to the confirmation screen with the recipient changes
                    // made above, plus the operation id from the start response.
                    BizumEnviarOngConfirmacionViewModelArgs args = new BizumEnviarOngConfirmacionViewModelArgs
                    {
                        DatosOperacion = InputParameter?.DatosOperacion,
                        Flat = InputParameter?.Flat,
                        IdOperacion = responseIniciar.IdOperacion
                    };
                    // Analytics are tracked before navigating, as on the start-error path. The
                    // non-Firmada path below does not track them.
                    this.BizumEnviarOngFirmaFlat();
                    await _navigationService.Navigate<BizumEnviarOngConfirmacionViewModel, BizumEnviarOngConfirmacionViewModelArgs>(args);
                }
                else
                {
                    BizumEnviarOngErrorViewModelArgs argserror = new BizumEnviarOngErrorViewModelArgs
                    {
                        MensajeError = response.Mensaje
                    };
                    await _navigationService.Navigate<BizumEnviarOngErrorViewModel, BizumEnviarOngErrorViewModelArgs>(argserror);
                }

            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false);
            }
        }

        public IMvxCommand VisualizarClaveFirmaCommand
        {
            // Lazily created toggle. ExecuteVisualizarClaveFirmaCommand flips ClaveFirmaVisible,
            // and SetProperty notifies bound views.
            get => visualizarClaveFirmaCommand ?? (visualizarClaveFirmaCommand = new MvxCommand(ExecuteVisualizarClaveFirmaCommand));
        }

        private void ExecuteVisualizarClaveFirmaCommand()
        {
            ClaveFirmaVisible = !ClaveFirmaVisible;
        }

        public IMvxCommand VisualizarClaveSMSCommand
        {
            // Same lazy toggle pattern, for the visibility of the SMS code.
            get => visualizarClaveSMSCommand ?? (visualizarClaveSMSCommand = new MvxCommand(ExecuteVisualizarClaveSMSCommand));
        }

        private void ExecuteVisualizarClaveSMSCommand()
        {
            ClaveSMSVisible = !ClaveSMSVisible;
        }

        public bool ClaveFirmaVisible
        {
            get => claveFirmaVisible;
            set => SetProperty(ref claveFirmaVisible, value);
        }

        public bool ClaveSMSVisible
        {
            get => claveSMSVisible;
            set => SetProperty(ref claveSMSVisible, value);
        }

        public IMvxAsyncCommand ReenviarSMSCommand
        {
            get => reenviarSMSCommand ?? (reenviarSMSCommand = new MvxAsyncCommand(
                    async () => { await ExecuteReenviarSMSCommand(); }));
        }

        /// <summary>
        /// Sets IsBusy, waits 100 ms, then asks Firma to resend the SMS. The typed code is cleared
        /// only after a successful resend, so the user enters the new one.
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
            catch (Exception e)
            {
                await HandleTalvotixError(e, false);
            }
            finally
            {
                IsBusy = false;
            }
        }

        public IMvxAsyncCommand CancelarCommand
        {
            // Lazily created. Its can-execute check always returns true, so cancelling is never
            // disabled.
            get => _CancelarCommand ?? (_CancelarCommand = new MvxAsyncCommand(
                async () => { await ExecuteCancelarCommand(); },
                () => { return CanExecuteCancelarCommand(); }));
        }


        /// <summary>
        /// Cancelling goes through the base class's OnBackNavigation. Errors are reported but not
        /// rethrown.
        /// </summary>
        private async Task ExecuteCancelarCommand()
        {
            try
            {
                await OnBackNavigation();
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false);
            }

        }

        private bool CanExecuteCancelarCommand()
        {
            return true;
        }

        /// <summary>
        /// Returns no data layer. This screen's analytics are sent by BizumEnviarOngFirmaFlat.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }

        /// <summary>
        /// Tracks step 3 of the process with status "en curso" and event 3 tagged with the
        /// transaction id. Each Flat value is read with null propagation, so a missing Flat passes
        /// nulls to the builder rather than throwing.
        /// </summary>
        private void BizumEnviarOngFirmaFlat()
        {
            DataLayerBuilder dataLayerBuilder = new DataLayerBuilder();
            TrackState(dataLayerBuilder.WithSubsections("cuentas", "operaciones bizum", "3 firma", "", "", "")
                .WithProductName(this.InputParameter?.Flat?.ProductName).WithProductArea("particulares")
                .WithProductCode(this.InputParameter?.Flat?.ProductCode).WithProductType("cuentas")
                .WithProcessType("operativa cliente").WithProcessName(this.InputParameter?.Flat?.ProcessName)
                .WithProcessOrigin(this.InputParameter?.Flat?.ProcessOrigin).WithTransactionID(this.InputParameter?.Flat?.TransactionId)
                .WithProcessQuantity(this.InputParameter?.Flat?.ProcessQuantity)
                .WithProcessStatus("en curso").WithProcessStep("3").WithProcessTerm(this.InputParameter?.Flat?.ProcessTerm)
                .WithEvent(3, $"{this.InputParameter?.Flat?.TransactionId}").Build());
        }
    }
}
