/*
 * Shows the detail of one operation awaiting signature and lets the user sign it or open web
 * banking. Initialize takes the pending item from InputParameter and picks one of three detail
 * calls on IImpuestosManager by its TipoOperacion string. It copies the response into bindable
 * properties, formatting dates and converting the charge account, and turns the signers marked
 * Firmado into a numbered list. It then records an analytics state from _flat, the same object
 * FirmarCommand later passes to the signing screen.
 */
using TorteZa.Core.Helpers;
using TorteZa.Core.Services;
using TorteZa.Core.ViewModels;
using TorteZa.Core.Converters;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Configuracion;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Impuestos.AEAT;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Impuestos.SeguridadSocial;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Impuestos.AnulacionTasasTributosRecibos;
using TipoAccion = TorteZa.Core.Models.TipoAccion;
using Constants = TorteZa.Core.Services.AdobeAnalyticsService.Constants;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Navigation arguments for this screen. ExecuteFirmarCommand reads FirmaPendiente.IdOperacion
    /// directly, so signing expects FirmaPendiente to be set. When it is null, Initialize loads no
    /// detail.
    /// </summary>
    public class MultiFirmaIndividualAnulacionPagosDetalleViewModelArgs
    {
        public FirmasPendientesItemViewModel FirmaPendiente { get; set; }
    }

    public class MultiFirmaIndividualAnulacionPagosDetalleViewModel :
        BaseWizardViewModel<MultiFirmaIndividualAnulacionPagosDetalleViewModelArgs>
    {
        /// <summary>
        /// Analytics properties shared across the flow. Initialize creates this object,
        /// RegistrarResumenFirmaIndividualFlat fills ProcessDetail and ProcessTerm, and
        /// ExecuteFirmarCommand hands the same instance to the signing screen.
        /// </summary>
        private PropiedadesFlat _flat;

        /// <summary>
        /// At most one of these three flags becomes true: LoadDetalleInfo sets the one for the
        /// branch it takes, and only when that branch's response is not null.
        /// </summary>
        private bool _esPagoAEAT;
        private bool _esPagoSS;
        private bool _esPagoTTR;
        private string _subtitulo;
        private string _tipoImpuesto;
        private string _nif;
        private string _numJustificante;
        private string _ejercicio;
        private string _periodo;
        private string _nrc;
        private string _usuarioCreador;
        private string _numeroExpediente;
        private string _datoEspecifico;
        private string _fechaOperacion;
        private string _fechaDevengo;
        private string _titular;
        private string _cuentaCargo;
        private AmountViewModel _importe;
        private string _emisora;
        private string _referencia;
        private string _identificacion;

        /// <summary>
        /// Stays false, and the list stays null, unless the response lists at least one signer with
        /// Firmado true.
        /// </summary>
        private bool _hayFirmasCompletadas;
        private List<DatosFirmasItemViewModel> _listaFirmasCompletadas;

        public override bool UsarAspaParaCancelar => false;

        public MultiFirmaIndividualAnulacionPagosDetalleViewModel()
        {
        }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                // IsBusy is cleared in the finally block, so it drops even when loading or
                // tracking throws.
                IsBusy = true;
                Title = GetLocalizedText("Title");

                // The object must exist before RegistrarResumenFirmaIndividualFlat and
                // FirmarCommand use it.
                _flat = new PropiedadesFlat
                {
                    ProcessOrigin = "dashboard"
                };
                var _firma = InputParameter?.FirmaPendiente;

                if (_firma != null)
                {
                    await LoadDetalleInfo(_firma);
                }

                // Runs after the load so that ProcessDetail receives the loaded Subtitulo; without
                // a pending item, Subtitulo is still null here.
                RegistrarResumenFirmaIndividualFlat();
            }
            catch (Exception e)
            {
                // Catches failures from the detail calls, including an IdOperacion that does not
                // parse as a Guid, and from tracking.
                await HandleTalvotixError(e, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Matches TipoOperacion exactly, case and accent included, against a MOV_ and a DIG_ form
        /// for each of three kinds. An unmatched type sets nothing and raises no error, leaving
        /// every property at its default.
        /// </summary>
        private async Task LoadDetalleInfo(FirmasPendientesItemViewModel _operacion)
        {
            if (_operacion.TipoOperacion == "MOV_AnulaciónAEAT" ||
                _operacion.TipoOperacion == "DIG_AnulaciónAEAT")
            {
                // IdOperacion must parse as a Guid here; a malformed or null id throws, and
                // Initialize reports it through HandleTalvotixError with its second argument true.
                var response = await Mvx.IoCProvider.Resolve<IImpuestosManager>().
                    DetalleAnulacionPagoAEAT(new Guid(_operacion.IdOperacion));

                if (response != null)
                {
                    EsPagoAEAT = true;
                    Subtitulo = _operacion.Subtitulo;
                    UsuarioCreador = response.Ordenante;
                    // FechaOperacion is not nullable in this response, so it is always formatted
                    // as day/month/four-digit year with 24-hour time. The other two branches use
                    // ?. and leave null when the date is missing.
                    FechaOperacion = response.FechaOperacion.ToString("dd/MM/yyyy HH:mm");
                    // Titular and UsuarioCreador both come from the response's Ordenante.
                    Titular = response.Ordenante;
                    // The amount comes from the pending list item, not from the detail response.
                    Importe = _operacion.ImporteAmount;
                    TipoImpuesto = response.TipoImpuesto.ToString();
                    NIF = response.NIFContribuyente;
                    NumJustificante = response.NumeroJustificante;
                    Ejercicio = response.Ejercicio;
                    Periodo = response.Periodo.ToString();
                    NRC = response.Nrc;
                    // The raw account from the response is never exposed; only the converter's
                    // output is bound.
                    CuentaCargo = StringToShortOfuscadoCuentaConverter.OfuscarNumero(response.CuentaCargo);

                    // The response must carry DatosFirma. Only its DatosFirmantes list may be
                    // null, which leaves HayFirmasCompletadas false.
                    if (response.DatosFirma.DatosFirmantes != null)
                    {
                        if (response.DatosFirma.DatosFirmantes.Where(_list => _list.Firmado == true).Any())
                        {
                            HayFirmasCompletadas = true;
                            // Only signed entries are mapped, so their numbering counts signed
                            // signers alone.
                            ListaFirmasCompletadas = MappingDatosFirmantes(response.DatosFirma.DatosFirmantes.Where(_list => _list.Firmado == true));
                        }
                    }
                }
            }
            else if (_operacion.TipoOperacion == "MOV_AnulaciónSS" ||
                _operacion.TipoOperacion == "DIG_AnulaciónSS")
            {
                // This branch fills Emisora, Referencia and Identificacion in place of the AEAT
                // fields, so TipoImpuesto, NIF, NumJustificante, Ejercicio, Periodo and NRC stay
                // null.
                var response = await Mvx.IoCProvider.Resolve<IImpuestosManager>().
                    GetDetalleAnulacionPagoSeguridadSocial(new Guid(_operacion.IdOperacion));

                if (response != null)
                {
                    EsPagoSS = true;
                    Subtitulo = _operacion.Subtitulo;
                    UsuarioCreador = response.Ordenante;
                    FechaOperacion = response.FechaCreacion?.ToString("dd/MM/yyyy HH:mm");
                    Titular = response.Ordenante;
                    Importe = _operacion.ImporteAmount;
                    CuentaCargo = StringToShortOfuscadoCuentaConverter.OfuscarNumero(response.CuentaCargo);
                    Emisora = response.Emisora;
                    Referencia = response.Referencia;
                    Identificacion = response.Identificacion;

                    if (response.DatosFirma.DatosFirmantes != null)
                    {
                        if (response.DatosFirma.DatosFirmantes.Where(_list => _list.Firmado == true).Any())
                        {
                            HayFirmasCompletadas = true;
                            ListaFirmasCompletadas = MappingDatosFirmantes(response.DatosFirma.DatosFirmantes.Where(_list => _list.Firmado == true));
                        }
                    }
                }
            }
            else if (_operacion.TipoOperacion == "MOV_AnulaciónTTR" ||
                _operacion.TipoOperacion == "DIG_AnulaciónTTR")
            {
                // This branch fills the widest set of fields, adding FechaDevengo,
                // NumeroExpediente and DatoEspecifico. NIF comes from NifCif here.
                var response = await Mvx.IoCProvider.Resolve<IImpuestosManager>()
                    .DetalleAnulacionPagoTasasTributosRecibos(new Guid(_operacion.IdOperacion));

                if (response != null)
                {
                    EsPagoTTR = true;
                    Subtitulo = _operacion.Subtitulo;
                    UsuarioCreador = response.Ordenante;
                    FechaOperacion = response.FechaCreacion?.ToString("dd/MM/yyyy HH:mm");
                    Titular = response.Ordenante;
                    Importe = _operacion.ImporteAmount;
                    CuentaCargo = StringToShortOfuscadoCuentaConverter.OfuscarNumero(response.CuentaCargo);
                    Referencia = response.Referencia;
                    Emisora = response.Emisora;
                    Identificacion = response.Identificacion;
                    // Formatted like the operation date; a missing value leaves FechaDevengo null.
                    FechaDevengo = response.FechaDevengo?.ToString("dd/MM/yyyy HH:mm");
                    NIF = response.NifCif;
                    NumeroExpediente = response.NumeroExpediente;
                    DatoEspecifico = response.DatoEspecifico;

                    if (response.DatosFirma.DatosFirmantes != null)
                    {
                        if (response.DatosFirma.DatosFirmantes.Where(_list => _list.Firmado == true).Any())
                        {
                            HayFirmasCompletadas = true;
                            ListaFirmasCompletadas = MappingDatosFirmantes(response.DatosFirma.DatosFirmantes.Where(_list => _list.Firmado == true));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Labels each signer by its position in the sequence it receives. The counter is
        /// incremented before use, so the first label is "Firma 1". If three signers exist and only
        /// the first and third signed, the filtered input has two items, labelled "Firma 1" and
        /// "Firma 2". An empty input returns an empty list.
        /// </summary>
        private static List<DatosFirmasItemViewModel> MappingDatosFirmantes(
            IEnumerable<Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Firmante> _firmas)
        {
            List<DatosFirmasItemViewModel> listDatosFirmas = new List<DatosFirmasItemViewModel>();
            int cont = 0;
            foreach (var item in _firmas)
            {
                cont++;
                DatosFirmasItemViewModel firma = new DatosFirmasItemViewModel
                {
                    NumFirma = $"Firma {cont}",
                    IdFirmante = item.IdFirmante,
                    FechaCreacion = item.FechaFirma
                };

                listDatosFirmas.Add(firma);
            }

            return listDatosFirmas;
        }

        #region Propiedades

        /// <summary>
        /// Every setter in this region goes through SetProperty, which stores the value and raises
        /// change notification for bindings.
        /// </summary>
        public bool EsPagoAEAT
        {
            get => _esPagoAEAT;
            set => SetProperty(ref _esPagoAEAT, value);
        }

        public bool EsPagoSS
        {
            get => _esPagoSS;
            set => SetProperty(ref _esPagoSS, value);
        }

        public bool EsPagoTTR
        {
            get => _esPagoTTR;
            set => SetProperty(ref _esPagoTTR, value);
        }

        public string Subtitulo
        {
            get => _subtitulo;
            set => SetProperty(ref _subtitulo, value);
        }

        public string TipoImpuesto
        {
            get => _tipoImpuesto;
            set => SetProperty(ref _tipoImpuesto, value);
        }

        public string NIF
        {
            get => _nif;
            set => SetProperty(ref _nif, value);
        }

        public string NumJustificante
        {
            get => _numJustificante;
            set => SetProperty(ref _numJustificante, value);
        }

        public string Ejercicio
        {
            get => _ejercicio;
            set => SetProperty(ref _ejercicio, value);
        }

        public string Periodo
        {
            get => _periodo;
            set => SetProperty(ref _periodo, value);
        }

        public string NRC
        {
            get => _nrc;
            set => SetProperty(ref _nrc, value);
        }

        public string UsuarioCreador
        {
            get => _usuarioCreador;
            set => SetProperty(ref _usuarioCreador, value);
        }

        public string NumeroExpediente
        {
            get => _numeroExpediente;
            set => SetProperty(ref _numeroExpediente, value);
        }

        public string DatoEspecifico
        {
            get => _datoEspecifico;
            set => SetProperty(ref _datoEspecifico, value);
        }

        public string FechaOperacion
        {
            get => _fechaOperacion;
            set => SetProperty(ref _fechaOperacion, value);
        }

        public string FechaDevengo
        {
            get => _fechaDevengo;
            set => SetProperty(ref _fechaDevengo, value);
        }

        public string Titular
        {
            get => _titular;
            set => SetProperty(ref _titular, value);
        }

        public string CuentaCargo
        {
            get => _cuentaCargo;
            set => SetProperty(ref _cuentaCargo, value);
        }

        public AmountViewModel Importe
        {
            get => _importe;
            set => SetProperty(ref _importe, value);
        }

        public string Emisora
        {
            get => _emisora;
            set => SetProperty(ref _emisora, value);
        }

        public string Referencia
        {
            get => _referencia;
            set => SetProperty(ref _referencia, value);
        }

        public string Identificacion
        {
            get => _identificacion;
            set => SetProperty(ref _identificacion, value);
        }

        public bool HayFirmasCompletadas
        {
            get => _hayFirmasCompletadas;
            set => SetProperty(ref _hayFirmasCompletadas, value);
        }

        /// <summary>
        /// The list is replaced as a whole rather than mutated, so the setter's notification is
        /// what tells the UI it changed.
        /// </summary>
        public List<DatosFirmasItemViewModel> ListaFirmasCompletadas
        {
            get => _listaFirmasCompletadas;
            set => SetProperty(ref _listaFirmasCompletadas, value);
        }

        #endregion

        #region Commands

        private IMvxAsyncCommand _consultarBancaDigitalCommand;

        /// <summary>
        /// The command is built on first access and cached in the field. Its CanExecute always
        /// returns true.
        /// </summary>
        public IMvxAsyncCommand ConsultarBancaDigitalCommand => _consultarBancaDigitalCommand ?? (_consultarBancaDigitalCommand =
            new MvxAsyncCommand(async () => await ExecuteConsultarBancaDigitalCommand(), () => CanExecuteConsultarBancaDigitalCommand()));

        private async Task ExecuteConsultarBancaDigitalCommand()
        {
            try
            {
                // The URL is fetched from configuration under a fixed resource key at each
                // execution and opened as an external web page. The screen closes only after the
                // navigation call; if the lookup throws, the error is handled and the screen stays
                // open.
                var ObtenerRecursoResponse = await Mvx.IoCProvider.Resolve<IConfiguracionManager>().ObtenerRecurso("BancaWeb.Url.Base");
                Navigate(string.Empty, TipoAccion.ExternalWeb, ObtenerRecursoResponse.Recurso, string.Empty, false);

                await _navigationService.Close(this);
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
        }

        private bool CanExecuteConsultarBancaDigitalCommand()
        {
            return true;
        }

        private IMvxAsyncCommand _firmarCommand;

        public IMvxAsyncCommand FirmarCommand => _firmarCommand ?? (_firmarCommand =
            new MvxAsyncCommand(async () => await ExecuteFirmarCommand(), () => CanExecuteFirmarCommand()));

        private async Task ExecuteFirmarCommand()
        {
            try
            {
                // Sends the same _flat instance and a one-item list holding this operation's id.
                // This screen stays open underneath the signing screen.
                MultiFirmaIndividualFirmaViewModelArgs ArgInd = new MultiFirmaIndividualFirmaViewModelArgs
                {
                    Flat = _flat,
                    Operaciones = new List<string>() { InputParameter.FirmaPendiente.IdOperacion }
                };

                await _navigationService.Navigate<MultiFirmaIndividualFirmaViewModel, MultiFirmaIndividualFirmaViewModelArgs>(ArgInd);
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
        }

        private bool CanExecuteFirmarCommand()
        {
            return true;
        }

        #endregion

        public override async Task OnBackNavigation()
        {
            await _navigationService.Close(this);
        }

        /// <summary>
        /// Returns no data layer; this screen's analytics are sent through TrackState in
        /// RegistrarResumenFirmaIndividualFlat.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }


        /// <summary>
        /// Writes Subtitulo and a fixed term into _flat, then tracks step "1" of the signing
        /// process with the initiated status. TransactionId is not assigned in this view model, so
        /// the tracked id and event 1 use whatever value PropiedadesFlat holds. The product area is
        /// the current user's TipoUsuario as text.
        /// </summary>
        private void RegistrarResumenFirmaIndividualFlat()
        {
            _flat.ProcessDetail = Subtitulo;
            _flat.ProcessTerm = "operativa";
            TrackState(
               new DataLayerBuilder()
                   .WithSubsections("firma", "operaciones pendientes de firma", "firma individual", "1 resumen", "", "")
                   .WithProductType("firma")
                   .WithProductArea(App.Usuario.TipoUsuario.ToString())
                   .WithTransactionID(_flat.TransactionId)
                   .WithProcessStep("1")
                   .WithProcessType("firma")
                   .WithProcessName("operaciones pendientes firma individual")
                   .WithProcessStatus(Constants.Datalayer.VALUE_PROCESSSTATUS_INICIADO)
                   .WithProcessTerm(_flat.ProcessTerm)
                   .WithProcessOrigin(_flat.ProcessOrigin)
                   .WithProcessDetail(_flat.ProcessDetail)
                   .WithEvent(1, _flat.TransactionId)
                   .Build());
        }
    }
}
