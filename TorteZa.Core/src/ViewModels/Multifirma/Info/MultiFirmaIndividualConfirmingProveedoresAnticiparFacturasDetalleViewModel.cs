/*
 * Shows the detail of one pending supplier-confirming invoice-advance operation that awaits an
 * individual signature, and lets the user sign it or open web banking instead. Initialize prepares
 * the analytics properties, reads the pending operation from the navigation argument, and fetches
 * its detail through IConfirmingProveedoresManager. LoadDetalleInfo turns that detail into
 * formatted, bindable strings and totals, and turns the already-signed signers into a numbered
 * list. Only after loading does the screen record its analytics state, so the operation subtitle
 * can be included. FirmarCommand hands the operation id to the signing view model, and
 * ConsultarBancaDigitalCommand opens an external URL and closes this screen.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.ConfirmingProveedores;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Configuracion;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.Confirming;
using TorteZa.Core.Models;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Firmante = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Firmante;
using TipoAccion = TorteZa.Core.Models.TipoAccion;
namespace TorteZa.Core.ViewModels.Multifirma.Info
{
    public class MultiFirmaIndividualConfirmingProveedoresAnticiparFacturasDetalleViewModel : BaseWizardViewModel<MultiFirmaIndividualConfirmingProveedoresAnticiparFacturasDetalleViewModelArgs>
    {
        #region Variables

        /// <summary>
        /// Created in Initialize before any loading, so RegistrarResumenFirmaIndividualFlat can
        /// rely on it being non-null.
        /// </summary>
        private PropiedadesFlat _flat;

        private string _nif;
        private string _importeAbonarStr;
        private string _importeAnticipoStr;
        private string _interesTotalStr;
        private string _comisionTotalStr;
        private string _ivaTotalStr;
        private string _sumatorioCosteTotalStr;
        private int _numFacturas;
        private string _claveBeneficiario;
        private string _interes;
        private string _comisiones;
        private bool _esOperacionFirmada;
        private string _subtitulo;
        private string _usuarioCreador;
        private string _fechaOperacion;
        private string _fechaAnticipoStr;
        private string _titular;
        private AmountViewModel _intereses;
        private string _nuevaCuenta;
        private string _linea;

        private bool _hayFirmasCompletadas;
        private List<DatosFirmasItemViewModel> _listaFirmasCompletadas;

        #endregion

        public override bool UsarAspaParaCancelar => false;

        public MultiFirmaIndividualConfirmingProveedoresAnticiparFacturasDetalleViewModel()
        {

        }

        /// <summary>
        /// Any exception from loading or tracking goes to HandleTalvotixError with true as its
        /// flag. The command handlers below pass navigateBack: false for that same flag.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                // Set after base.Initialize has finished; the finally block clears it even when
                // loading throws.
                IsBusy = true;
                Title = GetLocalizedText("Title");

                _flat = new PropiedadesFlat()
                {
                    ProcessOrigin = "dashboard",
                };

                // When there is no argument or no pending operation, nothing is loaded, but the
                // analytics state is still registered with an empty subtitle.
                var _operacion = InputParameter?.FirmaPendiente;

                if (_operacion != null)
                {
                    await LoadDetalleInfo(_operacion);
                }

                RegistrarResumenFirmaIndividualFlat();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Fills every bindable property from the server detail; if the manager returns null, all
        /// properties keep their defaults.
        /// </summary>
        private async Task LoadDetalleInfo(FirmasPendientesItemViewModel _operacion)
        {
            // new Guid throws if IdOperacion is null or not a valid GUID string, and that
            // exception reaches the catch in Initialize.
            var info = await Mvx.IoCProvider.Resolve<IConfirmingProveedoresManager>().GetDetalleAnticiparLoteFacturas(new Guid(_operacion.IdOperacion));

            if (info != null)
            {
                #region Campos Obligatorios

                Subtitulo = _operacion.Subtitulo;
                UsuarioCreador = info.NombreCreador;
                // A null FechaOperacion yields null here through the null-conditional call, not an
                // empty string.
                FechaOperacion = info.FechaOperacion?.ToString("dd/MM/yyyy HH:mm");
                Titular = info.CifCedente + " - " + info.NombreCedente;
                ClaveBeneficiario = info.ClaveOrdenante;
                NIF = info.CifOrdenante + " - " + info.NombreOrdenante;
                // The text is shown only for operations without recourse; when TieneRecurso is
                // true it is blank.
                Linea = info.TieneRecurso ? "" : "Sin recurso";
                // A missing advance date becomes an empty string rather than null.
                FechaAnticipoStr = info.FechaAnticipo == null ? "" : info.FechaAnticipo?.ToString("dd/MM/yyyy");
                NuevaCuenta = info.CuentaNuevaAbono;

                // Builds the text as the reference rate, " + ", the percentage, and "%".
                Interes = info.Referencial + " + " + info.PorcentajeInteres + "%";
                // Produces the shape "<percentage>% mín. <minimum> €".
                Comisiones = info.PorcentajeComision + "% mín. " + info.MinimoComision + " €";

                #endregion

                #region Importes

                // With a null or empty invoice list, every amount keeps its previous value (null
                // strings, NumFacturas 0) instead of showing zero.
                if (info.FacturasAnticipadas != null && info.FacturasAnticipadas.Any())
                {
                    // Each total sums one field across all advanced invoices and appends " €";
                    // interests of 10 and 5 give "15 €".
                    InteresTotalStr = info.FacturasAnticipadas.Sum(_facturas => _facturas.Interes).ToString() + " €";
                    ComisionTotalStr = info.FacturasAnticipadas.Sum(_facturas => _facturas.Comision).ToString() + " €";
                    IvaTotalStr = info.FacturasAnticipadas.Sum(_facturas => _facturas.Iva).ToString() + " €";
                    // The total cost adds the three separate sums again; for interest 15,
                    // commission 3 and VAT 0.63 it shows "18.63 €", using the current culture's
                    // number format.
                    SumatorioCosteTotalStr = (info.FacturasAnticipadas.Sum(_facturas => _facturas.Interes) + info.FacturasAnticipadas.Sum(_facturas => _facturas.Comision) +
                        info.FacturasAnticipadas.Sum(_facturas => _facturas.Iva)).ToString() + " €";
                    ImporteAbonarStr = info.FacturasAnticipadas.Sum(_facturas => _facturas.ImporteAbonar).ToString() + " €";
                    ImporteAnticipoStr = info.FacturasAnticipadas.Sum(_facturas => _facturas.Importe).ToString() + " €";
                    NumFacturas = info.FacturasAnticipadas.Count();
                }
                #endregion

                #region Datos firmantes

                // Only signers marked Firmado are shown; if none are signed, HayFirmasCompletadas
                // stays false and the list stays null.
                if (info.DatosFirma.DatosFirmantes != null)
                {
                    if (info.DatosFirma.DatosFirmantes.Where(_list => _list.Firmado).Any())
                    {
                        HayFirmasCompletadas = true;
                        // Only the signed subset is passed in, so the "Firma n" numbering counts
                        // signed entries only.
                        ListaFirmasCompletadas = MappingDatosFirmantes(info.DatosFirma.DatosFirmantes.Where(_list => _list.Firmado));
                    }
                }

                #endregion
            }
        }

        /// <summary>
        /// Numbers the signers from 1 in enumeration order; three signers become "Firma 1", "Firma
        /// 2" and "Firma 3", and an empty sequence returns an empty list.
        /// </summary>
        private static List<DatosFirmasItemViewModel> MappingDatosFirmantes(IEnumerable<Firmante> _firmas)
        {
            List<DatosFirmasItemViewModel> _resultList = new List<DatosFirmasItemViewModel>();
            int index = 0;

            foreach (var _item in _firmas)
            {
                // Incremented before the item is built, so the first label is "Firma 1" and not
                // "Firma 0".
                index++;
                var _item2 = new DatosFirmasItemViewModel()
                {
                    NumFirma = $"Firma {index}",
                    IdFirmante = _item.IdFirmante,
                    FechaCreacion = _item.FechaFirma,
                };

                _resultList.Add(_item2);
            }

            return _resultList;
        }

        #region Getters & Setters

        /// <summary>
        /// Each property stores its value through SetProperty, which raises a change notification
        /// for the binding when the value differs.
        /// </summary>
        public string NIF
        {
            get { return _nif; }
            set { SetProperty(ref _nif, value); }
        }
        public string ImporteAbonarStr
        {
            get { return _importeAbonarStr; }
            set { SetProperty(ref _importeAbonarStr, value); }
        }
        public string ImporteAnticipoStr
        {
            get { return _importeAnticipoStr; }
            set { SetProperty(ref _importeAnticipoStr, value); }
        }
        public string InteresTotalStr
        {
            get { return _interesTotalStr; }
            set { SetProperty(ref _interesTotalStr, value); }
        }
        public string ComisionTotalStr
        {
            get { return _comisionTotalStr; }
            set { SetProperty(ref _comisionTotalStr, value); }
        }
        public string IvaTotalStr
        {
            get { return _ivaTotalStr; }
            set { SetProperty(ref _ivaTotalStr, value); }
        }
        public string SumatorioCosteTotalStr
        {
            get { return _sumatorioCosteTotalStr; }
            set { SetProperty(ref _sumatorioCosteTotalStr, value); }
        }
        public int NumFacturas
        {
            get { return _numFacturas; }
            set { SetProperty(ref _numFacturas, value); }
        }
        public string ClaveBeneficiario
        {
            get { return _claveBeneficiario; }
            set { SetProperty(ref _claveBeneficiario, value); }
        }
        public string Interes
        {
            get { return _interes; }
            set { SetProperty(ref _interes, value); }
        }
        public string Comisiones
        {
            get { return _comisiones; }
            set { SetProperty(ref _comisiones, value); }
        }
        public bool EsOperacionFirmada
        {
            get { return _esOperacionFirmada; }
            set { SetProperty(ref _esOperacionFirmada, value); }
        }
        public string Subtitulo
        {
            get { return _subtitulo; }
            set { SetProperty(ref _subtitulo, value); }
        }
        public string UsuarioCreador
        {
            get { return _usuarioCreador; }
            set { SetProperty(ref _usuarioCreador, value); }
        }
        public string FechaOperacion
        {
            get { return _fechaOperacion; }
            set { SetProperty(ref _fechaOperacion, value); }
        }
        public string FechaAnticipoStr
        {
            get { return _fechaAnticipoStr; }
            set { SetProperty(ref _fechaAnticipoStr, value); }
        }
        public string Titular
        {
            get { return _titular; }
            set { SetProperty(ref _titular, value); }
        }
        public AmountViewModel Intereses
        {
            get => _intereses;
            set => SetProperty(ref _intereses, value);
        }
        public string NuevaCuenta
        {
            get { return _nuevaCuenta; }
            set { SetProperty(ref _nuevaCuenta, value); }
        }
        public string Linea
        {
            get { return _linea; }
            set { SetProperty(ref _linea, value); }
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
        /// <summary>
        /// Created lazily on first access and cached, so bindings always get the same command
        /// instance.
        /// </summary>
        public IMvxAsyncCommand ConsultarBancaDigitalCommand =>
            _consultarBancaDigitalCommand ?? (_consultarBancaDigitalCommand = new MvxAsyncCommand(async () =>
            {
                await ExecuteConsultarBancaDigitalCommand();
            }, CanExecuteConsultarBancaDigitalCommand));
        private async Task ExecuteConsultarBancaDigitalCommand()
        {
            try
            {
                // Looks up the web-banking base address as a configuration resource, then opens
                // its Recurso value as an external web page.
                var urlBancaDigital = await Mvx.IoCProvider.Resolve<IConfiguracionManager>().ObtenerRecurso("BancaWeb.Url.Base");
                Navigate(string.Empty, TipoAccion.ExternalWeb, urlBancaDigital.Recurso, string.Empty);
                // This screen is closed only after the external navigation has been requested; if
                // the lookup fails, the screen stays open and the error is handled.
                await _navigationService.Close(this);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, navigateBack: false);
            }
        }
        /// <summary>
        /// Always true, so the command is never disabled.
        /// </summary>
        private bool CanExecuteConsultarBancaDigitalCommand() => true;

        private IMvxAsyncCommand _firmarCommand;
        public IMvxAsyncCommand FirmarCommand =>
           _firmarCommand ?? (_firmarCommand = new MvxAsyncCommand(async () =>
           {
               await ExecuteFirmarCommand();
           }, CanExecuteFirmarCommand));
        /// <summary>
        /// Sends only this operation's id, wrapped in a one-element list, to the signing view
        /// model.
        /// </summary>
        private async Task ExecuteFirmarCommand()
        {
            try
            {
                var _args = new MultiFirmaIndividualFirmaViewModelArgs()
                {
                    Operaciones = new List<string>() { InputParameter.FirmaPendiente.IdOperacion }
                };
                // This view model stays on the navigation stack under the signing screen.
                await _navigationService.Navigate<MultiFirmaIndividualFirmaViewModel, MultiFirmaIndividualFirmaViewModelArgs>(_args);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, navigateBack: false);
            }
        }
        private bool CanExecuteFirmarCommand() => true;

        #endregion

        /// <summary>
        /// Back navigation just closes this view model.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await _navigationService.Close(this);
        }

        #region Flat

        /// <summary>
        /// Returns null, so no dictionary is supplied here; the screen's analytics state is sent by
        /// RegistrarResumenFirmaIndividualFlat.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }

        /// <summary>
        /// Must run after LoadDetalleInfo, because ProcessDetail takes the loaded Subtitulo.
        /// </summary>
        private void RegistrarResumenFirmaIndividualFlat()
        {
            _flat.ProcessDetail = Subtitulo;
            _flat.ProcessTerm = "operativa";

            // Reports step "1" with status "iniciado" for individual signing, tagging the product
            // area with the current user's type.
            TrackState(new DataLayerBuilder()
                .WithSubsections(
                    sub1: "firma",
                    sub2: "operaciones pendientes de firma",
                    sub3: "firma individual",
                    sub4: "1 resumen",
                    sub5: "",
                    sub6: "")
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

                .Build()
            );
        }
        #endregion
    }

    /// <summary>
    /// Argument type that carries the pending-signature item a caller passes to the detail screen.
    /// </summary>
    public class MultiFirmaIndividualConfirmingProveedoresModificarFacturasDetalleViewModelArgs
    {
        public FirmasPendientesItemViewModel FirmaPendiente { get; set; }
    }
}
