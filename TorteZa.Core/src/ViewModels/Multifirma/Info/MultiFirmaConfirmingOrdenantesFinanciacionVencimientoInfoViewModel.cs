/*
 * Fetches the detail of one operation through IConfirmingOrdenantesManager.DetalleFinanciacion and
 * shows it. It also offers to send the operation to the signing screen, leave it, or open the web
 * banking site. InputParameter supplies the list item and a signed flag. Initialize hands the item
 * to LoadDetalleInfo, which fills bindable properties from the response: non-nullable amounts with
 * a euro sign, dates in a fixed format, and the interest rate and TAE through a localized
 * template. Signed signers become numbered rows in ListaFirmasCompletadas, and FirmarCommand reads
 * the same InputParameter item to pass its id onward.
 */
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Configuracion;
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Firmante = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Firmante;
using TipoAccion = TorteZa.Core.Models.TipoAccion;

namespace TorteZa.Core.ViewModels.Multifirma.Info
{
    public class MultiFirmaConfirmingOrdenantesFinanciacionVencimientoInfoViewModel : BaseWizardViewModel<MultiFirmaConfirmingOrdenantesFinanciacionVencimientoInfoViewModelArgs>
    {
        #region VARIABLES
        private bool _esOperacionFirmada;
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
        /// <summary>
        /// Holds text built from the localized "InteresPorcentaje" template rather than the raw
        /// rate, and Tae below is built the same way.
        /// </summary>
        private string _tipoInteres;
        private string _tae;
        /// <summary>
        /// Becomes true only when at least one returned signer has Firmado set, and nothing here
        /// resets it.
        /// </summary>
        private bool _hayFirmasCompletadas;
        private List<DatosFirmasItemViewModel> _listaFirmasCompletadas;
        #endregion

        #region CONSTRUCTOR
        public MultiFirmaConfirmingOrdenantesFinanciacionVencimientoInfoViewModel()
        {

        }
        #endregion

        #region METODOS
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                // Raised before the awaited request, and the finally block clears it whether
                // loading succeeds or throws.
                IsBusy = true;

                Title = GetLocalizedText("Title");

                // Taken from the arguments before the request, so it keeps its value even when
                // loading fails.
                EsOperacionFirmada = InputParameter.EsOperacionFirmada;
                var operacion = InputParameter?.FirmaPendiente;
                // When no item was passed, no request is made and the detail properties keep their
                // defaults.
                if (operacion != null)
                {
                    await LoadDetalleInfo(operacion);
                }
            }
            catch (Exception ex)
            {
                // Loading errors, including a FormatException from a malformed id, are reported
                // with true as the second argument, unlike the command handlers, which pass false.
                await HandleTalvotixError(ex, true, "Client Operation");
            }
            finally
            {
                IsBusy = false;
            }
        }

        private async Task LoadDetalleInfo(FirmasPendientesItemViewModel _operacion)
        {
            // new Guid parses IdOperacion as GUID text and throws if the text is not in that form.
            var response = await Mvx.IoCProvider.Resolve<IConfirmingOrdenantesManager>().DetalleFinanciacion(new Guid(_operacion.IdOperacion));

            if (response != null)
            {
                // The subtitle is taken from the list item, not from the service response.
                Subtitulo = _operacion.Subtitulo;

                UsuarioCreador = response.UsuarioCreador;
                FechaOperacion = response.FechaOperacion?.ToString("dd/MM/yyyy HH:mm");
                Titular = response.TitularLinea;
                // Only the output of OfuscarNumero is stored, and the raw account number is not
                // kept.
                CuentaAsociada = Converters.StringToShortOfuscadoCuentaConverter.OfuscarNumero(response.CuentaAsociada);
                // Importe, Intereses and Comisiones are non-nullable here, so they convert
                // straight to double with no Value access.
                Importe = new AmountViewModel(response.Importe.ToDouble(), "€");
                // Unlike the operation date, these two dates are formatted without a null check.
                // Each gets a two-digit day and month, a four-digit year and a 24-hour time.
                FechaAlta = response.FechaAltaPrevista.ToString("dd/MM/yyyy HH:mm");
                FechaVencimiento = response.FechaVencimientoFinanciacion.ToString("dd/MM/yyyy HH:mm");
                // Example: if the template were "{0} %" and InteresPorcentaje were 2.5, the text
                // would be "2.5 %". ToString follows the current culture, so the decimal separator
                // may be a comma.
                TipoInteres = string.Format(GetLocalizedText("InteresPorcentaje"), response.InteresPorcentaje.ToString());
                Intereses = new AmountViewModel(response.Intereses.ToDouble(), "€");
                Comisiones = new AmountViewModel(response.Comisiones.ToDouble(), "€");
                Tae = string.Format(GetLocalizedText("InteresPorcentaje"), response.Tae.ToString());

                if (response.DatosFirma.DatosFirmantes != null)
                {
                    // Any confirms that at least one signer has signed before the flag is set, so
                    // an all-unsigned list leaves ListaFirmasCompletadas null.
                    if ((response.DatosFirma.DatosFirmantes.Where(_list => _list.Firmado)).Any())
                    {
                        HayFirmasCompletadas = true;
                        ListaFirmasCompletadas = MappingDatosFirmantes(response.DatosFirma.DatosFirmantes.Where(_list => _list.Firmado));
                    }
                }
            }
        }

        /// <summary>
        /// Numbers the given signers from 1 in enumeration order. Three signed entries become
        /// "Firma 1", "Firma 2" and "Firma 3", each keeping its IdFirmante and FechaFirma. No
        /// entries give an empty list.
        /// </summary>
        private static List<DatosFirmasItemViewModel> MappingDatosFirmantes(IEnumerable<Firmante> _firmas)
        {
            List<DatosFirmasItemViewModel> firmantes = new List<DatosFirmasItemViewModel>();

            int contador = 0;
            foreach (var _firma in _firmas)
            {
                contador += 1;
                var firmante = new DatosFirmasItemViewModel();
                firmante.NumFirma = $"Firma {contador}";
                firmante.IdFirmante = _firma.IdFirmante;
                firmante.FechaCreacion = _firma.FechaFirma;
                firmantes.Add(firmante);
            }
            return firmantes;
        }
        #endregion

        #region PROPIEDADES
        /// <summary>
        /// Every setter uses SetProperty, which notifies the view only when the stored value
        /// changes.
        /// </summary>
        public bool EsOperacionFirmada
        {
            get => _esOperacionFirmada;
            set => SetProperty(ref _esOperacionFirmada, value);
        }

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

        public List<DatosFirmasItemViewModel> ListaFirmasCompletadas
        {
            get => _listaFirmasCompletadas;
            set => SetProperty(ref _listaFirmasCompletadas, value);
        }

        #endregion

        #region COMANDOS
        /// <summary>
        /// Built lazily once and then reused. The false argument blocks a second execution while
        /// one is still running, which prevents double taps.
        /// </summary>
        private IMvxAsyncCommand _consultarBancaDigitalCommand;
        public IMvxAsyncCommand ConsultarBancaDigitalCommand
        {
            get
            {
                return
                _consultarBancaDigitalCommand ??= new MvxAsyncCommand(async () => await ExecuteConsultarBancaDigitalCommand(), () => CanExecuteConsultarBancaDigitalCommand(), false);
            }
        }
        /// <summary>
        /// Opens the configured web banking URL externally and then closes this screen. If the
        /// lookup or the navigation throws, Close is skipped and the error is reported instead.
        /// </summary>
        private async Task ExecuteConsultarBancaDigitalCommand()
        {
            try
            {
                var urlBancaOnline = await Mvx.IoCProvider.Resolve<IConfiguracionManager>().ObtenerRecurso("BancaWeb.Url.Base");
                Navigate(string.Empty, TipoAccion.ExternalWeb, urlBancaOnline.Recurso, string.Empty);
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

        private IMvxAsyncCommand _dejarPendienteCommand;
        public IMvxAsyncCommand DejarPendienteCommand
        {
            get
            {
                return
                    _dejarPendienteCommand ??= new MvxAsyncCommand(async () => await ExecuteDejarPendienteCommand(), () => CanExecuteDejarPendienteCommand(), false);
            }
        }
        /// <summary>
        /// Closes the screen without acting on the operation, so it remains as it was.
        /// </summary>
        private async Task ExecuteDejarPendienteCommand()
        {
            try
            {
                await _navigationService.Close(this);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation");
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
                return
                    _firmarCommand ??= new MvxAsyncCommand(async () => await ExecuteFirmarCommand(), () => CanExecuteFirmarCommand(), false);
            }
        }
        /// <summary>
        /// Passes this operation's id as the only entry of the signing screen's list of operations.
        /// It does not close this screen itself.
        /// </summary>
        private async Task ExecuteFirmarCommand()
        {
            try
            {
                var args = new MultiFirmaIndividualFirmaViewModelArgs()
                {
                    Operaciones = new List<string>() { InputParameter.FirmaPendiente.IdOperacion }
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
        /// <summary>
        /// Back navigation closes the screen directly, with no error handling around the call.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await _navigationService.Close(this);
        }
        public override bool UsarAspaParaCancelar => false;
        #endregion
    }
}
