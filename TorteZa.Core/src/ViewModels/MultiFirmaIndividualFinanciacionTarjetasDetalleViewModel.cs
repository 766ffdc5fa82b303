/*
 * Loads and shows the detail of one pending card-financing signature, which is either a financing
 * or its cancellation, and lets the user sign it or leave for the online-banking site. Initialize
 * creates the shared _flat analytics record and hands the pending item from the navigation
 * argument to LoadDetalleInfo, which fills the bindable properties. It then sends the summary
 * tracking state, which reads the Subtitulo that loading set, so tracking has to run after
 * loading. FirmarCommand passes the same _flat and the operation id on to the signing screen.
 * ConsultarBancaDigitalCommand opens a configured web address and closes this screen.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Financiacion;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.Tarjetas;
using TorteZa.Core.Helpers;
using TorteZa.Core.Services.AdobeAnalyticsService;
using TorteZa.Core.Converters;
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Constants = TorteZa.Core.Services.AdobeAnalyticsService.Constants;

namespace TorteZa.Core.ViewModels
{
    public class MultiFirmaIndividualFinanciacionTarjetasDetalleViewModel : BaseWizardViewModel<MultiFirmaIndividualFinanciacionTarjetasDetalleViewModelArgs>
    {
        #region Fields --------------------------------------------------------------------------

        /// <summary>
        /// Analytics process record created in Initialize with origin "dashboard" and completed by
        /// RegistrarResumenFirmaIndividualFlat. FirmarCommand hands it on to the signing screen, so
        /// the next step keeps the same process data.
        /// </summary>
        private PropiedadesFlat _flat;

        private string _subtitulo;
        private string _usuarioCreador;
        private string? _fechaOperacion;
        private string _concepto;
        private string _titular;
        private AmountViewModel _importe;
        private string _productoOrigen;
        private string _fechaOperacionOriginal;
        private AmountViewModel _interes;
        private string _tipoInteres;
        private decimal? _tasaAnualEquivalente;
        private int _numeroMeses;

        /// <summary>
        /// Si es true es desde la cancelación de la financiación, si es flase, desde la compra
        /// </summary>
        private bool _esAnulacionFinanciacion;
        /// <summary>
        /// This and _fechaCancelacion are filled only by the cancellation branch of
        /// LoadDetalleInfo; after a financing is loaded they keep their default null.
        /// </summary>
        private AmountViewModel _importePendiente;
        private string? _fechaCancelacion;

        /// <summary>
        /// Set to true only when at least one signer has signed; nothing here sets it back to
        /// false, so otherwise it keeps its default false.
        /// </summary>
        private bool _hayFirmasCompletadas;
        private List<DatosFirmasItemViewModel> _listaFirmasCompletadas;

        private IMvxAsyncCommand _consultarBancaDigitalCommand;
        private IMvxAsyncCommand _firmarCommand;
        #endregion

        #region Constructors --------------------------------------------------------------------

        public MultiFirmaIndividualFinanciacionTarjetasDetalleViewModel()
        {
        }

        #endregion

        #region Inherited methods ---------------------------------------------------------------

        public override bool UsarAspaParaCancelar => false;

        /// <summary>
        /// Any failure in loading or tracking is routed to HandleTalvotixError, and IsBusy is
        /// always reset in finally, even when the load throws.
        /// </summary>
        public override async Task Initialize()
        {
            // The base initialization runs before the try block, so an exception there is not
            // routed to HandleTalvotixError and IsBusy is not touched.
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");

                // _flat is created before loading, so the tracking call below always has an object
                // to fill, even when no pending item was passed or loading found nothing.
                _flat = new()
                {
                    ProcessOrigin = "dashboard"
                };

                // When the argument or its FirmaPendiente is null, nothing is loaded and every
                // property keeps its default. The summary is still tracked, with a null Subtitulo.
                if (InputParameter?.FirmaPendiente is FirmasPendientesItemViewModel _operacion)
                {
                    await LoadDetalleInfo(_operacion);
                }

                // Must come after LoadDetalleInfo because it copies Subtitulo into
                // _flat.ProcessDetail.
                RegistrarResumenFirmaIndividualFlat();
            }
            catch (Exception _exception)
            {
                await HandleTalvotixError(_exception);
            }
            finally
            {
                IsBusy = false;
            }
        }

        #endregion

        #region Private methods -----------------------------------------------------------------

        /// <summary>
        /// Chooses the request by the exact TipoOperacion text; any other value leaves all
        /// properties unset. A null response also leaves everything unchanged. Both branches fill
        /// the same properties from their response, while the cancellation branch also sets the
        /// pending amount and the cancellation date.
        /// </summary>
        private async Task LoadDetalleInfo(FirmasPendientesItemViewModel _operacion)
        {
            var _managerTarjetas = Mvx.IoCProvider.Resolve<ITarjetasFinanciacionManager>();

            if (_operacion.TipoOperacion == "DIG_Tarjeta_Financiacion")
            {
                // new Guid(string) throws FormatException when IdOperacion is not valid GUID text;
                // the exception reaches the catch in Initialize.
                GetDetalleFinanciacionResponse _detalle = await _managerTarjetas.GetDetalleFinanciacion(new Guid(_operacion.IdOperacion));

                if (_detalle != null)
                {
                    EsAnulacionFinanciacion     = false;

                    Subtitulo                   = _operacion.Subtitulo;
                    UsuarioCreador              = _detalle.DetalleOperacionFinanciacion.CreadaPorUsuario;
                    // FechaHora is nullable, so a missing value gives a null FechaOperacion;
                    // otherwise it is shown as day/month/year with a 24-hour time.
                    FechaOperacion              = _detalle.DetalleOperacionFinanciacion.FechaHora?.ToString("dd/MM/yyyy HH:mm");
                    Concepto                    = _detalle.DetalleOperacionFinanciacion.Concepto;
                    Titular                     = _detalle.DetalleOperacionFinanciacion.Titular;
                    // Importe and ProductoOrigen come from the list item that was passed in, not
                    // from the detail response.
                    Importe                     = _operacion.ImporteAmount;
                    ProductoOrigen              = _operacion.Origen.OfuscarNumero();
                    FechaOperacionOriginal      = _detalle.DetalleOperacionFinanciacion.FechaOperacion.ToString("dd/MM/yyyy HH:mm");
                    Interes                     = new AmountViewModel(_detalle.DetalleOperacionFinanciacion.Interes.ToDouble(), "€");
                    // The text from the rate's ToString is placed into the localized
                    // "InteresPorcentaje" format string.
                    TipoInteres                 = string.Format(GetLocalizedText("InteresPorcentaje"), _detalle.DetalleOperacionFinanciacion.TipoInteres.ToString());
                    TasaAnualEquivalente        = _detalle.DetalleOperacionFinanciacion.TasaAnualEquivalente;
                    NumeroMeses                 = _detalle.DetalleOperacionFinanciacion.NumeroMeses;

                    // A null signer list skips this block and leaves the signature flags as they
                    // were.
                    if (_detalle.DetalleOperacionFinanciacion.DatosFirma.DatosFirmantes is not null)
                    {
                        // The Firmado filter runs twice, once to test for any signed entry and
                        // once to build the list. Unsigned signers are never shown.
                        if (_detalle.DetalleOperacionFinanciacion.DatosFirma.DatosFirmantes
                            .Where(_list => _list.Firmado).Any())
                        {
                            HayFirmasCompletadas        = true;
                            ListaFirmasCompletadas      = MappingDatosFirmantes(
                                _detalle.DetalleOperacionFinanciacion.DatosFirma.DatosFirmantes
                                .Where(_list => _list.Firmado));
                        }
                    }
                }
            }
            else if (_operacion.TipoOperacion == "DIG_Tarjeta_Cancelar_Financiacion")
            {
                GetDetalleCancelarFinanciacionResponse _detalle = await _managerTarjetas.GetDetalleCancelarFinanciacion(new(_operacion.IdOperacion));

                if (_detalle != null)
                {
                    // Marks the screen as showing a cancellation; the financing branch sets this
                    // to false.
                    EsAnulacionFinanciacion = true;

                    Subtitulo = _operacion.Subtitulo;
                    UsuarioCreador = _detalle.DetalleCancelarFinanciacion.CreadaPorUsuario;
                    FechaOperacion = _detalle.DetalleCancelarFinanciacion.FechaHora?.ToString("dd/MM/yyyy HH:mm");
                    Concepto = _detalle.DetalleCancelarFinanciacion.Concepto;
                    Titular = _detalle.DetalleCancelarFinanciacion.Titular;
                    Importe = _operacion.ImporteAmount;
                    ProductoOrigen = _operacion.Origen.OfuscarNumero();
                    FechaOperacionOriginal = _detalle.DetalleCancelarFinanciacion.FechaOperacion.ToString("dd/MM/yyyy HH:mm");
                    Interes = new AmountViewModel(_detalle.DetalleCancelarFinanciacion.Interes.ToDouble(), "€");
                    TipoInteres = string.Format(GetLocalizedText("InteresPorcentaje"), _detalle.DetalleCancelarFinanciacion.TipoInteres.ToString());
                    TasaAnualEquivalente = _detalle.DetalleCancelarFinanciacion.TasaAnualEquivalente;
                    NumeroMeses = _detalle.DetalleCancelarFinanciacion.NumeroMeses;
                    // Null when the response has no pending amount. Otherwise the decimal is cast
                    // to double; for example 125.50 becomes an amount of 125.5 with "€".
                    ImportePendiente = _detalle.DetalleCancelarFinanciacion.ImportePendiente is not null ? new AmountViewModel((double)_detalle.DetalleCancelarFinanciacion.ImportePendiente, "€") : null;
                    // The cancellation date is formatted without a time, unlike the other dates on
                    // this screen.
                    FechaCancelacion = _detalle.DetalleCancelarFinanciacion.FechaCancelacion?.ToString("dd/MM/yyyy");

                    if (_detalle.DetalleCancelarFinanciacion.DatosFirma.DatosFirmantes is not null)
                    {
                        if (_detalle.DetalleCancelarFinanciacion.DatosFirma.DatosFirmantes
                            .Where(_list => _list.Firmado).Any())
                        {
                            HayFirmasCompletadas = true;
                            ListaFirmasCompletadas = MappingDatosFirmantes(
                                _detalle.DetalleCancelarFinanciacion.DatosFirma.DatosFirmantes
                                .Where(_list => _list.Firmado));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Numbers the entries in the order they are enumerated, starting at 1. Three signed
        /// entries become "Firma 1", "Firma 2" and "Firma 3", and the count covers only the entries
        /// passed in, not their position in the full signer list. Empty input gives an empty list.
        /// </summary>
        private static List<DatosFirmasItemViewModel> MappingDatosFirmantes(IEnumerable<Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Firmante> _firmas)
        {
            List<DatosFirmasItemViewModel> _list = new();
            int numFirma = 0;

            foreach (var _firma in _firmas)
            {
                // Incremented before the label is built, so the first label reads 1 and not 0.
                numFirma++;
                DatosFirmasItemViewModel _multiFirmaItem = new()
                {
                    NumFirma = $"Firma {numFirma}",
                    IdFirmante = _firma.IdFirmante,
                    FechaCreacion = _firma.FechaFirma,
                };

                _list.Add(_multiFirmaItem);
            }

            return _list;
        }

        #endregion

        #region Variables -----------------------------------------------------------------------

        /// <summary>
        /// Each property here is set through SetProperty so that bound views get change
        /// notifications when LoadDetalleInfo assigns it.
        /// </summary>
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

        public string Concepto
        {
            get => _concepto;
            set => SetProperty(ref _concepto, value);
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

        public string ProductoOrigen
        {
            get => _productoOrigen;
            set => SetProperty(ref _productoOrigen, value);
        }

        public string FechaOperacionOriginal
        {
            get => _fechaOperacionOriginal;
            set => SetProperty(ref _fechaOperacionOriginal, value);
        }

        public AmountViewModel Interes
        {
            get => _interes;
            set => SetProperty(ref _interes, value);
        }

        public string TipoInteres
        {
            get => _tipoInteres;
            set => SetProperty(ref _tipoInteres, value);
        }

        public decimal? TasaAnualEquivalente
        {
            get => _tasaAnualEquivalente;
            set => SetProperty(ref _tasaAnualEquivalente, value);
        }

        public int NumeroMeses
        {
            get => _numeroMeses;
            set => SetProperty(ref _numeroMeses, value);
        }

        /// <summary>
        /// True after a cancellation has been loaded and false after a financing; it stays false
        /// when nothing was loaded.
        /// </summary>
        public bool EsAnulacionFinanciacion
        {
            get => _esAnulacionFinanciacion;
            set => SetProperty(ref _esAnulacionFinanciacion, value);
        }

        public AmountViewModel ImportePendiente
        {
            get => _importePendiente;
            set => SetProperty(ref _importePendiente, value);
        }

        public string FechaCancelacion
        {
            get => _fechaCancelacion;
            set => SetProperty(ref _fechaCancelacion, value);
        }

        /// <summary>
        /// Stays false unless LoadDetalleInfo found at least one signed entry, so it can decide
        /// whether the signature list is shown.
        /// </summary>
        public bool HayFirmasCompletadas
        {
            get => _hayFirmasCompletadas;
            set => SetProperty(ref _hayFirmasCompletadas, value);
        }

        /// <summary>
        /// Holds only the signed entries, labelled in order by MappingDatosFirmantes; it stays null
        /// when no entry has been signed.
        /// </summary>
        public List<DatosFirmasItemViewModel> ListaFirmasCompletadas
        {
            get => _listaFirmasCompletadas;
            set => SetProperty(ref _listaFirmasCompletadas, value);
        }

        #endregion

        #region Bindings ------------------------------------------------------------------------

        /// <summary>
        /// Built on first access and then reused. Its CanExecute always returns true, so the
        /// command is always enabled.
        /// </summary>
        public IMvxAsyncCommand ConsultarBancaDigitalCommand => _consultarBancaDigitalCommand ??= new MvxAsyncCommand(ExecuteConsultarBancaDigitalCommand, CanExecuteConsultarBancaDigitalCommand);

        private async Task ExecuteConsultarBancaDigitalCommand()
        {
            try
            {
                // Reads the "BancaWeb.Url.Base" resource and opens its Recurso value as an
                // external web page. If the lookup throws, this screen stays open and the error is
                // handled without navigating back.
                var item = await Mvx.IoCProvider.Resolve<IConfiguracionManager>().ObtenerRecurso("BancaWeb.Url.Base");
                Navigate(string.Empty, Models.TipoAccion.ExternalWeb, item.Recurso);

                // Closes this screen only after the external navigation has been requested.
                await _navigationService.Close(this);
            }
            catch (Exception _exception)
            {
                await HandleTalvotixError(_exception, navigateBack: false);
            }
        }
        private bool CanExecuteConsultarBancaDigitalCommand()
        {
            return true;
        }

        /// <summary>
        /// Built lazily like the command above; it is always enabled because
        /// CanExecuteFirmarCommand returns true.
        /// </summary>
        public IMvxAsyncCommand FirmarCommand => _firmarCommand ??= new MvxAsyncCommand(ExecuteFirmarCommand, CanExecuteFirmarCommand);

        private async Task ExecuteFirmarCommand()
        {
            try
            {
                // The list holds a single id, the current pending item's.
                // InputParameter.FirmaPendiente is read without a null check, so a missing item
                // throws here and the catch handles it.
                MultiFirmaIndividualFirmaViewModelArgs _args = new()
                {
                    Flat = _flat,
                    Operaciones = new()
                    {
                        InputParameter.FirmaPendiente.IdOperacion
                    }
                };

                // The signing screen is opened on top of this one; this screen is not closed.
                await _navigationService.Navigate<MultiFirmaIndividualFirmaViewModel, MultiFirmaIndividualFirmaViewModelArgs>(_args);
            }
            catch (Exception _exception)
            {
                await HandleTalvotixError(_exception, navigateBack: false);
            }
        }
        private bool CanExecuteFirmarCommand()
        {
            return true;
        }

        #endregion

        #region Navigation ----------------------------------------------------------------------

        /// <summary>
        /// Going back closes only this screen.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await _navigationService.Close(this);
        }

        #endregion

        #region ADOBE ANALYTICS -----------------------------------------------------------------

        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;    // Todos sus flujos de Aanalytics los controla desde su vista
        }

        /// <summary>
        /// Sends the step "1" started state of the individual signature summary. It uses the user
        /// type as the product area, and the _flat values for term, origin and detail. The
        /// _flat.TransactionId is used both as the transaction id and for event 1.
        /// </summary>
        private void RegistrarResumenFirmaIndividualFlat()
        {
            _flat.ProcessDetail = Subtitulo;           // Aquí seguiremos indicando el titulo de la firma de tarjeta, 
                                                       // para poder informar en el formato correcto (tipoOP extorno/aplazamiento separado por / del tipo operativa)
            _flat.ProcessTerm = "operativa";    // acceso a detalle da problme porque detecta proceso dashboard, 
                                                // y el tipo de proceso es firma, al que le corresponde siempre la opción busqueda normal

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

    /// <summary>
    /// Navigation argument for the screen above. FirmaPendiente drives the loading in Initialize
    /// and supplies the operation id for FirmarCommand.
    /// </summary>
    public class MultiFirmaIndividualFinanciacionTarjetasDetalleViewModelArgs
    {
        public FirmasPendientesItemViewModel FirmaPendiente { get; set; }
    }
}
