/*
 * Shows the detail of one pending operation fetched through DetalleAnulacionRecompraFacturas, so a
 * signer can review it and go on to sign it. Initialize loads the operation by its id and fills
 * the bindable properties. It also turns already-signed signers into numbered rows, then records
 * an analytics state. The PropiedadesFlat object built in Initialize is shared: the analytics step
 * writes its detail and term, and the sign command passes the same instance on to the signing
 * screen. A second command opens the digital banking web page and closes this screen.
 */
using TorteZa.Core.Converters;
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Confirming;
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Firmante = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Firmante;
using Constants = TorteZa.Core.Services.AdobeAnalyticsService.Constants;

namespace TorteZa.Core.ViewModels.Multifirma.Info
{
    public class MultiFirmaIndividualConfirmingOrdenantesAnulacionRecompraDetalleViewModel : BaseWizardViewModel<MultiFirmaIndividualConfirmingOrdenantesAnulacionRecompraDetalleViewModelArgs>
    {
        #region Propiedades
        public override bool UsarAspaParaCancelar => false;
        #endregion
        /// <summary>
        /// Analytics context created in Initialize. RegistrarResumenFirmaIndividualFlat fills its
        /// detail and term, and ExecuteFirmarCommand hands this same instance to the signing
        /// screen, so Initialize must run before either of them.
        /// </summary>
        private PropiedadesFlat _flat;
        private string _subtitulo;
        private string _usuarioCreador;
        private string _fechaOperacion;
        private string _titular;
        private AmountViewModel _importe;
        private string _cuentaAsociada;
        private string _linea;
        private string _fechaRecompra;
        private int _cantidadFacturas;
        private AmountViewModel _totalAbono;
        private string _tipoInteres;
        private AmountViewModel _importeLiquidacion;

        /// <summary>
        /// True only once LoadDetalleInfo has found at least one signer with Firmado set; while it
        /// stays false, ListaFirmasCompletadas is never assigned and stays null.
        /// </summary>
        private bool _hayFirmasCompletadas;
        private List<DatosFirmasItemViewModel> _listaFirmasCompletadas;
        #region Constructor
        public MultiFirmaIndividualConfirmingOrdenantesAnulacionRecompraDetalleViewModel() : base()
        {
        }

        /// <summary>
        /// IsBusy stays true for the whole load and is reset in finally even when the load or the
        /// analytics call throws. Any exception goes to HandleTalvotixError with true as its second
        /// argument, whereas both commands pass false.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                _flat = new PropiedadesFlat { ProcessOrigin = "dashboard" };
                var firmaSeleccionada = InputParameter?.FirmaPendiente;
                if (firmaSeleccionada != null)
                {
                    // Without a selected operation nothing is fetched, and every detail property
                    // keeps its default value.
                    await LoadDetalleInfo(firmaSeleccionada);
                }
                // Runs after the load because it copies Subtitulo into the analytics context; if
                // the load throws, this call is skipped entirely.
                RegistrarResumenFirmaIndividualFlat();

            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, true, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Fetches the detail for the operation id and copies it into the bindable properties; a
        /// null response leaves them all unset. The id string is parsed with new Guid, which throws
        /// for a null or malformed value, and that exception reaches the handler in Initialize.
        /// </summary>
        private async Task LoadDetalleInfo(FirmasPendientesItemViewModel _operacion)
        {

            GetDetalleAnulacionRecompraFacturasResponse _response = await MvvmCross.Mvx.IoCProvider.Resolve<IConfirmingOrdenantesManager>().DetalleAnulacionRecompraFacturas(new Guid(_operacion.IdOperacion));
            if (_response != null)
            {
                Subtitulo = _operacion.Subtitulo;
                UsuarioCreador = _response.UsuarioCreador;
                // Nullable date: a missing value leaves FechaOperacion null instead of a
                // day/month/year hours:minutes string.
                FechaOperacion = _response.FechaOperacion?.ToString("dd/MM/yyyy HH:mm");
                Titular = _response.TitularLinea;
                // Each amount is converted to double and shown with the euro sign.
                Importe = new AmountViewModel(_response.Importe.ToDouble(), "€");
               
                CuentaAsociada = StringToShortOfuscadoCuentaConverter.OfuscarNumero(_response.CuentaAsociada);
                FechaRecompra = _response.FechaRecompra?.ToString("dd/MM/yyyy HH:mm");
                CantidadFacturas = _response.NumeroFacturas;
                // TotalAbono is filled from the response's TotalCargo field.
                TotalAbono = new AmountViewModel(_response.TotalCargo.ToDouble(), "€");
                // The interest value is inserted into the localized InteresPorcentaje template
                // through String.Format.
                TipoInteres = String.Format(GetLocalizedText("InteresPorcentaje"), _response.TipoInteres.ToString());
                ImporteLiquidacion = new AmountViewModel(_response.ImporteLiquidacion.ToDouble(), "€");  

                // Only signers with Firmado set are listed; when there are none,
                // HayFirmasCompletadas keeps false and the list is left unassigned.
                if (_response.DatosFirma.DatosFirmantes != null)
                {
                    if (_response.DatosFirma.DatosFirmantes.Where(_list => _list.Firmado).Any())
                    {
                        HayFirmasCompletadas = true;
                        ListaFirmasCompletadas = MappingDatosFirmantes(_response.DatosFirma.DatosFirmantes.Where(_list => _list.Firmado));
                    }
                }
            }

        }

        /// <summary>
        /// Turns signed signers into display rows numbered in enumeration order from one, so three
        /// signers become Firma 1, Firma 2 and Firma 3; an empty input gives an empty list.
        /// </summary>
        private static List<DatosFirmasItemViewModel> MappingDatosFirmantes(IEnumerable<Firmante> _firmas)
        {
            List<DatosFirmasItemViewModel> datosFirmantes = new List<DatosFirmasItemViewModel>();
            int numfirma = 0;
            foreach (var firma in _firmas)
            {
                numfirma += 1;
                DatosFirmasItemViewModel newInfoFirma = new DatosFirmasItemViewModel()
                {
                    NumFirma = $"Firma {numfirma}",
                    IdFirmante = firma.IdFirmante,
                    FechaCreacion = firma.FechaFirma
                };
                datosFirmantes.Add(newInfoFirma);
            }
            return datosFirmantes;
        }
        #endregion
        #region Propiedades
        public string Subtitulo { get => _subtitulo; set => SetProperty(ref _subtitulo, value); }
        public string UsuarioCreador { get => _usuarioCreador; set => SetProperty(ref _usuarioCreador, value); }
        public string FechaOperacion { get => _fechaOperacion; set => SetProperty(ref _fechaOperacion, value); }
        public string Titular { get => _titular; set => SetProperty(ref _titular, value); }
        public AmountViewModel Importe { get => _importe; set => SetProperty(ref _importe, value); }
        public string CuentaAsociada { get => _cuentaAsociada; set => SetProperty(ref _cuentaAsociada, value); }
        public string Linea { get => _linea; set => SetProperty(ref _linea, value); }
        public string FechaRecompra { get => _fechaRecompra; set => SetProperty(ref _fechaRecompra, value); }
        public int CantidadFacturas { get => _cantidadFacturas; set => SetProperty(ref _cantidadFacturas, value); }
        public AmountViewModel TotalAbono { get => _totalAbono; set => SetProperty(ref _totalAbono, value); }
        public string TipoInteres { get => _tipoInteres; set => SetProperty(ref _tipoInteres, value); }  
        public AmountViewModel ImporteLiquidacion { get => _importeLiquidacion; set => SetProperty(ref _importeLiquidacion, value); }


        public bool HayFirmasCompletadas { get => _hayFirmasCompletadas; set => SetProperty(ref _hayFirmasCompletadas, value); }
        public List<DatosFirmasItemViewModel> ListaFirmasCompletadas { get => _listaFirmasCompletadas; set => SetProperty(ref _listaFirmasCompletadas, value); }
        #endregion
        #region comandos
        IMvxAsyncCommand _consultarBancaDigitalCommand;
        /// <summary>
        /// Created on first access and then reused; its can-execute check always returns true.
        /// </summary>
        public IMvxAsyncCommand ConsultarBancaDigitalCommand =>
            _consultarBancaDigitalCommand ?? (_consultarBancaDigitalCommand = new MvxAsyncCommand(
                async () => await ExecuteConsultarBancaDigitalCommand(),
                () => CanExecuteConsultarBancaDigitalCommand()));

        /// <summary>
        /// Reads the BancaWeb.Url.Base configuration resource, opens it as an internal web page,
        /// then closes this screen. A failure before the close is passed to HandleTalvotixError and
        /// leaves the screen open.
        /// </summary>
        private async Task ExecuteConsultarBancaDigitalCommand()
        {
            try
            {
                var _urlConfiguracion = await MvvmCross.Mvx.IoCProvider.Resolve<IConfiguracionManager>().ObtenerRecurso("BancaWeb.Url.Base");
                Navigate(string.Empty, TipoAccion.InternalWeb, _urlConfiguracion.Recurso, string.Empty, false);
                await _navigationService.Close(this);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
        }

        private bool CanExecuteConsultarBancaDigitalCommand()
        {
            return true;
        }
        IMvxAsyncCommand _firmarCommand;

        public IMvxAsyncCommand FirmarCommand =>
            _firmarCommand ?? (_firmarCommand = new MvxAsyncCommand(
                async () => await ExecuteFirmarCommand(),
                () => CanExecuteFirmarCommand()));

        /// <summary>
        /// Opens the signing screen for this single operation, passing a one-element id list
        /// together with the shared analytics context.
        /// </summary>
        private async Task ExecuteFirmarCommand()
        {
            try
            {
                MultiFirmaIndividualFirmaViewModelArgs _navArgs = new MultiFirmaIndividualFirmaViewModelArgs()
                {
                    Flat = _flat,
                    Operaciones = new List<string>() { InputParameter.FirmaPendiente.IdOperacion }
                };
                await _navigationService.Navigate<MultiFirmaIndividualFirmaViewModel, MultiFirmaIndividualFirmaViewModelArgs>(_navArgs);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
        }

        private bool CanExecuteFirmarCommand()
        {
            return true;
        }


        #endregion
        #region metodos

        /// <summary>
        /// Going back simply closes this view model, with no confirmation step.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await _navigationService.Close(this);
        }
        /// <summary>
        /// Returns null; this screen's analytics state is sent instead by
        /// RegistrarResumenFirmaIndividualFlat through TrackState.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }
        #endregion
        #region AdobeAnalytics
        /// <summary>
        /// Sets ProcessDetail and ProcessTerm on the shared context before the builder reads them.
        /// It then tracks step 1 of the signing process with status started and event 1, tied to
        /// the context's transaction id. The product area comes from the current user's type.
        /// </summary>
        private void RegistrarResumenFirmaIndividualFlat()
        {
            _flat.ProcessDetail = Subtitulo;
            _flat.ProcessTerm = "operativa";

            Dictionary<string, string> datosResumenFirmaIndividualAnulacionRecompraFactura = new DataLayerBuilder()
                .WithSubsections(
                    "firma",
                    "operaciones pendientes de firma",
                    "firma individual",
                    "1 resumen",
                    "",
                    "")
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
                .Build();
            TrackState(datosResumenFirmaIndividualAnulacionRecompraFactura);
        }
        #endregion
    }
}
