/*
 * Shows the detail screen for one selected payment movement and runs the follow-up actions it
 * offers. Initialize reads the movement passed in InputParameter and fills the bindable
 * properties: title, parties, date, amount, state colour flags and the texts of up to two action
 * buttons. When the movement has extra content, it downloads the message and then the photo, and
 * copies both back onto the movement. FirstActionCommand and SecondActionCommand run the actions
 * stored in Accion1 and Accion2 by Initialize. Each action either opens another screen or confirms
 * with the user, calls a manager and then opens a success or error screen.
 */
using System;
using System.Linq;
using MvvmCross.Commands;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.BizumEntrePersonas;
using TorteZa.Core.JaltatixManagers.BizumComun;
using MvvmCross;
using System.Text;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Helpers;
using System.Globalization;
using MvvmCross.ViewModels;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Each public property raises change notification through SetProperty, so the view refreshes
    /// as Initialize assigns values one after another while IsBusy is true.
    /// </summary>
    public class BizumUltimaActividadDetalleMovimientoBizumViewModel : BaseReturnableWizardViewModel<BizumUltimaActividadDetalleMovimientoBizumViewModelArgs>
    {
        /// <summary>
        /// Initialize sets these to the first and last entries of the movement's Acciones. They
        /// stay at their default value if the list is empty, or has one entry in Accion2's case,
        /// and the commands pass them unchanged to AccionCommandExecute.
        /// </summary>
        AccionOperacion Accion1;
        AccionOperacion Accion2;


        string _titulo;
        string _fecha;
        string _hora;
        AmountViewModel _importe;
        string _estadoStr;
        string _ordenante;
        string _Destinatario;
        string _TelefonoDestinatario;
        string _TelefonoOrdenante;
        string _concepto;
        string _numReferencia;
        bool _TextoRojo;
        bool _TextoAzul;
        bool _TextoGris;
        bool _ImporteAzul;
        string _mensaje;
        bool _hasFoto;
        byte[] _Foto;
        bool _IsOneAction;
        bool _IsTwoActions;
        bool esSolicitudRecibida;
        string _TextFirstAction;
        string _TextSecondAction;
        string siConfirmas;
        IMvxCommand _FirstActionCommand;
        IMvxCommand _SecondActionCommand;
        string _CuentaOrigen;
        string _InfoConfirmacion;
        bool _PagoPendiente;

        protected override bool IsNonReturnableCheckpoint => false;
        public override bool UsarAspaParaCancelar => true;

        public BizumUltimaActividadDetalleMovimientoBizumViewModel() { }
        /// <summary>
        /// base.Initialize is awaited before anything reads InputParameter. Every step runs inside
        /// one try, so an exception at any point skips the steps after it, goes to
        /// HandleTalvotixError with true, and still clears IsBusy in finally.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");

                // The branches pick the title and counterpart fields from the operation type and
                // the EsEnviada flag. Sent payment fills CuentaOrigen and the recipient. Received
                // payment and received request fill Ordenante. Sent request and refund fill the
                // recipient. Any other type falls back to the movement's own Title.
                if (InputParameter?.MovimientoSelected.IdentificacionTipoOperacion.TipoOperacion == TipoOperacion.Pago
                    && InputParameter.MovimientoSelected.EsEnviada)
                {
                    Titulo = GetLocalizedText("EnvioBizum");
                    CuentaOrigen = InputParameter.MovimientoSelected.IbanOrdenante;
                    Destinatario = InputParameter.MovimientoSelected.AliasBeneficiario;
                    TelefonoDestinatario = InputParameter.MovimientoSelected.TelefonoBeneficiario;
                }
                else if (InputParameter?.MovimientoSelected?.IdentificacionTipoOperacion?.TipoOperacion == TipoOperacion.Pago
                    && !InputParameter.MovimientoSelected.EsEnviada)
                {
                    Titulo = GetLocalizedText("PagoBizumRecibido");
                    // Ordenante is set only in this branch and the received-request branch. For
                    // other types it stays null, and the InfoConfirmacion text built later then
                    // has nothing put in its placeholder.
                    Ordenante = InputParameter?.MovimientoSelected?.ContraparteNombreBizum;
                }
                else if (InputParameter?.MovimientoSelected?.IdentificacionTipoOperacion?.TipoOperacion == TipoOperacion.SolicitudPago
                    && InputParameter.MovimientoSelected.EsEnviada)
                {
                    Titulo = GetLocalizedText("SolicitudEnviada");
                    Destinatario = InputParameter?.MovimientoSelected?.ContraparteNombreBizum;
                    TelefonoDestinatario = InputParameter.MovimientoSelected.TelefonoBeneficiario;
                }
                else if (InputParameter?.MovimientoSelected.IdentificacionTipoOperacion.TipoOperacion == TipoOperacion.SolicitudPago
                    && !InputParameter.MovimientoSelected.EsEnviada)
                {
                    Titulo = GetLocalizedText("SolicitudRecibida");
                    Ordenante = InputParameter?.MovimientoSelected?.ContraparteNombreBizum;
                }
                else if (InputParameter?.MovimientoSelected.IdentificacionTipoOperacion.TipoOperacion == TipoOperacion.Devolucion)
                {
                    Titulo = GetLocalizedText("DevolucionBizum");
                    Destinatario = InputParameter.MovimientoSelected.AliasBeneficiario;
                    TelefonoDestinatario = InputParameter.MovimientoSelected.TelefonoBeneficiario;
                }
                else
                    Titulo = InputParameter?.MovimientoSelected?.Title;

                // Both strings come from the same FechaOperacion, split into a
                // day/month/four-digit-year part and a 24-hour hours:minutes part. The current
                // culture is passed to ToString, but these custom patterns set the order of the
                // fields.
                Fecha = InputParameter?.MovimientoSelected?.FechaOperacion.ToString("dd/MM/yyyy", CultureInfo.CurrentCulture);
                Hora = InputParameter?.MovimientoSelected?.FechaOperacion.ToString("HH:mm", CultureInfo.CurrentCulture);
                Importe = InputParameter?.MovimientoSelected?.Amount;

                // estado is nullable here because of the null-conditional chain. The HasValue
                // check below relies on that.
                var estado = InputParameter?.MovimientoSelected?.Estado;
                // Starts red for any of the listed failure-like states. This value can be replaced
                // a few lines later.
                TextoRojo = estado == EstadoConsultasOperaciones.CAD
                    || estado == EstadoConsultasOperaciones.Rechazado
                    || estado == EstadoConsultasOperaciones.ANL
                    || estado == EstadoConsultasOperaciones.Error
                    || estado == EstadoConsultasOperaciones.Cancelado
                    || estado == EstadoConsultasOperaciones.Denegado
                    || estado == EstadoConsultasOperaciones.RJC_NLN;
                TextoAzul = estado == EstadoConsultasOperaciones.COM;

                // The amount is highlighted in two cases: a payment received, and a request the
                // user sent. Both are money coming towards the user.
                ImporteAzul = (InputParameter?.MovimientoSelected?.IdentificacionTipoOperacion?.TipoOperacion == TipoOperacion.Pago
                        && !InputParameter.MovimientoSelected.EsEnviada)
                    || (InputParameter?.MovimientoSelected?.IdentificacionTipoOperacion?.TipoOperacion == TipoOperacion.SolicitudPago
                        && InputParameter.MovimientoSelected.EsEnviada);

                // When the manager returns a pending-state list and the movement has a state,
                // TextoRojo is replaced by whether the state is in that list, and the earlier red
                // list no longer counts. For example, a COM state not in the list ends with
                // TextoRojo false and TextoAzul true.
                var nuevosEstadosPendientes = Mvx.IoCProvider.Resolve<IBizumComunManager>().EstadosPendientes();
                if (nuevosEstadosPendientes != null && estado.HasValue)
                    TextoRojo = nuevosEstadosPendientes.Contains(InputParameter.MovimientoSelected.Estado);

                // A received movement in PendienteConfirmacion gets a confirmation notice built
                // around Ordenante. PagoPendiente is then true exactly when that notice ended up
                // non-empty.
                if (InputParameter.MovimientoSelected.Estado == EstadoConsultasOperaciones.PendienteConfirmacion 
                    && !InputParameter.MovimientoSelected.EsEnviada)
                    InfoConfirmacion = string.Format(GetLocalizedText("InfoConfirmacion"), Ordenante);
                PagoPendiente = !string.IsNullOrEmpty(InfoConfirmacion);

                // Grey is the fallback colour, set only when neither red nor blue applies. Nothing
                // in this class sets it back to false.
                if (!TextoRojo && !TextoAzul)
                    TextoGris = true;

                // UpperFirst changes the first character of the state text to upper case before
                // display.
                EstadoStr = InputParameter?.MovimientoSelected?.EstadoStr.UpperFirst();
                Concepto = InputParameter?.MovimientoSelected?.Concepto;
                NumReferencia = InputParameter?.MovimientoSelected?.ReferenciaOperacionAsignada;

                // The message is downloaded before the photo, one after the other. Both helpers
                // swallow their own exceptions, so a failed download leaves that field empty and
                // does not stop Initialize.
                if (InputParameter.MovimientoSelected.ExisteContenidoAdicionalEnOperacion)
                {
                    await ObtenerContenidoAdicionalMensaje();
                    await ObtenerContenidoAdicionalFoto();
                }

                // IsOneAction means at least one action exists, not exactly one. IsTwoActions
                // needs exactly two. With three or more, only the first button is shown.
                IsOneAction = InputParameter?.MovimientoSelected?.Acciones != null
                && InputParameter.MovimientoSelected.Acciones.Any();

                IsTwoActions = IsOneAction && InputParameter?.MovimientoSelected?.Acciones.Count == 2;

                if(IsOneAction)
                {
                    // For a received request, the first button reads as a pay prompt with the
                    // amount made positive, e.g. an amount of -25 is shown as 25. SiConfirmas is
                    // filled from the beneficiary alias. Otherwise the action's enum name is used
                    // as the localization key.
                    Accion1 = InputParameter.MovimientoSelected.Acciones.First();

                    EsSolicitudRecibida = InputParameter?.MovimientoSelected?.IdentificacionTipoOperacion.TipoOperacion == TipoOperacion.SolicitudPago
                        && !InputParameter.MovimientoSelected.EsEnviada;

                    if (EsSolicitudRecibida)
                    {
                        var importe = new AmountViewModel(Math.Abs(InputParameter.MovimientoSelected.Amount.AmountValue), InputParameter.MovimientoSelected.Amount.Currency);
                        TextFirstAction = string.Format(GetLocalizedText("Pagar"), importe);
                        SiConfirmas = string.Format(GetLocalizedText("SiConfirmas"), InputParameter.MovimientoSelected.AliasBeneficiario);
                    }
                    else
                        TextFirstAction = GetLocalizedText(Accion1.ToString());
                }

                if(IsTwoActions)
                {
                    // Last is used for the second action, which, given IsTwoActions, is the second
                    // of exactly two entries.
                    Accion2 = InputParameter.MovimientoSelected.Acciones.Last();
                    TextSecondAction = GetLocalizedText(Accion2.ToString());
                }
            }
            catch (Exception e)
            {
                await this.HandleTalvotixError(e, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Requests the message part of the operation, keyed by its assigned reference and the
        /// session id of the user's profile. The content state is always sent as COM, whatever
        /// state the movement is in.
        /// </summary>
        private async Task ObtenerContenidoAdicionalMensaje()
        {
            try
            {
                var request = new DescargarContenidoBizumRequest()
                {
                    TipoFichero = FicheroType.OPE,
                    TipoDato = DatoType.MSG,
                    IdElementoDescargar = InputParameter.MovimientoSelected.ReferenciaOperacionAsignada,
                    SessionId = App.Usuario.PerfilBizum.CecaSesionId,
                    EstadoOperacionContenido = EstadoConsultasOperaciones.COM
                };

                var adicional = await Mvx.IoCProvider.Resolve<IBizumComunManager>().DescargarContenidoBizum(request);

                // Fichero holds Base64 text. It is decoded to bytes and then read as UTF-8.
                // Writing the result back onto MovimientoSelected lets RepetirEnvio and
                // RepetirSolicitud carry the message into the next screen.
                if (adicional?.Fichero != null && !string.IsNullOrWhiteSpace(adicional.Fichero))
                {
                    Mensaje = Encoding.UTF8.GetString(Convert.FromBase64String(adicional.Fichero));
                    InputParameter.MovimientoSelected.Mensaje = Mensaje;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Same request as the message download, except that it asks for the image data type.
        /// </summary>
        private async Task ObtenerContenidoAdicionalFoto()
        {
            try
            {
                var request = new DescargarContenidoBizumRequest()
                {
                    TipoFichero = FicheroType.OPE,
                    TipoDato = DatoType.IMG,
                    IdElementoDescargar = InputParameter.MovimientoSelected.ReferenciaOperacionAsignada,
                    SessionId = App.Usuario.PerfilBizum.CecaSesionId,
                    EstadoOperacionContenido = EstadoConsultasOperaciones.COM
                };

                var adicionalFoto = await Mvx.IoCProvider.Resolve<IBizumComunManager>().DescargarContenidoBizum(request);

                // Inside this block Fichero is already known to be non-null and non-blank, so
                // HasFoto is set to true here. The decoded bytes are stored both in Foto and on
                // the movement for later repeat actions.
                if (adicionalFoto?.Fichero != null && !string.IsNullOrWhiteSpace(adicionalFoto.Fichero))
                {
                    HasFoto = adicionalFoto.Fichero != null;

                    if (HasFoto)
                    {
                        Foto = Convert.FromBase64String(adicionalFoto.Fichero);
                        InputParameter.MovimientoSelected.Foto = Foto;
                    }
                }

            }
            catch (Exception)
            {
            }
        }

        public string Titulo
        {
            get { return _titulo; }
            set { SetProperty(ref _titulo, value); }
        }

        public string Fecha
        {
            get { return _fecha; }
            set { SetProperty(ref _fecha, value); }
        }

        public string Hora
        {
            get { return _hora; }
            set { SetProperty(ref _hora, value); }
        }

        public AmountViewModel Importe
        {
            get { return _importe; }
            set { SetProperty(ref _importe, value); }
        }

        public string EstadoStr
        {
            get { return _estadoStr; }
            set { SetProperty(ref _estadoStr, value); }
        }

        public string Ordenante
        {
            get { return _ordenante; }
            set { SetProperty(ref _ordenante, value); }
        }

        public string Destinatario
        {
            get { return _Destinatario; }
            set { SetProperty(ref _Destinatario, value); }
        }

        public string TelefonoDestinatario
        {
            get { return _TelefonoDestinatario; }
            set { SetProperty(ref _TelefonoDestinatario, value); }
        }

        public string TelefonoOrdenante
        {
            get { return _TelefonoOrdenante; }
            set { SetProperty(ref _TelefonoOrdenante, value); }
        }

        public string Concepto
        {
            get { return _concepto; }
            set { SetProperty(ref _concepto, value); }
        }

        public string NumReferencia
        {
            get { return _numReferencia; }
            set { SetProperty(ref _numReferencia, value); }
        }

        public bool TextoRojo
        {
            get { return _TextoRojo; }
            set { SetProperty(ref _TextoRojo, value); }
        }

        public bool TextoAzul
        {
            get { return _TextoAzul; }
            set { SetProperty(ref _TextoAzul, value); }
        }

        public bool TextoGris
        {
            get { return _TextoGris; }
            set { SetProperty(ref _TextoGris, value); }
        }

        public bool ImporteAzul
        {
            get { return _ImporteAzul; }
            set { SetProperty(ref _ImporteAzul, value); }
        }

        public string Mensaje
        {
            get { return _mensaje; }
            set { SetProperty(ref _mensaje, value); }
        }

        /// <summary>
        /// Stays false unless the photo download returned non-blank content. A view can use it to
        /// decide whether to show an image from Foto.
        /// </summary>
        public bool HasFoto
        {
            get { return _hasFoto; }
            set { SetProperty(ref _hasFoto, value); }
        }

        /// <summary>
        /// Raw image bytes decoded from Base64. They are null when there is no extra content or the
        /// download failed.
        /// </summary>
        public byte[] Foto
        {
            get { return _Foto; }
            set { SetProperty(ref _Foto, value); }
        }

        /// <summary>
        /// Bound by the view to show the first action button. It is true whenever Acciones has one
        /// or more entries.
        /// </summary>
        public bool IsOneAction
        {
            get { return _IsOneAction; }
            set { SetProperty(ref _IsOneAction, value); }
        }

        public bool IsTwoActions
        {
            get { return _IsTwoActions; }
            set { SetProperty(ref _IsTwoActions, value); }
        }

        /// <summary>
        /// True only for a request the user received. It decides whether the first button shows the
        /// pay prompt and whether SiConfirmas is filled.
        /// </summary>
        public bool EsSolicitudRecibida
        {
            get { return esSolicitudRecibida; }
            set { SetProperty(ref esSolicitudRecibida, value); }
        }

        public string TextFirstAction
        {
            get { return _TextFirstAction; }
            set { SetProperty(ref _TextFirstAction, value); }
        }

        public string TextSecondAction
        {
            get { return _TextSecondAction; }
            set { SetProperty(ref _TextSecondAction, value); }
        }

        public string SiConfirmas
        {
            get { return siConfirmas; }
            set { SetProperty(ref siConfirmas, value); }
        }

        /// <summary>
        /// The command is created on first access and then reused. MvxCommand starts the async
        /// lambda without awaiting it, so errors must be handled inside AccionCommandExecute, which
        /// does so.
        /// </summary>
        public IMvxCommand FirstActionCommand
        {
            get
            {
                return _FirstActionCommand ?? (_FirstActionCommand = new MvxCommand(async () => { await FirstActionExecute(); }));
            }
        }
        
        private async Task FirstActionExecute()
        {
            await AccionCommandExecute(Accion1);
        }

        public IMvxCommand SecondActionCommand
        {
            get
            {
                return _SecondActionCommand ?? (_SecondActionCommand = new MvxCommand(async () => { await SecondActionExecute(); }));
            }
        }
        
        private async Task SecondActionExecute()
        {
            await AccionCommandExecute(Accion2);
        }

        /// <summary>
        /// Runs one action against the selected movement. Nothing happens when the movement is
        /// null. Any exception goes to HandleTalvotixError with false, and IsBusy is cleared in
        /// finally on every path, including the early return.
        /// </summary>
        private async Task AccionCommandExecute(AccionOperacion accion)
        {
            // The manager is resolved before the try block, so a failure to resolve it is not
            // caught by the handler below.
            var _bizumEntreParticularesManager = Mvx.IoCProvider.Resolve<IBizumEntreParticularesManager>();
            try
            {
                IsBusy = true;

                var _movimiento = InputParameter?.MovimientoSelected;

                if (_movimiento != null)
                {
                    switch (accion)
                    {
                        case AccionOperacion.RepetirEnvio:
                            // CONG payments repeat through the ONG send screen, and all other
                            // payment types through the normal send screen. The break inside the
                            // if stops the second navigation from also running.
                            if (_movimiento.TipoPago == PagoType.CONG)
                            {
                                await _navigationService.Navigate<BizumEnviarOngViewModel, BizumEnviarOngViewModelArgs>(new BizumEnviarOngViewModelArgs()
                                {
                                    RepetirBizum = new BizumResumenItemViewModel
                                    {
                                        Telefono = _movimiento.TelefonoBeneficiario,
                                        Nombre = _movimiento.AliasBeneficiario,
                                        Concepto = _movimiento.Concepto,
                                        Importe = new AmountViewModel(-_movimiento.Amount.AmountValue, _movimiento.Amount.Currency),
                                        Mensaje = _movimiento.Mensaje,
                                        Foto = _movimiento.Foto,
                                        IbanOrigen = _movimiento.IbanOrdenante
                                    }
                                });
                                break;
                            }
                            await _navigationService.Navigate<BizumEnviarViewModel, BizumEnviarViewModelArgs>(new BizumEnviarViewModelArgs()
                            {
                                RepetirBizum = new BizumResumenItemViewModel
                                {
                                    Telefono = _movimiento.TelefonoBeneficiario,
                                    Nombre = _movimiento.AliasBeneficiario,
                                    Concepto = _movimiento.Concepto,
                                    Importe = new AmountViewModel(-_movimiento.Amount.AmountValue, _movimiento.Amount.Currency),
                                    Mensaje = _movimiento.Mensaje,
                                    Foto = _movimiento.Foto,
                                    IbanOrigen = _movimiento.IbanOrdenante
                                }
                            });
                            break;
                        case AccionOperacion.RepetirSolicitud:
                            // A repeated request is pre-filled with the ordering party's phone and
                            // alias and the amount exactly as stored, with no sign change.
                            await _navigationService.Navigate<BizumSolicitarViewModel, BizumSolicitarViewModelArgs>(new BizumSolicitarViewModelArgs()
                            {
                                RepetirBizum = new BizumResumenItemViewModel
                                {
                                    Telefono = _movimiento.TelefonoOrdenante,
                                    Nombre = _movimiento.AliasOrdenante,
                                    Concepto = _movimiento.Concepto,
                                    Importe = _movimiento.Amount,
                                    Mensaje = _movimiento.Mensaje,
                                    Foto = _movimiento.Foto,
                                    IbanOrigen = _movimiento.IbanOrdenante
                                }
                            });
                            break;
                        case AccionOperacion.AceptarSolicitud:
                            // The Iban set on the user's profile must match an account returned by
                            // the manager, and that account must be operable. Otherwise an alert
                            // is shown, this screen is closed and the method returns before
                            // navigating.
                            var cuentaUsuario = await Mvx.IoCProvider.Resolve<IBizumComunManager>().ObtenerCuentasBizum();
                            var cuenta = cuentaUsuario?.FirstOrDefault(c => c.Iban == App.Usuario.PerfilBizum.CuentaUsuario.Iban);
                            if (cuenta == null || !cuenta.EsOperable)
                            {
                                await _dialogService.AlertAsync("La cuenta configurada no es operable", "", "Ok");
                                await _navigationService.Close(this);
                                return;
                            }

                            // The whole movement object is passed on, so the next screen works on
                            // the same instance, including any Mensaje or Foto written onto it
                            // during Initialize.
                            var args = new BizumAceptarSolicitudDetalleViewModelArgs
                            {
                                Movimiento = _movimiento
                            };
                            await _navigationService.Navigate<BizumAceptarSolicitudDetalleViewModel, BizumAceptarSolicitudDetalleViewModelArgs>(args);
                            break;
                        case AccionOperacion.Rechazar:
                            {
                                // Declining the confirmation dialog just breaks out of the switch,
                                // and no manager call is made.
                                var alertResult = await _navigationService.ShowConfirmationDialogAsync(
                                GetLocalizedText("ConfirmarSolicitudPagoRecibidaRechazar"), null, GetLocalizedText("SiQuiero"), GetLocalizedText("Cancelar"));

                                if (!alertResult)
                                    break;

                                // Rejecting and cancelling call the same manager method, and the
                                // accion argument tells them apart. An empty CodigoError counts as
                                // success, and any other value leads to the error screen showing
                                // RejectedMessage.
                                var response = await _bizumEntreParticularesManager.AnularSolicitudPagoBizum(_movimiento, accion);
                                if (String.IsNullOrEmpty(response.CodigoError))
                                    await _navigationService.Navigate<BizumRechazarOperacionMovimientoConfirmacionViewModel, BizumRechazarOperacionMovimientoConfirmacionViewModelArgs>(new BizumRechazarOperacionMovimientoConfirmacionViewModelArgs() { Movimiento = _movimiento });
                                else
                                    await _navigationService.Navigate<BizumRechazarOperacionMovimientoErrorViewModel, BizumRechazarOperacionMovimientoErrorViewModelArgs>(new BizumRechazarOperacionMovimientoErrorViewModelArgs() { MensajeError = response.RejectedMessage });
                                break;
                            }
                        case AccionOperacion.Anular:
                            {
                                var alertResult = await _navigationService.ShowConfirmationDialogAsync(
                                GetLocalizedText("ConfirmacionAnulacionSolicitudBizum"), null, GetLocalizedText("SiQuiero"), GetLocalizedText("Cancelar"));

                                if (!alertResult)
                                    break;

                                // Same flow as Rechazar, with a different confirmation text and
                                // different success and error screens.
                                var response = await _bizumEntreParticularesManager.AnularSolicitudPagoBizum(_movimiento, accion);
                                if (String.IsNullOrEmpty(response.CodigoError))
                                    await _navigationService.Navigate<BizumAnularOperacionMovimientoConfirmacionViewModel, BizumAnularOperacionMovimientoConfirmacionViewModelArgs>(new BizumAnularOperacionMovimientoConfirmacionViewModelArgs() { Movimiento = _movimiento });
                                else
                                    await _navigationService.Navigate<BizumAnularOperacionMovimientoErrorViewModel, BizumAnularOperacionMovimientoErrorViewModelArgs>(new BizumAnularOperacionMovimientoErrorViewModelArgs() { MensajeError = response.RejectedMessage });
                                break;
                            }
                        case AccionOperacion.DevolverEnvio:
                            {
                                var alertResult = await _navigationService.ShowConfirmationDialogAsync(
                                GetLocalizedText("ConfirmacionDevolucionPagoRecibidoBizum"), null, GetLocalizedText("SiQuiero"), GetLocalizedText("Cancelar"));

                                if (!alertResult)
                                    break;

                                // Refunding a received payment uses DevolucionBizumPagado. As with
                                // the other confirmed actions, success depends only on CodigoError
                                // being null or empty.
                                var response = await _bizumEntreParticularesManager.DevolucionBizumPagado(_movimiento, accion);
                                if (String.IsNullOrEmpty(response.CodigoError))
                                    await _navigationService.Navigate<BizumDevolverOperacionMovimientoConfirmacionViewModel, BizumDevolverOperacionMovimientoConfirmacionViewModelArgs>(new BizumDevolverOperacionMovimientoConfirmacionViewModelArgs() { Movimiento = _movimiento });
                                else
                                    await _navigationService.Navigate<BizumDevolverOperacionMovimientoErrorViewModel, BizumDevolverOperacionMovimientoErrorViewModelArgs>(new BizumDevolverOperacionMovimientoErrorViewModelArgs() { MensajeError = response.RejectedMessage });
                                break;
                            }
                    }
                }
            }
            catch (Exception e)
            {
                await this.HandleTalvotixError(e, false);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Filled with the ordering IBAN only for payments the user sent. For every other operation
        /// type it stays null.
        /// </summary>
        public string CuentaOrigen
        {
            get { return _CuentaOrigen; }
            set { SetProperty(ref _CuentaOrigen, value); }
        }

        /// <summary>
        /// Filled only for received movements in PendienteConfirmacion. It is a localized template
        /// with Ordenante put in its placeholder.
        /// </summary>
        public string InfoConfirmacion
        {
            get { return _InfoConfirmacion; }
            set { SetProperty(ref _InfoConfirmacion, value); }
        }

        /// <summary>
        /// Derived from InfoConfirmacion during Initialize and not recomputed if InfoConfirmacion
        /// later changes.
        /// </summary>
        public bool PagoPendiente
        {
            get { return _PagoPendiente; }
            set { SetProperty(ref _PagoPendiente, value); }
        }
    }
}
