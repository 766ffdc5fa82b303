/*
 * Fetches the detail of one operation through
 * IConfirmingOrdenantesManager.DetalleCancelarFinanciacion, shows it, and offers to sign it, leave
 * it, or open the web banking site. The screen receives a FirmasPendientesItemViewModel and a
 * signed flag as its InputParameter. Initialize passes the item's IdOperacion to LoadDetalleInfo,
 * which copies the response into bindable properties, formatting dates and amounts and passing the
 * account through OfuscarNumero. Signers already marked as signed are numbered by
 * MappingDatosFirmantes into ListaFirmasCompletadas. Of the three commands, only FirmarCommand
 * reads InputParameter again, to hand the same id to the signing screen.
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
    public class MultiFirmaConfirmingOrdenantesCancelacionFinanciacionInfoViewModel : BaseWizardViewModel<MultiFirmaConfirmingOrdenantesCancelacionFinanciacionInfoViewModelArgs>
    {
        #region VARIABLES
        /// <summary>
        /// Copied from the navigation arguments before the detail request starts, so it keeps its
        /// value even when that request fails.
        /// </summary>
        private bool _esOperacionFirmada;
        private string _subtitulo;
        private string _usuarioCreador;
        private string _fechaOperacion;
        private string _titular;
        private AmountViewModel _importe;
        private AmountViewModel _totalCargo;
        private AmountViewModel _importeCancelar;
        private AmountViewModel _interesDevolver;
        private AmountViewModel _comisiones;
        private string _cuentaAsociada;
        private string _linea;
        private string _fechaVencimiento;
        /// <summary>
        /// Stays false unless the detail lists at least one signer whose Firmado is true; nothing
        /// here sets it back to false.
        /// </summary>
        private bool _hayFirmasCompletadas;
        /// <summary>
        /// Holds only the signers already marked as signed, in the order the service returned them,
        /// each relabelled "Firma n".
        /// </summary>
        private List<DatosFirmasItemViewModel> _listaFirmasCompletadas;
        #endregion

        #region CONSTRUCTOR
        public MultiFirmaConfirmingOrdenantesCancelacionFinanciacionInfoViewModel()
        {

        }
        #endregion

        #region METODOS
        /// <summary>
        /// Base initialisation runs first, outside the try, so a failure there is not routed
        /// through HandleTalvotixError; IsBusy is reset in finally even when loading throws.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                // Set before any awaited work so a view bound to IsBusy can show progress while
                // the detail request runs.
                IsBusy = true;

                Title = GetLocalizedText("Title");

                EsOperacionFirmada = InputParameter.EsOperacionFirmada;
                // With no pending item, nothing is fetched and every detail property keeps its
                // default of null or false.
                var operacion = InputParameter?.FirmaPendiente;
                if (operacion != null)
                {
                    await LoadDetalleInfo(operacion);
                }
            }
            catch (Exception ex)
            {
                // Any failure in the detail request lands here, including a badly formed operation
                // id. This path passes true as the second argument, whereas the command handlers
                // pass false.
                await HandleTalvotixError(ex, true, "Client Operation");
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Fetches the detail for one operation and copies it into the bound properties. A null
        /// response leaves every property unset and raises no error.
        /// </summary>
        private async Task LoadDetalleInfo(FirmasPendientesItemViewModel _operacion)
        {
            // new Guid throws FormatException unless IdOperacion is GUID text, and Initialize's
            // catch handles it. The manager is resolved from the MvvmCross container on each call.
            var response = await Mvx.IoCProvider.Resolve<IConfirmingOrdenantesManager>().DetalleCancelarFinanciacion(new Guid(_operacion.IdOperacion));

            if (response != null)
            {
                // The subtitle comes from the list item the screen was opened with, not from the
                // response.
                Subtitulo = _operacion.Subtitulo;

                UsuarioCreador = response.UsuarioCreador;
                // The custom format gives a two-digit day and month, a four-digit year and a
                // 24-hour time. A null date yields a null string instead of a formatted value.
                FechaOperacion = response.FechaOperacion?.ToString("dd/MM/yyyy HH:mm");
                Titular = response.TitularLinea;
                // These four amounts are nullable on the response, read through Value, converted
                // to double and shown with a euro sign.
                Importe = new AmountViewModel(response.ImporteFinanciado.Value.ToDouble(), "€");
                // The account number passes through OfuscarNumero before it is stored, and the raw
                // value is not kept in this view model.
                CuentaAsociada = Converters.StringToShortOfuscadoCuentaConverter.OfuscarNumero(response.CuentaAsociada);
                FechaVencimiento = response.FechaVencimientoFinanciacion?.ToString("dd/MM/yyyy HH:mm");
                TotalCargo = new AmountViewModel(response.NetoTotalCargo.Value.ToDouble(), "€");
                ImporteCancelar = new AmountViewModel(response.ImporteCancelar.Value.ToDouble(), "€");
                InteresDevolver = new AmountViewModel(response.InteresDevolver.Value.ToDouble(), "€");
                Comisiones = new AmountViewModel(response.ComisionesModificacion.Value.ToDouble(), "€");

                // With a list that has no signed entries, HayFirmasCompletadas stays false and
                // ListaFirmasCompletadas stays null.
                if (response.DatosFirma.DatosFirmantes != null)
                {
                    if ((response.DatosFirma.DatosFirmantes.Where(_list => _list.Firmado)).Any())
                    {
                        HayFirmasCompletadas = true;
                        // The same filter is applied again, so the mapped rows are exactly the
                        // signed entries that Any found above.
                        ListaFirmasCompletadas = MappingDatosFirmantes(response.DatosFirma.DatosFirmantes.Where(_list => _list.Firmado));
                    }
                }
            }
        }

        /// <summary>
        /// Turns signers into display rows numbered from 1 in enumeration order. For signers A
        /// (signed), B (unsigned) and C (signed), the caller passes A and C, giving "Firma 1" for A
        /// and "Firma 2" for C. An empty sequence gives an empty list.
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
        /// Each setter goes through SetProperty, which raises PropertyChanged only when the value
        /// actually changes.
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

        public AmountViewModel TotalCargo
        {
            get => _totalCargo;
            set => SetProperty(ref _totalCargo, value);
        }

        public AmountViewModel ImporteCancelar
        {
            get => _importeCancelar;
            set => SetProperty(ref _importeCancelar, value);
        }

        public AmountViewModel InteresDevolver
        {
            get => _interesDevolver;
            set => SetProperty(ref _interesDevolver, value);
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

        public string FechaVencimiento
        {
            get => _fechaVencimiento;
            set => SetProperty(ref _fechaVencimiento, value);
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
        /// Created on first access and reused afterwards, so the view always binds the same
        /// instance. The final false argument disallows concurrent runs, so CanExecute reports
        /// false while an execution is still in progress.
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
        /// Reads the base web banking URL from configuration, opens it as an external web page and
        /// only then closes this screen. A failure before Close leaves the screen open and is
        /// reported through HandleTalvotixError.
        /// </summary>
        private async Task ExecuteConsultarBancaDigitalCommand()
        {
            try
            {
                var urlBancaOnline = await Mvx.IoCProvider.Resolve<IConfiguracionManager>().ObtenerRecurso("BancaWeb.Url.Base");
                // Only the Recurso value of the configuration resource is used as the target
                // address.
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
        /// Closes this screen without acting on the operation.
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
        /// Wraps the single operation id in a list, because the signing screen's arguments take a
        /// list of operations. It opens that screen without closing this one itself.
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
        /// Back navigation just closes this screen, the same as DejarPendienteCommand but without
        /// the error handling.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await _navigationService.Close(this);
        }
        public override bool UsarAspaParaCancelar => false;
        #endregion
    }
}
