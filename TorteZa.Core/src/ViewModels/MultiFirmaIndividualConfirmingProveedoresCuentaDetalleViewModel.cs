/*
 * Shows the detail of a pending supplier-confirming operation that either reports or changes the
 * payment account, so one user can review it and sign it. Initialize creates the analytics
 * PropiedadesFlat. LoadDetalleInfo then picks the fetch by the item's TipoOperacion string:
 * DIG_Informar_Cuenta fills CuentaAsociada, and DIG_Modificar_Cuenta fills both the old and the
 * new account. Any other type leaves the view empty. After loading, the analytics state is
 * recorded with the loaded subtitle. FirmarCommand hands the same flat and the operation id to the
 * signing screen, and ConsultarBancaDigitalCommand opens the configured web banking URL and closes
 * this screen.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.ConfirmingProveedores;
using TorteZa.Core.Converters;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.Confirming;
using TorteZa.Core.JaltatixManagers.Recibos;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using static TorteZa.Core.Services.AdobeAnalyticsService.Constants.Datalayer;
using Configuracion = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Configuracion;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Navigation argument carrying one pending item in FirmaPendiente.
    /// </summary>
    public class MultiFirmaIndividualConfirmingProveedoresDesactivarAnticipoDetalleViewModelArgs
    {
        public FirmasPendientesItemViewModel FirmaPendiente { get; set; }
    }

    public class MultiFirmaIndividualConfirmingProveedoresCuentaDetalleViewModel : BaseWizardViewModel<MultiFirmaIndividualConfirmingProveedoresCuentaDetalleViewModelArgs>
    {
        /// <summary>
        /// Analytics process data created in Initialize and passed unchanged to the signing screen;
        /// it stays null if Initialize has not run, so FirmarCommand would pass null.
        /// </summary>
        private PropiedadesFlat _flat;

        public override bool UsarAspaParaCancelar => false;

        public MultiFirmaIndividualConfirmingProveedoresCuentaDetalleViewModel() : base()
        {

        }

        #region Init 
        /// <summary>
        /// IsBusy covers the whole load, errors from parsing, fetching or tracking go to
        /// HandleTalvotixError, and the finally always clears IsBusy; a missing input item skips
        /// loading but not tracking.
        /// </summary>
        public async override Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");

                // ProcessOrigin is fixed to dashboard here; the other flat fields are set when the
                // summary state is tracked.
                _flat = new PropiedadesFlat()
                {
                    ProcessOrigin = "dashboard"
                };

                var operacion = InputParameter?.FirmaPendiente;
                if (operacion != null)
                {
                    // Awaited before tracking because the tracked ProcessDetail is the Subtitulo
                    // set during this load.
                    await LoadDetalleInfo(operacion);
                }

                //Adobe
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
        #endregion

        #region Carga de datos
        /// <summary>
        /// The branch is chosen by exact, case-sensitive match on TipoOperacion; a value matching
        /// neither string makes no call and sets no property.
        /// </summary>
        private async Task LoadDetalleInfo(FirmasPendientesItemViewModel _operacion)
        {

            IConfirmingProveedoresManager manager = Mvx.IoCProvider.Resolve<IConfirmingProveedoresManager>();
            // The report case has no earlier account, so only CuentaAsociada is filled and
            // CuentaAsociadaNueva stays null.
            if (_operacion.TipoOperacion == "DIG_Informar_Cuenta")
            {
                // IdOperacion must parse as a GUID, otherwise new Guid throws and Initialize
                // reports it.
                var _detalleInformarResponse = await manager.GetDetalleInformarCuenta(new Guid(_operacion.IdOperacion));

                if (_detalleInformarResponse != null)
                {
                    Subtitulo = _operacion.Subtitulo;
                    UsuarioCreador = _detalleInformarResponse.NombreCreador;
                    FechaOperacion = _detalleInformarResponse.FechaOperacion?.ToString("dd/MM/yyyy HH:mm");
                    Titular = _detalleInformarResponse.CifCedente + " - " + _detalleInformarResponse.NombreCedente;
                    // The account is masked by OfuscarNumero before it is bound.
                    CuentaAsociada = StringToShortOfuscadoCuentaConverter.OfuscarNumero(_detalleInformarResponse.CuentaAbono);
                    NIF = _detalleInformarResponse.CifOrdenante + " - " + _detalleInformarResponse.NombreOrdenante;
                    ClaveBeneficiario = _detalleInformarResponse.ClaveOrdenante;
                    // Only TieneRecurso equal to true gives an empty string; false or null both
                    // show the localized SinRecurso text.
                    Linea = _detalleInformarResponse.TieneRecurso == true ? "" : GetLocalizedText("SinRecurso");

                    // If the signer list is null or nobody has signed, HayFirmasCompletadas stays
                    // false and ListaFirmasCompletadas stays null.
                    if (_detalleInformarResponse.DatosFirma.DatosFirmantes != null)
                    {
                        if (_detalleInformarResponse.DatosFirma.DatosFirmantes.Where(_list => _list.Firmado == true).Any())
                        {
                            HayFirmasCompletadas = true;
                            ListaFirmasCompletadas = MappingDatosFirmantes(_detalleInformarResponse.DatosFirma.DatosFirmantes.Where(_list => _list.Firmado == true));
                        }
                    }
                }
            }
            else if (_operacion.TipoOperacion == "DIG_Modificar_Cuenta")
            {
                // The change case fetches a different detail, which holds both the previous and
                // the new account.
                var _detalleModificarResponse = await manager.GetDetalleModificarCuenta(new Guid(_operacion.IdOperacion));

                if (_detalleModificarResponse != null)
                {
                    Subtitulo = _operacion.Subtitulo;
                    UsuarioCreador = _detalleModificarResponse.NombreCreador;
                    FechaOperacion = _detalleModificarResponse.FechaOperacion?.ToString("dd/MM/yyyy HH:mm");
                    Titular = _detalleModificarResponse.CifCedente + " - " + _detalleModificarResponse.NombreCedente;
                    // CuentaAsociada gets the previous account here, so the view shows the old
                    // account beside the new one.
                    CuentaAsociada = StringToShortOfuscadoCuentaConverter.OfuscarNumero(_detalleModificarResponse.CuentaAnterior);
                    // Masked the same way as the previous account so the two are shown alike.
                    CuentaAsociadaNueva = StringToShortOfuscadoCuentaConverter.OfuscarNumero(_detalleModificarResponse.CuentaNueva);
                    NIF = _detalleModificarResponse.CifOrdenante + " - " + _detalleModificarResponse.NombreOrdenante;
                    ClaveBeneficiario = _detalleModificarResponse.ClaveOrdenante;
                    Linea = _detalleModificarResponse.TieneRecurso == true ? "" : GetLocalizedText("SinRecurso");
                    if (_detalleModificarResponse.DatosFirma.DatosFirmantes != null)
                    {
                        if (_detalleModificarResponse.DatosFirma.DatosFirmantes.Where(_list => _list.Firmado == true).Any())
                        {
                            HayFirmasCompletadas = true;
                            // Only entries with Firmado exactly true are passed to be numbered, so
                            // a null Firmado counts as unsigned.
                            ListaFirmasCompletadas = MappingDatosFirmantes(_detalleModificarResponse.DatosFirma.DatosFirmantes.Where(_list => _list.Firmado == true));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gives each signer a label by position, so two signed entries become Firma 1 and Firma 2;
        /// the numbering restarts on every call, and an empty input gives an empty list.
        /// </summary>
        private static List<DatosFirmasItemViewModel> MappingDatosFirmantes(IEnumerable<Firmante> _firmas)
        {
            List<DatosFirmasItemViewModel> listaGenerica = new List<DatosFirmasItemViewModel> { };
            var num = 0;

            foreach (var item in _firmas)
            {
                num++;
                DatosFirmasItemViewModel element = new DatosFirmasItemViewModel
                {
                    NumFirma = $"Firma {num}",
                    IdFirmante = item.IdFirmante,
                    FechaCreacion = item.FechaFirma
                };
                listaGenerica.Add(element);
            }

            return listaGenerica;
        }
        #endregion

        #region Binding
        private string _tipoOperacion;
        public string TipoOperacion { get { return _tipoOperacion; } set { SetProperty(ref _tipoOperacion, value); } }

        private string _linea;
        public string Linea { get { return _linea; } set { SetProperty(ref _linea, value); } }

        private string _subtitulo;
        public string Subtitulo { get { return _subtitulo; } set { SetProperty(ref _subtitulo, value); } }

        private string _usuarioCreador;
        public string UsuarioCreador { get { return _usuarioCreador; } set { SetProperty(ref _usuarioCreador, value); } }

        private string _fechaOperacion;
        public string FechaOperacion { get { return _fechaOperacion; } set { SetProperty(ref _fechaOperacion, value); } }

        private string _titular;
        public string Titular { get { return _titular; } set { SetProperty(ref _titular, value); } }

        private AmountViewModel _importe;
        public AmountViewModel Importe { get { return _importe; } set { SetProperty(ref _importe, value); } }

        private string _cuentaAsociada;
        /// <summary>
        /// Masked account from the report response, or the previous account in the change case.
        /// </summary>
        public string CuentaAsociada { get { return _cuentaAsociada; } set { SetProperty(ref _cuentaAsociada, value); } }

        private string _cuentaAsociadaNueva;
        /// <summary>
        /// Filled only for DIG_Modificar_Cuenta; it stays null for the report case.
        /// </summary>
        public string CuentaAsociadaNueva { get { return _cuentaAsociadaNueva; } set { SetProperty(ref _cuentaAsociadaNueva, value); } }

        private string _nif;
        public string NIF { get { return _nif; } set { SetProperty(ref _nif, value); } }

        private string _claveBeneficiario;
        public string ClaveBeneficiario { get { return _claveBeneficiario; } set { SetProperty(ref _claveBeneficiario, value); } }

        private bool _hayFirmasCompletadas;
        /// <summary>
        /// Set to true only when at least one signer has Firmado true; it is never set back to
        /// false.
        /// </summary>
        public bool HayFirmasCompletadas { get { return _hayFirmasCompletadas; } set { SetProperty(ref _hayFirmasCompletadas, value); } }

        private List<DatosFirmasItemViewModel> _listaFirmasCompletadas;
        public List<DatosFirmasItemViewModel> ListaFirmasCompletadas { get { return _listaFirmasCompletadas; } set { SetProperty(ref _listaFirmasCompletadas, value); } }
        #endregion

        #region Commands
        private IMvxAsyncCommand _consultarBancaDigitalCommand;
        /// <summary>
        /// Lazily created once and cached; CanExecute always returns true.
        /// </summary>
        public IMvxAsyncCommand ConsultarBancaDigitalCommand =>
           _consultarBancaDigitalCommand ?? (_consultarBancaDigitalCommand = new MvxAsyncCommand(async () => await ExecuteConsultarBancaDigitalCommand(), () => CanExecuteConsultarBancaDigitalCommand()));
        /// <summary>
        /// Looks up BancaWeb.Url.Base, opens its Recurso outside the app and then closes this
        /// screen; a lookup failure is reported without navigating back, so the screen stays open.
        /// </summary>
        private async Task ExecuteConsultarBancaDigitalCommand()
        {
            try
            {
                IConfiguracionManager configuracionLibraryManager = Mvx.IoCProvider.Resolve<IConfiguracionManager>();
                Configuracion.ObtenerRecursoResponse bancaWebUrl = await configuracionLibraryManager.ObtenerRecurso("BancaWeb.Url.Base");

                Navigate(string.Empty, Models.TipoAccion.ExternalWeb, bancaWebUrl.Recurso);
                await _navigationService.Close(this, new CancellationToken());
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, navigateBack: false);
            }
        }

        private bool CanExecuteConsultarBancaDigitalCommand()
        {
            return true;
        }

        private IMvxAsyncCommand _firmarCommand;
        /// <summary>
        /// Created on first access and reused afterwards; it can always run.
        /// </summary>
        public IMvxAsyncCommand FirmarCommand =>
           _firmarCommand ?? (_firmarCommand = new MvxAsyncCommand(async () => await ExecuteFirmarCommand(), () => CanExecuteFirmarCommand()));
        /// <summary>
        /// Sends the shared _flat and a one-element list with this item's IdOperacion; a null
        /// InputParameter throws here and is reported without navigating back.
        /// </summary>
        private async Task ExecuteFirmarCommand()
        {
            try
            {
                MultiFirmaIndividualFirmaViewModelArgs newInputParameter = new MultiFirmaIndividualFirmaViewModelArgs()
                {
                    Flat = _flat,
                    Operaciones = new List<string> {
                        InputParameter.FirmaPendiente.IdOperacion
                    },
                };

                await _navigationService.Navigate<MultiFirmaIndividualFirmaViewModel, MultiFirmaIndividualFirmaViewModelArgs>(newInputParameter);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, navigateBack: false);
            }
        }

        private bool CanExecuteFirmarCommand()
        {
            return true;
        }
        #endregion

        /// <summary>
        /// Back closes this view model with a new token that is never cancelled.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await _navigationService.Close(this, new CancellationToken());
        }

        #region Metodos
        /// <summary>
        /// Returns null; this screen reports analytics only through TrackState below.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }

        /// <summary>
        /// Sets ProcessDetail from the loaded Subtitulo and ProcessTerm to operativa, then tracks
        /// step 1 of the individual signature process as started; _flat.TransactionId serves as
        /// both the transaction id and the event 1 value, and App.Usuario must not be null.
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
                .WithProcessStatus(VALUE_PROCESSSTATUS_INICIADO)
                .WithProcessTerm(_flat.ProcessTerm)
                .WithProcessOrigin(_flat.ProcessOrigin)
                .WithProcessDetail(_flat.ProcessDetail)
                .WithEvent(1, _flat.TransactionId)
                .Build());
        }
        #endregion
    }
}
