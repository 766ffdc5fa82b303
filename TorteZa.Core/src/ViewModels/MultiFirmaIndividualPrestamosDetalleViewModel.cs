/*
 * Shows the detail of one partial or total loan amortisation that is waiting for signatures,
 * chosen from a pending-signature row passed as the navigation argument. Initialize builds the
 * analytics property bag, loads the detail through the amortisation manager and then records the
 * summary state. Headings and values end up in bindable properties. Both amortisation kinds fill
 * the same fields; they differ only in the localized headings and the manager call. The commands
 * leave for the web banking site or for the signing flow, which receives this operation's id and
 * the analytics bag.
 */
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using TorteZa.Core.Services.AdobeAnalyticsService;
using TorteZa.Core.ViewModels;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Constants = TorteZa.Core.Services.AdobeAnalyticsService.Constants;

namespace TorteZa.Core.ViewModels
{
    public class MultiFirmaIndividualPrestamosDetalleViewModel : BaseWizardViewModel<MultiFirmaIndividualPrestamosDetalleViewModelArgs>
    {
        #region Properties
        /// <summary>
        /// Analytics property bag: created in Initialize, completed when the summary is tracked and
        /// forwarded by FirmarCommand, so it is null before Initialize.
        /// </summary>
        private PropiedadesFlat _flat;
        /// <summary>
        /// The two section headings depend on the amortisation kind and stay null for any other
        /// TipoOperacion.
        /// </summary>
        private string _titleDatosDe;
        private string _titleImporteDe;
        private string _subtitulo;
        private string _usuarioCreador;
        private string _fechaOperacion;
        private string _titular;
        /// <summary>
        /// The three amounts are built only from non-null source values, so each stays null when
        /// the fetched detail lacks it.
        /// </summary>
        private AmountViewModel _saldoActual;
        private AmountViewModel _totalCargo;
        private string _numeroPrestamo;
        private string _fechaValor;
        private AmountViewModel _importe;
        /// <summary>
        /// Stays false unless at least one signer has Firmado equal to true; nothing here resets
        /// it.
        /// </summary>
        private bool _hayFirmasCompletadas;
        private List<DatosFirmasItemViewModel> _listaFirmasCompletadas;

        public override bool UsarAspaParaCancelar => false;

        #endregion

        #region Constructors

        public MultiFirmaIndividualPrestamosDetalleViewModel()
        {

        }
        #endregion

        #region Lifecycle Methods

        public override async Task Initialize()
        {
            // base.Initialize runs outside the try, so its failures do not reach
            // HandleTalvotixError.
            await base.Initialize();

            try
            {
                // Raised before any await and cleared in finally, so the busy state ends even when
                // loading or tracking throws.
                IsBusy = true;
                Title = GetLocalizedText("Title");

                // Must be created before RegistrarResumenFirmaIndividualFlat and FirmarCommand
                // read it.
                _flat = new PropiedadesFlat()
                {
                    ProcessOrigin = "dashboard"
                };

                // A missing input parameter or FirmaPendiente skips loading, and the summary is
                // then tracked with a null detail.
                var _operacion = this.InputParameter?.FirmaPendiente;
                if (_operacion != null)
                {
                    await LoadDetalleInfo(_operacion);
                }

                // Placed after the load so that Subtitulo is known; a throw during loading jumps
                // to the catch, and no summary is tracked.
                RegistrarResumenFirmaIndividualFlat();
            }
            catch (Exception ex)
            {
                // Passes true here, while the command handlers pass false.
                await HandleTalvotixError(ex, true);
            }
            finally
            {
                IsBusy = false;
            }
        }
        #endregion

        #region Info

        /// <summary>
        /// Resolves the manager before branching, so it is resolved even when TipoOperacion matches
        /// neither amortisation kind; in that case nothing else is set. Guid.Parse throws
        /// FormatException for a malformed IdOperacion, which Initialize's catch receives.
        /// </summary>
        private async Task LoadDetalleInfo(FirmasPendientesItemViewModel _operacion)
        {
            var iberAmortizacionPrestamosManager = Mvx.IoCProvider.Resolve<IAmortizacionPrestamosManager>();

            if (_operacion.TipoOperacion == "DIG_AmortizacionParcial")
            {
                // Headings are set before the fetch, so they are in place even if the detail comes
                // back null or the call throws.
                TitleDatosDe = GetLocalizedText("DatosAmortizacionParcial");
                TitleImporteDe = GetLocalizedText("ImporteAmortizacion");

                // A null result leaves every other property at its previous value.
                var operacionDetalle = await iberAmortizacionPrestamosManager.ConsultaDetalleAmortizacionParcialV2(Guid.Parse(_operacion.IdOperacion));
                if (operacionDetalle != null)
                {
                    Subtitulo = _operacion.Subtitulo;
                    UsuarioCreador = operacionDetalle.DatosDetalle.Creador;
                    // The ?. gives null when FechaOperacion is absent, so the binding receives
                    // null instead of a formatted date; the '/' in the pattern follows the current
                    // culture's date separator.
                    FechaOperacion = operacionDetalle.DatosDetalle.FechaOperacion?.ToString("dd/MM/yyyy HH:mm");
                    Titular = operacionDetalle.DatosDetalle.Titular;
                    // A null SaldoActual keeps the earlier value instead of showing zero;
                    // TotalCargo and Importe follow the same rule.
                    if (operacionDetalle.DatosDetalle.SaldoActual != null) { SaldoActual = new AmountViewModel(Convert.ToDouble(operacionDetalle.DatosDetalle.SaldoActual), "€"); }
                    if (operacionDetalle.DatosDetalle.TotalCargo != null) { TotalCargo = new AmountViewModel(Convert.ToDouble(operacionDetalle.DatosDetalle.TotalCargo), "€"); }
                    NumeroPrestamo = operacionDetalle.DatosDetalle.NumeroPrestamo;
                    FechaValor = operacionDetalle.DatosDetalle.FechaValor?.ToString("dd/MM/yyyy HH:mm");
                    if (operacionDetalle.DatosDetalle.Importe != null) { Importe = new AmountViewModel(Convert.ToDouble(operacionDetalle.DatosDetalle.Importe), "€"); }

                    if (operacionDetalle.DatosDetalle.Firma.DatosFirmantes != null)
                    {
                        // Only signers whose Firmado equals true count; with none of them, the
                        // flag and list are left as they were.
                        if (operacionDetalle.DatosDetalle.Firma.DatosFirmantes.Where(_list => _list.Firmado == true).Any())
                        {
                            HayFirmasCompletadas = true;
                            // The filter is enumerated again inside MappingDatosFirmantes.
                            ListaFirmasCompletadas = MappingDatosFirmantes(operacionDetalle.DatosDetalle.Firma.DatosFirmantes.Where(_list => _list.Firmado == true));
                        }
                    }
                }
            }
            else if (_operacion.TipoOperacion == "DIG_AmortizacionTotal")
            {
                // The total branch swaps the headings and the V2 call, but fills exactly the same
                // fields as the partial branch.
                TitleDatosDe = GetLocalizedText("DatosCancelacion");
                TitleImporteDe = GetLocalizedText("ImporteCancelacion");

                var operacionDetalle = await iberAmortizacionPrestamosManager.ConsultaDetalleAmortizacionTotalV2(Guid.Parse(_operacion.IdOperacion));
                if (operacionDetalle != null)
                {
                    Subtitulo = _operacion.Subtitulo;
                    UsuarioCreador = operacionDetalle.DatosDetalle.Creador;
                    FechaOperacion = operacionDetalle.DatosDetalle.FechaOperacion?.ToString("dd/MM/yyyy HH:mm");
                    Titular = operacionDetalle.DatosDetalle.Titular;
                    if (operacionDetalle.DatosDetalle.SaldoActual != null) { SaldoActual = new AmountViewModel(Convert.ToDouble(operacionDetalle.DatosDetalle.SaldoActual), "€"); }
                    if (operacionDetalle.DatosDetalle.TotalCargo != null) { TotalCargo = new AmountViewModel(Convert.ToDouble(operacionDetalle.DatosDetalle.TotalCargo), "€"); }
                    NumeroPrestamo = operacionDetalle.DatosDetalle.NumeroPrestamo;
                    FechaValor = operacionDetalle.DatosDetalle.FechaValor?.ToString("dd/MM/yyyy HH:mm");
                    if (operacionDetalle.DatosDetalle.Importe != null) { Importe = new AmountViewModel(Convert.ToDouble(operacionDetalle.DatosDetalle.Importe), "€"); }

                    if (operacionDetalle.DatosDetalle.Firma.DatosFirmantes != null)
                    {
                        if (operacionDetalle.DatosDetalle.Firma.DatosFirmantes.Where(_list => _list.Firmado == true).Any())
                        {
                            HayFirmasCompletadas = true;
                            ListaFirmasCompletadas = MappingDatosFirmantes(operacionDetalle.DatosDetalle.Firma.DatosFirmantes.Where(_list => _list.Firmado == true));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Numbers entries in enumeration order starting at 1, so two signed signers give "Firma 1"
        /// and "Firma 2", each with its IdFirmante and FechaFirma; an empty sequence gives an empty
        /// list.
        /// </summary>
        private static List<DatosFirmasItemViewModel> MappingDatosFirmantes(IEnumerable<Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Firmante> _firmas)
        {
            List<DatosFirmasItemViewModel> _listaFirmas = new();
            int index = 0;
            foreach (var _firma in _firmas)
            {
                // Incremented before building the label so that the first entry is 1.
                index++;
                DatosFirmasItemViewModel itemTransfer = new DatosFirmasItemViewModel()
                {
                    NumFirma = $"Firma {index}",
                    IdFirmante = _firma.IdFirmante,
                    FechaCreacion = _firma.FechaFirma,
                };

                _listaFirmas.Add(itemTransfer);
            }

            return _listaFirmas;
        }

        #endregion

        #region Bindings
        /// <summary>
        /// Each bindable property goes through SetProperty, which notifies only when the value
        /// actually changes.
        /// </summary>
        public string TitleDatosDe
        {
            get => _titleDatosDe;
            set => SetProperty(ref _titleDatosDe, value);
        }
        public string TitleImporteDe
        {
            get => _titleImporteDe;
            set => SetProperty(ref _titleImporteDe, value);
        }
        public string Subtitulo
        {
            get => _subtitulo;
            set => SetProperty(ref _subtitulo, value);
        }

        public string UsuarioCreador
        {
            get => _usuarioCreador;
            set => SetProperty(ref _usuarioCreador, value);
        }

        public string FechaOperacion
        {
            get => _fechaOperacion;
            set => SetProperty(ref _fechaOperacion, value);
        }

        public string Titular
        {
            get => _titular;
            set => SetProperty(ref _titular, value);
        }

        public AmountViewModel SaldoActual
        {
            get => _saldoActual;
            set => SetProperty(ref _saldoActual, value);
        }

        public AmountViewModel TotalCargo
        {
            get => _totalCargo;
            set => SetProperty(ref _totalCargo, value);
        }

        public string NumeroPrestamo
        {
            get => _numeroPrestamo;
            set => SetProperty(ref _numeroPrestamo, value);
        }

        public string FechaValor
        {
            get => _fechaValor;
            set => SetProperty(ref _fechaValor, value);
        }

        public AmountViewModel Importe
        {
            get => _importe;
            set => SetProperty(ref _importe, value);
        }

        public bool HayFirmasCompletadas
        {
            get => _hayFirmasCompletadas;
            set => SetProperty(ref _hayFirmasCompletadas, value);
        }

        public List<DatosFirmasItemViewModel> ListaFirmasCompletadas
        {
            get => _listaFirmasCompletadas;
            set => SetProperty(ref _listaFirmasCompletadas, value);
        }


        private IMvxAsyncCommand _consultarBancaDigitalCommand;
        public IMvxAsyncCommand ConsultarBancaDigitalCommand
        {
            // Built on first read and cached, so bindings share one command; the CanExecute
            // delegate always returns true.
            get => _consultarBancaDigitalCommand ?? (_consultarBancaDigitalCommand = new MvxAsyncCommand(
                async () => { await ExecuteConsultarBancaDigitalCommand(); },
                () => { return CanExecuteConsultarBancaDigitalCommand(); }
                ));
        }
        /// <summary>
        /// Fetches the web banking base address from configuration, opens it externally, then
        /// closes this screen; a failed lookup skips both steps.
        /// </summary>
        private async Task ExecuteConsultarBancaDigitalCommand()
        {
            try
            {
                var obtenerRecursoRequest = await Mvx.IoCProvider.Resolve<IConfiguracionManager>()
                    .ObtenerRecurso("BancaWeb.Url.Base");
                // Called without await, so Close runs as soon as Navigate returns.
                Navigate(string.Empty, TipoAccion.ExternalWeb, obtenerRecursoRequest.Recurso, string.Empty, false);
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
        public IMvxAsyncCommand FirmarCommand
        {
            get => _firmarCommand ?? (_firmarCommand = new MvxAsyncCommand(
                async () => { await ExecuteFirmarCommand(); },
                () => { return CanExecuteFirmarCommand(); }
                ));
        }
        /// <summary>
        /// Sends the signing screen a one-element list with this operation's id, together with
        /// _flat carrying the origin, term and detail set during Initialize.
        /// </summary>
        private async Task ExecuteFirmarCommand()
        {
            try
            {
                MultiFirmaIndividualFirmaViewModelArgs _inputParams = new MultiFirmaIndividualFirmaViewModelArgs()
                {
                    Flat = _flat,
                    Operaciones = new List<string>() { InputParameter.FirmaPendiente.IdOperacion }
                };
                await _navigationService.Navigate<MultiFirmaIndividualFirmaViewModel, MultiFirmaIndividualFirmaViewModelArgs>(_inputParams);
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

        /// <summary>
        /// Back navigation closes this view model directly.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await _navigationService.Close(this);
        }

        /// <summary>
        /// No data layer is supplied through this override; tracking happens in
        /// RegistrarResumenFirmaIndividualFlat.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }
        #endregion

        #region Métodos Flat

        /// <summary>
        /// Copies Subtitulo into ProcessDetail, which is null when no detail loaded, then tracks
        /// step 1 of the individual signing process as started, with the user type as product area
        /// and event 1 tied to the transaction id.
        /// </summary>
        private void RegistrarResumenFirmaIndividualFlat()
        {
            _flat.ProcessDetail = Subtitulo;
            _flat.ProcessTerm = "operativa";

            TrackState(new DataLayerBuilder()
                .WithSubsections(
                    "firma",
                    "operaciones pendientes de firma",
                    "firma individual",
                    "1 resumen")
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

    /// <summary>
    /// Navigation argument for this screen; a null FirmaPendiente makes Initialize skip loading the
    /// detail.
    /// </summary>
    public class MultiFirmaIndividualPrestamosDetalleViewModelArgs
    {
        public FirmasPendientesItemViewModel FirmaPendiente { get; set; }
    }
}
