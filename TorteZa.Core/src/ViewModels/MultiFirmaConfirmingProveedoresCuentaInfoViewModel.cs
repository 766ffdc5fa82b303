/*
 * Shows the detail of one pending account operation and offers three exits from the screen.
 * Initialize reads the FirmasPendientesItemViewModel from InputParameter, and LoadDetalleInfo
 * picks the manager call from its TipoOperacion. GetDetalleInformarCuenta fills only
 * CuentaAsociada, while GetDetalleModificarCuenta fills both CuentaAsociada and
 * CuentaAsociadaNueva. Both branches format the same Titular, UsuarioCreador, FechaOperacion, NIF
 * and Linea fields, and number the entries with Firmado true through MappingDatosFirmantes. The
 * commands open the BancaWeb.Url.Base resource and close, just close, or navigate to
 * MultiFirmaIndividualFirmaViewModel with the same IdOperacion, with failures sent to
 * HandleTalvotixError.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using TorteZa.Core.Converters;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.Confirming;
using TorteZa.Core.Models;
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Firmante = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Firmante;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// FirmaPendiente supplies IdOperacion, which is parsed as a Guid, and TipoOperacion, which
    /// selects the detail call. EsOperacionFirmada is copied as is.
    /// </summary>
    public class MultiFirmaConfirmingProveedoresCuentaInfoViewModelArgs
    {
        public FirmasPendientesItemViewModel FirmaPendiente { get; set; }
        public bool EsOperacionFirmada { get; set; }
    }
    public class MultiFirmaConfirmingProveedoresCuentaInfoViewModel : BaseWizardViewModel<MultiFirmaConfirmingProveedoresCuentaInfoViewModelArgs>
    {
        /// <summary>
        /// _cuentaAsociadaNueva is filled only for DIG_Modificar_Cuenta operations. Most other
        /// fields keep null or false until LoadDetalleInfo gets a non-null response, and
        /// _esOperacionFirmada is set by Initialize.
        /// </summary>
        private string _tipoOperacion;
        private string _linea;
        private bool _esOperacionFirmada;
        private string _subtitulo;
        private string _usuarioCreador;
        private string _fechaOperacion;
        private string _titular;
        private AmountViewModel _importe;
        private string _cuentaAsociada;
        private string _cuentaAsociadaNueva;
        private string _nif;
        private string _claveBeneficiario;
        private bool _hayFirmasCompletadas;
        private List<DatosFirmasItemViewModel> _listaFirmasCompletadas;

        public override bool UsarAspaParaCancelar => false;

        public MultiFirmaConfirmingProveedoresCuentaInfoViewModel() : base()
        { }

        public override async Task Initialize()
        {
            // The base initialization runs outside the try, so its exceptions bypass
            // HandleTalvotixError and IsBusy is not yet set.
            await base.Initialize();
            try
            {
                // IsBusy stays true across the whole load, and the finally block resets it whether
                // loading succeeds or fails.
                IsBusy = true;

                Title = GetLocalizedText("Title");

                EsOperacionFirmada = InputParameter.EsOperacionFirmada;

                // Viene una sola operación, no se utiliza LIst
                FirmasPendientesItemViewModel currentItemOpe = InputParameter?.FirmaPendiente;

                // A null FirmaPendiente skips loading entirely, so every detail property keeps its
                // default.
                if (currentItemOpe != null)
                {
                    await LoadDetalleInfo(currentItemOpe);
                }

            }
            catch (Exception ex)
            {
                // Catches Guid parse errors, manager failures and formatting errors from
                // LoadDetalleInfo. The true argument differs from the false passed by the
                // commands.
                await this.HandleTalvotixError(ex, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Only the exact, case-sensitive values DIG_Informar_Cuenta and DIG_Modificar_Cuenta
        /// trigger a call. Any other TipoOperacion, including null, returns without loading
        /// anything and without an error.
        /// </summary>
        private async Task LoadDetalleInfo(FirmasPendientesItemViewModel _operacion)
        {
            var _manager = Mvx.IoCProvider.Resolve<IConfirmingProveedoresManager>();

            if (_operacion.TipoOperacion == "DIG_Informar_Cuenta")
            {
                // new Guid(string) throws FormatException for a non-GUID IdOperacion and
                // ArgumentNullException for a null one. Either exception propagates to Initialize.
                var response = await _manager.GetDetalleInformarCuenta(new Guid(_operacion.IdOperacion));
                if (response != null)
                {
                    Subtitulo = _operacion.Subtitulo;
                    UsuarioCreador = response.NombreCreador;
                    // A null FechaOperacion gives a null string. Otherwise the result is
                    // zero-padded day/month/year with 24-hour hours:minutes.
                    FechaOperacion = response.FechaOperacion?.ToString("dd/MM/yyyy HH:mm");

                    // Null parts concatenate as empty text. For example, CifCedente "A1" and
                    // NombreCedente "N" give "A1 - N", and both missing give " - ".
                    Titular = response.CifCedente + " - " + response.NombreCedente;
                    // For this type, the account comes from CuentaAbono and passes through
                    // OfuscarNumero. CuentaAsociadaNueva is not touched and stays null.
                    CuentaAsociada = StringToShortOfuscadoCuentaConverter.OfuscarNumero(response.CuentaAbono);

                    NIF = response.CifOrdenante + " - " + response.NombreOrdenante;

                    ClaveBeneficiario = response.ClaveOrdenante;

                    // An empty string when TieneRecurso is true; otherwise the localized
                    // SinRecurso text.
                    Linea = response.TieneRecurso ? "" : GetLocalizedText("SinRecurso");

                    // Only DatosFirmantes is null-checked. If it is null, or no entry has Firmado
                    // true, HayFirmasCompletadas stays false and ListaFirmasCompletadas stays
                    // null.
                    if (response.DatosFirma.DatosFirmantes != null)
                    {
                        // The == true test keeps only entries whose Firmado is exactly true. The
                        // Where is enumerated once by Any and again inside MappingDatosFirmantes.
                        if (response.DatosFirma.DatosFirmantes.Where(_list => _list.Firmado == true).Any())
                        {
                            HayFirmasCompletadas = true;

                            ListaFirmasCompletadas = MappingDatosFirmantes(response.DatosFirma.DatosFirmantes.Where(_list => _list.Firmado == true));
                        }
                    }
                }
            }
            else if (_operacion.TipoOperacion == "DIG_Modificar_Cuenta")
            {
                var response = await _manager.GetDetalleModificarCuenta(new Guid(_operacion.IdOperacion));
                if (response != null)
                {
                    Subtitulo = _operacion.Subtitulo;
                    UsuarioCreador = response.NombreCreador;
                    FechaOperacion = response.FechaOperacion?.ToString("dd/MM/yyyy HH:mm");

                    Titular = response.CifCedente + " - " + response.NombreCedente;
                    // Here CuentaAsociada shows CuentaAnterior and CuentaAsociadaNueva shows
                    // CuentaNueva, both through the same converter.
                    CuentaAsociada = StringToShortOfuscadoCuentaConverter.OfuscarNumero(response.CuentaAnterior);
                    CuentaAsociadaNueva = StringToShortOfuscadoCuentaConverter.OfuscarNumero(response.CuentaNueva);
                    NIF = response.CifOrdenante + " - " + response.NombreOrdenante;

                    ClaveBeneficiario = response.ClaveOrdenante;

                    Linea = response.TieneRecurso ? "" : GetLocalizedText("SinRecurso");

                    // Applies the same Firmado filtering and null handling as the
                    // DIG_Informar_Cuenta branch.
                    if (response.DatosFirma.DatosFirmantes != null)
                    {
                        if (response.DatosFirma.DatosFirmantes.Where(_list => _list.Firmado == true).Any())
                        {
                            HayFirmasCompletadas = true;

                            ListaFirmasCompletadas = MappingDatosFirmantes(response.DatosFirma.DatosFirmantes.Where(_list => _list.Firmado == true));
                        }
                    }
                }
            }

        }
        /// <summary>
        /// Maps each entry to a DatosFirmasItemViewModel with a 1-based label in enumeration order.
        /// For example, two entries give "Firma 1" and "Firma 2", and no entries give an empty
        /// list.
        /// </summary>
        private static List<DatosFirmasItemViewModel> MappingDatosFirmantes(IEnumerable<Firmante> _firmas)
        {
            List<DatosFirmasItemViewModel> list = [];
            int count = 0;
            foreach (var item in _firmas)
            {
                // Incrementing first makes the first label "Firma 1".
                count++;

                DatosFirmasItemViewModel firma = new()
                {
                    NumFirma = $"Firma {count}",
                    IdFirmante = item.IdFirmante,
                    FechaCreacion = item.FechaFirma
                };

                list.Add(firma);
            }

            return list;
        }

        public string TipoOperacion
        {
            get { return _tipoOperacion; }
            set { SetProperty(ref _tipoOperacion, value); }
        }

        public string Linea
        {
            get { return _linea; }
            set { SetProperty(ref _linea, value); }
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

        public AmountViewModel Importe
        {
            get { return _importe; }
            set { SetProperty(ref _importe, value); }
        }

        public string CuentaAsociada
        {
            get { return _cuentaAsociada; }
            set { SetProperty(ref _cuentaAsociada, value); }
        }

        public string CuentaAsociadaNueva
        {
            get { return _cuentaAsociadaNueva; }
            set { SetProperty(ref _cuentaAsociadaNueva, value); }
        }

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

        public bool HayFirmasCompletadas
        {
            get { return _hayFirmasCompletadas; }
            set { SetProperty(ref _hayFirmasCompletadas, value); }
        }

        public List<DatosFirmasItemViewModel> ListaFirmasCompletadas
        {
            get { return _listaFirmasCompletadas; }
            set { SetProperty(ref _listaFirmasCompletadas, value); }
        }

        private IMvxAsyncCommand _consultarBancaDigitalCommand;
        /// <summary>
        /// The command is built lazily and then reused through ??=. The false argument keeps
        /// MvxAsyncCommand from running again while a previous run is still in progress.
        /// </summary>
        public IMvxAsyncCommand ConsultarBancaDigitalCommand
        {
            get
            {
                return _consultarBancaDigitalCommand ??= new MvxAsyncCommand(async () => await ExecuteConsultarBancaDigitalCommand(), () => CanExecuteConsultarBancaDigitalCommand(), false);
            }
        }

        /// <summary>
        /// The web resource is requested before this screen closes. If ObtenerRecurso throws or
        /// returns null, reading Recurso fails first, so neither Navigate nor Close runs and
        /// HandleTalvotixError gets the exception.
        /// </summary>
        private async Task ExecuteConsultarBancaDigitalCommand()
        {
            try
            {
                var _managerConfiguracion = Mvx.IoCProvider.Resolve<IConfiguracionManager>();
                var url = await _managerConfiguracion.ObtenerRecurso("BancaWeb.Url.Base");

                Navigate(string.Empty, TipoAccion.InternalWeb, url.Recurso, string.Empty, false);
                await _navigationService.Close(this);
            }
            catch (Exception ex)
            {
                await this.HandleTalvotixError(ex, false);
            }
        }
        /// <summary>
        /// Always enabled, as are the other two commands.
        /// </summary>
        private bool CanExecuteConsultarBancaDigitalCommand()
        {
            return true;
        }

        private IMvxAsyncCommand _dejarPendienteCommand;
        public IMvxAsyncCommand DejarPendienteCommand
        {
            get
            {
                return _dejarPendienteCommand ??= new MvxAsyncCommand(async () => await ExecuteDejarPendienteCommand(), () => CanExecuteDejarPendienteCommand(), false);
            }
        }

        /// <summary>
        /// Performs no manager call and leaves the operation unchanged; it only closes this screen.
        /// </summary>
        private async Task ExecuteDejarPendienteCommand()
        {
            try
            {
                await _navigationService.Close(this);
            }
            catch (Exception ex)
            {
                await this.HandleTalvotixError(ex, false);
            }
        }

        private bool CanExecuteDejarPendienteCommand()
        {
            return true;
        }

        private IMvxAsyncCommand _firmarCommand;
        public IMvxAsyncCommand FirmarCommand
        {
            get
            {
                return _firmarCommand ??= new MvxAsyncCommand(async () => await ExecuteFirmarCommand(), () => CanExecuteFirmarCommand(), false);
            }
        }

        /// <summary>
        /// Navigates onward without closing this screen, unlike the other two commands.
        /// </summary>
        private async Task ExecuteFirmarCommand()
        {
            try
            {
                // The list holds exactly one id, the IdOperacion of the input item. A null
                // FirmaPendiente throws here and is handled by the catch.
                MultiFirmaIndividualFirmaViewModelArgs args = new MultiFirmaIndividualFirmaViewModelArgs()
                {
                    //Con.Firmar solo hay una operación
                    Operaciones = new List<string> { InputParameter.FirmaPendiente.IdOperacion }
                };

                await _navigationService.Navigate<MultiFirmaIndividualFirmaViewModel, MultiFirmaIndividualFirmaViewModelArgs>(args);
            }
            catch (Exception ex)
            {
                await this.HandleTalvotixError(ex, false);
            }
        }

        private bool CanExecuteFirmarCommand()
        {
            return true;
        }

        /// <summary>
        /// Closes directly without a try/catch, so a failure here does not go through
        /// HandleTalvotixError.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await this._navigationService.Close(this);
        }
    }
}
