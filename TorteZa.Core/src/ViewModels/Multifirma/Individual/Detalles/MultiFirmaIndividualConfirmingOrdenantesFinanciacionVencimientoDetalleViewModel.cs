/*
 * Loads the detail of one pending financing-to-maturity operation, turns it into bindable display
 * properties, and offers two actions: sign the operation, or open web banking. Initialize creates
 * the shared analytics record _flat, then LoadDetalleInfo resolves IConfirmingOrdenantesManager
 * and fills the properties from its response, and RegistrarResumenFirmaIndividualFlat copies
 * Subtitulo into _flat and tracks the state. FirmarCommand passes that same _flat and the
 * operation id to the signing screen, so Initialize must have run first.
 * ConsultarBancaDigitalCommand reads the web banking URL from remote configuration, opens it
 * externally and closes this screen. Back navigation also just closes the screen.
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

    #region InputParameter
    /// <summary>
    /// Navigation input for the financing-to-maturity detail screen. It carries the
    /// pending-signature item being shown.
    /// </summary>
    public class MultiFirmaIndividualConfirmingOrdenantesFinanciacionVencimientoDetalleViewModelArgs
    {
        /// <summary>
        /// Read by Initialize to load the detail and by FirmarCommand for its IdOperacion; when it
        /// is null, Initialize loads nothing and only tracks analytics.
        /// </summary>
        public FirmasPendientesItemViewModel FirmaPendiente { get; set; }
    }
    #endregion InputParameter

    /// <summary>
    /// Detail screen for a pending multi-signature request to finance invoices to maturity. It
    /// shows the amount, dates, interest, fees and APR plus completed signatures, and lets the user
    /// sign or open web banking.
    /// </summary>
    public class MultiFirmaIndividualConfirmingOrdenantesFinanciacionVencimientoDetalleViewModel : BaseWizardViewModel<MultiFirmaIndividualConfirmingOrdenantesFinanciacionVencimientoDetalleViewModelArgs>
    {
        #region variables	
        /// <summary>
        /// Analytics process record, created in Initialize and then shared by reference with the
        /// tracking call and the signing screen's arguments.
        /// </summary>
        private PropiedadesFlat _flat;

        private string _subtitulo;
        private string _usuarioCreador;
        private string _fechaOperacion;
        private string _titular;
        private AmountViewModel _importe;
        private AmountViewModel _intereses;
        private AmountViewModel _comisiones;
        private string _cuentaAsociada;
        private string _linea;
        private string _fechaAlta;
        private string _fechaVencimiento;
        private int _cantidadFacturas;
        private string _tipoInteres;
        private string _tae;
        

        /// <summary>
        /// Set together with ListaFirmasCompletadas in LoadDetalleInfo, so the view can show or
        /// hide the completed-signatures section.
        /// </summary>
        private bool _hayFirmasCompletadas;
        private List<DatosFirmasItemViewModel> _listaFirmasCompletadas;
        #endregion

        #region UI properties
        /// <summary>
        /// Overrides the base wizard flag with a constant false for this screen.
        /// </summary>
        public override bool UsarAspaParaCancelar => false;        
        #endregion UI properties

        /// <summary>
        /// Does no work; all loading happens in Initialize, which MvvmCross navigation calls after
        /// construction.
        /// </summary>
        public MultiFirmaIndividualConfirmingOrdenantesFinanciacionVencimientoDetalleViewModel()
        {
        }

        #region Initialization

        /// <summary>
        /// IsBusy is reset in finally, so an error during loading never leaves the screen busy.
        /// Errors are handled with the flag true, unlike the command handlers.
        /// </summary>
        public override async Task Initialize()
        {
            // The base initialization runs before the try, so its exceptions are not handled here
            // and IsBusy is not yet true while it runs.
            await base.Initialize();
            
            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");

                // Created before loading because both the analytics call and FirmarCommand use it.
                _flat = new PropiedadesFlat
                {
                    ProcessOrigin = "dashboard"
                };

                // Null-conditional access turns a missing InputParameter into null instead of
                // throwing.
                var _operacion = InputParameter?.FirmaPendiente;

                if (_operacion != null)
                {
                    await LoadDetalleInfo(_operacion);
                }
                // Called after the load so that ProcessDetail receives the loaded Subtitulo.
                // Without input it is null.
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
        /// Converts the item's IdOperacion to a Guid, fetches the detail and fills the bound
        /// properties; a null response leaves every property at its previous value. Subtitulo is
        /// taken from the list item rather than from the response.
        /// </summary>
        private async Task LoadDetalleInfo(FirmasPendientesItemViewModel _operacion)
        {
            // new Guid throws FormatException for a malformed IdOperacion. Initialize catches it.
            var proxyResponse = await Mvx.IoCProvider.Resolve<IConfirmingOrdenantesManager>().DetalleFinanciacion(new Guid(_operacion.IdOperacion));
            if (proxyResponse != null) 
            {
                Subtitulo = _operacion.Subtitulo;
                UsuarioCreador = proxyResponse.UsuarioCreador;
                // Nullable date, so an absent operation date is shown as null; a present one is
                // formatted as two-digit day/month, four-digit year and 24-hour time.
                FechaOperacion = proxyResponse.FechaOperacion.HasValue
                    ? proxyResponse.FechaOperacion.Value.ToString("dd/MM/yyyy HH:mm")
                    : null;
                Titular = proxyResponse.TitularLinea;
                // The account number goes through the converter's masking helper before binding,
                // so the raw number never reaches the view.
                CuentaAsociada = StringToShortOfuscadoCuentaConverter.OfuscarNumero(proxyResponse.CuentaAsociada);
                // These fields are converted without null checks, unlike FechaOperacion above.
                Importe = new AmountViewModel(proxyResponse.Importe.ToDouble(), "€");
                FechaAlta = proxyResponse.FechaAltaPrevista.ToString("dd/MM/yyyy HH:mm");
                FechaVencimiento = proxyResponse.FechaVencimientoFinanciacion.ToString("dd/MM/yyyy HH:mm");
                // The localized "InteresPorcentaje" text is a format string, and the rate fills
                // its {0} placeholder. TAE below reuses the same text.
                TipoInteres = string.Format(GetLocalizedText("InteresPorcentaje"), proxyResponse.InteresPorcentaje.ToString());
                Intereses = new AmountViewModel(proxyResponse.Intereses.ToDouble(), "€");
                Comisiones = new AmountViewModel(proxyResponse.Comisiones.ToDouble(), "€");
                Tae = string.Format(GetLocalizedText("InteresPorcentaje"), proxyResponse.Tae.ToString());

                // DatosFirma is dereferenced without a null check. Only DatosFirmantes is guarded.
                if (proxyResponse.DatosFirma.DatosFirmantes != null)
                {
                    // With no signed entries, HayFirmasCompletadas stays false and
                    // ListaFirmasCompletadas stays null.
                    if (proxyResponse.DatosFirma.DatosFirmantes.Where(_list => _list.Firmado).Any())
                    {
                        HayFirmasCompletadas = true;
                        // The signed filter is applied again here, so the list holds only signed
                        // entries, in the order the response gives them.
                        ListaFirmasCompletadas = MappingDatosFirmantes(proxyResponse.DatosFirma.DatosFirmantes.Where(_list => _list.Firmado));
                    }
                }
            }
        }

        /// <summary>
        /// Numbers signers by their order among the signed entries only. Three signed entries give
        /// "Firma 1", "Firma 2" and "Firma 3".
        /// </summary>
        private static List<DatosFirmasItemViewModel> MappingDatosFirmantes(IEnumerable<Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Firmante> _firmas)
        {
            var _listaFirmas = new List<DatosFirmasItemViewModel>();
            // Starts at zero and is incremented before each use, so numbering begins at 1.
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

            // An empty input would give an empty list, but LoadDetalleInfo calls this only after
            // confirming at least one signed entry.
            return _listaFirmas;
        }
        #endregion Initialization

        #region Properties

        public string Subtitulo
        {
            get => _subtitulo;
            // SetProperty stores the value and raises change notification only when it differs
            // from the current one; every property below uses the same pattern.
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

        public AmountViewModel Intereses
        {
            get => _intereses;
            set => SetProperty(ref _intereses, value);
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

        public string FechaAlta
        {
            get => _fechaAlta;
            set => SetProperty(ref _fechaAlta, value);
        }

        public string FechaVencimiento
        {
            get => _fechaVencimiento;
            set => SetProperty(ref _fechaVencimiento, value);
        }

        public int CantidadFacturas
        {
            get => _cantidadFacturas;
            set => SetProperty(ref _cantidadFacturas, value);
        }

        public string TipoInteres
        {
            get => _tipoInteres;
            set => SetProperty(ref _tipoInteres, value);
        }

        public string Tae
        {
            get => _tae;
            set => SetProperty(ref _tae, value);
        }

        public bool HayFirmasCompletadas
        {
            get => _hayFirmasCompletadas;
            set => SetProperty(ref _hayFirmasCompletadas, value);
        }

        /// <summary>
        /// The list is replaced as a whole; changes made inside the List raise no notification, so
        /// views refresh only when this setter runs.
        /// </summary>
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
                // Built on first access and reused afterwards, so bound views share one instance.
                _consultarBancaDigitalCommand = _consultarBancaDigitalCommand ?? new MvxAsyncCommand(
                    async () => { await ExecuteConsultarBancaDigitalCommand(); },
                    () => { return CanExecuteConsultarBancaDigitalCommand(); });

                return _consultarBancaDigitalCommand;
            }
        }

        private async Task ExecuteConsultarBancaDigitalCommand()
        {
            try
            {
                // The configuration manager is resolved from the IoC container each time the
                // command runs, and the key is fixed.
                ObtenerRecursoResponse parametro = await Mvx.IoCProvider.Resolve<IConfiguracionManager>().ObtenerRecurso("BancaWeb.Url.Base");

                // The URL comes from remote configuration under "BancaWeb.Url.Base". On failure
                // the screen stays open.
                Navigate(string.Empty, TipoAccion.ExternalWeb, parametro.Recurso);

                // The detail screen is closed once the browser has been launched.
                await _navigationService.Close(this);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation");
            }
        }

        /// <summary>
        /// Always true, so no screen state ever disables the command; the same holds for
        /// CanExecuteFirmarCommand.
        /// </summary>
        private bool CanExecuteConsultarBancaDigitalCommand()
        {
            return true;
        }

        private IMvxAsyncCommand _firmarCommand;

        public IMvxAsyncCommand FirmarCommand
        {
            get
            {
                // Same lazy build-once pattern as ConsultarBancaDigitalCommand.
                _firmarCommand = _firmarCommand ?? new MvxAsyncCommand(
                    async () => { await ExecuteFirmarCommand(); },
                    () => { return CanExecuteFirmarCommand(); });

                return _firmarCommand;
            }
        }

        private async Task ExecuteFirmarCommand()
        {
            try
            {
                // The signing screen receives the shared _flat, carrying the ProcessDetail,
                // ProcessTerm and TransactionId tracked here, plus a one-element list because this
                // screen handles a single operation.
                MultiFirmaIndividualFirmaViewModelArgs args = new MultiFirmaIndividualFirmaViewModelArgs()
                {
                    Flat = _flat,
                    Operaciones = new List<string> { InputParameter.FirmaPendiente.IdOperacion }
                };

                // The signing screen is opened on top without closing this one, unlike the web
                // banking command.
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
        /// Back just closes this screen, with no confirmation or other work.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await _navigationService.Close(this);
        }

        #endregion
        #region DataLayer

        /// <summary>
        /// No dictionary is supplied here; this screen's analytics are sent through TrackState in
        /// RegistrarResumenFirmaIndividualFlat.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }

        /// <summary>
        /// Sends the analytics state for step 1 ("resumen") of individual signing. TransactionId
        /// serves as both the transaction id and the event value.
        /// </summary>
        private void RegistrarResumenFirmaIndividualFlat()
        {
            // These writes change the shared _flat, so the values set here also travel to the
            // signing screen in FirmarCommand.
            _flat.ProcessDetail = Subtitulo;
            _flat.ProcessTerm = "operativa";

            // The product area comes from the signed-in user's type in App.Usuario, and the status
            // constant marks this step as started.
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
