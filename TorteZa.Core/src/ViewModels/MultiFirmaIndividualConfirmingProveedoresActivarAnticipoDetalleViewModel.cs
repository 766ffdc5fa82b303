/*
 * Shows the detail of a pending supplier-confirming operation that turns on automatic advances, so
 * one user can review it and sign it. Initialize creates the analytics PropiedadesFlat. It fetches
 * the detail by the pending item's operation id and fills the string properties the view binds to.
 * It then records the analytics state using the subtitle it just loaded. FirmarCommand passes that
 * same flat object and the single operation id to the signing view model, so Initialize has to run
 * first. ConsultarBancaDigitalCommand looks up a configured web banking URL, opens it externally
 * and closes this screen.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.ConfirmingProveedores;
using TorteZa.Core.Converters;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.Confirming;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Plugin.JsonLocalization;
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
    /// Navigation argument carrying one pending item; the account-detail view model reads
    /// FirmaPendiente from it for the operation id, operation type and subtitle.
    /// </summary>
    public class MultiFirmaIndividualConfirmingProveedoresCuentaDetalleViewModelArgs
    {
        public FirmasPendientesItemViewModel FirmaPendiente { get; set; }
    }

    public class MultiFirmaIndividualConfirmingProveedoresActivarAnticipoDetalleViewModel : BaseWizardViewModel<MultiFirmaIndividualConfirmingProveedoresActivarAnticipoDetalleViewModelArgs>
    {
        /// <summary>
        /// Analytics process data created in Initialize and handed on, as the same instance, to the
        /// signing screen by FirmarCommand; it is null until Initialize has run.
        /// </summary>
        private PropiedadesFlat _flat;

        public override bool UsarAspaParaCancelar => false;

        public MultiFirmaIndividualConfirmingProveedoresActivarAnticipoDetalleViewModel() : base()
        {

        }

        #region Init 
        /// <summary>
        /// IsBusy is set for the whole load, any exception from the fetch or the analytics call
        /// goes to HandleTalvotixError, and the finally always clears IsBusy; with no input item
        /// nothing is loaded but the analytics state is still recorded.
        /// </summary>
        public async override Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");

                // Only ProcessOrigin is fixed here; ProcessDetail and ProcessTerm are filled later
                // by RegistrarResumenFirmaIndividualFlat.
                _flat = new PropiedadesFlat()
                {
                    ProcessOrigin = "dashboard"
                };

                var operacion = InputParameter?.FirmaPendiente;
                if (operacion != null)
                {
                    // Awaited before the analytics call below because that call copies Subtitulo,
                    // which is set here, into the flat.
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
        /// IdOperacion must parse as a GUID, otherwise new Guid throws and Initialize reports the
        /// error; a null response leaves every bound property unset.
        /// </summary>
        private async Task LoadDetalleInfo(FirmasPendientesItemViewModel _operacion)
        {
            IConfirmingProveedoresManager manager = Mvx.IoCProvider.Resolve<IConfirmingProveedoresManager>();
            var _detalleActivarResponse = await manager.GetDetalleActivarAnticipoAutomatico(new Guid(_operacion.IdOperacion));

            if (_detalleActivarResponse != null)
            {
                Subtitulo = _operacion.Subtitulo;
                UsuarioCreador = _detalleActivarResponse.NombreCreador;
                // A null FechaOperacion gives a null string instead of throwing; otherwise the
                // format is day/month/year with 24-hour time.
                FechaOperacion = _detalleActivarResponse.FechaOperacion?.ToString("dd/MM/yyyy HH:mm");
                Titular = _detalleActivarResponse.CifCedente + " - " + _detalleActivarResponse.NombreCedente;
                // The confirming account shown is CuentaAnterior, masked by OfuscarNumero before
                // display.
                CuentaAbono = StringToShortOfuscadoCuentaConverter.OfuscarNumero(_detalleActivarResponse.CuentaAnterior);
                NIF = _detalleActivarResponse.CifOrdenante + " - " + _detalleActivarResponse.NombreOrdenante;
                TipoOperacion = _operacion.Subtitulo;
                ClaveBeneficiario = _detalleActivarResponse.ClaveOrdenante;
                // Comparing with true makes both false and null show the SinRecurso text, and only
                // true gives an empty string.
                Linea = _detalleActivarResponse.TieneRecurso == true ? "" : GetLocalizedText("SinRecurso");
                AnticipoAutomatico = GetLocalizedText("AnticipoAutomaticoActivado");
                // Joins the reference rate and the percentage, so a reference R with 1.5 becomes
                // "R + 1.5%".
                Interes = String.Concat(_detalleActivarResponse.Referencial, " + ", _detalleActivarResponse.PorcentajeInteres.ToString(), "%");
                // For example, 0.25 with a minimum of 30 becomes "0.25% mín. 30 €".
                Comisiones = String.Concat(_detalleActivarResponse.PorcentajeComision.ToString(), "% mín. ", _detalleActivarResponse.MinimoComision.ToString(), " €");

                // When the signer list is null or has no signed entry, HayFirmasCompletadas stays
                // false and ListaFirmasCompletadas stays null.
                if (_detalleActivarResponse.DatosFirma.DatosFirmantes != null)
                {
                    if (_detalleActivarResponse.DatosFirma.DatosFirmantes.Where(_list => _list.Firmado == true).Any())
                    {
                        HayFirmasCompletadas = true;
                        // Firmado == true leaves out entries that are false or null, so only
                        // finished signatures are numbered.
                        ListaFirmasCompletadas = MappingDatosFirmantes(_detalleActivarResponse.DatosFirma.DatosFirmantes.Where(_list => _list.Firmado == true));
                    }
                }
            }
        }

        /// <summary>
        /// Numbers signers in enumeration order from 1, so three signed entries become Firma 1,
        /// Firma 2 and Firma 3; an empty input returns an empty list, not null.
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

        private string _anticipoAutomatico;
        public string AnticipoAutomatico { get { return _anticipoAutomatico; } set { SetProperty(ref _anticipoAutomatico, value); } }

        private string _nif;
        public string NIF { get { return _nif; } set { SetProperty(ref _nif, value); } }

        private string _claveBeneficiario;
        public string ClaveBeneficiario { get { return _claveBeneficiario; } set { SetProperty(ref _claveBeneficiario, value); } }

        private bool _hayFirmasCompletadas;
        public bool HayFirmasCompletadas { get { return _hayFirmasCompletadas; } set { SetProperty(ref _hayFirmasCompletadas, value); } }

        private string _interes;
        public string Interes { get { return _interes; } set { SetProperty(ref _interes, value); } }

        private string _comisiones;
        public string Comisiones { get { return _comisiones; } set { SetProperty(ref _comisiones, value); } }

        private string _cuentaAbono;
        public string CuentaAbono { get { return _cuentaAbono; } set { SetProperty(ref _cuentaAbono, value); } }

        private List<DatosFirmasItemViewModel> _listaFirmasCompletadas;
        public List<DatosFirmasItemViewModel> ListaFirmasCompletadas { get { return _listaFirmasCompletadas; } set { SetProperty(ref _listaFirmasCompletadas, value); } }
        #endregion

        #region Commands
        private IMvxAsyncCommand _consultarBancaDigitalCommand;
        /// <summary>
        /// The command is created on first access and then cached; its CanExecute always returns
        /// true.
        /// </summary>
        public IMvxAsyncCommand ConsultarBancaDigitalCommand =>
           _consultarBancaDigitalCommand ?? (_consultarBancaDigitalCommand = new MvxAsyncCommand(async () => await ExecuteConsultarBancaDigitalCommand(), () => CanExecuteConsultarBancaDigitalCommand()));
        /// <summary>
        /// Reads the resource keyed BancaWeb.Url.Base, opens its Recurso as an external web page,
        /// then closes this screen; if the lookup fails the error is reported with navigateBack
        /// false and the screen stays open.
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
        /// Created once on first access; CanExecuteFirmarCommand always allows it.
        /// </summary>
        public IMvxAsyncCommand FirmarCommand =>
           _firmarCommand ?? (_firmarCommand = new MvxAsyncCommand(async () => await ExecuteFirmarCommand(), () => CanExecuteFirmarCommand()));
        /// <summary>
        /// Sends the same _flat instance so the signing screen carries on the analytics process; a
        /// null InputParameter or FirmaPendiente throws here and is reported without navigating
        /// back.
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
        /// Back closes this view model directly, passing a new token that is never cancelled.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await _navigationService.Close(this, new CancellationToken());
        }

        #region Metodos
        /// <summary>
        /// Returns null; this screen's analytics go through TrackState in
        /// RegistrarResumenFirmaIndividualFlat.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }

        /// <summary>
        /// Records step 1 (resumen) of the individual signature process with status iniciado, using
        /// _flat.TransactionId both as the transaction id and for event 1; ProcessDetail takes
        /// Subtitulo, which is null if no item was loaded, and App.Usuario must be set.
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
