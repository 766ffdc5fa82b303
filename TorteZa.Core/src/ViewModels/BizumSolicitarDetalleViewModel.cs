/*
 * Drives the review step of a wizard for requesting money from one or more phone contacts.
 * Initialize sends a first payment request built from the wizard's arguments and turns each
 * returned entry into a recipient row, or shows an alert and closes the screen if nothing usable
 * comes back. ContinuarCommand then either hands the stored request and response to an invitation
 * screen (a single recipient without the service) or confirms the request, uploads any photo and
 * message for each confirmed operation, and opens a confirmation or error screen. The request and
 * response kept by Initialize are reused by the confirmation call, so Initialize must finish
 * successfully first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.BizumEntrePersonas;
using TorteZa.Core.Services;
using TorteZa.Core.ViewModels.Bizum;
using TorteZa.Core.ViewModels.Bizum.Parcial;
using TorteZa.Core.JaltatixManagers.BizumComun;
using TorteZa.Core.JaltatixManagers;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Screen state is exposed through bindable properties whose setters go through SetProperty, so
    /// the view is notified of each change.
    /// </summary>
    public class BizumSolicitarDetalleViewModel : BaseReturnableWizardViewModel<BizumSolicitarDetalleViewModelArgs>
    {
        #region Members

        /// <summary>
        /// Response from the first request call, set in Initialize;
        /// ConfirmarSolicitudBizumMultipleBizum reads its per-recipient end-to-end ids by position,
        /// and the invitation path passes it on.
        /// </summary>
        private SolicitudPagoBizumResponse _solicitarPagoBizum;
        /// <summary>
        /// Request built by SolicitarPagoBizum; its beneficiary list and payer data are copied into
        /// the confirmation request, so both calls describe the same operation.
        /// </summary>
        private SolicitudPagoBizumRequest infoSolicitudDinero;

        #endregion

        #region Properties

        protected override bool IsNonReturnableCheckpoint => false;

        public override bool UsarAspaParaCancelar => true;

        #endregion 

        #region Constructors

        public BizumSolicitarDetalleViewModel()
        {
        }

        #endregion

        #region Initialization

        public override async Task Initialize()
        {
            // Base initialization runs first so InputParameter and the inherited services are
            // ready before they are read below.
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");

                // Any exception here, including a null recipient list reaching the foreach in
                // SolicitarPagoBizum, is handled by the catch below instead of the alert path.
                _solicitarPagoBizum =
                    await SolicitarPagoBizum(InputParameter?.DatosOperacion?.Destinatarios,
                        InputParameter?.DatosOperacion?.Concepto,
                        InputParameter?.DatosOperacion?.ImporteIndividual);

                // Only a non-null, non-rejected response with at least one entry fills the screen;
                // every other outcome falls through to the alert and close further down.
                if (_solicitarPagoBizum != null && !_solicitarPagoBizum.Rejected)
                {
                    if (_solicitarPagoBizum?.InformacionSolicitud != null &&
                        _solicitarPagoBizum.InformacionSolicitud.Any())
                    {
                        var destinatarios = new List<BizumDestinatarioValidadoItemViewModel>();
                        // Starts at 1 so labels read from 1 upward; with three entries they become
                        // the localized label followed by " 1", " 2" and " 3".
                        int contador = 1; // contador del número de destinatario

                        foreach (var destinatario in _solicitarPagoBizum.InformacionSolicitud)
                        {
                            // One row per returned entry, in response order; the amount shown is
                            // the same individual amount for every row, because the request sent
                            // one amount for all recipients.
                            var elemento = new BizumDestinatarioValidadoItemViewModel()
                            {
                                AliasStr = GetLocalizedText("AliasStr"),
                                Alias = destinatario.AliasOrdenante,
                                TelefonoStr = GetLocalizedText("TelefonoStr"),
                                Telefono = destinatario.MovilOrdenante,
                                TieneBizum = destinatario.UsuarioActivo,
                                Importe = InputParameter.DatosOperacion.ImporteIndividual,
                                EstadoStr = GetLocalizedText("EstadoStr"),
                                ReferenciaStr = GetLocalizedText("ReferenciaStr"),
                                Referencia = destinatario.ReferenciaOperacionAsignada,
                                FallidaStr = GetLocalizedText("FallidaStr"),
                                CompletadaStr = GetLocalizedText("CompletadaStr"),
                                PendienteStr = GetLocalizedText("PendienteStr"),
                                DestinatarioStr = _solicitarPagoBizum.InformacionSolicitud.Count() > 1
                                    ? $"{GetLocalizedText("DestinatarioStr")} {contador}"
                                    : GetLocalizedText("DestinatarioStr")
                            };

                            destinatarios.Add(elemento);
                            contador++;
                        }

                        // The notice is shown only when there is exactly one recipient and that
                        // recipient lacks the service; with two recipients it stays hidden even if
                        // neither has it.
                        MensajeUsuarioSinBizumVisible = destinatarios.Count == 1 && !destinatarios[0].TieneBizum;
                        
                        Destinatarios = destinatarios;

                        // With more than one recipient the label marks the amount as per person,
                        // and TotalVisible below also shows the overall amount.
                        ImporteStr = _solicitarPagoBizum.InformacionSolicitud.Count() > 1
                            ? GetLocalizedText("ImporteIndividual")
                            : GetLocalizedText("Importe");
                        Importe = InputParameter?.DatosOperacion?.ImporteIndividual;
                        // Total comes from the operation's overall amount, whereas Importe is the
                        // per-recipient amount sent in the request.
                        Total = InputParameter.DatosOperacion.Importe;

                        TotalVisible = _solicitarPagoBizum.InformacionSolicitud.Count() > 1;

                        Concepto = InputParameter?.DatosOperacion?.Concepto;
                        Mensaje = InputParameter?.DatosOperacion?.Mensaje;
                        Foto = InputParameter?.DatosOperacion?.Foto;

                        // Returning here skips the alert and close that follow, which run only
                        // when no usable response was obtained.
                        return;
                    }
                }

                // The server's rejection text is used only when an error code is present; a
                // rejection with an empty code, or a null response, gets the generic message
                // instead.
                var messageError = string.IsNullOrEmpty(_solicitarPagoBizum?.CodigoError) ? "" : (_solicitarPagoBizum?.RejectedMessage ?? "");
                await _dialogService.AlertAsync(!string.IsNullOrEmpty(messageError) ? messageError : "No se ha podido realizar la operación", "", "Ok");
                // Closes this screen after the alert so the user returns to the previous wizard
                // step.
                await _navigationService.Close(this);
            }
            catch (Exception exception)
            {
                // The second argument here is true, unlike the false passed from the command
                // handlers.
                await this.HandleTalvotixError(exception, true, "Client Operation", "", -1, "https://www.bank.example/forms/informacion");
            }
            finally
            {
                // Runs on every path, including the early return and the close, so the busy
                // indicator is always cleared.
                IsBusy = false;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Builds the request from the chosen recipients and the signed-in user's profile and sends
        /// it; the amount sent is the individual amount, not the total.
        /// </summary>
        private async Task<SolicitudPagoBizumResponse> SolicitarPagoBizum(IList<BizumDestinatarioViewModel> destinatarios, string concepto, AmountViewModel cantidad)
        {
            // debemos llamar a la solicitud de cobro multiple
            var servicio = MvvmCross.Mvx.IoCProvider.Resolve<IBizumEntreParticularesManager>();

            // creación de destinatarios
            var listaDestinatarios = new List<BeneficiarioOperacionDto>();

            // A null recipient list throws here; an empty list sends a request with no
            // beneficiaries.
            foreach (var destinatario in destinatarios)
            {
                // Spaces are stripped so a number typed as "600 11 22 33" is sent as "600112233";
                // the same stripped number fills both the mobile and the name fields.
                var nuevoDestinatario = new BeneficiarioOperacionDto
                {
                    Movil = destinatario.Telefono?.Replace(" ", ""),
                    Nombre = destinatario.Telefono?.Replace(" ", "")
                };
                
                listaDestinatarios.Add(nuevoDestinatario);
            }


            // Stored in a field, not a local, because the confirmation call later copies its
            // beneficiaries, IBAN, amount, text, payer name and session id.
            infoSolicitudDinero = new SolicitudPagoBizumRequest()
            {
                Beneficiarios = listaDestinatarios,
                IbanOrdenante = App.Usuario.PerfilBizum.CuentaUsuario?.Iban,
                Importe = Convert.ToDecimal(cantidad.AmountValue),
                Informacion = concepto,
                NombreOrdenante = App.Usuario.NombreCompleto,
                SessionId = App.Usuario.PerfilBizum.CecaSesionId
            };

            return await servicio.SolicitudPagoBizum(infoSolicitudDinero);
        }
        #endregion

        #region Destinario

        private List<BizumDestinatarioValidadoItemViewModel> _Destinatarios;
        public List<BizumDestinatarioValidadoItemViewModel> Destinatarios
        {
            get => _Destinatarios;
            set => SetProperty(ref _Destinatarios ,value);
        }

        #endregion

        #region Operative Data

        private string _importeStr;
        public string ImporteStr
        {
            get => _importeStr;
            private set => SetProperty(ref _importeStr, value);
        }

        private AmountViewModel _importe;
        public AmountViewModel Importe
        {
            get => _importe;
            private set => SetProperty(ref _importe, value);
        }

        private AmountViewModel _total;
        public AmountViewModel Total
        {
            get => _total;
            private set => SetProperty(ref _total, value);
        }

        private bool _totalVisible;

        public bool TotalVisible
        {
            get => _totalVisible;
            private set => SetProperty(ref _totalVisible, value);
        }

        private string _Concepto;
        public string Concepto
        {
            get => _Concepto;
            set => SetProperty(ref _Concepto, value);
        }

        private string _Mensaje;
        public string Mensaje
        {
            get => _Mensaje;
            set => SetProperty(ref _Mensaje, value);
        }

        private byte[] _Foto;
        public byte[] Foto
        {
            get => _Foto;
            set => SetProperty(ref _Foto, value);
        }

        private bool _mensajeUsuarioSinBizumVisible;
        public bool MensajeUsuarioSinBizumVisible
        {
            get => _mensajeUsuarioSinBizumVisible;
            set => SetProperty(ref _mensajeUsuarioSinBizumVisible, value);
        }

        #endregion Operative Data

        #region Commands

        private IMvxAsyncCommand _ContinuarCommand;
        /// <summary>
        /// The command is created on first access and reused afterwards; it can always execute.
        /// </summary>
        public IMvxAsyncCommand ContinuarCommand => _ContinuarCommand ??
        (_ContinuarCommand = new MvxAsyncCommand(async () => await ExecuteContinuarCommand(), () => CanExecuteContinuarCommand()));

        /// <summary>
        /// Confirms the request and routes to the next screen according to the recipients and the
        /// result.
        /// </summary>
        private async Task ExecuteContinuarCommand()
        {
            try
            {
                IsBusy = true;

                // The rows are copied into the shared operation data so the next screens show them
                // and the status loop below can update them in place.
                InputParameter.DatosOperacion.DestinatariosValidados = Destinatarios;

                // Analytics are recorded before branching, so both the invitation path and the
                // confirmation path are tracked.
                RegistrarResumenFlat();

                // A lone recipient without the service is not confirmed here; the invitation
                // screen receives the stored request and response so it can carry on from them.
                if (Destinatarios?.Count == 1 && !Destinatarios[0].TieneBizum)
                {
                    var param = new BizumSolicitarDetalleInvitacionViewModelArgs()
                    {
                        DatosOperacion = InputParameter?.DatosOperacion,
                        ResultSolicitarBizum = _solicitarPagoBizum,
                        RequestSolicitarBizum = infoSolicitudDinero,
                        Flat = InputParameter?.Flat,
                    };

                    await _navigationService.Navigate<BizumSolicitarDetalleInvitacionViewModel, BizumSolicitarDetalleInvitacionViewModelArgs>(param);
                    return;
                }

                // Relies on infoSolicitudDinero and _solicitarPagoBizum from Initialize; if either
                // is null this throws and the catch below handles it.
                var confirmacionSolicitud = await ConfirmarSolicitudBizumMultipleBizum();

                // guardamos en la base de datos los contactos frecuentes
                var contactosFrecuentesManager = MvvmCross.Mvx.IoCProvider.Resolve<IContactosFrecuentesBizumManager>();
                // Recipients are saved as frequent contacts before the result is checked, so they
                // are kept even when the confirmation fails.
                await contactosFrecuentesManager.GuardarContactosFrecuentes(InputParameter?.DatosOperacion?.Destinatarios);

                if (confirmacionSolicitud.EstadoOperacion == EstadoOperacionSolicitudPago.OK)
                {
                    await contactosFrecuentesManager.GuardarContactosFrecuentes(InputParameter?.DatosOperacion?.Destinatarios);

                    var servicioBizumComun = MvvmCross.Mvx.IoCProvider.Resolve<IBizumComunManager>();

                    bool excepcionImagen = false;
                    bool excepcionMensaje = false;

                    // A photo is uploaded once per confirmed operation, keyed by that operation's
                    // assigned reference.
                    if (InputParameter?.DatosOperacion?.Foto != null)
                    {
                        try
                        {
                            // A failure on any upload leaves the loop, so later operations get no
                            // photo, and only raises a flag; the flow still reaches the
                            // confirmation screen.
                            foreach (var item in confirmacionSolicitud.ConfirmacionSolicitud)
                            {
                                var foto = new CargarContenidoBizumRequest()
                                {
                                    TipoFichero = FicheroType.OPE,
                                    TipoDato = DatoType.IMG,
                                    EstadoOperacion = EstadoConsultasOperaciones.OK,
                                    ExtensionFichero = "PNG",
                                    IdElementoACargar = item.ReferenciaOperacionAsignada,
                                    Fichero = Convert.ToBase64String(InputParameter?.DatosOperacion?.Foto),
                                    NombreFichero = "FOTO",
                                    SessionId = App.Usuario.PerfilBizum.CecaSesionId
                                };

                                await servicioBizumComun.CargarContenidoBizum(foto);
                            }
                        }
                        catch (Exception)
                        {
                            excepcionImagen = true;
                        }
                    }

                    // An empty or null message skips the upload, as a null photo does above.
                    if (!string.IsNullOrEmpty(InputParameter?.DatosOperacion?.Mensaje))
                    {
                        try
                        {
                            foreach (var item in confirmacionSolicitud.ConfirmacionSolicitud)
                            {
                                var foto = new CargarContenidoBizumRequest()
                                {
                                    TipoFichero = FicheroType.OPE,
                                    TipoDato = DatoType.MSG,
                                    EstadoOperacion = EstadoConsultasOperaciones.OK,
                                    IdElementoACargar = item.ReferenciaOperacionAsignada,
                                    Fichero = Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(InputParameter?.DatosOperacion.Mensaje)),
                                    NombreFichero = "MENSAJE",
                                    SessionId = App.Usuario.PerfilBizum.CecaSesionId
                                };

                                await servicioBizumComun.CargarContenidoBizum(foto);
                            }
                        }
                        catch (Exception)
                        {
                            excepcionMensaje = true;
                        }
                    }

                    // The alert reports which attachments failed but does not stop navigation to
                    // the confirmation screen.
                    if (excepcionMensaje || excepcionImagen)
                    {
                        string text;

                        // Both failures get one combined text; otherwise the text names whichever
                        // upload failed.
                        if (excepcionMensaje && excepcionImagen)
                        {
                            text = GetLocalizedText("ImagenMensajeError");
                        }
                        else if (excepcionImagen)
                        {
                            text = GetLocalizedText("ImagenError");
                        }
                        else
                        {
                            text = GetLocalizedText("MensajeError");
                        }

                        await _navigationService.ShowAlertDialogAsync(text, null, GetLocalizedSharedText("Ok"));
                    }

                    // actualizamos el estado del destinatario
                    foreach (var item in confirmacionSolicitud?.ConfirmacionSolicitud)
                    {
                        // A returned entry counts as accepted only when it carries a non-empty
                        // operation reference.
                        bool aceptado = !string.IsNullOrEmpty(item.ReferenciaOperacionAsignada);

                        if (aceptado)
                        {
                            // Select is used for its assignment, and ToList forces the lazy query
                            // to run; without it no row would be updated. Rows are matched to
                            // entries by reference.
                            InputParameter?.DatosOperacion.DestinatariosValidados.Where(d =>
                                    d.Referencia == item.ReferenciaOperacionAsignada)
                                .Select(u => u.Success = aceptado)
                                .ToList();
                        }
                        else
                        {
                            // For an entry with no reference, rows whose reference equals that
                            // same null or empty value get their amount set to zero euros.
                            InputParameter?.DatosOperacion.DestinatariosValidados.Where(d =>
                                    d.Referencia == item.ReferenciaOperacionAsignada)
                                .Select(u => u.Importe = new AmountViewModel { Amount = 0, Currency = "€" })
                                .ToList();
                        }
                    }

                    var param = new BizumSolicitarConfirmacionViewModelArgs()
                    {
                        DatosOperacion = InputParameter?.DatosOperacion,
                        EsInvitacion = false,
                        Flat = InputParameter?.Flat
                    };
                    await _navigationService.Navigate<BizumSolicitarConfirmacionViewModel, BizumSolicitarConfirmacionViewModelArgs>(param);
                    servicioBizumComun = null;
                }
                else
                {
                    // Same rule as in Initialize: the server's rejection text is used only when an
                    // error code is present, otherwise a generic message is shown.
                    var param = new BizumSolicitarErrorViewModelArgs()
                    {
                        MensajeError = !string.IsNullOrEmpty(confirmacionSolicitud?.CodigoError)
                            ? confirmacionSolicitud.RejectedMessage
                            : "Se ha producido un error. Por favor, vuelva a intentarlo mas tarde",
                        Flat = InputParameter?.Flat
                    };

                    await _navigationService.Navigate<BizumSolicitarErrorViewModel, BizumSolicitarErrorViewModelArgs>(
                        param);
                }

                confirmacionSolicitud = null;
                contactosFrecuentesManager = null;
            }
            catch (Exception exception)
            {
                // Errors from any step, including navigation, end up here; navigateBack is false,
                // unlike in Initialize.
                await HandleTalvotixError(exception, false, "Client Operation", "", -1, "https://www.bank.example/forms/informacion");
            }
            finally
            {
                IsBusy = false;
            }
        }

        private bool CanExecuteContinuarCommand()
        {
            return true;
        }

        #region Invocar Método

        /// <summary>
        /// Builds the confirmation request from the stored first request and sends it, returning
        /// the raw response for the caller to inspect.
        /// </summary>
        public async Task<ConfirmarSolicitudPagoBizumResponse> ConfirmarSolicitudBizumMultipleBizum()
        {
            // debemos llamar a la solicitud de cobro multiple
            var servicio = MvvmCross.Mvx.IoCProvider.Resolve<IBizumEntreParticularesManager>();

            var infoSolicitud = new List<BeneficiarioBizumConfirmarSolicitud>();

            var contador = 0;

            // Beneficiaries are paired with response entries by position, so the Nth beneficiary
            // gets the Nth entry's end-to-end id; this assumes the response lists recipients in
            // the order they were sent, and a shorter response list throws when indexed past its
            // end.
            foreach (var user in infoSolicitudDinero.Beneficiarios)
            {
                var beneficiario = new BeneficiarioBizumConfirmarSolicitud()
                {
                    Movil = user.Movil,
                    Nombre = user.Nombre,
                    Email = user.Email,
                    IdTransaccionExtremoAExtremo = _solicitarPagoBizum.InformacionSolicitud[contador]
                        .IdTransaccionExtremoAExtremo
                };

                infoSolicitud.Add(beneficiario);

                contador++;
            }

            // Every payer field is copied from the first request, so the confirmation repeats the
            // same amount, IBAN, text and session.
            var confirmacionSolicitudPagoBizum = new ConfirmarSolicitudPagoBizumRequest()
            {
                BeneficiarioPago = infoSolicitud,
                IbanOrdenante = infoSolicitudDinero.IbanOrdenante,
                Importe = infoSolicitudDinero.Importe,
                Informacion = infoSolicitudDinero.Informacion,
                NombreOrdenante = infoSolicitudDinero.NombreOrdenante,
                SessionId = infoSolicitudDinero.SessionId
            };

            var responseConfirmarSolicitud =
                await servicio.ConfirmarSolicitudPagoBizum(confirmacionSolicitudPagoBizum);

            return responseConfirmarSolicitud;
        }

        #endregion

        #endregion

        #region Commands

        private IMvxAsyncCommand _EditarCommand;
        public IMvxAsyncCommand EditarCommand => _EditarCommand ??
        (_EditarCommand = new MvxAsyncCommand(async () => await ExecuteEditarCommand(), () => CanExecuteEditarCommand()));

        /// <summary>
        /// Returns to the previous wizard step so the user can change the recipients or the amount;
        /// a failure is handled without navigating back.
        /// </summary>
        private async Task ExecuteEditarCommand()
        {
            try
            {
                await OnBackNavigation();
            }
            catch (Exception exception)
            {
                await HandleTalvotixError(exception, navigateBack: false, "Client Operation", "", -1, "https://www.bank.example/forms/informacion");
            }
        }

        private bool CanExecuteEditarCommand()
        {
            return true;
        }

        #endregion

        #region Flat

        /// <summary>
        /// Builds an analytics data layer for step "2" of the request process, marked as in
        /// progress; product code, transaction id, term, quantity and origin come from the wizard's
        /// Flat data and are null when it is missing.
        /// </summary>
        private void RegistrarResumenFlat()
        {
            var dataLayer = new AdobeAnalyticsService.DataLayerBuilder()
                .WithSubsections("cuentas", "solicitar bizum", "2 resumen", "", "", "")
                .WithProductName("bizum")
                .WithProductType("cuentas")
                .WithProductArea("particulares")
                .WithProductCode(InputParameter?.Flat?.ProductCode)
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .WithProcessStep("2")
                .WithProcessType("operativa cliente")
                .WithProcessName("solicitar bizum")
                .WithProcessStatus("en curso")
                .WithProcessTerm(InputParameter?.Flat?.ProcessTerm)
                .WithProcessQuantity(InputParameter?.Flat?.ProcessQuantity)
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .WithEvent(2, InputParameter?.Flat?.TransactionId)
                .Build();
            // Sends the built data layer as a state-tracking event through the base class.
            TrackState(dataLayer);
        }

        #endregion
    }
}
