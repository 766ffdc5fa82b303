/*
 * Shows the details of a pending multi-signature operation that modifies a confirming financing,
 * and lets the user sign it, leave it pending or open web banking. Initialize copies the flags
 * from InputParameter and, when a pending signature is given, fetches the detail through
 * IConfirmingOrdenantesManager. LoadDetalleInfo turns the response into display strings and
 * amounts on bindable properties, and turns the signers who have already signed into numbered
 * rows. The three commands and back navigation either close this view model or navigate away. None
 * of them changes the loaded data.
 */
using TorteZa.Core.ViewModels.Multifirma.Individual;
using MvvmCross;
using MvvmCross.Commands;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Configuracion;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Confirming;
using TorteZa.Core.Converters;
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Firmante = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Firmante;
using TipoAccion = TorteZa.Core.Models.TipoAccion;

namespace TorteZa.Core.ViewModels.Multifirma.Info
{
    /// <summary>
    /// InputParameter, typed by the generic argument, carries the pending signature and the signed
    /// flag that drive everything this view model loads.
    /// </summary>
    public class MultiFirmaConfirmingOrdenantesModificacionFinanciacionInfoViewModel : BaseWizardViewModel<MultiFirmaConfirmingOrdenantesModificacionFinanciacionInfoViewModelArgs>
    {
        #region Variables
        private bool _esOperacionFirmada;
        private string _subtitulo;
        private string _usuarioCreador;
        private string _fechaOperacion;
        private string _titular;
        private AmountViewModel _importe;
        private AmountViewModel _importeAnterior;
        private AmountViewModel _intereses;
        private AmountViewModel _comisiones;
        private string _cuentaAsociada;
        private string _linea;
        private string _fechaAlta;
        private string _fechaVencimiento;
        private string _fechaVencimientoAnterior;
        private int _cantidadFacturas;
        private string _tipoInteres;
        private string _tae;
        /// <summary>
        /// Stays false unless the response lists at least one signer marked Firmado.
        /// </summary>
        private bool _hayFirmasCompletadas;
        /// <summary>
        /// Holds only the signers who have already signed, in response order; it remains null when
        /// there are none.
        /// </summary>
        private List<DatosFirmasItemViewModel> _listaFirmasCompletadas;
        #endregion

        #region Properties
        public override bool UsarAspaParaCancelar => false;
        #endregion

        #region Life Cycle
        public MultiFirmaConfirmingOrdenantesModificacionFinanciacionInfoViewModel()
        {
        }
        #endregion

        #region Methods
        #region Initialize
        /// <summary>
        /// Calls the base Initialize first, then keeps IsBusy true for the whole load. The finally
        /// block clears IsBusy even when the fetch or the parsing throws. Any exception is passed
        /// to HandleTalvotixError with true as its second argument.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");

                EsOperacionFirmada = InputParameter.EsOperacionFirmada;
                var firma = InputParameter?.FirmaPendiente;

                // Without a pending signature, nothing is fetched and every detail property keeps
                // its default value.
                if (firma != null)
                {
                    await LoadDetalleInfo(firma);
                }
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, true, "Client Operation"); 
            }
            finally
            {
                IsBusy = false;
            }
        }
        #endregion

        #region LoadDetalleInfo
        /// <summary>
        /// Guid.Parse throws FormatException for an IdOperacion that is not a GUID; the exception
        /// propagates to Initialize's catch. A null response leaves every property unset, the
        /// subtitle included.
        /// </summary>
        private async Task LoadDetalleInfo(FirmasPendientesItemViewModel _operacion)
        {
            GetDetalleModificacionFinanciacionResponse response = await Mvx.IoCProvider.Resolve<IConfirmingOrdenantesManager>().DetalleModificacionFinanciacion(Guid.Parse(_operacion.IdOperacion));

            if (response != null)
            {
                // The subtitle comes from the list item that was passed in, not from the fetched
                // detail.
                Subtitulo = _operacion.Subtitulo;
                UsuarioCreador = response.UsuarioCreador;
                // FechaOperacion is nullable, so a missing date gives a null string rather than an
                // exception. Every date here is formatted as day/month/year followed by 24-hour
                // hours:minutes.
                FechaOperacion = response.FechaOperacion?.ToString("dd/MM/yyyy HH:mm");
                Titular = response.TitularLinea;
                // The account number is shown as returned by the converter's OfuscarNumero, not as
                // received.
                CuentaAsociada = StringToShortOfuscadoCuentaConverter.OfuscarNumero(response.CuentaAsociada);
                Importe = new AmountViewModel(response.Importe.ToDouble(), "€");
                ImporteAnterior = new AmountViewModel(response.ImporteAnterior.ToDouble(), "€");
                FechaVencimiento = response.FechaVencimientoFinanciacion.ToString("dd/MM/yyyy HH:mm");
                FechaVencimientoAnterior = response.FechaVencimientoFinanciacionAnterior.ToString("dd/MM/yyyy HH:mm");
                FechaAlta = response.FechaAltaPrevista.ToString("dd/MM/yyyy HH:mm");

                // TipoInteres and Tae share the localized "InteresPorcentaje" format. Each takes
                // the raw value's default ToString as its single placeholder argument.
                TipoInteres = string.Format(GetLocalizedText("InteresPorcentaje"), response.InteresPorcentaje.ToString());
                Intereses = new AmountViewModel(response.Intereses.ToDouble(), "€");
                Comisiones = new AmountViewModel(response.Comisiones.ToDouble(), "€");
                Tae = string.Format(GetLocalizedText("InteresPorcentaje"), response.Tae.ToString());

                // DatosFirma itself is dereferenced here; only DatosFirmantes is checked for null.
                if (response.DatosFirma.DatosFirmantes != null)
                {
                    if (response.DatosFirma.DatosFirmantes.Where(_list => _list.Firmado).Any())
                    {
                        HayFirmasCompletadas = true;
                        // The same Firmado filter is applied again, so only signed entries are
                        // passed to the mapping. Signers who have not signed never appear in the
                        // list.
                        ListaFirmasCompletadas = MappingDatosFirmantes(response.DatosFirma.DatosFirmantes.Where(_list => _list.Firmado));
                    }
                }
            }
        }

        /// <summary>
        /// Builds one row per signer, in enumeration order, numbered from 1. For three signed
        /// entries, the labels are "Firma 1", "Firma 2" and "Firma 3", each with that signer's id
        /// and signing date. An empty sequence returns an empty list.
        /// </summary>
        private static List<DatosFirmasItemViewModel> MappingDatosFirmantes(IEnumerable<Firmante> _firmas)
        {
            var rows = new List<DatosFirmasItemViewModel>();

            int numfirma = 0;

            foreach (var item in _firmas)
            {
                // Incremented before the row is built, so numbering starts at 1, not 0.
                numfirma++;
                var _row = new DatosFirmasItemViewModel()
                {
                    NumFirma = $"Firma {numfirma}",
                    IdFirmante = item.IdFirmante,
                    FechaCreacion = item.FechaFirma
                };

                rows.Add(_row);
            }

            return rows;


        }
        #endregion
        #endregion

        #region Commands
        #region EsOperacionFirmada
        /// <summary>
        /// Like every property below, this setter goes through SetProperty, which stores the value
        /// and raises change notification for bindings.
        /// </summary>
        public bool EsOperacionFirmada
        {
            get => _esOperacionFirmada;
            set
            {
                SetProperty(ref _esOperacionFirmada, value);
            }
        }
        #endregion

        #region Subtitulo
        public string Subtitulo
        {
            get => _subtitulo;
            set
            {
                SetProperty(ref _subtitulo, value);
            }
        }
        #endregion

        #region UsuarioCreador
        public string UsuarioCreador
        {
            get => _usuarioCreador;
            set
            {
                SetProperty(ref _usuarioCreador, value);
            }
        }
        #endregion

        #region FechaOperacion
        public string FechaOperacion
        {
            get => _fechaOperacion;
            set
            {
                SetProperty(ref _fechaOperacion, value);
            }
        }
        #endregion

        #region Titular
        public string Titular
        {
            get => _titular;
            set
            {
                SetProperty(ref _titular, value);
            }
        }
        #endregion

        #region Importe
        public AmountViewModel Importe
        {
            get => _importe;
            set
            {
                SetProperty(ref _importe, value);
            }
        }
        #endregion

        #region ImporteAnterior
        public AmountViewModel ImporteAnterior
        {
            get => _importeAnterior;
            set
            {
                SetProperty(ref _importeAnterior, value);
            }
        }
        #endregion

        #region Intereses
        public AmountViewModel Intereses
        {
            get => _intereses;
            set
            {
                SetProperty(ref _intereses, value);
            }
        }
        #endregion

        #region Comisiones
        public AmountViewModel Comisiones
        {
            get => _comisiones;
            set
            {
                SetProperty(ref _comisiones, value);
            }
        }
        #endregion

        #region CuentaAsociada
        public string CuentaAsociada
        {
            get => _cuentaAsociada;
            set
            {
                SetProperty(ref _cuentaAsociada, value);
            }
        }
        #endregion

        #region Linea
        public string Linea
        {
            get => _linea;
            set
            {
                SetProperty(ref _linea, value);
            }
        }
        #endregion

        #region FechaAlta
        public string FechaAlta
        {
            get => _fechaAlta;
            set
            {
                SetProperty(ref _fechaAlta, value);
            }
        }
        #endregion

        #region FechaVencimiento
        public string FechaVencimiento
        {
            get => _fechaVencimiento;
            set
            {
                SetProperty(ref _fechaVencimiento, value);
            }
        }
        #endregion

        #region FechaVencimientoAnterior
        public string FechaVencimientoAnterior
        {
            get => _fechaVencimientoAnterior;
            set
            {
                SetProperty(ref _fechaVencimientoAnterior, value);
            }
        }
        #endregion

        #region CantidadFacturas
        public int CantidadFacturas
        {
            get => _cantidadFacturas;
            set
            {
                SetProperty(ref _cantidadFacturas, value);
            }
        }
        #endregion

        #region TipoInteres
        public string TipoInteres
        {
            get => _tipoInteres;
            set
            {
                SetProperty(ref _tipoInteres, value);
            }
        }
        #endregion

        #region TAE
        public string Tae
        {
            get => _tae;
            set
            {
                SetProperty(ref _tae, value);
            }
        }
        #endregion

        #region HayFirmasCompletadas
        public bool HayFirmasCompletadas
        {
            get => _hayFirmasCompletadas;
            set
            {
                SetProperty(ref _hayFirmasCompletadas, value);
            }
        }
        #endregion

        #region ListaFirmasCompletadas
        public List<DatosFirmasItemViewModel> ListaFirmasCompletadas
        {
            get => _listaFirmasCompletadas;
            set
            {
                SetProperty(ref _listaFirmasCompletadas, value);
            }
        }
        #endregion

        #region ConsultarBancaDigitalCommand
        private IMvxAsyncCommand _consultarBancaDigitalCommand;
        /// <summary>
        /// The command is created on first access and then cached. Its CanExecute always returns
        /// true.
        /// </summary>
        public IMvxAsyncCommand ConsultarBancaDigitalCommand
        {
            get
            {
                return _consultarBancaDigitalCommand ?? (_consultarBancaDigitalCommand = new MvxAsyncCommand(async () =>
                {
                    await ExecuteConsultarBancaDigitalCommand();
                }, () => CanExecuteConsultarBancaDigitalCommand()));
            }
        }
        /// <summary>
        /// Looks up the "BancaWeb.Url.Base" resource through IConfiguracionManager and opens it as
        /// an external web page. Then it closes this view model. If the lookup throws, no
        /// navigation or close happens and the error goes to HandleTalvotixError with false as its
        /// second argument.
        /// </summary>
        private async Task ExecuteConsultarBancaDigitalCommand()
        {
            try
            {
                ObtenerRecursoResponse response = await Mvx.IoCProvider.Resolve<IConfiguracionManager>().ObtenerRecurso("BancaWeb.Url.Base");

                Navigate("", TipoAccion.ExternalWeb, response.Recurso, "");

                // Closing comes after the external navigation request, so returning from the
                // browser does not land back on this detail screen.
                await _navigationService.Close(this);

            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false, "Client Operation"); 
                
            }
        }
        private bool CanExecuteConsultarBancaDigitalCommand()
        {
            return true;
        }
        #endregion

        #region DejarPendienteCommand
        private IMvxAsyncCommand _dejarPendienteCommand;
        public IMvxAsyncCommand DejarPendienteCommand
        {
            get
            {
                return _dejarPendienteCommand ?? (_dejarPendienteCommand = new MvxAsyncCommand(async () =>
                {
                    await ExecuteDejarPendienteCommand();
                }, () => CanExecuteDejarPendienteCommand()));
            }
        }
        /// <summary>
        /// Leaving the operation pending only closes this view model; no call is made to the
        /// server, so the operation's state is untouched.
        /// </summary>
        private async Task ExecuteDejarPendienteCommand()
        {
            try
            {
                await _navigationService.Close(this);

            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false, "Client Operation"); 
            }
        }
        private bool CanExecuteDejarPendienteCommand()
        {
            return true;
        }
        #endregion

        #region FirmarCommand
        private IMvxAsyncCommand _firmarCommand;
        public IMvxAsyncCommand FirmarCommand
        {
            get
            {
                return _firmarCommand ?? (_firmarCommand = new MvxAsyncCommand(async () =>
                {
                    await ExecuteFirmarCommand();
                }, () => CanExecuteFirmarCommand()));
            }
        }
        /// <summary>
        /// Sends a one-element Operaciones list containing this operation's id to the individual
        /// signing view model. Unlike the other commands, this one does not close the current view
        /// model.
        /// </summary>
        private async Task ExecuteFirmarCommand()
        {
            try
            {
                var _args = new MultiFirmaIndividualFirmaViewModelArgs()
                {
                    Operaciones = new List<string>()
                    {
                        InputParameter.FirmaPendiente.IdOperacion
                    }
                };

                await _navigationService.Navigate<MultiFirmaIndividualFirmaViewModel, MultiFirmaIndividualFirmaViewModelArgs>(_args);
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false, "Client Operation"); 
            }
        }
        private bool CanExecuteFirmarCommand()
        {
            return true;
        }
        #endregion
        #endregion

        #region BaseWizard
        /// <summary>
        /// Back navigation closes the view model, exactly as DejarPendienteCommand does.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await _navigationService.Close(this);
        }
        #endregion
    }
}
