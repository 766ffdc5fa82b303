/*
 * Shows the detail of a transfer that several people must sign, loaded by the id of the pending
 * item it receives as navigation input. Initialize fills the bindable properties through
 * LoadDetalleInfo. That method also derives the deadline text Mensaje and its red flag
 * EsFechaCaducidadRoja, which the leave-pending command later hands to its confirmation screen.
 * The other two commands use the input again: signing passes the operation id on, and the web
 * banking command opens a configured address and then closes this screen. Every command and
 * Initialize sends its exceptions to the shared error handler rather than letting them escape.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using TorteZa.Core.Models;
using TorteZa.Core.JaltatixManagers;
using MvvmCross.Base;
using MvvmCross.Commands;
using MvvmCross.Localization;
using MvvmCross.ViewModels;
using Microsoft.Maui.ApplicationModel;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias;
using TorteZa.Core.Converters;
using TorteZa.Core.Helpers;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Configuracion;
using Firmante = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Firmante;
using TipoAccion = TorteZa.Core.Models.TipoAccion;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Navigation input: the pending item to show, and whether it has already been signed.
    /// </summary>
    public class MultiFirmaTransferenciasInfoViewModelArgs
    {
        /// <summary>
        /// Initialize skips the detail load when this is null, but the signing command still reads
        /// IdOperacion from it, so a null here ends that command in the error handler.
        /// </summary>
        public FirmasPendientesItemViewModel FirmaPendiente { get; set; }
        /// <summary>
        /// Copied once into the bindable EsOperacionFirmada during Initialize, and not read again
        /// by this class.
        /// </summary>
        public bool EsOperacionFirmada { get; set; }
    }
    /// <summary>
    /// Detail screen for a transfer awaiting several signatures; it also works out the deadline
    /// message and its red flag.
    /// </summary>
    public class MultiFirmaTransferenciasInfoViewModel : BaseWizardViewModel<MultiFirmaTransferenciasInfoViewModelArgs>
    {
        public override bool UsarAspaParaCancelar => false;
        public MultiFirmaTransferenciasInfoViewModel()
        {

        }

        /// <summary>
        /// The base call must come first because it is what makes InputParameter available. Because
        /// IsBusy is cleared in finally, a failed load still releases the busy state.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                // Unlike the certificate screen, the title here is always the localized default.
                Title = GetLocalizedText("Title");
                // This line reads InputParameter directly, so a null input throws here, after the
                // title is set but before the null-conditional read below. The next line therefore
                // only protects against a missing FirmaPendiente.
                EsOperacionFirmada = InputParameter.EsOperacionFirmada;
                var _firma = InputParameter?.FirmaPendiente;
                if (_firma is not null)
                {
                    await LoadDetalleInfo(_firma);
                }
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
        /// Loads the transfer detail by its string id and fills the bindable fields, the fee text,
        /// the financing data, the completed signatures and the deadline message.
        /// </summary>
        private async Task LoadDetalleInfo(FirmasPendientesItemViewModel _operacion)
        {
            // The manager is resolved from the MvvmCross container on each load, and the id is
            // passed on as a string with no parsing.
            var _resultado = await MvvmCross.Mvx.IoCProvider.Resolve<ITransferenciasManager>().GetDetalleMovimientoTransferencia(_operacion.IdOperacion);
            // A null detail leaves every property at its default: empty texts, false flags, no
            // signatures and a null Mensaje.
            if (_resultado is not null)
            {
                Subtitulo = _operacion.Subtitulo;
                UsuarioCreador = _resultado.Operacion.NombreCreador;
                FechaOperacion = _resultado.Operacion.FechaCreacion.ToString("dd/MM/yyyy HH:mm");
                Concepto = _resultado.Operacion.Concepto;
                Titular = _resultado.Ordenante.Nombre;
                // The transfer amount uses the issue currency symbol, while the fee and the
                // financed amount below use the charge currency symbol.
                Importe = new AmountViewModel(_resultado.Operacion.Importe.ToDouble(), _resultado.Operacion.SimboloMonedaEmision);

                // When international fees exist, the fee text is a "COMISIÓN" line followed by one
                // "key: value" line per fee. Otherwise it is a single amount in the charge
                // currency.
                if (_resultado.Operacion.ComisionInternacionalFormateada is not null && _resultado.Operacion.ComisionInternacionalFormateada.Count() > 0)
                {
                    // A null-tolerant typed reference to the fee list. The loop further down
                    // enumerates it again after the count check.
                    IEnumerable<KeyValuePair<String, String>>? _fees = _resultado.Operacion.ComisionInternacionalFormateada;
                    // For example, a fee of 2 with one fee entry {"Gastos","1,50 €"} gives
                    // "COMISIÓN: 2€\nGastos: 1,50 €".
                    Comision = string.Format("{0}: {1}€", "COMISIÓN", _resultado.Operacion.Comision);
                    if (_resultado.Operacion.ComisionInternacionalFormateada is not null && _resultado.Operacion.ComisionInternacionalFormateada.Any())
                    {
                        foreach (var _fee in _fees)
                        {
                            // Each fee adds a newline and then its own line, in the order the
                            // collection yields them, so two fees make three lines in total.
                            Comision += "\n";
                            Comision += string.Format("{0}: {1}", _fee.Key, _fee.Value);
                        }
                    }
                }
                else
                {
                    // Used when the international fee list is null or empty, so the fee is a
                    // single formatted amount with no label.
                    Comision = new AmountViewModel(_resultado.Operacion.Comision, _resultado.Operacion.SimboloMonedaCargo).ToString();
                }

                // Only the payer account goes through OfuscarNumero before display.
                CuentaCargo = _resultado.Ordenante.Iban.OfuscarNumero();
                // The beneficiary IBAN is shown in full; only the charge account is masked.
                CuentaBeneficiario = _resultado.Beneficiario.Iban;
                Beneficiario = _resultado.Beneficiario.Nombre;
                // A transfer counts as financed only when financing exists with an amount above
                // zero.
                EsOperacionFinanciada = _resultado.Operacion.Financiacion != null && _resultado.Operacion.Financiacion.Importe > 0;
                // ImporteFinanciado is assigned only inside this branch, so for a transfer that is
                // not financed it stays null.
                if (EsOperacionFinanciada)
                {
                    ImporteFinanciado = new AmountViewModel(_resultado.Operacion.Financiacion.Importe.ToDouble(), _resultado.Operacion.SimboloMonedaCargo);
                }


                // A null signer list leaves HayFirmasCompletadas false and ListaFirmasCompletadas
                // null, and so does a list in which no signer is flagged as signed.
                if (_resultado.DatosFirmaV2.DatosFirmantes is not null)
                {
                    if (_resultado.DatosFirmaV2.DatosFirmantes.Where(_list => _list.Firmado is true).Any())
                    {
                        HayFirmasCompletadas = true;
                        // The filter runs a second time here, and only the signed entries reach
                        // the mapper, which numbers them from one.
                        ListaFirmasCompletadas = MappingDatosFirmantes(_resultado.DatosFirmaV2.DatosFirmantes.Where(_list => _list.Firmado is true));
                    }
                }

                // With no expiry date, Mensaje stays null and the red flag stays false.
                if (_resultado.Operacion.FechaCaducidad.HasValue)
                {
                    // DateTime.Today is the device's local date, so the day count can change with
                    // the device time zone.
                    var fechaHoy = DateTime.Today;
                    var fechaCaducidad = _resultado.Operacion.FechaCaducidad.Value;
                    // The difference is in calendar days. For example, an expiry on the 12th seen
                    // on the 10th gives 2, which shows the date in black.
                    var dias = (fechaCaducidad.Date - fechaHoy.Date).Days;

                    // The default is the red "today" message. It is kept for SEPA bonification and
                    // financed transfers whatever the date.
                    Mensaje = string.Format(GetLocalizedText("FechaLimiteHoy")); // Hoy
                    EsFechaCaducidadRoja = true;

                    // Only transfers that are neither of the bonification type nor financed get
                    // the date-dependent message. The other two kinds keep the red default set
                    // above.
                    if (_resultado.Operacion.TipoTransferencia != TipoTransferenciaDto.SEPABonificacion && !EsOperacionFinanciada)
                    {
                        // For example, an expiry five days ahead gives dias 5, so the localized
                        // template gets the date formatted as dd/MM/yyyy and the flag becomes
                        // false.
                        if (dias > 1)
                        {
                            Mensaje = string.Format(GetLocalizedText("FechaLimite"), fechaCaducidad.Date.ToString("dd/MM/yyyy")); // 'Fecha límite de realización: xx/xx/xxxx'

                            EsFechaCaducidadRoja = false;
                        }
                        else if (dias == 1)
                        {
                            // An expiry tomorrow (dias 1) produces exactly the same message and
                            // black colour as the branch above.
                            Mensaje = string.Format(GetLocalizedText("FechaLimite"), fechaCaducidad.Date.ToString("dd/MM/yyyy")); // 'Fecha límite de realización: xx/xx/xxxx'

                            EsFechaCaducidadRoja = false;
                        }
                        else
                        {
                            // Reached when dias is zero or negative. An expiry today, or one
                            // already three days past (dias -3), both show the red "today"
                            // message.
                            Mensaje = string.Format(GetLocalizedText("FechaLimiteHoy")); // Hoy
                            EsFechaCaducidadRoja = true;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Numbers the signed entries from 1 in enumeration order. For example, two signers give
        /// "Firma 1" and "Firma 2", each carrying its signer id and signing date. The label text is
        /// built here and is not localized, and an empty input gives an empty list.
        /// </summary>
        private static List<DatosFirmasItemViewModel> MappingDatosFirmantes(IEnumerable<Firmante> _firmas)
        {
            int c = 0; // contador
            var _result = new List<DatosFirmasItemViewModel>();
            foreach (var item in _firmas)
            {
                c++;
                var _firma = new DatosFirmasItemViewModel
                {
                    NumFirma = $"Firma {c}",
                    IdFirmante = item.IdFirmante,
                    FechaCreacion = item.FechaFirma
                };
                _result.Add(_firma);
            }
            return _result;
        }
        #region Observable
        #region EsOperacionFirmada
        private bool _esOperacionFirmada;
        /// <summary>
        /// Like every property below, it stores its value through SetProperty, which raises a
        /// change notification for the bound view.
        /// </summary>
        public bool EsOperacionFirmada
        {
            get { return _esOperacionFirmada; }
            set { SetProperty(ref _esOperacionFirmada, value); }
        }
        #endregion

        #region Subtitulo
        private string? _subtitulo;
        public string? Subtitulo
        {
            get { return _subtitulo; }
            set { SetProperty(ref _subtitulo, value); }
        }
        #endregion

        #region UsuarioCreador
        private string? _usuarioCreador;
        public string? UsuarioCreador
        {
            get { return _usuarioCreador; }
            set { SetProperty(ref _usuarioCreador, value); }
        }
        #endregion

        #region FechaOperacion
        private string? _fechaOperacion;
        public string? FechaOperacion
        {
            get { return _fechaOperacion; }
            set { SetProperty(ref _fechaOperacion, value); }
        }
        #endregion

        #region Concepto
        private string? _concepto;
        public string? Concepto
        {
            get { return _concepto; }
            set { SetProperty(ref _concepto, value); }
        }
        #endregion

        #region Mensaje
        /// <summary>
        /// Written only by LoadDetalleInfo and read by ExecuteDejarPendienteCommand. It stays null
        /// when the detail is missing or has no expiry date.
        /// </summary>
        private string? _mensaje;
        public string? Mensaje
        {
            get { return _mensaje; }
            set { SetProperty(ref _mensaje, value); }
        }
        #endregion

        #region EsFechaCaducidadRoja
        /// <summary>
        /// True means the deadline is shown in red. The flag is set together with Mensaje and
        /// passed on with it.
        /// </summary>
        private bool _esFechaCaducidadRoja;
        public bool EsFechaCaducidadRoja
        {
            get { return _esFechaCaducidadRoja; }
            set { SetProperty(ref _esFechaCaducidadRoja, value); }
        }
        #endregion

        #region Titular
        private string? _titular;
        public string? Titular
        {
            get { return _titular; }
            set { SetProperty(ref _titular, value); }
        }
        #endregion

        #region Importe
        /// <summary>
        /// Holds the transfer amount with its issue currency symbol. It stays null if the detail
        /// could not be loaded.
        /// </summary>
        private AmountViewModel? _importe;
        public AmountViewModel? Importe
        {
            get { return _importe; }
            set { SetProperty(ref _importe, value); }
        }
        #endregion

        #region Comision
        /// <summary>
        /// Holds either the multi-line labelled fee text or a single amount in the charge currency,
        /// depending on the international fees.
        /// </summary>
        private string? _comision;
        public string? Comision
        {
            get { return _comision; }
            set { SetProperty(ref _comision, value); }
        }
        #endregion

        #region CuentaCargo
        private string? _cuentaCargo;
        public string? CuentaCargo
        {
            get { return _cuentaCargo; }
            set { SetProperty(ref _cuentaCargo, value); }
        }
        #endregion

        #region CuentaBeneficiario
        private string? _cuentaBeneficiario;
        public string? CuentaBeneficiario
        {
            get { return _cuentaBeneficiario; }
            set { SetProperty(ref _cuentaBeneficiario, value); }
        }
        #endregion

        #region Beneficiario
        private string? _beneficiario;
        public string? Beneficiario
        {
            get { return _beneficiario; }
            set { SetProperty(ref _beneficiario, value); }
        }
        #endregion

        #region EsOperacionFinanciada
        private bool _esOperacionFinanciada;
        public bool EsOperacionFinanciada
        {
            get { return _esOperacionFinanciada; }
            set { SetProperty(ref _esOperacionFinanciada, value); }
        }
        #endregion

        #region ImporteFinanciado
        /// <summary>
        /// Filled only when EsOperacionFinanciada is true.
        /// </summary>
        private AmountViewModel? _importeFinanciado;
        public AmountViewModel? ImporteFinanciado
        {
            get { return _importeFinanciado; }
            set { SetProperty(ref _importeFinanciado, value); }
        }
        #endregion

        #region HayFirmasCompletadas
        private bool _hayFirmasCompletadas;
        public bool HayFirmasCompletadas
        {
            get { return _hayFirmasCompletadas; }
            set { SetProperty(ref _hayFirmasCompletadas, value); }
        }
        #endregion

        #region ListaFirmasCompletadas
        private List<DatosFirmasItemViewModel>? _listaFirmasCompletadas;
        public List<DatosFirmasItemViewModel>? ListaFirmasCompletadas
        {
            get { return _listaFirmasCompletadas; }
            set { SetProperty(ref _listaFirmasCompletadas, value); }
        }
        #endregion

        #region Comandos

        #region ConsultarBancaDigitalCommand
        /// <summary>
        /// The command is created on first access and cached in this field, so every binding gets
        /// the same instance. Its CanExecute always returns true.
        /// </summary>
        private IMvxAsyncCommand _consultarBancaDigitalCommand;
        public IMvxAsyncCommand ConsultarBancaDigitalCommand
        {
            get
            {
                return _consultarBancaDigitalCommand
                    ?? (_consultarBancaDigitalCommand = new MvxAsyncCommand(
                    async () => await ExecuteConsultarBancaDigitalCommand(),
                    () => CanExecuteConsultarBancaDigitalCommand()));
            }
        }
        private async Task ExecuteConsultarBancaDigitalCommand()
        {
            try
            {
                // The base address of web banking comes from configuration under this key. If
                // fetching it throws, nothing opens and this screen stays open.
                var _recurso = await MvvmCross.Mvx.IoCProvider.Resolve<IConfiguracionManager>().ObtenerRecurso("BancaWeb.Url.Base");
                // Asks the app to navigate to the external web address first, and then closes this
                // view model on the next line.
                Navigate(string.Empty, TipoAccion.ExternalWeb, _recurso.Recurso);
                await _navigationService.Close(this);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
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
                return _dejarPendienteCommand
                    ?? (_dejarPendienteCommand = new MvxAsyncCommand(
                    async () => await ExecuteDejarPendienteCommand(),
                    () => CanExecuteDejarPendienteCommand()));
            }
        }

        /// <summary>
        /// Passes the computed deadline message and its colour on to the confirmation screen.
        /// </summary>
        private async Task ExecuteDejarPendienteCommand()
        {
            try
            {
                // Sends the values exactly as LoadDetalleInfo left them, so a transfer with no
                // expiry date passes a null Mensaje and a false flag.
                DejarPendienteTransferenciasInfoConfirmacionViewModelArgs _args = new()
                {
                    Mensaje = Mensaje,
                    EsFechaCaducidadRoja = EsFechaCaducidadRoja
                };
                // This screen is not closed, so the confirmation screen opens on top of it.
                await _navigationService.Navigate<DejarPendienteTransferenciasInfoConfirmacionViewModel, DejarPendienteTransferenciasInfoConfirmacionViewModelArgs>(_args);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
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
                // Created once on first access and cached like the other commands. It can always
                // execute, even when EsOperacionFirmada is true.
                return _firmarCommand
                    ?? (_firmarCommand = new MvxAsyncCommand(
                    async () => await ExecuteFirmarCommand(),
                    () => CanExecuteFirmarCommand()));
            }
        }

        private async Task ExecuteFirmarCommand()
        {
            try
            {
                // The operation id is passed as a one-element list to the individual signing
                // screen.
                MultiFirmaIndividualFirmaViewModelArgs _args = new()
                {
                    Operaciones = new List<string>()
                        {
                            InputParameter.FirmaPendiente.IdOperacion
                        }
                };
                // The signing screen opens on top of this one, which stays open.
                await _navigationService.Navigate<MultiFirmaIndividualFirmaViewModel, MultiFirmaIndividualFirmaViewModelArgs>(_args);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteFirmarCommand()
        {
            return true;
        }
        #endregion

        #endregion

        #endregion

        /// <summary>
        /// Back navigation skips any wizard step handling and simply closes this view model.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await _navigationService.Close(this);
        }
    }
}
