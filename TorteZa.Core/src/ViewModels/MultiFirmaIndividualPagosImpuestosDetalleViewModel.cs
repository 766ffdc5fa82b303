/*
 * Shows the detail of one pending multi-signature tax payment and lets the user go on to sign it
 * or open digital banking. Initialize takes the pending item from the input parameter.
 * LoadDetalleInfo then picks one of three detail calls by the operation type code, fills the
 * bindable properties from the response and builds the list of signers who have already signed.
 * After loading, an analytics state is recorded using the subtitle that loading set. The _flat
 * analytics object created in Initialize is later handed to the signing screen by FirmarCommand,
 * so Initialize has to run before that command.
 */
using TorteZa.Core.Converters;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using TorteZa.Core.Services.AdobeAnalyticsService;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Configuracion;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Impuestos;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Impuestos.AEAT;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Impuestos.SeguridadSocial;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Localization;
using MvvmCross.Logging;
using MvvmCross.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Firmante = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Firmante;
using TipoAccion = TorteZa.Core.Models.TipoAccion;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// During one load at most one of EsPagoAEAT, EsPagoSS and EsPagoTTR becomes true, because the
    /// branches in LoadDetalleInfo exclude each other; properties that belong to the other payment
    /// kinds keep their null or false defaults.
    /// </summary>
    public class MultiFirmaIndividualPagosImpuestosDetalleViewModel : BaseWizardViewModel<MultiFirmaIndividualPagosImpuestosDetalleViewModelArgs>
    {
        /// <summary>
        /// Analytics properties shared by the summary tracking and the signing step; null until
        /// Initialize creates it.
        /// </summary>
        private PropiedadesFlat _flat;

        private bool _esPagoAEAT;
        private bool _esPagoSS;
        private bool _esPagoTTR;
        private string _subtitulo;
        private string _tipoImpuesto;
        private string _modelo;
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
        private string _hayDomiciliacion;


        private string _titular;
        private string _cuentaCargo;
        private AmountViewModel _importe;
        private string _emisora;
        private string _referencia;
        private string _identificacion;
        private bool _hayFirmasCompletadas;
        private List<DatosFirmasItemViewModel> _listaFirmasCompletadas;

        public override bool UsarAspaParaCancelar { get => false; }

        public MultiFirmaIndividualPagosImpuestosDetalleViewModel()
        {

        }

        /// <summary>
        /// IsBusy is cleared in finally, so a failing detail call or analytics call still releases
        /// the busy state. Errors go to HandleTalvotixError and are not rethrown.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                // Set only after base.Initialize completes, and cleared by the finally block even
                // when loading fails.
                IsBusy = true;

                Title = GetLocalizedText(nameof(Title));
                // Created before loading, so RegistrarResumenFirmaIndividualFlat can use it even
                // when no pending item was given.
                _flat = new PropiedadesFlat { ProcessOrigin = "dashboard" };


                // If InputParameter or its FirmaPendiente is null, nothing is loaded, but the
                // analytics state is still recorded, with a null subtitle.
                FirmasPendientesItemViewModel _operacion = InputParameter?.FirmaPendiente;

                if (_operacion != null)
                    await LoadDetalleInfo(_operacion);

                // Must run after LoadDetalleInfo, because it reads Subtitulo, which only loading
                // sets.
                RegistrarResumenFirmaIndividualFlat();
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
        /// Each payment kind is matched by two codes, one with the MOV_ prefix and one with DIG_,
        /// and both are handled alike. Any other code, or a null response, leaves every property
        /// unchanged. Guid.Parse throws FormatException on a malformed IdOperacion, and that
        /// exception reaches the catch in Initialize.
        /// </summary>
        private async Task LoadDetalleInfo(FirmasPendientesItemViewModel _operacion)
        {
            if (_operacion.TipoOperacion == "MOV_PagoAEAT" || _operacion.TipoOperacion == "DIG_PagoAEAT")
            {
                GetDetallePagoAEATResponse idto = await Mvx.IoCProvider.Resolve<IImpuestosManager>().GetDetalleOperacionAEAT(Guid.Parse(_operacion.IdOperacion));

                if (idto != null)
                {
                    EsPagoAEAT = true;

                    Subtitulo = _operacion.Subtitulo;
                    UsuarioCreador = idto.Ordenante;
                    // FechaOperacion is not nullable in this response, so it is formatted directly
                    // as day/month/year with 24-hour hours and minutes.
                    FechaOperacion = idto.FechaOperacion.ToString("dd/MM/yyyy HH:mm");
                    Titular = idto.Ordenante;
                    // The amount comes from the pending list item, not from the detail response.
                    Importe = _operacion.ImporteAmount;
                    TipoImpuesto = GetLocalizedText("TipoAEAT");

                    Modelo = idto.Modelo;
                    NIF = idto.NIFContribuyente;
                    NumJustificante = idto.NumeroJustificante;
                    Ejercicio = idto.Ejercicio;
                    // Overwrites the value set a few lines above with the model and the tax
                    // denomination joined by " - ", so the combined text is what stays bound.
                    Modelo = idto.Modelo + " - " + idto.DenominacionImpuesto;
                    NRC = idto.Nrc;
                    // The charge account is passed through the converter's masking before it is
                    // shown.
                    CuentaCargo = StringToShortOfuscadoCuentaConverter.OfuscarNumero(idto.CuentaCargo);

                    // Only a null DatosFirmantes is checked here. If nobody has signed yet,
                    // HayFirmasCompletadas stays false and ListaFirmasCompletadas stays null.
                    if (idto.DatosFirma.DatosFirmantes != null)
                    {
                        if (idto.DatosFirma.DatosFirmantes.Where(_list => _list.Firmado).Any())
                        {
                            HayFirmasCompletadas = true;
                            // Only signed entries are passed in, so the numbering in
                            // MappingDatosFirmantes counts signed signers only.
                            ListaFirmasCompletadas = MappingDatosFirmantes(idto.DatosFirma.DatosFirmantes.Where(_list => _list.Firmado));
                        }
                    }
                    
                }
            }
            else if (_operacion.TipoOperacion == "MOV_PagoSS" || _operacion.TipoOperacion == "DIG_PagoSS")
            {
                GetDetallePagoSeguridadSocialImpuestoResponse idto = await Mvx.IoCProvider.Resolve<IImpuestosManager>().GetDetallePagoSeguridadSocial(Guid.Parse(_operacion.IdOperacion));

                if (idto != null)
                {
                    EsPagoSS = true;

                    Subtitulo = _operacion.Subtitulo;
                    UsuarioCreador = idto.Ordenante;
                    // FechaCreacion is nullable here; when it is absent, the null-conditional call
                    // leaves FechaOperacion null.
                    FechaOperacion = idto.FechaCreacion?.ToString("dd/MM/yyyy HH:mm");
                    Titular = idto.Ordenante;
                    Importe = _operacion.ImporteAmount;
                    TipoImpuesto = GetLocalizedText("TipoSS");

                    CuentaCargo = StringToShortOfuscadoCuentaConverter.OfuscarNumero(idto.CuentaCargo);
                    Emisora = idto.Emisora;
                    Referencia = idto.Referencia;
                    Identificacion = idto.Identificacion;

                    if (idto.DatosFirma.DatosFirmantes != null)
                    {
                        if (idto.DatosFirma.DatosFirmantes.Where(_list => _list.Firmado).Any())
                        {
                            HayFirmasCompletadas = true;
                            ListaFirmasCompletadas = MappingDatosFirmantes(idto.DatosFirma.DatosFirmantes.Where(_list => _list.Firmado));
                        }
                    }
                }
            }
            else if (_operacion.TipoOperacion == "MOV_PagoTTR" || _operacion.TipoOperacion == "DIG_PagoTTR")
            {
                GetDetallePagoTasasTributosRecibosImpuestoResponse idto = await Mvx.IoCProvider.Resolve<IImpuestosManager>().GetDetallePagoTasasTributosRecibos(Guid.Parse(_operacion.IdOperacion));

                if (idto != null)
                {
                    EsPagoTTR = true;

                    Subtitulo = _operacion.Subtitulo;
                    UsuarioCreador = idto.Ordenante;
                    FechaOperacion = idto.FechaCreacion?.ToString("dd/MM/yyyy HH:mm");
                    Titular = idto.Ordenante;
                    Importe = _operacion.ImporteAmount;
                    TipoImpuesto = GetLocalizedText("TipoTTR");

                    CuentaCargo = StringToShortOfuscadoCuentaConverter.OfuscarNumero(idto.CuentaCargo);
                    Referencia = idto.Referencia;
                    Emisora = idto.Emisora;
                    // For this payment kind, Identificacion is filled from the receipt field
                    // Justificante.
                    Identificacion = idto.Justificante;
                    FechaDevengo = idto.FechaDevengo?.ToString("dd/MM/yyyy HH:mm");
                    NIF = idto.NifCif;
                    NumeroExpediente = idto.NumeroExpediente;
                    DatoEspecifico = idto.DatoEspecifico;
                    // Maps the boolean to the shared localized yes or no text.
                    HayDomiciliacion = idto.EsDomiciliado ? GetLocalizedSharedText("Si") : GetLocalizedSharedText("No");

                    // This response carries its signer data in DatosFirmaV2 rather than in
                    // DatosFirma.
                    if (idto.DatosFirmaV2.DatosFirmantes != null)
                    {
                        if (idto.DatosFirmaV2.DatosFirmantes.Where(_list => _list.Firmado).Any())
                        {
                            HayFirmasCompletadas = true;
                            ListaFirmasCompletadas = MappingDatosFirmantes(idto.DatosFirmaV2.DatosFirmantes.Where(_list => _list.Firmado));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Numbers the signers from 1 in enumeration order. For example, two signed entries become
        /// "Firma 1" and "Firma 2", each with its signer id and signing date. An empty sequence
        /// yields an empty list.
        /// </summary>
        private static List<DatosFirmasItemViewModel> MappingDatosFirmantes(IEnumerable<Firmante> _firmas)
        {
            var _result = new List<DatosFirmasItemViewModel>();

            int numFirma = 0;
            foreach (Firmante firmante in _firmas)
            {
                numFirma++;

                DatosFirmasItemViewModel firma = new DatosFirmasItemViewModel()
                {
                    NumFirma = $"Firma {numFirma}",
                    IdFirmante = firmante.IdFirmante,
                    FechaCreacion = firmante.FechaFirma
                };
                _result.Add(firma);
            }

            return _result;
        }

        #region Getter && Setter

        /// <summary>
        /// Each property setter goes through SetProperty with the property name, so bound views are
        /// notified of changes.
        /// </summary>
        public bool EsPagoAEAT
        {
            get => _esPagoAEAT;
            set => SetProperty(ref _esPagoAEAT, value, nameof(EsPagoAEAT));
        }
        public bool EsPagoSS
        {
            get => _esPagoSS;
            set => SetProperty(ref _esPagoSS, value, nameof(EsPagoSS));
        }
        public bool EsPagoTTR
        {
            get => _esPagoTTR;
            set => SetProperty(ref _esPagoTTR, value, nameof(EsPagoTTR));
        }
        public string Subtitulo
        {
            get { return _subtitulo; }
            set { SetProperty(ref _subtitulo, value, nameof(Subtitulo)); }
        }

        public string TipoImpuesto
        {
            get { return _tipoImpuesto; }
            set { SetProperty(ref _tipoImpuesto, value, nameof(TipoImpuesto)); }
        }

        public string Modelo
        {
            get { return _modelo; }
            set { SetProperty(ref _modelo, value, nameof(Modelo)); }
        }
        public string NIF
        {
            get { return _nif; }
            set { SetProperty(ref _nif, value, nameof(NIF)); }
        }
        public string NumJustificante
        {
            get { return _numJustificante; }
            set { SetProperty(ref _numJustificante, value, nameof(NumJustificante)); }
        }
        public string Ejercicio
        {
            get { return _ejercicio; }
            set { SetProperty(ref _ejercicio, value, nameof(Ejercicio)); }
        }
        public string Periodo
        {
            get { return _periodo; }
            set { SetProperty(ref _periodo, value, nameof(Periodo)); }
        }
        public string NRC
        {
            get { return _nrc; }
            set { SetProperty(ref _nrc, value, nameof(NRC)); }
        }
        public string UsuarioCreador
        {
            get { return _usuarioCreador; }
            set { SetProperty(ref _usuarioCreador, value, nameof(UsuarioCreador)); }
        }
        public string NumeroExpediente
        {
            get { return _numeroExpediente; }
            set { SetProperty(ref _numeroExpediente, value, nameof(NumeroExpediente)); }
        }
        public string DatoEspecifico
        {
            get { return _datoEspecifico; }
            set { SetProperty(ref _datoEspecifico, value, nameof(DatoEspecifico)); }
        }
        public string FechaOperacion
        {
            get { return _fechaOperacion; }
            set { SetProperty(ref _fechaOperacion, value, nameof(FechaOperacion)); }
        }
        public string FechaDevengo
        {
            get { return _fechaDevengo; }
            set { SetProperty(ref _fechaDevengo, value, nameof(FechaDevengo)); }
        }
        public string HayDomiciliacion
        {
            get { return _hayDomiciliacion; }
            set { SetProperty(ref _hayDomiciliacion, value, nameof(HayDomiciliacion)); }
        }
        public string Titular
        {
            get { return _titular; }
            set { SetProperty(ref _titular, value, nameof(Titular)); }
        }

        public string CuentaCargo
        {
            get { return _cuentaCargo; }
            set { SetProperty(ref _cuentaCargo, value, nameof(CuentaCargo)); }
        }

        public AmountViewModel Importe
        {
            get { return _importe; }
            set { SetProperty(ref _importe, value, nameof(Importe)); }
        }

        public string Emisora
        {
            get { return _emisora; }
            set { SetProperty(ref _emisora, value, nameof(Emisora)); }
        }
        public string Referencia
        {
            get { return _referencia; }
            set { SetProperty(ref _referencia, value, nameof(Referencia)); }
        }
        public string Identificacion
        {
            get { return _identificacion; }
            set { SetProperty(ref _identificacion, value, nameof(Identificacion)); }
        }
        public bool HayFirmasCompletadas
        {
            get { return _hayFirmasCompletadas; }
            set { SetProperty(ref _hayFirmasCompletadas, value, nameof(HayFirmasCompletadas)); }
        }
        public List<DatosFirmasItemViewModel> ListaFirmasCompletadas
        {
            get { return _listaFirmasCompletadas; }
            set { SetProperty(ref _listaFirmasCompletadas, value, nameof(ListaFirmasCompletadas)); }
        }

        #endregion

        #region Commands
        private IMvxAsyncCommand _consultarBancaDigitalCommand;
        /// <summary>
        /// The command is created on first access and cached, and it can always execute.
        /// </summary>
        public IMvxAsyncCommand ConsultarBancaDigitalCommand => _consultarBancaDigitalCommand ?? (_consultarBancaDigitalCommand = new MvxAsyncCommand(async () => await ExecuteConsultarBancaDigitalCommand(), () => CanExecuteConsultarBancaDigitalCommand()));

        private async Task ExecuteConsultarBancaDigitalCommand()
        {
            try
            {
                // Looks up the configuration resource "BancaWeb.Url.Base", opens its value as an
                // external web page and then closes this screen. If the lookup throws, navigation
                // is skipped, the screen stays open and the error is handed to
                // HandleTalvotixError.
                ObtenerRecursoResponse _obtenerRecursoResponse = await Mvx.IoCProvider.Resolve<IConfiguracionManager>().ObtenerRecurso("BancaWeb.Url.Base");
                Navigate(string.Empty, TipoAccion.ExternalWeb, _obtenerRecursoResponse.Recurso);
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

        private IMvxAsyncCommand _firmarCommand;
        /// <summary>
        /// Created lazily and cached like ConsultarBancaDigitalCommand, and it can always execute.
        /// </summary>
        public IMvxAsyncCommand FirmarCommand => _firmarCommand ?? (_firmarCommand = new MvxAsyncCommand(async () => await ExecuteFirmarCommand(), () => CanExecuteFirmarCommand()));
        private async Task ExecuteFirmarCommand()
        {
            try
            {
                // Requires InputParameter.FirmaPendiente to be set and _flat to have been created
                // by Initialize. Only this operation's id is sent, as a one-element list, together
                // with the shared analytics object.
                MultiFirmaIndividualFirmaViewModelArgs args = new MultiFirmaIndividualFirmaViewModelArgs
                {
                    Flat = _flat,
                    Operaciones = new List<string> { this.InputParameter.FirmaPendiente.IdOperacion }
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
        #endregion

        /// <summary>
        /// Back navigation simply closes this view model.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await _navigationService.Close(this);
        }

        /// <summary>
        /// Returns null; this screen's analytics go through TrackState in
        /// RegistrarResumenFirmaIndividualFlat instead.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }

        /// <summary>
        /// Adds the subtitle as the process detail and "operativa" as the process term to the
        /// shared _flat, then tracks step 1 of the individual signing process with status started.
        /// The product area is the current user's type, and event 1 is tied to the flat's
        /// transaction id.
        /// </summary>
        private void RegistrarResumenFirmaIndividualFlat()
        {
            _flat.ProcessDetail = Subtitulo;
            _flat.ProcessTerm = "operativa";
            

            TrackState(new DataLayerBuilder()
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
