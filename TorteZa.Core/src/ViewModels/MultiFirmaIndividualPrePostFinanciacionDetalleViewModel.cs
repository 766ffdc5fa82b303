/*
 * Shows the detail of one pre-financed or post-financed movement that is waiting for signatures,
 * picked from a pending-signature row passed in as the navigation argument. Initialize first
 * builds the analytics property bag. It then loads the detail through the manager that matches the
 * operation type and finally records the summary state. The loaded strings and amounts go into
 * bindable properties that raise change notifications. The two commands leave the screen: one goes
 * to the web banking site, the other to the signing flow, which receives this operation's id and
 * the analytics bag built here.
 */
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.CuentasFinanciacion.PostFinanciacion;
using TorteZa.Core.JaltatixManagers.CuentasFinanciacion.PreFinanciacion;
using TorteZa.Core.Models;
using TorteZa.Core.Services.AdobeAnalyticsService;
using TorteZa.Core.ViewModels;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Constants = TorteZa.Core.Services.AdobeAnalyticsService.Constants;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Receives its input through the base wizard's InputParameter, whose FirmaPendiente holds the
    /// selected pending-signature row.
    /// </summary>
    public class MultiFirmaIndividualPrePostFinanciacionDetalleViewModel : BaseWizardViewModel<MultiFirmaIndividualPrePostFinanciacionDetalleViewModelArgs>
    {
        #region Properties

        /// <summary>
        /// Analytics property bag: created in Initialize, completed in
        /// RegistrarResumenFirmaIndividualFlat and forwarded by the signing command, so it is null
        /// until Initialize has run.
        /// </summary>
        private PropiedadesFlat _flat;
        /// <summary>
        /// Stays false unless the loaded detail has at least one signer with Firmado equal to true;
        /// nothing here sets it back to false.
        /// </summary>
        private bool _hayFirmasCompletadas;
        private string _subtitulo;
        private string _usuarioCreador;
        private string _fechaOperacion;
        private string _fechaMovimiento;
        private string _concepto;
        private string _dniTitular;
        private string _titular;
        private AmountViewModel _importe;
        private string _cuentaAsociada;
        private AmountViewModel _importeFinanciadoTotal;
        /// <summary>
        /// Null until a detail with signed signers loads; once set, it holds only the signed
        /// entries, numbered from 1.
        /// </summary>
        private List<DatosFirmasItemViewModel> _listaFirmasCompletadas;

        public override bool UsarAspaParaCancelar => false;

        #endregion

        #region Constructors

        public MultiFirmaIndividualPrePostFinanciacionDetalleViewModel()
        {

        }
        #endregion

        #region Lifecycle Methods

        /// <summary>
        /// base.Initialize runs outside the try, so its failures do not reach HandleTalvotixError.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                // IsBusy is raised before any await and cleared in finally, so it drops back even
                // when loading or tracking throws.
                IsBusy = true;
                // Null when there is no input parameter or no FirmaPendiente; then no detail is
                // loaded, but the summary is still tracked with an empty detail.
                var _operacion = this.InputParameter?.FirmaPendiente;
                Title = GetLocalizedText("Title");

                // _flat must exist before RegistrarResumenFirmaIndividualFlat runs and before the
                // signing command reads it.
                _flat = new PropiedadesFlat()
                {
                    ProcessOrigin = "dashboard"
                };

                if (_operacion != null)
                {
                    await LoadDetalleInfo(_operacion);
                }


                // Runs after the load so that ProcessDetail can take Subtitulo; if the load
                // throws, control jumps to the catch and no summary is tracked.
                RegistrarResumenFirmaIndividualFlat();
            }
            catch (Exception ex)
            {
                // Passes true here, while both command handlers pass false.
                await HandleTalvotixError(ex, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        #endregion

        #region Info

        /// <summary>
        /// Picks the manager by TipoOperacion; the MOV_ and DIG_ variants of each kind share one
        /// branch, and any other value sets nothing. Guid.Parse throws FormatException for a
        /// malformed IdOperacion, which ends up in Initialize's catch.
        /// </summary>
        private async Task LoadDetalleInfo(FirmasPendientesItemViewModel _operacion)
        {
            if (_operacion.TipoOperacion == "MOV_PreFinanciacion"
                || _operacion.TipoOperacion == "DIG_PreFinanciacion")
            {
                var iberTalvotixOnlineManager = Mvx.IoCProvider.Resolve<ICuentasPreFinanciacionManager>();
                // A null result leaves every bound property at its previous value.
                var operacionDetalle = await iberTalvotixOnlineManager.GetDetalleMovimientoPreFinanciado(Guid.Parse(_operacion.IdOperacion));
                if (operacionDetalle != null)
                {
                    Subtitulo = _operacion.Subtitulo;
                    UsuarioCreador = operacionDetalle.PreFinanciacion.NombreCreador;
                    // The '/' in the pattern is replaced by the current culture's date separator;
                    // HH gives 24-hour time.
                    FechaOperacion = operacionDetalle.PreFinanciacion.FechaFinanciacion.ToString("dd/MM/yyyy HH:mm");
                    Concepto = operacionDetalle.PreFinanciacion.Concepto;
                    Titular = operacionDetalle.PreFinanciacion.Titular;
                    Importe = new AmountViewModel(operacionDetalle.PreFinanciacion.ImportePrevistoPago.ToDouble(), "€");
                    // In this branch the financed total is the list row's ImporteAmount, whereas
                    // the post-financing branch builds it from the fetched ImporteAFinanciar.
                    ImporteFinanciadoTotal = _operacion.ImporteAmount;
                    FechaMovimiento = operacionDetalle.PreFinanciacion.FechaPrevista.ToString("dd/MM/yyyy HH:mm");
                    CuentaAsociada = operacionDetalle.PreFinanciacion.CuentaCCC;

                    if (operacionDetalle.DatosFirma.DatosFirmantes != null)
                    {
                        // Only signers whose Firmado equals true count; a list with none of them
                        // leaves HayFirmasCompletadas and ListaFirmasCompletadas untouched.
                        if (operacionDetalle.DatosFirma.DatosFirmantes.Where(_list => _list.Firmado == true).Any())
                        {
                            HayFirmasCompletadas = true;
                            // The Where is enumerated again inside MappingDatosFirmantes, so the
                            // filter runs a second time over the signer list.
                            ListaFirmasCompletadas = MappingDatosFirmantes(operacionDetalle.DatosFirma.DatosFirmantes.Where(_list => _list.Firmado == true));
                        }
                    }
                }
            }
            else if (_operacion.TipoOperacion == "MOV_PostFinanciacion"
                || _operacion.TipoOperacion == "DIG_PostFinanciacion")
            {
                var iberPostFinanciacionManager = Mvx.IoCProvider.Resolve<ICuentasPostFinanciacionManager>();
                // Follows the same mapping as the pre-financing branch, but reads from Movimiento:
                // the operation date is FechaEjecucion and the concept is ConceptoPago.
                var operacionDetalle = await iberPostFinanciacionManager.GetDetalleMovimientoPostFinanciado(Guid.Parse(_operacion.IdOperacion));
                if (operacionDetalle != null)
                {
                    Subtitulo = _operacion.Subtitulo;
                    UsuarioCreador = operacionDetalle.Movimiento.NombreCreador;
                    FechaOperacion = operacionDetalle.Movimiento.FechaEjecucion.ToString("dd/MM/yyyy HH:mm");
                    Concepto = operacionDetalle.Movimiento.ConceptoPago;
                    Titular = operacionDetalle.Movimiento.Titular;
                    Importe = new AmountViewModel(operacionDetalle.Movimiento.Importe.ToDouble(), "€");
                    // The financed total here comes from the fetched movement, not from the list
                    // row.
                    ImporteFinanciadoTotal = new AmountViewModel(Convert.ToDouble(operacionDetalle.Movimiento.ImporteAFinanciar), "€");
                    FechaMovimiento = operacionDetalle.Movimiento.FechaMovimiento.ToString("dd/MM/yyyy HH:mm");
                    CuentaAsociada = operacionDetalle.Movimiento.CuentaCCC;

                    if (operacionDetalle.DatosFirma.DatosFirmantes != null)
                    {
                        if (operacionDetalle.DatosFirma.DatosFirmantes.Where(_list => _list.Firmado == true).Any())
                        {
                            HayFirmasCompletadas = true;
                            ListaFirmasCompletadas = MappingDatosFirmantes(operacionDetalle.DatosFirma.DatosFirmantes.Where(_list => _list.Firmado == true));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Numbers entries in enumeration order starting at 1, so three signed signers become
        /// "Firma 1", "Firma 2" and "Firma 3", each with its own IdFirmante and FechaFirma. An
        /// empty sequence yields an empty list.
        /// </summary>
        private static List<DatosFirmasItemViewModel> MappingDatosFirmantes(IEnumerable<Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Firmante> _firmas)
        {
            List<DatosFirmasItemViewModel> _listaFirmas = new();
            int index = 0;
            foreach (var _firma in _firmas)
            {
                // Incremented before use so that numbering starts at 1, not 0.
                index++;
                DatosFirmasItemViewModel itemTransfer = new DatosFirmasItemViewModel()
                {
                    NumFirma = $"Firma {index}",
                    IdFirmante = _firma.IdFirmante,
                    FechaCreacion = _firma.FechaFirma,
                };

                _listaFirmas.Add(itemTransfer);
            }

            return _listaFirmas;
        }

        #endregion

        #region Bindings
        /// <summary>
        /// Every bindable property goes through SetProperty, which raises a change notification
        /// only when the new value differs from the stored one.
        /// </summary>
        public bool HayFirmasCompletadas
        {
            get => _hayFirmasCompletadas;
            set => SetProperty(ref _hayFirmasCompletadas, value);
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

        public string FechaMovimiento
        {
            get => _fechaMovimiento;
            set => SetProperty(ref _fechaMovimiento, value);
        }

        public string Concepto
        {
            get => _concepto;
            set => SetProperty(ref _concepto, value);
        }

        public string DniTitular
        {
            get => _dniTitular;
            set => SetProperty(ref _dniTitular, value);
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

        public string CuentaAsociada
        {
            get => _cuentaAsociada;
            set => SetProperty(ref _cuentaAsociada, value);
        }

        public AmountViewModel ImporteFinanciadoTotal
        {
            get => _importeFinanciadoTotal;
            set => SetProperty(ref _importeFinanciadoTotal, value);
        }

        public List<DatosFirmasItemViewModel> ListaFirmasCompletadas
        {
            get => _listaFirmasCompletadas;
            set => SetProperty(ref _listaFirmasCompletadas, value);
        }

        private IMvxAsyncCommand _consultarBancaDigitalCommand;
        public IMvxAsyncCommand ConsultarBancaDigitalCommand
        {
            // Created on first read and cached in the field, so every binding shares one instance;
            // the CanExecute delegate always returns true, so the command is never disabled.
            get => _consultarBancaDigitalCommand ?? (_consultarBancaDigitalCommand = new MvxAsyncCommand(
                async () => { await ExecuteConsultarBancaDigitalCommand(); },
                () => { return CanExecuteConsultarBancaDigitalCommand(); }
                ));
        }
        /// <summary>
        /// Looks up the web banking base address in configuration, opens it externally and then
        /// closes this screen; if the lookup throws, neither the navigation nor the close happens.
        /// </summary>
        private async Task ExecuteConsultarBancaDigitalCommand()
        {
            try
            {
                var obtenerRecursoRequest = await Mvx.IoCProvider.Resolve<IConfiguracionManager>()
                    .ObtenerRecurso("BancaWeb.Url.Base");
                // Navigate is called without await, so Close starts as soon as it returns.
                Navigate(string.Empty, TipoAccion.ExternalWeb, obtenerRecursoRequest.Recurso, string.Empty, false);
                await _navigationService.Close(this);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }
        private bool CanExecuteConsultarBancaDigitalCommand()
        {
            return true;
        }

        private IMvxAsyncCommand _firmarPendientesCommand;
        public IMvxAsyncCommand FirmarPendientesCommand
        {
            get => _firmarPendientesCommand ?? (_firmarPendientesCommand = new MvxAsyncCommand(
                async () => { await ExecuteFirmarPendientesCommand(); },
                () => { return CanExecuteFirmarPendientesCommand(); }
                ));
        }
        /// <summary>
        /// Hands the signing screen a one-element list with this operation's id, together with
        /// _flat, which carries the origin, term and detail filled in during Initialize.
        /// </summary>
        private async Task ExecuteFirmarPendientesCommand()
        {
            try
            {
                MultiFirmaIndividualFirmaViewModelArgs _inputParams = new MultiFirmaIndividualFirmaViewModelArgs()
                {
                    Flat = _flat,
                    Operaciones = new List<string>() { InputParameter.FirmaPendiente.IdOperacion }
                };
                await _navigationService.Navigate<MultiFirmaIndividualFirmaViewModel, MultiFirmaIndividualFirmaViewModelArgs>(_inputParams);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }
        private bool CanExecuteFirmarPendientesCommand()
        {
            return true;
        }

        /// <summary>
        /// Back navigation closes this view model directly.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await _navigationService.Close(this);
        }

        /// <summary>
        /// Supplies no data layer through this override; this screen's analytics go through
        /// RegistrarResumenFirmaIndividualFlat instead.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }
        #endregion

        #region Métodos Flat

        /// <summary>
        /// Fills ProcessDetail from Subtitulo, which is still null if no detail loaded. It then
        /// tracks step 1 of the individual signing process as started, with four subsection levels,
        /// the user type as product area and event 1 tied to the transaction id.
        /// </summary>
        private void RegistrarResumenFirmaIndividualFlat()
        {
            _flat.ProcessDetail = Subtitulo;
            _flat.ProcessTerm = "operativa";

            TrackState(new DataLayerBuilder()
                .WithSubsections(
                    "firma",
                    "operaciones pendientes de firma",
                    "firma individual",
                    "1 resumen")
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
                .Build());
        }
        #endregion
    }
}
