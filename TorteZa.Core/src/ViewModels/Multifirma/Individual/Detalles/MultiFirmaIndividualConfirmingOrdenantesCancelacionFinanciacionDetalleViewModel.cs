/*
 * Shows the detail of one pending financing operation that awaits an individual signature, and
 * lets the user sign it or leave for web banking. Initialize reads the pending item from the
 * navigation input and fetches its detail by operation id through the confirming manager. It then
 * fills the bindable properties and records an analytics state, and it records that state even
 * when no item arrived. The _flat object created there is shared: the tracking step fills in its
 * detail and term, and the sign command passes it on to the signing screen with the operation id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using TorteZa.Core.Converters;
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using TorteZa.Core.Services.AdobeAnalyticsService;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Configuracion;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Confirming;
using MvvmCross;
using MvvmCross.Commands;
using TipoAccion = TorteZa.Core.Models.TipoAccion;
using Constants = TorteZa.Core.Services.AdobeAnalyticsService.Constants;

namespace TorteZa.Core.ViewModels.Multifirma.Individual.Detalles
{
    public class MultiFirmaIndividualConfirmingOrdenantesCancelacionFinanciacionDetalleViewModel : BaseWizardViewModel<MultiFirmaIndividualConfirmingOrdenantesCancelacionFinanciacionDetalleViewModelArgs>
    {
        #region variables	
        /// <summary>
        /// Created in Initialize with origin "dashboard" and null before that, so the tracking
        /// method and the sign command both rely on Initialize having run first.
        /// </summary>
        private PropiedadesFlat _flat;

        private string _subtitulo;
        private string _usuarioCreador;
        private string _fechaOperacion;
        private string _titular;
        private AmountViewModel _importe;
        private AmountViewModel _totalCargo;
        private AmountViewModel _importeCancelar;
        private AmountViewModel _interesDevolver;
        private AmountViewModel _comisiones;
        private string _cuentaAsociada;
        private string _linea;
        private string _fechaVencimiento;

        private bool _hayFirmasCompletadas;
        private List<DatosFirmasItemViewModel> _listaFirmasCompletadas;
        #endregion

        #region UI properties
        public override bool UsarAspaParaCancelar => false;        
        #endregion UI properties

        public MultiFirmaIndividualConfirmingOrdenantesCancelacionFinanciacionDetalleViewModel()
        {
        }

        #region Initialization

        /// <summary>
        /// Base initialization runs first. IsBusy covers the whole load and is cleared in finally,
        /// so it resets even after a failure. Errors go to HandleTalvotixError with true as the
        /// second argument, where the commands pass false.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");

                _flat = new PropiedadesFlat
                {
                    ProcessOrigin = "dashboard"
                };

                // A missing input or a missing pending item leaves every detail property at its
                // default, but tracking still runs below.
                var _operacion = InputParameter?.FirmaPendiente;

                if (_operacion != null)
                {
                    await LoadDetalleInfo(_operacion);
                }
                // Runs after the load so a loaded Subtitulo becomes the process detail; if the
                // load throws, control jumps to catch and nothing is tracked.
                RegistrarResumenFirmaIndividualFlat();
            }

            catch (Exception ex)
            {
                await HandleTalvotixError(ex, true, "Client Operation");
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// A null response leaves every property unset and raises no error. Subtitulo comes from
        /// the pending item rather than from the response.
        /// </summary>
        private async Task LoadDetalleInfo(FirmasPendientesItemViewModel _operacion)
        {
            // new Guid throws FormatException if IdOperacion is not a valid GUID string.
            // Initialize catches the error and passes it to HandleTalvotixError.
            var proxyResponse = await Mvx.IoCProvider.Resolve<IConfirmingOrdenantesManager>().DetalleCancelarFinanciacion(new Guid(_operacion.IdOperacion));
            if (proxyResponse != null) 
            {
                Subtitulo = _operacion.Subtitulo;
                UsuarioCreador = proxyResponse.UsuarioCreador;
                // Formats as day/month/year with 24-hour time; a missing date gives null, not an
                // empty string.
                FechaOperacion = proxyResponse.FechaOperacion.HasValue
                    ? proxyResponse.FechaOperacion.Value.ToString("dd/MM/yyyy HH:mm")
                    : null;
                Titular = proxyResponse.TitularLinea;
                // Each amount is read with .Value, so a missing one throws here and the catch in
                // Initialize takes over, leaving the later properties unset.
                Importe = new AmountViewModel(proxyResponse.ImporteFinanciado.Value.ToDouble(), "€");
                // The associated account goes through the masking converter before it is shown.
                CuentaAsociada = StringToShortOfuscadoCuentaConverter.OfuscarNumero(proxyResponse.CuentaAsociada);
                FechaVencimiento = proxyResponse.FechaVencimientoFinanciacion.HasValue
                    ? proxyResponse.FechaVencimientoFinanciacion.Value.ToString("dd/MM/yyyy HH:mm")
                    : null;

                TotalCargo = new AmountViewModel(proxyResponse.NetoTotalCargo.Value.ToDouble(), "€");
                ImporteCancelar = new AmountViewModel(proxyResponse.ImporteCancelar.Value.ToDouble(), "€");
                InteresDevolver = new AmountViewModel(proxyResponse.InteresDevolver.Value.ToDouble(), "€");
                Comisiones = new AmountViewModel(proxyResponse.ComisionesModificacion.Value.ToDouble(), "€");
                
                // With no signer list, or no signer marked Firmado, HayFirmasCompletadas stays
                // false and ListaFirmasCompletadas stays null.
                if (proxyResponse.DatosFirma.DatosFirmantes != null)
                {
                    if (proxyResponse.DatosFirma.DatosFirmantes.Where(_list => _list.Firmado).Any())
                    {
                        HayFirmasCompletadas = true;
                        // The same filter runs again as the mapper enumerates it, so only signed
                        // entries are mapped, in their source order.
                        ListaFirmasCompletadas = MappingDatosFirmantes(proxyResponse.DatosFirma.DatosFirmantes.Where(_list => _list.Firmado));
                    }
                }
            }
        }

        /// <summary>
        /// Numbers the signatures from 1 in enumeration order, so three signed entries become
        /// "Firma 1", "Firma 2" and "Firma 3", each with the signer id and signing date copied
        /// across.
        /// </summary>
        private static List<DatosFirmasItemViewModel> MappingDatosFirmantes(IEnumerable<Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Firmante> _firmas)
        {
            var _listaFirmas = new List<DatosFirmasItemViewModel>();
            int idFirma = 0;

            foreach (var firma in _firmas)
            {
                idFirma += 1;

                var _firmaDatos = new DatosFirmasItemViewModel()
                {                    
                    NumFirma = $"Firma {idFirma}",
                    IdFirmante = firma.IdFirmante,
                    FechaCreacion = firma.FechaFirma
                };
                _listaFirmas.Add(_firmaDatos);
            }

            return _listaFirmas;
        }
        #endregion Initialization

        #region Properties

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

        public AmountViewModel Importe
        {
            get => _importe;
            set => SetProperty(ref _importe, value);
        }

        public AmountViewModel TotalCargo
        {
            get => _totalCargo;
            set => SetProperty(ref _totalCargo, value);
        }

        public AmountViewModel ImporteCancelar
        {
            get => _importeCancelar;
            set => SetProperty(ref _importeCancelar, value);
        }

        public AmountViewModel InteresDevolver
        {
            get => _interesDevolver;
            set => SetProperty(ref _interesDevolver, value);
        }

        public AmountViewModel Comisiones
        {
            get => _comisiones;
            set => SetProperty(ref _comisiones, value);
        }

        public string CuentaAsociada
        {
            get => _cuentaAsociada;
            set => SetProperty(ref _cuentaAsociada, value);
        }

        public string Linea
        {
            get => _linea;
            set => SetProperty(ref _linea, value);
        }

        public string FechaVencimiento
        {
            get => _fechaVencimiento;
            set => SetProperty(ref _fechaVencimiento, value);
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

        #endregion

        #region Commands

        private IMvxAsyncCommand _consultarBancaDigitalCommand;

        public IMvxAsyncCommand ConsultarBancaDigitalCommand
        {
            get
            {
                // Created on the first read and reused after that; its can-execute check always
                // returns true.
                _consultarBancaDigitalCommand = _consultarBancaDigitalCommand ?? new MvxAsyncCommand(
                    async () => { await ExecuteConsultarBancaDigitalCommand(); },
                    () => { return CanExecuteConsultarBancaDigitalCommand(); });

                return _consultarBancaDigitalCommand;
            }
        }

        /// <summary>
        /// Looks up the configured base web banking URL, opens it as an external web target and
        /// then closes this screen. If the lookup or navigation fails, the screen stays open and
        /// the error is handled without the true flag used in Initialize.
        /// </summary>
        private async Task ExecuteConsultarBancaDigitalCommand()
        {
            try
            {
                ObtenerRecursoResponse parametro = await Mvx.IoCProvider.Resolve<IConfiguracionManager>().ObtenerRecurso("BancaWeb.Url.Base");

                Navigate(string.Empty, TipoAccion.ExternalWeb, parametro.Recurso);

                await _navigationService.Close(this);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation");
            }
        }

        private bool CanExecuteConsultarBancaDigitalCommand()
        {
            return true;
        }

        private IMvxAsyncCommand _firmarCommand;

        public IMvxAsyncCommand FirmarCommand
        {
            get
            {
                _firmarCommand = _firmarCommand ?? new MvxAsyncCommand(
                    async () => { await ExecuteFirmarCommand(); },
                    () => { return CanExecuteFirmarCommand(); });

                return _firmarCommand;
            }
        }

        /// <summary>
        /// Hands the shared _flat and a one-element list with this operation's id to the signing
        /// screen, and this screen stays open beneath it. Unlike Initialize, this reads
        /// InputParameter.FirmaPendiente without a null check, so any exception here reaches
        /// HandleTalvotixError.
        /// </summary>
        private async Task ExecuteFirmarCommand()
        {
            try
            {
                MultiFirmaIndividualFirmaViewModelArgs args = new MultiFirmaIndividualFirmaViewModelArgs()
                {
                    Flat = _flat,
                    Operaciones = new List<string> { InputParameter.FirmaPendiente.IdOperacion }
                };

                await _navigationService.Navigate<MultiFirmaIndividualFirmaViewModel, MultiFirmaIndividualFirmaViewModelArgs>(args);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation");
            }
        }

        private bool CanExecuteFirmarCommand()
        {
            return true;
        }
        #endregion

        #region BaseScreenViewModel Overrides

        /// <summary>
        /// Back navigation simply closes this screen.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await _navigationService.Close(this);
        }

        #endregion
        #region DataLayer

        /// <summary>
        /// Returns null; this screen's analytics go through TrackState in
        /// RegistrarResumenFirmaIndividualFlat instead.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }

        /// <summary>
        /// Sets the process detail from Subtitulo and a fixed term, then tracks step "1" of the
        /// individual-signature process with status started. The product area is the current user
        /// type as text. The transaction id is read from _flat but never assigned in this class, so
        /// it is whatever PropiedadesFlat holds after construction, and the event uses the same id.
        /// </summary>
        private void RegistrarResumenFirmaIndividualFlat()
        {
            _flat.ProcessDetail = Subtitulo;
            _flat.ProcessTerm = "operativa";

            TrackState(new DataLayerBuilder()
                .WithSubsections("firma", "operaciones pendientes de firma", "firma individual", "1 resumen")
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
