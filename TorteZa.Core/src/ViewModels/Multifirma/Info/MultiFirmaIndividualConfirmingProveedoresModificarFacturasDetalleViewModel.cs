/*
 * Loads and shows the detail of one pending multi-signature operation that changes the account for
 * confirming invoices, and lets the user sign it or open web banking. Initialize creates the
 * analytics state in _flat, reads the pending operation from InputParameter, and fetches its
 * detail through IConfirmingProveedoresManager into the bindable properties. It then records the
 * summary analytics step. That step must follow the load because it copies Subtitulo into _flat.
 * FirmarCommand later hands the same analytics state and the operation id to the signing screen.
 */
using TorteZa.Core.Converters;
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.Confirming;
using TorteZa.Core.Models;
using TorteZa.Core.Services.AdobeAnalyticsService;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.ConfirmingProveedores;
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels.Multifirma.Info
{
    public class MultiFirmaIndividualConfirmingProveedoresModificarFacturasDetalleViewModel : BaseWizardViewModel<MultiFirmaIndividualConfirmingProveedoresModificarFacturasDetalleViewModelArgs>
    {
        #region COMMANDS

        private IMvxAsyncCommand _consultarBancaDigitalCommand;
        private IMvxAsyncCommand _firmarCommand;

        #endregion COMMANDS

        #region PROPERTIES

        /// <summary>
        /// Analytics state for this flow, built in Initialize. Its ProcessDetail and ProcessTerm
        /// are filled by RegistrarResumenFirmaIndividualFlat, and it is passed on as Flat when
        /// signing, so FirmarCommand relies on Initialize having run first.
        /// </summary>
        private PropiedadesFlat _flat;
       
        private string _nif;
        private string _claveBeneficiario;
        private string _tipoOperacion;
        private string _interes;
        private int _numFacturas;
        private string _comisiones;
        private string _importeFacturasStr;
        private bool _esOperacionFirmada;
        private string _subtitulo;
        private string _usuarioCreador;
        private string _fechaOperacion;
        private string _titular;
        private AmountViewModel _intereses;
        private string _cuentaAsociada;
        private string _linea;
        private DateTime _fechaAlta;
        private DateTime _fechaVencimiento;
        private int _cantidadFacturas;
        private string _tipoInteres;
        private string _tae;


        /// <summary>
        /// Stays false, and ListaFirmasCompletadas stays null, unless the detail lists at least one
        /// signer marked as signed.
        /// </summary>
        private bool _hayFirmasCompletadas;
        private List<DatosFirmasItemViewModel> _listaFirmasCompletadas;


        #endregion PROPERTIES////


        public override bool UsarAspaParaCancelar => false;

        #region CONSTRUCTOR
        public MultiFirmaIndividualConfirmingProveedoresModificarFacturasDetalleViewModel()
        {
        }

        #endregion CONSTRUCTOR


        #region METHODS
        /// <summary>
        /// Base initialisation runs first so the wizard state and InputParameter are ready before
        /// the detail is loaded. Any failure, including a bad operation id, is passed to
        /// HandleTalvotixError with true, and IsBusy is always cleared in finally.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");

                // Created before the detail is loaded so that the tracking call below always has
                // an object to write to, even when there is no operation to load.
                _flat = new PropiedadesFlat
                {
                    ProcessOrigin = "dashboard"
                };

                // A missing argument or pending operation skips the load, leaving every property
                // at its default. The summary is still tracked, with a null Subtitulo.
                FirmasPendientesItemViewModel oper = InputParameter?.FirmaPendiente;

                if (oper != null) await LoadDetalleInfo(oper);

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
        /// Fetches the detail for the pending operation and copies it into the bindable properties.
        /// A null response leaves every property unchanged.
        /// </summary>
        private async Task LoadDetalleInfo(FirmasPendientesItemViewModel _operacion)
        {
            IConfirmingProveedoresManager modificarFacturasManager = Mvx.IoCProvider.Resolve<IConfirmingProveedoresManager>();
            // The id is parsed with new Guid. A malformed id throws here, and the exception
            // reaches the handler in Initialize.
            GetDetalleModificarCuentaFacturasResponse? confirmingResponse = await modificarFacturasManager.GetDetalleModificarCuentaFacturas(new Guid(_operacion.IdOperacion));
            if (confirmingResponse != null)
            {
                Subtitulo = _operacion.Subtitulo;
                UsuarioCreador = confirmingResponse.NombreCreador;
                // Formats the date as day/month/year and 24-hour time. A missing date gives a null
                // string.
                FechaOperacion = confirmingResponse.FechaOperacion?.ToString("dd/MM/yyyy HH:mm");
                CuentaAsociada = StringToShortOfuscadoCuentaConverter.OfuscarNumero(confirmingResponse.CuentaAbono);
                // Shown as the ordering party's NIF and name joined by " - ".
                NIF = confirmingResponse.NifOrdenante + " - " + confirmingResponse.NombreOrdenante;
                TipoOperacion = _operacion.Subtitulo;


                // With no invoices, ImporteFacturasStr stays null and NumFacturas stays 0.
                if (confirmingResponse.Facturas != null && confirmingResponse.Facturas.Any())
                {
                    // The total uses the sum's default string conversion in the current culture,
                    // so amounts 100 and 25 give "125 €".
                    ImporteFacturasStr = confirmingResponse.Facturas.Sum(_facturas => _facturas.Importe) + " €";
                    NumFacturas = confirmingResponse.Facturas.Count();
                }

                if (confirmingResponse.DatosFirma.DatosFirmantes != null)
                {
                    // Only signers with Firmado set are counted and mapped. Their order is kept,
                    // which fixes the "Firma n" numbering below.
                    if (confirmingResponse.DatosFirma.DatosFirmantes.Where(_list => _list.Firmado).Any())
                    {
                        HayFirmasCompletadas = true;
                        ListaFirmasCompletadas = MappingDatosFirmantes(confirmingResponse.DatosFirma.DatosFirmantes.Where(_list => _list.Firmado));
                    }
                }
            }
        }

        /// <summary>
        /// Turns signed signers into display items numbered from 1 in enumeration order. Three
        /// signers give "Firma 1", "Firma 2" and "Firma 3", each with its signer id and signing
        /// date.
        /// </summary>
        private static List<DatosFirmasItemViewModel> MappingDatosFirmantes(IEnumerable<Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Firmante> _firmas)
        {
            var list = new List<DatosFirmasItemViewModel>();
            int cont = 0;
            foreach (var firma in _firmas)
            {
                cont++;
                DatosFirmasItemViewModel listFirma = new DatosFirmasItemViewModel
                {
                    NumFirma = $"Firma {cont}",
                    IdFirmante = firma.IdFirmante,
                    FechaCreacion = firma.FechaFirma
                };
                list.Add(listFirma);
            }
            return list;
        }

        #region properties

        public string NIF
        {
            get { return _nif; }
            set { SetProperty(ref _nif, value); }
        }

        public string ClaveBeneficiario
        {
            get { return _claveBeneficiario; }
            set { SetProperty(ref _claveBeneficiario, value); }
        }
        public string TipoOperacion
        {
            get { return _tipoOperacion; }
            set { SetProperty(ref _tipoOperacion, value); }
        }

        public string Interes
        {
            get { return _interes; }
            set { SetProperty(ref _interes, value); }
        }
        public int NumFacturas
        {
            get { return _numFacturas; }
            set { SetProperty(ref _numFacturas, value); }
        }
        public string Comisiones
        {
            get { return _comisiones; }
            set { SetProperty(ref _comisiones, value); }
        }

        public string ImporteFacturasStr
        {
            get { return _importeFacturasStr; }
            set { SetProperty(ref _importeFacturasStr, value); }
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

        public string Titular
        {
            get { return _titular; }
            set { SetProperty(ref _titular, value); }
        }
        public AmountViewModel Intereses
        {
            get { return _intereses; }
            set { SetProperty(ref _intereses, value); }
        }
        public string CuentaAsociada
        {
            get { return _cuentaAsociada; }
            set { SetProperty(ref _cuentaAsociada, value); }
        }
        public string Linea
        {
            get { return _linea; }
            set { SetProperty(ref _linea, value); }
        }
        public DateTime FechaAlta
        {
            get { return _fechaAlta; }
            set { SetProperty(ref _fechaAlta, value); }
        }
        public DateTime FechaVencimiento
        {
            get { return _fechaVencimiento; }
            set { SetProperty(ref _fechaVencimiento, value); }
        }
        public int CantidadFacturas
        {
            get { return _cantidadFacturas; }
            set { SetProperty(ref _cantidadFacturas, value); }
        }
        public string TipoInteres
        {
            get { return _tipoInteres; }
            set { SetProperty(ref _tipoInteres, value); }
        }
        public string Tae
        {
            get { return _tae; }
            set { SetProperty(ref _tae, value); }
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

        /// <summary>
        /// Created once on first access and reused afterwards. It can always execute.
        /// </summary>
        public IMvxAsyncCommand ConsultarBancaDigitalCommand => _consultarBancaDigitalCommand ??= new MvxAsyncCommand(async () => await ExecuteConsultarBancaDigitalCommand(), CanExecuteConsultarBancaDigitalCommand);

        private async Task ExecuteConsultarBancaDigitalCommand()
        {
            try
            {
                // Looks up the web banking base address by its configuration key. The view model
                // is closed only after the external navigation has been requested.
                var response = await Mvx.IoCProvider.Resolve<IConfiguracionManager>().ObtenerRecurso("BancaWeb.Url.Base");
                Navigate(string.Empty, TipoAccion.ExternalWeb, response.Recurso, string.Empty, false);
                await _navigationService.Close(this);
            }
            catch (Exception ex)
            {
                // Errors here are passed with false, unlike the load in Initialize, which passes
                // true.
                await HandleTalvotixError(ex, false);
            }
        }

        private bool CanExecuteConsultarBancaDigitalCommand() => true;

        /// <summary>
        /// Created lazily like the banking command, and it can always execute.
        /// </summary>
        public IMvxAsyncCommand FirmarCommand => _firmarCommand ??= new MvxAsyncCommand(async () => await ExecuteFirmarCommand(), CanExecuteFirmarCommand);

        private async Task ExecuteFirmarCommand()
        {
            try
            {
                // The signing screen takes a list of operation ids. Individual signing sends a
                // list holding only this operation's id, together with the analytics state from
                // Initialize.
                MultiFirmaIndividualFirmaViewModelArgs args = new MultiFirmaIndividualFirmaViewModelArgs
                {
                    Flat = this._flat,
                    Operaciones = new List<string> { this.InputParameter.FirmaPendiente.IdOperacion }
                };

                await _navigationService.Navigate<MultiFirmaIndividualFirmaViewModel, MultiFirmaIndividualFirmaViewModelArgs>(args);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        private bool CanExecuteFirmarCommand() => true;
        #endregion

        #region NAVIGATION
        /// <summary>
        /// Back navigation closes this screen directly instead of stepping back through the wizard.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await _navigationService.Close(this);
        }
        #endregion
        /// <summary>
        /// Returns null. This screen's tracking is sent from Initialize through
        /// RegistrarResumenFirmaIndividualFlat.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }

        /// <summary>
        /// Completes _flat with the operation subtitle and a fixed term, then tracks step 1 of the
        /// individual signing process as started. It reads _flat and Subtitulo, so it must run
        /// after _flat is created and after the detail load.
        /// </summary>
        private void RegistrarResumenFirmaIndividualFlat()
        {
            _flat.ProcessDetail = this.Subtitulo;
            _flat.ProcessTerm = "operativa";

            TrackState(new DataLayerBuilder()
                .WithSubsections
                  (
                     "firma"
                    , "operaciones pendientes de firma"
                    , "firma individual"
                    , "1 resumen"
                    , ""
                    , ""
                   )
                .WithProductType("firma")
                .WithProductArea(App.Usuario.TipoUsuario.ToString())
                .WithTransactionID(_flat.TransactionId)
                .WithProcessStep("1")
                .WithProcessType("firma")
                .WithProcessName("operaciones pendientes firma individual")
                .WithProcessStatus(TorteZa.Core.Services.AdobeAnalyticsService.Constants.Datalayer.VALUE_PROCESSSTATUS_INICIADO)
                .WithProcessTerm(_flat.ProcessTerm)
                .WithProcessOrigin(_flat.ProcessOrigin)
                .WithProcessDetail(_flat.ProcessDetail)
                .WithEvent(1, _flat.TransactionId)
                .Build());
        }
        #endregion METHODS
    }



    #region CLASS ARGS

    /// <summary>
    /// Argument holder with the pending operation to show and a flag saying whether it is already
    /// signed.
    /// </summary>
    public class MultiFirmaAnulacionPagosInfoViewModelArgs
    {
        #region PROPERTIES
        public FirmasPendientesItemViewModel FirmaPendiente { get; set; }

        public bool EsOperacionFirmada { get; set; }
        #endregion PROPERTIES
    }
    #endregion
}
