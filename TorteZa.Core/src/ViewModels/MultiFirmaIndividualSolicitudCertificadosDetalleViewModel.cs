/*
 * Shows the detail of one certificate request that is waiting for signatures, and lets the user go
 * on to sign it or open a web address read from configuration. Initialize reads the pending item
 * from InputParameter and fetches the certificate detail by its operation id through
 * ICertificadosCuentaManager. LoadDetalleInfo copies that detail into bindable properties,
 * branching on whether the certificate is of the ownership or the balance type. After loading, one
 * analytics state is recorded from the shared _flat object. FirmarPendientesCommand later hands
 * that same object to the signing screen, so Initialize must have run before either the tracking
 * or the sign command uses it.
 */
using TorteZa.Core.Converters;
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using TorteZa.Core.Services.AdobeAnalyticsService;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Configuracion;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using TipoAccion = TorteZa.Core.Models.TipoAccion;
using Constants = TorteZa.Core.Services.AdobeAnalyticsService.Constants;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Wizard step whose argument object carries the pending-signature item in FirmaPendiente;
    /// every property below is filled from that item and from the detail fetched for it.
    /// </summary>
    public class MultiFirmaIndividualSolicitudCertificadosDetalleViewModel : BaseWizardViewModel<MultiFirmaIndividualSolicitudCertificadosDetalleViewModelArgs>
    {
        /// <summary>
        /// Analytics process data created in Initialize; tracking writes ProcessDetail and
        /// ProcessTerm into it, and FirmarPendientesCommand forwards the same instance to the
        /// signing screen.
        /// </summary>
        private PropiedadesFlat _flat;

        public override bool UsarAspaParaCancelar => false;

        #region VARIABLES
        #region PROPERTIES

        private bool _esOperacionFirmada;
        public bool EsOperacionFirmada
        {
            get { return _esOperacionFirmada; }
            set { SetProperty(ref _esOperacionFirmada, value); }
        }

        /// <summary>
        /// Set to true only in the balance-certificate branch of LoadDetalleInfo, and otherwise
        /// left at its default of false.
        /// </summary>
        private bool _esCertificadoSaldo;
        public bool EsCertificadoSaldo
        {
            get { return _esCertificadoSaldo; }
            set { SetProperty(ref _esCertificadoSaldo, value); }
        }

        private string _subtitulo;
        public string Subtitulo
        {
            get { return _subtitulo; }
            set { SetProperty(ref _subtitulo, value); }
        }

        private string _usuarioCreador;
        public string UsuarioCreador
        {
            get { return _usuarioCreador; }
            set { SetProperty(ref _usuarioCreador, value); }
        }

        private string _fechaOperacion;
        public string FechaOperacion
        {
            get { return _fechaOperacion; }
            set { SetProperty(ref _fechaOperacion, value); }
        }

        private string _titular;
        public string Titular
        {
            get { return _titular; }
            set { SetProperty(ref _titular, value); }
        }

        private string _fiador;
        public string Fiador
        {
            get { return _fiador; }
            set { SetProperty(ref _fiador, value); }
        }

        private string _usufructuario;
        public string Usufructuario
        {
            get { return _usufructuario; }
            set { SetProperty(ref _usufructuario, value); }
        }

        private string _cuentaCargo;
        public string CuentaCargo
        {
            get { return _cuentaCargo; }
            set { SetProperty(ref _cuentaCargo, value); }
        }

        private string _cuentaCertificado;
        public string CuentaCertificado
        {
            get { return _cuentaCertificado; }
            set { SetProperty(ref _cuentaCertificado, value); }
        }

        /// <summary>
        /// Holds text rather than an amount: the euro-formatted commission with the localized
        /// "MasIVA" text appended after it.
        /// </summary>
        private string? _importeComision;
        public string? ImporteComision
        {
            get { return _importeComision; }
            set { SetProperty(ref _importeComision, value); }
        }

        /// <summary>
        /// Filled only for balance certificates and left null for ownership certificates, as is
        /// FechaConsultaSaldo below.
        /// </summary>
        private AmountViewModel? _saldoFechaConsulta;
        public AmountViewModel? SaldoFechaConsulta
        {
            get { return _saldoFechaConsulta; }
            set { SetProperty(ref _saldoFechaConsulta, value); }
        }

        private string? _fechaConsultaSaldo;
        public string? FechaConsultaSaldo
        {
            get { return _fechaConsultaSaldo; }
            set { SetProperty(ref _fechaConsultaSaldo, value); }
        }


        private string _idioma;
        public string Idioma
        {
            get { return _idioma; }
            set { SetProperty(ref _idioma, value); }
        }

        /// <summary>
        /// Becomes true only when at least one signer has Firmado set; ListaFirmasCompletadas is
        /// filled at the same moment and stays null when nobody has signed.
        /// </summary>
        private bool _hayFirmasCompletadas;
        public bool HayFirmasCompletadas
        {
            get { return _hayFirmasCompletadas; }
            set { SetProperty(ref _hayFirmasCompletadas, value); }
        }

        private List<DatosFirmasItemViewModel>? _listaFirmasCompletadas;
        public List<DatosFirmasItemViewModel>? ListaFirmasCompletadas
        {
            get { return _listaFirmasCompletadas; }
            set { SetProperty(ref _listaFirmasCompletadas, value); }
        }

        #endregion

        #region COMMANDS

        private MvvmCross.Commands.IMvxAsyncCommand? _consultarBancaDigitalCommand;
        /// <summary>
        /// Created on first access and then cached; allowConcurrentExecutions false stops a second
        /// execution from starting while one is still running, so repeated taps do not open the
        /// address twice.
        /// </summary>
        public MvvmCross.Commands.IMvxAsyncCommand ConsultarBancaDigitalCommand => _consultarBancaDigitalCommand ?? (_consultarBancaDigitalCommand = new MvvmCross.Commands.MvxAsyncCommand(
                    async () => await ExecuteConsultarBancaDigitalCommand(),
                    () => CanExecuteConsultarBancaDigitalCommand(),
                    allowConcurrentExecutions: false));

        private MvvmCross.Commands.IMvxAsyncCommand? _firmarPendientesCommand;
        /// <summary>
        /// Built the same lazy way, so repeated taps cannot stack several signing screens.
        /// </summary>
        public MvvmCross.Commands.IMvxAsyncCommand FirmarPendientesCommand => _firmarPendientesCommand ?? (_firmarPendientesCommand = new MvvmCross.Commands.MvxAsyncCommand(
                    async () => await ExecuteFirmarPendientesCommand(),
                    () => CanExecuteFirmarPendientesCommand(),
                    allowConcurrentExecutions: false));

        #endregion

        #endregion

        #region CONSTRUCTOR

        public MultiFirmaIndividualSolicitudCertificadosDetalleViewModel()
        {
        }

        #endregion

        #region COMMANDS SETUP

        /// <summary>
        /// Reads the base online banking address from remote configuration and opens it in the
        /// browser. This screen is then closed, so going back does not return to the detail. Any
        /// failure is passed to HandleTalvotixError with false and the screen stays open.
        /// </summary>
        private async Task ExecuteConsultarBancaDigitalCommand()
        {
            try
            {
                // The IConfiguracionManager is resolved from the MvvmCross IoC container at each
                // execution, and the Recurso value of the response is used as the address to open.
                ObtenerRecursoResponse obtenerRecursoResponse = await MvvmCross.Mvx.IoCProvider.Resolve<IConfiguracionManager>().ObtenerRecurso("BancaWeb.Url.Base");
                Navigate(string.Empty,
                        TipoAccion.ExternalWeb,
                        obtenerRecursoResponse.Recurso,
                        string.Empty);
                // Navigate is called without await, so the close starts as soon as the external
                // navigation has been requested.
                await _navigationService.Close(this);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        /// <summary>
        /// Returns true, so the command can only be blocked by its own guard against concurrent
        /// execution.
        /// </summary>
        private bool CanExecuteConsultarBancaDigitalCommand()
        {
            return true;
        }

        /// <summary>
        /// Opens the signing screen for this one operation and passes along the _flat built in
        /// Initialize, so the signing step's analytics continue the same process data. Any
        /// exception goes to HandleTalvotixError with false.
        /// </summary>
        private async Task ExecuteFirmarPendientesCommand()
        {
            try
            {
                MultiFirmaIndividualFirmaViewModelArgs firmaIndividualFirmaArgs = new MultiFirmaIndividualFirmaViewModelArgs
                {
                    Flat = _flat,
                    Operaciones = new List<string>
                    {
                        InputParameter.FirmaPendiente.IdOperacion,
                    }
                };

                // This screen is not closed here, unlike in the web command, so it stays beneath
                // the signing screen.
                await _navigationService.Navigate<MultiFirmaIndividualFirmaViewModel, MultiFirmaIndividualFirmaViewModelArgs>(firmaIndividualFirmaArgs);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        private bool CanExecuteFirmarPendientesCommand()
        {
            return true;
        }

        #endregion

        #region MÉTODOS

        /// <summary>
        /// base.Initialize runs before the try block, so its failures do not go through
        /// HandleTalvotixError here. IsBusy is cleared in finally whether loading succeeds or
        /// throws.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                FirmasPendientesItemViewModel operacion = InputParameter?.FirmaPendiente;
                // Uses the pending item's own Titulo and falls back to the localized "Title" text
                // when Titulo is null.
                Title = operacion.Titulo ?? GetLocalizedText("Title");
                // Built before loading so that both the tracking call and the sign command find
                // it; only ProcessOrigin is set at this point.
                _flat = new PropiedadesFlat
                {
                    ProcessOrigin = "dashboard",
                };
                if (operacion != null) await LoadDetalleInfo(operacion);
                // Runs after the load so that Subtitulo, which is copied into ProcessDetail,
                // already holds the loaded value.
                RegistrarResumenFirmaIndividualFlat();
            }
            catch (Exception ex)
            {
                // Loading and tracking errors reach HandleTalvotixError with its default second
                // argument, whereas the command handlers pass false.
                await HandleTalvotixError(ex);
            }
            finally
            {
                IsBusy = false;
            }
        }
        /// <summary>
        /// Converts IdOperacion to a Guid before fetching, so an id that is not in Guid format
        /// throws FormatException, and the catch in Initialize handles it. A null response leaves
        /// every property unchanged, and so does a TipoCertificado that is neither ownership nor
        /// balance, since there is no final else.
        /// </summary>
        private async Task LoadDetalleInfo(FirmasPendientesItemViewModel _operacion)
        {
            Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas.ObtenerDetalleCertificadoCuentaResponse? response = await MvvmCross.Mvx.IoCProvider.Resolve<ICertificadosCuentaManager>().ObtenerDetalleCertificadoCuenta(new Guid(_operacion.IdOperacion));

            if (response != null)
            {
                // This localized suffix is appended to the commission text in both branches.
                string meses = GetLocalizedText("MasIVA");
                if (response.TipoCertificado == Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas.TipoCertificadoEnum.Titularidad)
                {
                    Subtitulo = _operacion.Subtitulo;
                    UsuarioCreador = response.NombreCreador;
                    // The format gives a two-digit day and month, a four-digit year and a 24-hour
                    // time, so 2:07 PM shows as 14:07.
                    FechaOperacion = response.FechaCreacion.Value.ToString("dd/MM/yyyy HH:mm");
                    // Titular takes the creator's name, the same value as UsuarioCreador.
                    Titular = response.NombreCreador;
                    Idioma = response.IdiomaDescripcion;
                    // Both accounts are shown in the short masked form that
                    // StringToShortOfuscadoCuentaConverter.OfuscarNumero produces.
                    CuentaCertificado = StringToShortOfuscadoCuentaConverter.OfuscarNumero(response.Cuenta);
                    CuentaCargo = StringToShortOfuscadoCuentaConverter.OfuscarNumero(response.CuentaCargo);
                    // The commission is converted to double and formatted with a euro symbol; the
                    // suffix is then joined straight on, with no separator added here.
                    ImporteComision = new AmountViewModel(response.Comision.ToDouble(), "€").ToString() + meses;

                    // Only signers with Firmado true are listed. If the signer list is null or
                    // nobody has signed, the flag stays false and the list stays null.
                    if (response.DatosFirma.DatosFirmantes != null)
                    {
                        if (response.DatosFirma.DatosFirmantes.Where(_list => _list.Firmado).Any())
                        {
                            HayFirmasCompletadas = true;
                            ListaFirmasCompletadas = MappingDatosFirmantes(response.DatosFirma.DatosFirmantes.Where(_list => _list.Firmado));
                        }
                    }

                }
                else if (response.TipoCertificado == Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas.TipoCertificadoEnum.Saldo)
                {
                    // The balance branch fills the same fields as the ownership branch, plus the
                    // balance amount, its query date and EsCertificadoSaldo.
                    Subtitulo = _operacion.Subtitulo;
                    UsuarioCreador = response.NombreCreador;
                    FechaOperacion = response.FechaCreacion.Value.ToString("dd/MM/yyyy HH:mm");
                    Titular = response.NombreCreador;
                    Idioma = response.IdiomaDescripcion;
                    CuentaCertificado = StringToShortOfuscadoCuentaConverter.OfuscarNumero(response.Cuenta);
                    CuentaCargo = StringToShortOfuscadoCuentaConverter.OfuscarNumero(response.CuentaCargo);
                    // The balance is kept as an AmountViewModel for the view to format, while the
                    // commission is turned into text at once.
                    SaldoFechaConsulta = new AmountViewModel(Convert.ToDouble(response.Saldo), "€");
                    // The balance query date is formatted with no time part, as dd/MM/yyyy.
                    FechaConsultaSaldo = response.FechaConsultaSaldo.Value.ToString("dd/MM/yyyy");
                    ImporteComision = new AmountViewModel(response.Comision.ToDouble(), "€").ToString() + meses;
                    EsCertificadoSaldo = true;

                    if (response.DatosFirma.DatosFirmantes != null)
                    {
                        if (response.DatosFirma.DatosFirmantes.Where(_list => _list.Firmado).Any())
                        {
                            HayFirmasCompletadas = true;
                            ListaFirmasCompletadas = MappingDatosFirmantes(response.DatosFirma.DatosFirmantes.Where(_list => _list.Firmado));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Numbers entries by their position in the sequence it receives, not by any signer field.
        /// For example, if only the second and third signers have signed, they become "Firma 1" and
        /// "Firma 2". An empty input gives an empty list, and the label text is fixed rather than
        /// localized.
        /// </summary>
        private static List<DatosFirmasItemViewModel> MappingDatosFirmantes(IEnumerable<Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Firmante> _firmas)
        {
            List<DatosFirmasItemViewModel> lDatosFirmantes = new List<DatosFirmasItemViewModel>();
            int numFirma = 0;

            foreach (var item in _firmas)
            {
                numFirma = numFirma + 1;

                DatosFirmasItemViewModel firmaDatosFirmas = new DatosFirmasItemViewModel
                {
                    NumFirma = $"Firma {numFirma}",
                    IdFirmante = item.IdFirmante,
                    FechaCreacion = item.FechaFirma,
                };
                lDatosFirmantes.Add(firmaDatosFirmas);
            }
            return lDatosFirmantes;
        }

        /// <summary>
        /// Going back only closes this screen; no analytics are sent and no state is changed.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await _navigationService.Close(this);
        }


        /// <summary>
        /// Returns no data layer; this screen's tracking state is sent directly by
        /// RegistrarResumenFirmaIndividualFlat instead.
        /// </summary>
        public override Dictionary<string, string>? GenerarDataLayer()
        {
            return null;
           
        }

        /// <summary>
        /// Sends the summary-step state: step 1, started status, and the user's TipoUsuario as
        /// product area. ProcessDetail and ProcessTerm are written into _flat first, so the same
        /// values travel on to the signing screen. If no detail was loaded, Subtitulo and therefore
        /// ProcessDetail are still unset.
        /// </summary>
        private void RegistrarResumenFirmaIndividualFlat()
        {
            _flat.ProcessDetail = Subtitulo;
            _flat.ProcessTerm = "operativa";
            TrackState(new DataLayerBuilder()
                .WithSubsections(sub1: "firma",
                                 sub2: "operaciones pendientes de firma",
                                 sub3: "firma individual",
                                 sub4: "1 resumen",
                                 sub5: string.Empty,
                                 sub6: string.Empty)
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
        #endregion
    }
}
