/*
 * Shows the detail of one pending payment-cancellation operation and lets the user sign it, leave
 * it pending or go to web banking. Initialize copies the signed flag from the input parameter,
 * then LoadDetalleInfo picks one of three detail requests from the operation's TipoOperacion
 * string and copies the response into bindable properties. The branch taken also sets its own
 * EsPago flag. Signers already marked as signed become a numbered list through
 * MappingDatosFirmantes. Each command either closes this view model or navigates to the signing
 * screen with this operation's id.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Impuestos.SeguridadSocial;
using TorteZa.Core.Converters;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Firmante = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Firmante;

namespace TorteZa.Core.ViewModels.Multifirma.Info
{
   public class MultiFirmaAnulacionPagosInfoViewModel
      : BaseWizardViewModel<MultiFirmaAnulacionPagosInfoViewModelArgs>
    {
        #region Constructor
        public MultiFirmaAnulacionPagosInfoViewModel()
            : base()
        {
        }
        #endregion

        #region Initalize
        /// <summary>
        /// IsBusy is cleared in finally, so a failed detail load still releases the busy state, and
        /// the error goes to HandleTalvotixError instead of escaping Initialize.
        /// </summary>
        public override async Task Initialize()
        {
            // Runs before the try block, so an exception from base initialization is not passed to
            // HandleTalvotixError and does not reach the finally that clears IsBusy.
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");

                // Set before the detail load, so the flag keeps its value even when the load below
                // throws.
                EsOperacionFirmada = InputParameter.EsOperacionFirmada;

                // With no pending item nothing is loaded, and every detail property keeps its
                // default: null strings and all three EsPago flags false.
                var firmaPendiente = InputParameter?.FirmaPendiente;
                if (firmaPendiente != null)
                {
                    await LoadDetalleInfo(firmaPendiente);
                }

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
        /// Matches TipoOperacion by exact, case-sensitive string comparison against a MOV_ and a
        /// DIG_ variant of each of three kinds. An unmatched type loads nothing. IdOperacion must
        /// parse as a GUID, or new Guid throws a FormatException that Initialize catches. A null
        /// detail response leaves every property unset.
        /// </summary>
        private async Task LoadDetalleInfo(FirmasPendientesItemViewModel _operacion)
        {
            if (_operacion.TipoOperacion == "MOV_AnulaciónAEAT" || _operacion.TipoOperacion == "DIG_AnulaciónAEAT")
            {
                // The manager is resolved from the IoC container on each load rather than held in
                // a field.
                var _detalle = await Mvx.IoCProvider.Resolve<IImpuestosManager>().DetalleAnulacionPagoAEAT(new Guid(_operacion.IdOperacion));
                if (_detalle != null)
                {
                    // Only the branch taken sets its flag, so a single load sets at most one of
                    // EsPagoAEAT, EsPagoSS and EsPagoTTR to true.
                    EsPagoAEAT = true;
                    Subtitulo = _operacion.Subtitulo;

                    // UsuarioCreador and Titular both come from Ordenante.
                    UsuarioCreador = _detalle.Ordenante;
                    // Formats as two-digit day and month, four-digit year and 24-hour time, for
                    // example "09/11/2023 17:05". Unlike the other two branches, this date is not
                    // nullable.
                    FechaOperacion = _detalle.FechaOperacion.ToString("dd/MM/yyyy HH:mm");
                    Titular = _detalle.Ordenante;
                    // The amount is taken from the list item, not from the detail response.
                    Importe = _operacion.ImporteAmount;
                    TipoImpuesto = _detalle.TipoImpuesto.ToString();
                    NIF = _detalle.NIFContribuyente;
                    NumJustificante = _detalle.NumeroJustificante;
                    Ejercicio = _detalle.Ejercicio;
                    Periodo = _detalle.Periodo.ToString();
                    NRC = _detalle.Nrc;
                    CuentaCargo = StringToShortOfuscadoCuentaConverter.OfuscarNumero(_detalle.CuentaCargo);

                    if (_detalle.DatosFirma.DatosFirmantes != null)
                    {
                        // Only signers with Firmado set are listed. If none are set,
                        // HayFirmasCompletadas and ListaFirmasCompletadas keep their earlier
                        // values, which are false and null on a first load.
                        if (_detalle.DatosFirma.DatosFirmantes.Where(_list => _list.Firmado).Any())
                        {
                            HayFirmasCompletadas = true;
                            ListaFirmasCompletadas = MappingDatosFirmantes(_detalle.DatosFirma.DatosFirmantes.Where(_list => _list.Firmado));
                        }
                    }
                }
            }
            else if (_operacion.TipoOperacion == "MOV_AnulaciónSS" || _operacion.TipoOperacion == "DIG_AnulaciónSS")
            {
                var _detalle = await Mvx.IoCProvider.Resolve<IImpuestosManager>().GetDetalleAnulacionPagoSeguridadSocial(new Guid(_operacion.IdOperacion));
                if (_detalle != null)
                {
                    EsPagoSS = true;
                    Subtitulo = _operacion.Subtitulo;

                    UsuarioCreador = _detalle.Ordenante;
                    // FechaCreacion is nullable here, and a null value leaves FechaOperacion null
                    // instead of throwing.
                    FechaOperacion = _detalle.FechaCreacion?.ToString("dd/MM/yyyy HH:mm");
                    Titular = _detalle.Ordenante;
                    Importe = _operacion.ImporteAmount;
                    CuentaCargo = StringToShortOfuscadoCuentaConverter.OfuscarNumero(_detalle.CuentaCargo);
                    Emisora = _detalle.Emisora;
                    Referencia = _detalle.Referencia;
                    Identificacion = _detalle.Identificacion;

                    if (_detalle.DatosFirma.DatosFirmantes != null)
                    {
                        if (_detalle.DatosFirma.DatosFirmantes.Where(_list => _list.Firmado).Any())
                        {
                            HayFirmasCompletadas = true;
                            ListaFirmasCompletadas = MappingDatosFirmantes(_detalle.DatosFirma.DatosFirmantes.Where(_list => _list.Firmado));
                        }
                    }
                }
            }
            else if (_operacion.TipoOperacion == "MOV_AnulaciónTTR" || _operacion.TipoOperacion == "DIG_AnulaciónTTR")
            {
                var _detalle = await Mvx.IoCProvider.Resolve<IImpuestosManager>().DetalleAnulacionPagoTasasTributosRecibos(new Guid(_operacion.IdOperacion));
                if (_detalle != null)
                {
                    EsPagoTTR = true;
                    Subtitulo = _operacion.Subtitulo;

                    UsuarioCreador = _detalle.Ordenante;
                    FechaOperacion = _detalle.FechaCreacion?.ToString("dd/MM/yyyy HH:mm");
                    Titular = _detalle.Ordenante;
                    Importe = _operacion.ImporteAmount;
                    CuentaCargo = StringToShortOfuscadoCuentaConverter.OfuscarNumero(_detalle.CuentaCargo);
                    Referencia = _detalle.Referencia;
                    Emisora = _detalle.Emisora;
                    Identificacion = _detalle.Identificacion;
                    // Uses the same date-and-time pattern as FechaOperacion, so a null
                    // FechaDevengo gives a null string.
                    FechaDevengo = _detalle.FechaDevengo?.ToString("dd/MM/yyyy HH:mm");
                    // For this kind, NIF is filled from NifCif rather than from NIFContribuyente.
                    NIF = _detalle.NifCif;
                    NumeroExpediente = _detalle.NumeroExpediente;
                    DatoEspecifico = _detalle.DatoEspecifico;

                    if (_detalle.DatosFirma.DatosFirmantes != null)
                    {
                        if (_detalle.DatosFirma.DatosFirmantes.Where(_list => _list.Firmado).Any())
                        {
                            HayFirmasCompletadas = true;
                            ListaFirmasCompletadas = MappingDatosFirmantes(_detalle.DatosFirma.DatosFirmantes.Where(_list => _list.Firmado));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Numbers the signers in enumeration order, starting at 1. Three signed entries give
        /// "Firma 1", "Firma 2" and "Firma 3", each with its signer id and signing date. An empty
        /// sequence gives an empty list.
        /// </summary>
        private static List<DatosFirmasItemViewModel> MappingDatosFirmantes(IEnumerable<Firmante> _firmas)
        {
            var _result = new List<DatosFirmasItemViewModel>();
            var i = 0;

            foreach (var item in _firmas)
            {
                // Incremented before use, so the first label is "Firma 1" rather than "Firma 0".
                i++;
                var _datosfirma = new DatosFirmasItemViewModel
                {
                    NumFirma = $"Firma {i}",
                    IdFirmante = item.IdFirmante,
                    FechaCreacion = item.FechaFirma
                };

                _result.Add(_datosfirma);
            }

            return _result;
        }
        #endregion

        #region Properties

        public override bool UsarAspaParaCancelar => false;

        /// <summary>
        /// Each setter goes through SetProperty, which raises a change notification for the binding
        /// only when the value actually changes.
        /// </summary>
        private bool _esOperacionFirmada;
        public bool EsOperacionFirmada
        {
            get => _esOperacionFirmada;
            set => SetProperty(ref _esOperacionFirmada, value);
        }

        private bool _esPagoAEAT;
        public bool EsPagoAEAT
        {
            get => _esPagoAEAT; set => SetProperty(ref _esPagoAEAT, value);
        }

        private bool _esPagoSS;
        public bool EsPagoSS
        {
            get => _esPagoSS; set => SetProperty(ref _esPagoSS, value);
        }

        private bool _esPagoTTR;
        public bool EsPagoTTR
        {
            get => _esPagoTTR; set => SetProperty(ref _esPagoTTR, value);
        }

        private string _subtitulo;
        public string Subtitulo
        {
            get => _subtitulo;
            set => SetProperty(ref _subtitulo, value);
        }

        private string _tipoImpuesto;
        public string TipoImpuesto
        {
            get => _tipoImpuesto;
            set => SetProperty(ref _tipoImpuesto, value);
        }

        private string _nif;
        public string NIF
        {
            get => _nif;
            set => SetProperty(ref _nif, value);
        }

        private string _numJustificante;
        public string NumJustificante
        {
            get => _numJustificante;
            set => SetProperty(ref _numJustificante, value);
        }

        private string _ejercicio;
        public string Ejercicio
        {
            get => _ejercicio;
            set => SetProperty(ref _ejercicio, value);
        }

        private string _periodo;
        public string Periodo
        {
            get => _periodo;
            set => SetProperty(ref _periodo, value);
        }

        private string _nrc;
        public string NRC
        {
            get => _nrc;
            set => SetProperty(ref _nrc, value);
        }

        private string _usuarioCreador;
        public string UsuarioCreador
        {
            get => _usuarioCreador;
            set => SetProperty(ref _usuarioCreador, value);
        }

        private string _numeroExpediente;
        public string NumeroExpediente
        {
            get => _numeroExpediente;
            set => SetProperty(ref _numeroExpediente, value);
        }

        private string _datoEspecifico;
        public string DatoEspecifico
        {
            get => _datoEspecifico;
            set => SetProperty(ref _datoEspecifico, value);
        }

        private string _fechaOperacion;
        public string FechaOperacion
        {
            get => _fechaOperacion;
            set => SetProperty(ref _fechaOperacion, value);
        }

        private string _fechaDevengo;
        public string FechaDevengo
        {
            get => _fechaDevengo;
            set => SetProperty(ref _fechaDevengo, value);
        }

        private string _titular;
        public string Titular
        {
            get => _titular;
            set => SetProperty(ref _titular, value);
        }

        private string _cuentaCargo;
        public string CuentaCargo
        {
            get => _cuentaCargo;
            set => SetProperty(ref _cuentaCargo, value);
        }

        /// <summary>
        /// Holds the same AmountViewModel instance that the pending list item exposes.
        /// </summary>
        private AmountViewModel _importe;
        public AmountViewModel Importe
        {
            get => _importe;
            set => SetProperty(ref _importe, value);
        }

        private string _emisora;
        public string Emisora
        {
            get => _emisora;
            set => SetProperty(ref _emisora, value);
        }

        private string _referencia;
        public string Referencia
        {
            get => _referencia;
            set => SetProperty(ref _referencia, value);
        }

        private string _identificacion;
        public string Identificacion
        {
            get => _identificacion;
            set => SetProperty(ref _identificacion, value);
        }

        private bool _hayFirmasCompletadas;
        public bool HayFirmasCompletadas
        {
            get => _hayFirmasCompletadas;
            set => SetProperty(ref _hayFirmasCompletadas, value);
        }

        /// <summary>
        /// List&lt;T&gt; raises no item notifications, so the view updates only when a whole new
        /// list is assigned.
        /// </summary>
        private List<DatosFirmasItemViewModel> _listaFirmasCompletadas;
        public List<DatosFirmasItemViewModel> ListaFirmasCompletadas
        {
            get => _listaFirmasCompletadas;
            set => SetProperty(ref _listaFirmasCompletadas, value);
        }

        #endregion

        #region Commands

        #region ConsultarBancaDigital Command
        private IMvxAsyncCommand _consultarBancaDigitalCommand;
        public IMvxAsyncCommand ConsultarBancaDigitalCommand
        {
            // Created on first access and cached in the field. Its CanExecute always returns true.
            get => _consultarBancaDigitalCommand ?? (_consultarBancaDigitalCommand = new MvxAsyncCommand(async () => await ExecuteConsultarBancaDigitalCommand(), () => CanExecuteConsultarBancaDigitalCommand()));
        }

       /// <summary>
       /// Looks up the web banking base address by resource key, opens it as an external web page
       /// and then closes this view model. A failure in any step goes to HandleTalvotixError and
       /// the view model stays open.
       /// </summary>
       private async Task ExecuteConsultarBancaDigitalCommand()
        {
            try
            {
                var url = await Mvx.IoCProvider.Resolve<IConfiguracionManager>().ObtenerRecurso("BancaWeb.Url.Base");
                Navigate(string.Empty, TipoAccion.ExternalWeb, url.Recurso);
                
                // Closing runs only after the external navigation call returns, so a failure there
                // leaves this screen open.
                await _navigationService.Close(this);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        private bool CanExecuteConsultarBancaDigitalCommand()
        {
            return true;
        }
        #endregion ConsultarBancaDigital Command

        #region DejarPendiente Command
        private IMvxAsyncCommand _dejarPendienteCommand;
        public IMvxAsyncCommand DejarPendienteCommand
        {
            get => _dejarPendienteCommand ?? (_dejarPendienteCommand = new MvxAsyncCommand(async () => await ExecuteDejarPendienteCommand(), () => CanExecuteDejarPendienteCommand()));
        }

        /// <summary>
        /// Closes the screen without signing, so the operation stays as it was.
        /// </summary>
        private async Task ExecuteDejarPendienteCommand()
        {
            try
            {
                await _navigationService.Close(this);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        private bool CanExecuteDejarPendienteCommand()
        {
            return true;
        }
        #endregion DejarPendiente Command

        #region Firmar Command
        private IMvxAsyncCommand _firmarCommand;
        public IMvxAsyncCommand FirmarCommand
        {
            get => _firmarCommand ?? (_firmarCommand = new MvxAsyncCommand(async () => await ExecuteFirmarCommand(), () => CanExecuteFirmarCommand()));
        }

        /// <summary>
        /// Navigates to the individual signing screen with a one-element list holding this
        /// operation's id. Unlike the other commands, it does not close this view model.
        /// </summary>
        private async Task ExecuteFirmarCommand()
        {
            try
            {
                var args = new MultiFirmaIndividualFirmaViewModelArgs()
                {
                    Operaciones = [InputParameter.FirmaPendiente.IdOperacion]
                };

                await _navigationService.Navigate<MultiFirmaIndividualFirmaViewModel, MultiFirmaIndividualFirmaViewModelArgs>(args);

            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        private bool CanExecuteFirmarCommand()
        {
            return true;
        }
        #endregion Firmar Command

        #endregion Commands

        #region Métodos

        /// <summary>
        /// Back navigation closes this view model directly and runs none of the command logic.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await _navigationService.Close(this);
        }

        #endregion Métodos
    }
}
