using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.ChequesPagares;
using TorteZa.Core.Models;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.ChequesPagares;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using Firmante = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Firmante;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// ViewModel para la pantalla de información de operación de Cheques/Pagarés (Operaciones multifirma).
    /// </summary>
    public class MultiFirmaChequesPagaresInfoViewModel : BaseWizardViewModel<MultiFirmaChequesPagaresInfoViewModelArgs>
    {
        #region Constructor

        /// <summary>
        /// Inicializa una nueva instancia de la clase <see cref="MultiFirmaChequesPagaresInfoViewModel"/>.
        /// </summary>
        public MultiFirmaChequesPagaresInfoViewModel()
        {
        }

        #endregion

        #region Navigation Override

        /// <inheritdoc />
        public override bool UsarAspaParaCancelar => false;

        /// <inheritdoc />
        public override async Task Initialize()
        {
            // The base initialization runs first, so the busy flag and title are set only after it
            // has finished.
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText(nameof(Title));

                // This is copied before the detail is loaded, so it keeps its value even when the
                // load below throws.
                EsOperacionFirmada = InputParameter.EsOperacionFirmada;

                // With no pending operation, nothing is loaded and every detail field stays null.
                FirmasPendientesItemViewModel? operacion = InputParameter?.FirmaPendiente;

                if (operacion != null)
                {
                    // The load runs inside the try, so a failed service call or a malformed
                    // identifier ends up in the catch below instead of escaping Initialize.
                    await LoadDetalleInfo(operacion);
                }
            }
            catch (Exception ex)
            {
                // This passes no showError argument, unlike the command handlers, which all pass
                // showError: false.
                await HandleTalvotixError(ex);
            }
            finally
            {
                // This runs in finally so the busy indicator is cleared on success and on failure
                // alike.
                IsBusy = false;
            }
        }

        /// <summary>
        /// Carga el detalle de la operación.
        /// </summary>
        private async Task LoadDetalleInfo(FirmasPendientesItemViewModel _operacion)
        {
            IChequesPagaresManager chequesPagaresManager = MvvmCross.Mvx.IoCProvider.Resolve<IChequesPagaresManager>();
            // IdOperacion must be a GUID string. Any other text makes the Guid constructor throw a
            // FormatException, which Initialize catches.
            ObtenerDetalleChequesPagaresResponse? response = await chequesPagaresManager.GetDetalleChequesPagares(new Guid(_operacion.IdOperacion));

            // A null response leaves the screen with empty fields and no error shown.
            if (response != null)
            {
                Subtitulo = _operacion.Subtitulo;
                UsuarioCreador = response.NombreCreador;
                // FechaOrden may be missing. A null date leaves FechaOperacion null, and the fields
                // after it are still set. In this custom format "/" is the current culture's date
                // separator and HH is the 24-hour clock.
                FechaOperacion = response.FechaOrden?.ToString("dd/MM/yyyy HH:mm");
                Titular = response.Titular;
                // Only the masked form of the account number is stored for display.
                CuentaOrigen = Converters.StringToShortOfuscadoCuentaConverter.OfuscarNumero(response.Cuenta);
                CodigoIdentificacion = response.CodigoIdentificacion;
                NumeroDocumentos = response.NumeroDocumentos.ToString();

                // Both ends must be present. If either is null or empty, NumeracionAsignada stays
                // null and no half range is shown. Example: "0001" and "0050" become "0001 al
                // 0050".
                if (!string.IsNullOrEmpty(response.NumeracionInicial) && !string.IsNullOrEmpty(response.NumeracionFinal))
                {
                    NumeracionAsignada = response.NumeracionInicial + " al " + response.NumeracionFinal;
                }

                // A null signer list leaves HayFirmasCompletadas false and ListaFirmasCompletadas
                // null.
                if (response.Firmantes.DatosFirmantes != null)
                {
                    // Only entries with Firmado set count. If signers exist but none has signed,
                    // the completed-signatures section stays hidden.
                    if (response.Firmantes.DatosFirmantes.Where(_list => _list.Firmado).Any())
                    {
                        HayFirmasCompletadas = true;
                        // Only signed entries are mapped, so the numbering below counts signed
                        // signers only.
                        ListaFirmasCompletadas = MappingDatosFirmantes(response.Firmantes.DatosFirmantes.Where(_list => _list.Firmado));
                    }
                }
            }
        }

        /// <summary>
        /// Mapea los datos de los firmantes.
        /// </summary>
        private static List<DatosFirmasItemViewModel> MappingDatosFirmantes(IEnumerable<Firmante>? _firmas)
        {
            // Signatures are labelled in the order they are enumerated, starting at 1. For three
            // signed entries the labels are "Firma 1", "Firma 2" and "Firma 3", whatever their
            // position in the full signer list.
            List<DatosFirmasItemViewModel> _firmasList = new List<DatosFirmasItemViewModel>();
            int num = 0;

            // _firmas is enumerated without a null check. Both callers pass the result of a Where,
            // which is never null.
            foreach (Firmante item in _firmas)
            {
                num++;
                var _item = new DatosFirmasItemViewModel
                {
                    NumFirma = $"Firma {num}",
                    IdFirmante = item.IdFirmante,
                    FechaCreacion = item.FechaFirma
                };

                _firmasList.Add(_item);
            }

            return _firmasList;
        }

        public override async Task OnBackNavigation()
        {
            // Going back closes this screen, with no confirmation and nothing saved.
            await _navigationService.Close(this);
        }

        #endregion

        #region Variables

        private bool _esOperacionFirmada;
        private string? _subtitulo;
        private string? _usuarioCreador;
        private string? _fechaOperacion;
        private string? _titular;
        private string? _cuentaOrigen;
        private string? _numeroDocumentos;
        private string? _codigoIdentificacion;
        private string? _numeracionAsignada;
        private bool _hayFirmasCompletadas;
        private List<DatosFirmasItemViewModel>? _listaFirmasCompletadas;
        private IMvxAsyncCommand? _consultarBancaDigitalCommand;
        private IMvxAsyncCommand? _dejarPendienteCommand;
        private IMvxAsyncCommand? _firmarCommand;

        #endregion

        #region Properties

        /// <summary>
        /// Obtiene o establece la esOperacionFirmada.
        /// </summary>
        public bool EsOperacionFirmada
        {
            get => _esOperacionFirmada;
            set => SetProperty(ref _esOperacionFirmada, value);
        }

        /// <summary>
        /// Obtiene o establece la subtitulo.
        /// </summary>
        public string? Subtitulo
        {
            get => _subtitulo;
            set => SetProperty(ref _subtitulo, value);
        }

        /// <summary>
        /// Obtiene o establece el usuarioCreador.
        /// </summary>
        public string? UsuarioCreador
        {
            get => _usuarioCreador;
            set => SetProperty(ref _usuarioCreador, value);
        }

        /// <summary>
        /// Obtiene o establece el fechaOperacion.
        /// </summary>
        public string? FechaOperacion
        {
            get => _fechaOperacion;
            set => SetProperty(ref _fechaOperacion, value);
        }

        /// <summary>
        /// Obtiene o establece el titular.
        /// </summary>
        public string? Titular
        {
            get => _titular;
            set => SetProperty(ref _titular, value);
        }

        /// <summary>
        /// Obtiene o establece el cuentaOrigen.
        /// </summary>
        public string? CuentaOrigen
        {
            get => _cuentaOrigen;
            set => SetProperty(ref _cuentaOrigen, value);
        }

        /// <summary>
        /// Obtiene o establece el numeroDocumentos.
        /// </summary>
        public string? NumeroDocumentos
        {
            get => _numeroDocumentos;
            set => SetProperty(ref _numeroDocumentos, value);
        }

        /// <summary>
        /// Obtiene o establece el codigoIdentificacion.
        /// </summary>
        public string? CodigoIdentificacion
        {
            get => _codigoIdentificacion;
            set => SetProperty(ref _codigoIdentificacion, value);
        }

        /// <summary>
        /// Obtiene o establece el numeracionAsignada.
        /// </summary>
        public string? NumeracionAsignada
        {
            get => _numeracionAsignada;
            set => SetProperty(ref _numeracionAsignada, value);
        }

        /// <summary>
        /// Obtiene o establece el hayFirmasCompletadas.
        /// </summary>
        public bool HayFirmasCompletadas
        {
            get => _hayFirmasCompletadas;
            set => SetProperty(ref _hayFirmasCompletadas, value);
        }

        /// <summary>
        /// Obtiene o establece el listaFirmasCompletadas.
        /// </summary>
        public List<DatosFirmasItemViewModel>? ListaFirmasCompletadas
        {
            get => _listaFirmasCompletadas;
            set => SetProperty(ref _listaFirmasCompletadas, value);
        }

        /// <summary>
        /// Comando para navegar a Banca Digital en el navegador.
        /// </summary>
        public IMvxAsyncCommand ConsultarBancaDigitalCommand => _consultarBancaDigitalCommand ??= new MvxAsyncCommand(async () => await ExecuteConsultarBancaDigitalCommand(), CanExecuteConsultarBancaDigitalCommand);

        /// <summary>
        /// Comando para dejar la operación pendiente de firma.
        /// </summary>
        public IMvxAsyncCommand DejarPendienteCommand => _dejarPendienteCommand ??= new MvxAsyncCommand(async () => await ExecuteDejarPendienteCommand(), CanExecuteDejarPendienteCommand);

        /// <summary>
        /// Comando para iniciar el proceso de firma.
        /// </summary>
        public IMvxAsyncCommand FirmarCommand => _firmarCommand ??= new MvxAsyncCommand(async () => await ExecuteFirmarCommand(), CanExecuteFirmarCommand);

        #endregion

        #region Methods

        /// <summary>
        /// Ejecuta el comando para navegar a Banca Digital en el navegador.
        /// </summary>
        private async Task ExecuteConsultarBancaDigitalCommand()
        {
            try
            {
                IConfiguracionManager configManager = MvvmCross.Mvx.IoCProvider.Resolve<IConfiguracionManager>();
                // The web banking address is read from configuration under the "BancaWeb.Url.Base"
                // key on every use, not cached.
                Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Configuracion.ObtenerRecursoResponse response = await configManager.ObtenerRecurso("BancaWeb.Url.Base");
                // TipoAccion.ExternalWeb with the resolved address opens it as a link. The address
                // comes only from the configuration response.
                Navigate(string.Empty, TipoAccion.ExternalWeb, response.Recurso, string.Empty, false);

                // The screen closes only after the link has been dispatched. If fetching the
                // address throws, the screen stays open.
                await _navigationService.Close(this);
            }
            catch (Exception ex)
            {
                // Failures here are handled with showError: false, so the user stays on this
                // screen.
                await HandleTalvotixError(ex, navigateBack: false);
            }
        }

        /// <summary>
        /// Determina si se puede ejecutar el comando ConsultarBancaDigital.
        /// </summary>
        private bool CanExecuteConsultarBancaDigitalCommand()
        {
            return true;
        }

        /// <summary>
        /// Ejecuta el comando para dejar la operación pendiente de firma.
        /// </summary>
        private async Task ExecuteDejarPendienteCommand()
        {
            try
            {
                // Leaving the operation pending only closes the screen. No service call is made,
                // so the operation keeps its current state.
                await _navigationService.Close(this);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, navigateBack: false);
            }
        }

        /// <summary>
        /// Determina si se puede ejecutar el comando DejarPendiente.
        /// </summary>
        private bool CanExecuteDejarPendienteCommand()
        {
            return true;
        }

        /// <summary>
        /// Ejecuta el comando para firmar.
        /// </summary>
        private async Task ExecuteFirmarCommand()
        {
            try
            {
                // The signing flow takes a list, but this screen always sends exactly one
                // operation identifier.
                MultiFirmaIndividualFirmaViewModelArgs viewModelArgs = new MultiFirmaIndividualFirmaViewModelArgs
                {
                    Operaciones = new List<string>() { InputParameter.FirmaPendiente.IdOperacion }
                };

                // The signing screen is opened on top of this one. This screen is not closed here.
                await _navigationService.Navigate<MultiFirmaIndividualFirmaViewModel, MultiFirmaIndividualFirmaViewModelArgs>(viewModelArgs);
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
    }
}
