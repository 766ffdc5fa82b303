/*
 * Shows the detail of one merchant Bizum movement, taken from InputParameter.MovimientoSelected,
 * and lets the user pay or reject it when it is pending. Initialize copies the movement into
 * bindable properties, works out the red, blue and pending flags, may download an extra message,
 * and may open the pay popup straight away. PagarCommand and RechazarCommand only set the question
 * text and show the shared popup with one of two mutually exclusive action flags. From that popup,
 * AceptarPagoCommand moves on to a signature screen, RechazarPagoCommand calls the request-to-pay
 * manager and moves to a confirmation screen on success, and CancelarCommand only hides the popup.
 */
using System;
using System.Threading.Tasks;
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers;

using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum;
using TorteZa.Core.Converters;
using TorteZa.Core.JaltatixManagers.BizumComun;
using TorteZa.Core.Models;
using MvvmCross;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    public class BizumUltimaActividadDetalleMovimientoComercioViewModel : BaseReturnableWizardViewModel<BizumUltimaActividadDetalleMovimientoComercioViewModelArgs>
    {
        #region Private properties
        protected override bool IsNonReturnableCheckpoint => false;

        private string _titulo;
        private string _fecha;
        private string _hora;
        private string _infoConfirmacion;
        private AmountViewModel _importe;
        private string _estadoStr;
        private string _ordenante;
        private string _concepto;
        private string _numReferencia;
        private bool _TextoRojo;
        private bool _TextoAzul;
        private bool _pagoPendiente;
        private string _enviarasDineroA;
        private string _pagar;
        private string _mensaje;


        private bool _PopUpVisible;
        private string _Pregunta;
        private string _CuentaIban;
        private bool _PagarCommandVisible;
        private bool _RechazarCommandVisible;
        #endregion
        #region Relay commands

        private IMvxAsyncCommand _pagarCommand;
        private IMvxAsyncCommand _rechazarCommand;
        private IMvxAsyncCommand _CancelarCommand;
        private IMvxAsyncCommand _AceptarPagoCommand;
        private IMvxAsyncCommand _RechazarPagoCommand;

        #endregion
        #region Public properties

        public override bool UsarAspaParaCancelar => true;

        public string Titulo
        {
            get => _titulo;
            set => SetProperty(ref _titulo, value);
        }
        public string Fecha
        {
            get => _fecha;
            set => SetProperty(ref _fecha, value);
        }
        public string Hora
        {
            get => _hora;
            set => SetProperty(ref _hora, value);
        }

        public string InfoConfirmacion
        {
            get => _infoConfirmacion;
            set => SetProperty(ref _infoConfirmacion, value);
        }

        public AmountViewModel Importe
        {
            get => _importe;
            set => SetProperty(ref _importe, value);
        }
        public string EstadoStr
        {
            get => _estadoStr;
            set => SetProperty(ref _estadoStr, value);
        }
        public string Ordenante
        {
            get => _ordenante;
            set => SetProperty(ref _ordenante, value);
        }
        public string Concepto
        {
            get => _concepto;
            set => SetProperty(ref _concepto, value);
        }
        public string NumReferencia
        {
            get => _numReferencia;
            set => SetProperty(ref _numReferencia, value);
        }
        public bool TextoRojo
        {
            get => _TextoRojo;
            set => SetProperty(ref _TextoRojo, value);
        }

        public bool TextoAzul
        {
            get => _TextoAzul;
            set => SetProperty(ref _TextoAzul, value);
        }

        public bool PagoPendiente
        {
            get => _pagoPendiente;
            set => SetProperty(ref _pagoPendiente, value);
        }
        public string EnviarasDineroA
        {
            get => _enviarasDineroA;
            set => SetProperty(ref _enviarasDineroA, value);
        }
        public string Pagar
        {
            get => _pagar;
            set => SetProperty(ref _pagar, value);
        }
        public string Mensaje
        {
            get => _mensaje;
            set => SetProperty(ref _mensaje, value);
        }

        public IMvxAsyncCommand PagarCommand
        {
            get
            {
                // The command is built on first access and cached, so every later read returns the
                // same instance.
                return _pagarCommand ?? (_pagarCommand = new MvxAsyncCommand(ExecutePagarCommand));
            }
        }

        /// <summary>
        /// Opens the popup in pay mode, and is also called from Initialize when MostrarPopUp is
        /// set. IsBusy is true during the 300 ms pause before the popup appears. Setting
        /// PagarCommandVisible to true also clears RechazarCommandVisible.
        /// </summary>
        private async Task ExecutePagarCommand()
        {
            try
            {
                IsBusy = true;
                // The localized format gets Importe as argument 0 and Ordenante as argument 1. The
                // reject question uses the opposite order, so each localized string must match its
                // own order.
                Pregunta = string.Format(GetLocalizedText("PreguntaConfirmar"),Importe,Ordenante);
                await Task.Delay(300);
                PopUpVisible = true;
                PagarCommandVisible = true;
            }
            catch (System.Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "",-1);

            }
            finally
            {
                IsBusy = false;
            }
        }

        public IMvxAsyncCommand RechazarCommand
        {
            get
            {
                return _rechazarCommand ?? (_rechazarCommand = new MvxAsyncCommand(ExecuteRechazarCommand));
            }
        }

        /// <summary>
        /// Mirrors ExecutePagarCommand, but opens the popup in reject mode, which clears
        /// PagarCommandVisible.
        /// </summary>
        private async Task ExecuteRechazarCommand()
        {
            try
            {
                IsBusy = true;
                Pregunta = string.Format(GetLocalizedText("PreguntaRechazar"),Ordenante,Importe);
                await Task.Delay(300);
                PopUpVisible = true;
                RechazarCommandVisible = true;
            }
            catch (System.Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "",-1);

            }
            finally
            {
                IsBusy = false;
            }
        }

        public bool PopUpVisible
        {
            get => _PopUpVisible;
            set => SetProperty(ref _PopUpVisible, value);
        }
        public string Pregunta
        {
            get => _Pregunta;
            set => SetProperty(ref _Pregunta, value);
        }

        public IMvxAsyncCommand CancelarCommand
        {
            get
            {
                // CanExecute always returns true, so the command is never disabled.
                return _CancelarCommand ?? (_CancelarCommand = new MvxAsyncCommand(async () => await ExecuteCancelarCommand(), () => CanExecuteCancelarCommand()));
            }
        }

        /// <summary>
        /// Only hides the popup. PagarCommandVisible and RechazarCommandVisible keep their values
        /// until one of the two opening commands sets them again.
        /// </summary>
        private async Task ExecuteCancelarCommand()
        {
            try
            {
                PopUpVisible = false;
            }
            catch (System.Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "",-1);

            }
        }

        private bool CanExecuteCancelarCommand()
        {
            return true;
        }
        public IMvxAsyncCommand AceptarPagoCommand
        {
            get
            {
                return _AceptarPagoCommand ?? (_AceptarPagoCommand = new MvxAsyncCommand(async () => await ExecuteAceptarPagoCommand(), () => CanExecuteAceptarPagoCommand()));
            }
        }

        /// <summary>
        /// Builds the signature-screen arguments from the values already on screen. CuentaIban here
        /// is the full IBAN from the user's Bizum profile, not the masked CuentaIban property. It
        /// is null if there is no user account.
        /// </summary>
        private async Task ExecuteAceptarPagoCommand()
        {
            try
            {
                IsBusy = true;

                var ViewModelArgs = new BizumAceptarPagoComerciosFirmaViewModelArgs
                {
                    Importe = this.Importe,
                    Concepto = this.Concepto,
                    NombreOrdenante = this.Ordenante,
                    CuentaIban = App.Usuario.PerfilBizum.CuentaUsuario?.Iban,
                    IdReferencia = this.NumReferencia,
                   
                    Titulo = this.Titulo,
                    Fecha = this.Fecha,
                    Hora = this.Hora,

                    Mensaje= this.Mensaje,

                    IdTransaccionExtremoAExtremo = InputParameter?.MovimientoSelected?.IdTransaccionExtremoAExtremo
                };
                await _navigationService.Navigate<BizumAceptarPagoComerciosFirmaViewModel, BizumAceptarPagoComerciosFirmaViewModelArgs>(ViewModelArgs);

            }
            catch (System.Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "",-1);

            }
            finally
            {
                IsBusy = false;
            }
        }

        private bool CanExecuteAceptarPagoCommand()
        {
            return true;
        }
        public IMvxAsyncCommand RechazarPagoCommand
        {
            get
            {
                return _RechazarPagoCommand ?? (_RechazarPagoCommand = new MvxAsyncCommand(async () => await ExecuteRechazarPagoCommand(), () => CanExecuteRechazarPagoCommand()));
            }
        }

        /// <summary>
        /// Sends the rejection to IRequestToPayManager with the reference, concept and amount. If
        /// the response has a non-empty CodigoError, an alert shows RejectedMessage or a fixed
        /// fallback text. If there is no error and Resultado is true, the confirmation screen
        /// opens. If Resultado is false without an error code, nothing is shown and only IsBusy is
        /// cleared.
        /// </summary>
        private async Task ExecuteRechazarPagoCommand()
        {
            try
            {
                IsBusy = true;
                var iRequestToPayManager =  Mvx.IoCProvider.Resolve<IRequestToPayManager>();
                // Importe holds the absolute amount set in Initialize, so a movement of -12.50 is
                // sent as 12.50.
                var response =  await iRequestToPayManager.RechazarOperacion(NumReferencia,Concepto,Convert.ToDecimal( Importe.AmountValue));
                if (!string.IsNullOrEmpty(response.CodigoError))
                {
                        // The response is cast to BaseApiResponse to read RejectedMessage. The
                        // fallback text is used when that message is null or empty.
                        await _navigationService.ShowAlertDialogAsync(!string.IsNullOrEmpty(((BaseApiResponse)response).RejectedMessage)? ((BaseApiResponse)response).RejectedMessage: "No se ha podido realizar la operación", "", "Ok");
                }
                else
                {
                    if (response.Resultado)
                    {
                        // These arguments carry no date, time or message, unlike the ones built by
                        // AceptarPagoCommand.
                        var ViewModelArgs = new BizumRechazarPagoComerciosConfirmacionViewModelArgs
                        {
                            Importe = this.Importe,
                            Concepto = this.Concepto,
                            NombreOrdenante = this.Ordenante,
                            CuentaIban = App.Usuario.PerfilBizum.CuentaUsuario?.Iban,
                            IdReferencia = this.NumReferencia
                        };
                        await _navigationService.Navigate<BizumRechazarPagoComerciosConfirmacionViewModel, BizumRechazarPagoComerciosConfirmacionViewModelArgs>(ViewModelArgs);
                    }
                }

            }
            catch (System.Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "",-1);

            }
            finally
            {
                IsBusy = false;
            }
        }

        private bool CanExecuteRechazarPagoCommand()
        {
            return true;
        }

        public string CuentaIban
        {
            get => _CuentaIban;
            set => SetProperty(ref _CuentaIban, value);
        }
        public bool PagarCommandVisible
        {
            get => _PagarCommandVisible;
            set
            {
                // Setting this flag to true forces RechazarCommandVisible to false, so at most one
                // popup action is visible. Setting it to false leaves the other flag as it is, so
                // the nested setter does not loop.
                SetProperty(ref _PagarCommandVisible, value);
                if (value)
                {
                    RechazarCommandVisible = false;
                }
            }
        }
        public bool RechazarCommandVisible
        {
            get => _RechazarCommandVisible;
            set
            {
                // This is the counterpart of PagarCommandVisible. Setting it to true clears that
                // flag, and setting it to false changes nothing else.
                SetProperty(ref _RechazarCommandVisible, value);
                if (value)
                {
                    PagarCommandVisible = false;
                }
            }
        }
        #endregion
        public BizumUltimaActividadDetalleMovimientoComercioViewModel()
        {

        }
        /// <summary>
        /// Fills the screen from the selected movement. Any exception goes to HandleTalvotixError,
        /// and IsBusy is cleared at the end.
        /// </summary>
        public override async Task Initialize()
        {
            // base.Initialize runs before the try block, so an exception it throws is not passed
            // to HandleTalvotixError here.
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText(nameof(Title));
                Titulo = InputParameter?.MovimientoSelected?.Title;
                // FechaOperacion is formatted as day/month/year and 24-hour time, so an operation
                // at 9:05 in the evening shows Hora as "21:05".
                Fecha = InputParameter?.MovimientoSelected?.FechaOperacion.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.CurrentCulture);
                Hora = InputParameter?.MovimientoSelected?.FechaOperacion.ToString("HH:mm", System.Globalization.CultureInfo.CurrentCulture);
                // Unlike the lines around it, this uses no null-conditional access. A missing
                // InputParameter, movement or amount value throws and falls into the catch.
                // Math.Abs shows a debit of -30 as 30.
                Importe = new AmountViewModel(Math.Abs(InputParameter.MovimientoSelected.Amount.Amount.Value), InputParameter.MovimientoSelected.Amount.Currency);
                var iEstado = InputParameter?.MovimientoSelected?.Estado;
                // Red text covers the listed pending, rejected and error states. A null state
                // makes every comparison false.
                TextoRojo = iEstado == EstadoConsultasOperaciones.PendienteAceptarCliente ||
                    iEstado == EstadoConsultasOperaciones.Rechazada ||
                    iEstado == EstadoConsultasOperaciones.Error ||
                    iEstado == EstadoConsultasOperaciones.PendienteEnviardecliente||
                    iEstado == EstadoConsultasOperaciones.PendienteParaRechazar||
                    iEstado == EstadoConsultasOperaciones.ErrorEnvioAlBeneficiario||
                    iEstado == EstadoConsultasOperaciones.ErrorEnvioAlOrdenante;

                // Blue text is used only for the COM state.
                TextoAzul = iEstado == EstadoConsultasOperaciones.COM;

                var iEstadosPendientes = Mvx.IoCProvider.Resolve<IBizumComunManager>().EstadosPendientes();
                // When the manager returns a list and the state is known, both PagoPendiente and
                // TextoRojo are overwritten with list membership. So a rejected movement whose
                // state is not in the list ends up not red.
                if (iEstadosPendientes != null && iEstado != null)
                {
                    PagoPendiente = TextoRojo = iEstadosPendientes.Contains(InputParameter.MovimientoSelected.Estado);
                }

                EstadoStr = InputParameter?.MovimientoSelected?.EstadoStr.UpperFirst();
                Ordenante = InputParameter?.MovimientoSelected?.ContraparteNombreBizum;
                Concepto = InputParameter?.MovimientoSelected?.Concepto;
               NumReferencia=InputParameter?.MovimientoSelected?.ReferenciaOperacionAsignada;

                // The pay texts are only filled for pending movements. Otherwise they stay null.
                if (PagoPendiente)
                {
                    EnviarasDineroA = string.Format(GetLocalizedText(nameof(EnviarasDineroA)), Ordenante);
                    // Importe is formatted through its own ToString.
                    Pagar = string.Format(GetLocalizedText(nameof(Pagar)), Importe.ToString());
                    InfoConfirmacion = string.Format(GetLocalizedText(nameof(InfoConfirmacion)), Ordenante);
                }

                // The extra message is awaited here. Any failure is swallowed inside
                // ObtenerContenidoAdicional, so the rest of Initialize still runs.
                if (InputParameter.MovimientoSelected.ExisteContenidoAdicionalEnOperacion)
                {
                   await ObtenerContenidoAdicional();
                }
                // This masked form is for display only. The payment arguments use the full IBAN.
                CuentaIban = StringToShortOfuscadoCuentaConverter.OfuscarNumero(App.Usuario.PerfilBizum?.CuentaUsuario?.Iban);

               
                // Opens the pay popup at once. The finally block of ExecutePagarCommand clears
                // IsBusy before Initialize reaches its own finally.
                if (InputParameter.MostrarPopUp)
                {
                   await ExecutePagarCommand();
                }

            }
            catch (Exception e)
            {
                 // Initialization errors pass true, while the command handlers pass false with an
                 // operation label.
                 await HandleTalvotixError(e, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Asks the common manager for the MSG data of the OPE file, identified by the movement's
        /// assigned reference and the Bizum session ID. The Base64 Fichero is decoded as UTF-8 into
        /// Mensaje. Any exception, including malformed Base64 or a missing profile, is swallowed
        /// and leaves Mensaje as it was.
        /// </summary>
        private async Task ObtenerContenidoAdicional()

        {
            try
            {

                var iRequest = new DescargarContenidoBizumRequest
                {
                    TipoFichero = FicheroType.OPE,
                    TipoDato = DatoType.MSG,
                    IdElementoDescargar = InputParameter.MovimientoSelected.ReferenciaOperacionAsignada,
                    SessionId = App.Usuario.PerfilBizum.CecaSesionId
                };

                var iResponse = await Mvx.IoCProvider.Resolve<IBizumComunManager>().DescargarContenidoBizum(iRequest); ;

                // A null response or a blank Fichero leaves Mensaje unchanged.
                if (iResponse != null && !string.IsNullOrWhiteSpace(iResponse.Fichero))
                {
                    string textoDecodificado = System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(iResponse.Fichero));
                    Mensaje = textoDecodificado;
                }

            }
            catch (System.Exception)
            {


            }
        }
        /// <summary>
        /// Cancelling closes this screen and returns whatever result the navigation service gives
        /// for the close.
        /// </summary>
        public override async Task<bool> OnCancelRequested()
        {

            return await _navigationService.Close(this);
        }
        /// <summary>
        /// Back navigation also just closes this screen.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await _navigationService.Close(this);
        }
    }

}
