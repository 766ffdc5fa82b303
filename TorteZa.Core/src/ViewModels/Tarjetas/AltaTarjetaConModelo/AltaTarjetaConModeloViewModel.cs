/*
 * Runs the card-ordering wizard step as one accordion. Initialize loads the operable cards, each
 * with its plastic image and BIN. A card passed in by the caller goes through the same
 * select-then-next path as a user tap. The next step loads addresses, branch data and the linked
 * account into fields that ordering later reads. So the card must be confirmed before any address
 * command is used, and an address before ordering. Ordering fetches the card's characteristics and
 * sends a simulation request. A rejected simulation opens the error screen; otherwise the detail
 * step opens with the fee, commission and operation data, and then step-2 analytics are sent.
 */
using TorteZa.Core.Presenters;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.AltaModelo;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Contratacion;
using TorteZa.Core;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.Tarjetas;
using TorteZa.Core.JaltatixManagers.TrajetasContratacion;
using TorteZa.Core.Services.AdobeAnalyticsService;
using TorteZa.Core.ViewModels.Tarjetas.AltaTarjetaConModelo;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Duende.IdentityModel;
using MimeTypes;

namespace TorteZa.Core.ViewModels.Tarjetas.AltaTarjetaConModelo
{
    /// <summary>
    /// Wizard step that orders a replacement card: pick a card, then a home address or the branch,
    /// then simulate the order and open the detail step or the error screen.
    /// </summary>
    public class AltaTarjetaConModeloViewModel : BaseReturnableWizardViewModel<AltaTarjetaConModeloViewModelArgs>
    {
        /// <summary>
        /// Branch data from the master-data call. Both the branch option and the order step read
        /// its DatosVentanaCorrespondencia to build "Direccion CodigoPostal Localidad", so it is
        /// only filled in after LoadOficinas has run for a confirmed card.
        /// </summary>
        private Oficina? _oficinaBancaria;
        /// <summary>
        /// Office code from OficinaGestora. It goes into the request's OficinaDestino only for
        /// branch delivery; home delivery sends an empty string instead.
        /// </summary>
        private string? _domicilioGestora;
        private List<TarjetasItemViewModel>? _tarjetas;
        /// <summary>
        /// Backing field for the card the user picked. ExecuteSeleccionarTarjetaCommand keeps it in
        /// step with the single item whose Seleccionada flag is true.
        /// </summary>
        private TarjetasItemViewModel? _TarjetaSeleccionada;
        /// <summary>
        /// Open state of the card section, one half of the accordion pair with
        /// _DireccionEnvioExpanded.
        /// </summary>
        private bool _TarjetaExpanded;
        /// <summary>
        /// Only Initialize assigns this field in this class, and it sets it to false.
        /// </summary>
        private bool _tarjetasEnabled;
        /// <summary>
        /// The command fields are created lazily by their property getters and then reused. Each
        /// bound view therefore holds the same instance that RaiseCanExecuteChanged is called on.
        /// </summary>
        private IMvxAsyncCommand<TarjetasItemViewModel>? _seleccionarTarjetaCommand;
        private IMvxAsyncCommand? _siguienteTarjetaCommand;
        private bool _DireccionEnvioExpanded;
        private bool _DireccionEnvioEnabled;
        /// <summary>
        /// The home addresses built by LoadOficinas. Every load replaces the whole list with fresh,
        /// unselected items.
        /// </summary>
        private IList<DireccionEnvio>? _DireccionesEnvio;
        private DireccionEnvio? _DireccionEnvioSeleccionada;
        private IMvxAsyncCommand<DireccionEnvio>? _seleccionarDireccionEnvioCommand;
        private IMvxAsyncCommand? _seleccionarEnviarAOficinaCommand;
        /// <summary>
        /// Confirmed delivery text, set only by SiguienteDireccionCommand. While it is null or
        /// empty, ContratarTarjetaCommand cannot run; both selection commands and a card change set
        /// it back to null.
        /// </summary>
        private string? _TituloDireccionEnvioSeleccionada;
        private string? _InformacionOficinaGestora;
        /// <summary>
        /// True when the branch is chosen. The two selection commands keep it exclusive with
        /// DireccionEnvioSeleccionada: each one clears the other before setting its own.
        /// </summary>
        private bool _EnvioAMiOficinaSeleccionado;
        private IMvxAsyncCommand? _siguienteDireccionCommand;
        private IMvxAsyncCommand? _contratarTarjetaCommand;

        #region Wizard default propieties
        protected override bool IsNonReturnableCheckpoint => true;
        public override bool UsarAspaParaCancelar => true;

        #endregion Wizard default propieties

        /// <summary>
        /// Account linked to the selected card, filled in by LoadCuentas. Its alias, IBAN and
        /// number go into the operation data, and each passes through as null when no account
        /// matched.
        /// </summary>
        private CuentaManagerModel? _cuentaSeleccionada;
        /// <summary>
        /// Dependencies are resolved from Mvx.IoCProvider where they are used, so the constructor
        /// takes none.
        /// </summary>
        public AltaTarjetaConModeloViewModel()
        {

        }

        /// <summary>
        /// Loads the step's data under IsBusy. Any exception from loading or from the preselection
        /// path goes to HandleTalvotixError with true. The finally block clears IsBusy even when
        /// LoadTarjetas has already sent the user back to the root screen.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                TarjetasEnabled = false;
                await LoadTarjetas();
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
        #region Tarjetas Selection
        /// <summary>
        /// Fetches the cards and maps them to the operable ones that have plastic data. It then
        /// either preselects and confirms the caller's card, or falls through to the empty-list
        /// check below.
        /// </summary>
        private async Task LoadTarjetas()
        {
            var tarjetasPlastico = await Mvx.IoCProvider.Resolve<ITarjetaManager>().GetMisTarjetas(true);
            if (tarjetasPlastico is not null && tarjetasPlastico.Any())
            {

                // ToList is needed because MappingTarjetas takes a List. A null result is treated
                // like an empty one by the check that follows.
                var mappedTarjetas = await MappingTarjetas(tarjetasPlastico.ToList());
                if (mappedTarjetas is not null && mappedTarjetas.Any())
                {
                    Tarjetas = mappedTarjetas;
                    // Preselects the card passed in by the caller; if it is not among the operable
                    // cards, nothing is preselected and the user must choose.
                    var tarjetaPreseleccionada = mappedTarjetas.Where(t => t.Numero == InputParameter?.TarjetaSeleccionada.Numero)
                                                    .FirstOrDefault();
                    if (tarjetaPreseleccionada != null)
                    {
                        // Selecting and then advancing runs the same path as a manual tap, so
                        // addresses and accounts are loaded before the address section opens.
                        await SeleccionarTarjetaCommand.ExecuteAsync(tarjetaPreseleccionada);
                        // Awaiting both commands in order means offices and accounts are loaded
                        // before Initialize clears IsBusy.
                        await this.SiguienteTarjetaCommand.ExecuteAsync();
                    }
                }
            }

            // Covers both an empty card list from the manager and the case where every card was
            // filtered out as not operable; either way the user is sent back to the root screen.
            if (Tarjetas is null || !Tarjetas.Any())
            {
                // The alert is awaited before the presentation change, so the message is dismissed
                // before the navigation stack is reset to its root.
                await _navigationService.ShowAlertDialogAsync(GetLocalizedSharedText("SinTarjetas"), String.Empty, "OK");
                await _navigationService.ChangePresentation(new RootViewPresentationHint(animated: false));
            }
        }

        /// <summary>
        /// Turns manager models into list items. The result is null both when the input is null and
        /// when no card is operable, and callers check for null as well as for emptiness.
        /// </summary>
        public async Task<List<TarjetasItemViewModel>?> MappingTarjetas(List<TarjetaManagerModel>? tarjetaManagerModels)
        {
            List<TarjetasItemViewModel>? tarjetas = null;

            // The manager is resolved once and reused for each per-card plastic request in the
            // loop.
            var _tarjetasManager = Mvx.IoCProvider.Resolve<ITarjetaManager>();
            // Only operable cards are offered; a null or empty input returns null rather than an
            // empty list.
            var tarjetasTemp = tarjetaManagerModels?.Where(t => t.EsOperable)
                                                    .Select(t => new TarjetasItemViewModel(t))
                                                    .ToList();
            if (tarjetasTemp is not null && tarjetasTemp.Any())
            {
                tarjetas = new();
                foreach (var item in tarjetasTemp)
                {
                    // One call per card, awaited in sequence, so load time grows with the number
                    // of cards and one failure aborts the whole mapping.
                    var plastico = await _tarjetasManager.GetPlasticoTarjeta(item.Numero);
                    // The image and BIN from each per-card response are written onto the item that
                    // the returned list holds.
                    item.Plastico = plastico.Plastico.Imagen;
                    item.Bin = plastico.Bin;
                }
                tarjetas = tarjetasTemp;
            }

            return tarjetas;
        }

        /// <summary>
        /// SetProperty raises the change notification, so a bound list redraws whenever
        /// LoadTarjetas assigns a new list.
        /// </summary>
        public List<TarjetasItemViewModel> Tarjetas
        {
            get => _tarjetas;
            set => SetProperty(ref _tarjetas, value);
        }

        public TarjetasItemViewModel TarjetaSeleccionada
        {
            get => _TarjetaSeleccionada;
            set
            {
                // Both commands depend on the selected card, so their enabled state is refreshed
                // on every change.
                SetProperty(ref _TarjetaSeleccionada, value);
                // Reading the command properties here creates the commands on first use, so the
                // setter never calls into a null command.
                SiguienteTarjetaCommand.RaiseCanExecuteChanged();
                ContratarTarjetaCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// For example, tapping the card header while the address section is open sets this to
        /// true. DireccionEnvioExpanded becomes false, and its setter does nothing more because
        /// value is false.
        /// </summary>
        public bool TarjetaExpanded
        {
            get => _TarjetaExpanded;
            set
            {
                SetProperty(ref _TarjetaExpanded, value);
                // The card and address sections behave as an accordion: opening one closes the
                // other. Each setter only clears the other on true, so the two never recurse.
                if (value)
                {
                    DireccionEnvioExpanded = false;
                }
            }
        }

        public bool TarjetasEnabled
        {
            get => _tarjetasEnabled;
            set => SetProperty(ref _tarjetasEnabled, value);
        }

        /// <summary>
        /// The lambda wraps the private handler; this command has no CanExecute, so selection is
        /// always allowed.
        /// </summary>
        public IMvxAsyncCommand<TarjetasItemViewModel> SeleccionarTarjetaCommand
        {
            get
            {
                _seleccionarTarjetaCommand = _seleccionarTarjetaCommand ??
                    new MvxAsyncCommand<TarjetasItemViewModel>(async (tarjeta) => await ExecuteSeleccionarTarjetaCommand(tarjeta));
                return _seleccionarTarjetaCommand;
            }
        }

        /// <summary>
        /// Example: card A is selected and the user taps B. Every Seleccionada flag is cleared, B
        /// is flagged and stored, the confirmed title is reset, and the address section is disabled
        /// until SiguienteTarjetaCommand reloads data for B.
        /// </summary>
        private async Task ExecuteSeleccionarTarjetaCommand(TarjetasItemViewModel tarjeta)
        {
            try
            {
                // Reselecting the current card is a no-op; otherwise exactly one card keeps
                // Seleccionada set.
                if (TarjetaSeleccionada != tarjeta)
                {
                    foreach (var item in Tarjetas)
                        item.Seleccionada = false;
                    tarjeta.Seleccionada = true;
                    TarjetaSeleccionada = tarjeta;
                    TituloDireccionEnvioSeleccionada = null;
                    // Disabling the address section stops addresses and an account loaded for the
                    // previous card from being used until the next step runs again for the new
                    // one.
                    DireccionEnvioEnabled = false;
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        public IMvxAsyncCommand SiguienteTarjetaCommand
        {
            get
            {
                _siguienteTarjetaCommand = _siguienteTarjetaCommand ??
                    new MvxAsyncCommand(ExecuteSiguienteTarjetaCommand, CanExecuteSiguienteTarjetaCommand);
                return _siguienteTarjetaCommand;
            }
        }

        /// <summary>
        /// Confirms the card. Failures from either load reach HandleTalvotixError, and the address
        /// section then stays disabled.
        /// </summary>
        private async Task ExecuteSiguienteTarjetaCommand()
        {
            try
            {
                // Offices must be loaded before the address section is enabled, because sending to
                // the branch reads _oficinaBancaria.
                await LoadOficinas();
                // The linked account is looked up by the selected card's CuentaAsociada; it stays
                // null when no account matches.
                await LoadCuentas();
                // The assignment runs right to left. DireccionEnvioExpanded becomes true first,
                // which collapses the card section through its setter; then DireccionEnvioEnabled
                // becomes true.
                DireccionEnvioEnabled = DireccionEnvioExpanded = true;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteSiguienteTarjetaCommand()
        {
            return TarjetaSeleccionada is not null;
        }

        /// <summary>
        /// Matches accounts by the selected card's InformacionGeneral.CuentaAsociada, so
        /// TarjetaSeleccionada must be set before this runs.
        /// </summary>
        private async Task LoadCuentas()
        {
            var cuentasTmp = await Mvx.IoCProvider.Resolve<ICuentasManager>().GetMisCuentas();
            // When the manager returns null or no accounts, _cuentaSeleccionada is left untouched
            // and keeps whatever value it already had.
            if (cuentasTmp is not null && cuentasTmp.Any())
            {
                // When several accounts share the number, the first match wins.
                _cuentaSeleccionada = cuentasTmp.FirstOrDefault(item => item.Numero == TarjetaSeleccionada.InformacionGeneral.CuentaAsociada);
            }
        }

        #endregion Tarjetas Selection

        #region Direcciones Envio
        /// <summary>
        /// Maps each entry of the master data's Domicilios into a DireccionEnvio with Seleccionada
        /// false. It also stores the branch and managing-office data that the branch option needs.
        /// </summary>
        private async Task LoadOficinas()
        {
            var datosContratacion = await Mvx.IoCProvider.Resolve<ITarjetaContratacionManager>().GetDatosMaestrosTarjetas();
            var oficinasTemp = new List<DireccionEnvio>();
            foreach (var oficina in datosContratacion.Domicilios)
            {
                var item = new DireccionEnvio
                {
                    CodigoPostal = oficina.CodigoPostal,
                    Direccion = oficina.Direccion,
                    Escalera = oficina.Escalera,
                    EsDomicilioPrincipal = oficina.EsDomicilioPrincipal,
                    IndiceDomicilio = oficina.IndiceDomicilio,
                    Piso = oficina.Piso,
                    Portal = oficina.Portal,
                    Puerta = oficina.Puerta,
                    Seleccionada = false,
                    Situacion = oficina.Situacion
                };
                oficinasTemp.Add(item);
            }
            // Kept for the branch option: _oficinaBancaria builds the visible text,
            // _domicilioGestora is sent as OficinaDestino.
            _oficinaBancaria = datosContratacion.OficinaBancaria;
            _domicilioGestora = datosContratacion.OficinaGestora;
            // Assigned after the branch fields, so a bound view only shows the list once the
            // branch data is in place.
            DireccionesEnvio = oficinasTemp;
        }

        /// <summary>
        /// Mirror of TarjetaExpanded: opening the address section closes the card section.
        /// </summary>
        public bool DireccionEnvioExpanded
        {
            get => _DireccionEnvioExpanded;
            set
            {
                SetProperty(ref _DireccionEnvioExpanded, value);
                if (value)
                {
                    TarjetaExpanded = false;
                }
            }
        }

        public bool DireccionEnvioEnabled
        {
            get => _DireccionEnvioEnabled;
            set => SetProperty(ref _DireccionEnvioEnabled, value);
        }

        public IList<DireccionEnvio> DireccionesEnvio
        {
            get => _DireccionesEnvio;
            set => SetProperty(ref _DireccionesEnvio, value);
        }

        public DireccionEnvio DireccionEnvioSeleccionada
        {
            get => _DireccionEnvioSeleccionada;
            set
            {
                SetProperty(ref _DireccionEnvioSeleccionada, value);
                // Siguiente depends on this selection, so its enabled state is refreshed on each
                // change, including the reset to null done by the branch option.
                SiguienteDireccionCommand.RaiseCanExecuteChanged();
            }
        }
        public IMvxAsyncCommand<DireccionEnvio> SeleccionarDireccionEnvioCommand
        {
            get
            {
                // The CanExecute delegate ignores its parameter and always allows the selection.
                _seleccionarDireccionEnvioCommand = _seleccionarDireccionEnvioCommand ??
                    new MvxAsyncCommand<DireccionEnvio>(
                        async (DireccionEnvio direccion) => await ExecuteSeleccionarDireccionEnvioCommand(direccion),
                        (DireccionEnvio direccion) => CanExecuteSeleccionarDireccionEnvioCommand());
                return _seleccionarDireccionEnvioCommand;
            }
        }

        /// <summary>
        /// Example: with the branch chosen, tapping address X clears EnvioAMiOficinaSeleccionado.
        /// Siguiente stays enabled because X is now DireccionEnvioSeleccionada, but ordering waits
        /// for the title to be confirmed.
        /// </summary>
        private async Task ExecuteSeleccionarDireccionEnvioCommand(DireccionEnvio direccion)
        {
            try
            {
                // Choosing a home address cancels the branch option. The title is cleared so the
                // order cannot be placed until the user confirms with Siguiente.
                EnvioAMiOficinaSeleccionado = false;
                foreach (var item in DireccionesEnvio)
                    item.Seleccionada = false;
                direccion.Seleccionada = true;
                DireccionEnvioSeleccionada = direccion;
                TituloDireccionEnvioSeleccionada = null;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        /// <summary>
        /// Returns true regardless of state; the parameter is not consulted.
        /// </summary>
        private bool CanExecuteSeleccionarDireccionEnvioCommand()
        {

            return true;
        }
        public IMvxAsyncCommand SeleccionarEnviarAOficinaCommand
        {
            get
            {
                _seleccionarEnviarAOficinaCommand = _seleccionarEnviarAOficinaCommand ??
                    new MvxAsyncCommand(
                        ExecuteSeleccionarEnviarAOficinaCommand,
                        CanExecuteSeleccionarEnviarAOficinaCommand);
                return _seleccionarEnviarAOficinaCommand;
            }
        }
        /// <summary>
        /// Switches delivery to the branch and fills in the explanatory text shown for it.
        /// </summary>
        private async Task ExecuteSeleccionarEnviarAOficinaCommand()
        {
            try
            {
                // The branch option is exclusive with every home address; clearing the title again
                // forces confirmation before ordering.
                foreach (var item in DireccionesEnvio)
                    item.Seleccionada = false;
                DireccionEnvioSeleccionada = null;
                EnvioAMiOficinaSeleccionado = true;
                TituloDireccionEnvioSeleccionada = null;
                // The localized InformacionGestora template receives the branch address as
                // argument 0. For example, Direccion "Calle Mayor 1", CodigoPostal "28001" and
                // Localidad "Madrid" give "Calle Mayor 1 28001 Madrid".
                InformacionOficinaGestora = String.Format(GetLocalizedText("InformacionGestora"), $"{_oficinaBancaria.DatosVentanaCorrespondencia.Direccion} {_oficinaBancaria.DatosVentanaCorrespondencia.CodigoPostal} {_oficinaBancaria.DatosVentanaCorrespondencia.Localidad}");
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }
        /// <summary>
        /// Returns true regardless of state.
        /// </summary>
        private bool CanExecuteSeleccionarEnviarAOficinaCommand()
        {

            return true;
        }

        public string TituloDireccionEnvioSeleccionada
        {
            get => _TituloDireccionEnvioSeleccionada;
            set
            {
                // Each change refreshes ContratarTarjetaCommand, since a non-empty title is one of
                // its two conditions.
                SetProperty(ref _TituloDireccionEnvioSeleccionada, value);
                ContratarTarjetaCommand.RaiseCanExecuteChanged();
            }
        }

        public string InformacionOficinaGestora
        {
            get => _InformacionOficinaGestora;
            set => SetProperty(ref _InformacionOficinaGestora, value);
        }

        public bool EnvioAMiOficinaSeleccionado
        {
            get => _EnvioAMiOficinaSeleccionado;
            set
            {
                // Each change refreshes SiguienteDireccionCommand, whose CanExecute also accepts
                // the branch option.
                SetProperty(ref _EnvioAMiOficinaSeleccionado, value);
                SiguienteDireccionCommand.RaiseCanExecuteChanged();
            }
        }

        public IMvxAsyncCommand SiguienteDireccionCommand
        {
            get
            {
                _siguienteDireccionCommand = _siguienteDireccionCommand ??
                    new MvxAsyncCommand(ExecuteSiguienteDireccionCommand, CanExecuteSiguienteDireccionCommand);
                return _siguienteDireccionCommand;
            }
        }

        /// <summary>
        /// Confirms the chosen delivery by writing the visible title. That title is what enables
        /// ordering, and it later becomes the operation's DireccionEnvio.
        /// </summary>
        private async Task ExecuteSiguienteDireccionCommand()
        {
            try
            {
                // Collapses the address section once the choice is confirmed; this does not reopen
                // the card section.
                DireccionEnvioExpanded = false;
                if (EnvioAMiOficinaSeleccionado)
                {
                    // The branch text is built as "Direccion CodigoPostal Localidad", the same
                    // format used for the request below.
                    TituloDireccionEnvioSeleccionada = $"{_oficinaBancaria.DatosVentanaCorrespondencia.Direccion} {_oficinaBancaria.DatosVentanaCorrespondencia.CodigoPostal} {_oficinaBancaria.DatosVentanaCorrespondencia.Localidad}";
                }
                else
                {
                    // For home delivery only the Direccion field is shown; the postal code and the
                    // other address parts stay out of the title.
                    TituloDireccionEnvioSeleccionada = DireccionEnvioSeleccionada.Direccion;
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteSiguienteDireccionCommand()
        {
            // Siguiente is enabled with either a home address or the branch selected.
            return DireccionEnvioSeleccionada is not null || EnvioAMiOficinaSeleccionado;
        }

        public IMvxAsyncCommand ContratarTarjetaCommand
        {
            get
            {
                _contratarTarjetaCommand = _contratarTarjetaCommand ??
                    new MvxAsyncCommand(ExecuteContratarTarjetaCommand, CanExecuteContratarTarjetaCommand);
                return _contratarTarjetaCommand;
            }
        }

        /// <summary>
        /// Places the order. It reads the card characteristics, builds and sends the simulation
        /// request, and branches on Rejected. Any exception is handled by HandleTalvotixError, and
        /// the busy flag is cleared in finally.
        /// </summary>
        private async Task ExecuteContratarTarjetaCommand()
        {
            try
            {
                IsBusyDocumento = true;


                // Stays null for branch delivery and becomes the address index for home delivery;
                // it is sent as IndicadorDireccion.
                int? indicardorDomicilio = null;
                string direccion = "";

                ITarjetaContratacionManager _tarjetaContratacionManager = Mvx.IoCProvider.Resolve<ITarjetaContratacionManager>();
                // The characteristics provide ReferenciaContrato, INEProductoAltaModelo and
                // INEAltaModelo. When the call returns null, these request fields fall back to
                // null or the type default.
                var _datosBasicosTarjeta = await _tarjetaContratacionManager.GetCaracteristicasTarjeta(TarjetaSeleccionada?.Numero!);
                // With branch delivery no address index is sent (null); with home delivery the
                // chosen address's index and text are sent.
                if (EnvioAMiOficinaSeleccionado)
                {
                    direccion = $"{_oficinaBancaria.DatosVentanaCorrespondencia.Direccion} {_oficinaBancaria.DatosVentanaCorrespondencia.CodigoPostal} {_oficinaBancaria.DatosVentanaCorrespondencia.Localidad}";
                }
                else
                {
                    indicardorDomicilio = DireccionEnvioSeleccionada.IndiceDomicilio > 10 ? DireccionEnvioSeleccionada.IndiceDomicilio : DireccionEnvioSeleccionada.IndiceDomicilio;
                    direccion = DireccionEnvioSeleccionada.Direccion;
                }
                // MotivoSolicitud falls back to NoRecibida when no input parameter was passed.
                // IndicadorEnvio and OficinaDestino both follow EnvioAMiOficinaSeleccionado.
                var request = new SimularAltaModeloTarjetaRequest
                {
                    NumeroTarjeta = TarjetaSeleccionada?.Numero,
                    CuentaAsociada = TarjetaSeleccionada.InformacionGeneral.CuentaAsociada,
                    MotivoSolicitud = InputParameter is not null ? InputParameter.Motivo : MotivoSolicitudTarjetaDto.NoRecibida,
                    IndicadorEnvio = EnvioAMiOficinaSeleccionado ? IndicadorEnvioAltaModeloDto.Oficina : IndicadorEnvioAltaModeloDto.Domicilio,
                    OficinaDestino = EnvioAMiOficinaSeleccionado ? _domicilioGestora : string.Empty, //<-- Aqui tiene que ir el codigo de la gestora
                    ReferenciaPreContrato = _datosBasicosTarjeta?.ReferenciaContrato,
                    IndicadorOrigen = IndicadorOrigenAltaModeloDto.AltaModelo,
                    Producto = _datosBasicosTarjeta?.INEProductoAltaModelo,
                    INEAltaModelo = _datosBasicosTarjeta is not null ? _datosBasicosTarjeta.INEAltaModelo : default,//<-- ESTOS DATOS SALEN EN LA RESPUESTA DE CaracteristicasTarjeta 
                    IndicadorOperativa = "",
                    NombreCreador = App.Usuario.NombreCompleto,
                    NombreDireccion = direccion,
                    IndicadorDireccion = indicardorDomicilio
                };
                // The response supplies Rejected, Cuota, Comision and IdOperacion, which decide
                // the next screen and fill in the detail arguments.
                var datosAltaModelosTarjeta = await _tarjetaContratacionManager.SimularAltaModeloTarjeta(request);

                // A rejected simulation goes to the error screen and sends no analytics.
                if (datosAltaModelosTarjeta.Rejected)
                {
                    await _navigationService.Navigate<AltaTarjetaConModeloErrorViewModel>();
                    return;
                }

                // For branch delivery the confirmed title is wrapped in the localized
                // EnvioMiOficina template. FechaContratacion is taken from the device clock at
                // this moment, not from the response.
                var op = new DatosOperacionContratacionTarjeta
                {
                    DireccionEnvio = EnvioAMiOficinaSeleccionado ? string.Format(GetLocalizedText("EnvioMiOficina"), TituloDireccionEnvioSeleccionada) : TituloDireccionEnvioSeleccionada,
                    NifTitular = App.Usuario.NIF,
                    NombreTitular = App.Usuario.NombreCompleto,
                    TipoTarjeta = TarjetaSeleccionada.Tipo.ToString(),
                    NombreCuenta = _cuentaSeleccionada?.Alias,
                    IbanCuenta =_cuentaSeleccionada?.Iban,
                    NumeroCuenta=_cuentaSeleccionada?.Numero,
                    IndicadorContratoINE = _datosBasicosTarjeta is not null ? _datosBasicosTarjeta.INEAltaModelo : default,
                    FechaContratacion = DateTime.Now,
                    NombreTarjeta = TarjetaSeleccionada.Nombre,
                    EnvioAOficina = EnvioAMiOficinaSeleccionado
                };

                // A null Cuota or Comision in the response is shown as zero. NumeroTarjetaAnulada
                // is the number of the card the caller passed in, not of the card selected here.
                var arg = new AltaTarjetaConModeloDetalleViewModelArgs
                {
                    Cuota = datosAltaModelosTarjeta.Cuota ?? decimal.Zero,
                    Comision = datosAltaModelosTarjeta.Comision ?? decimal.Zero,
                    PlasticoTarjeta = TarjetaSeleccionada?.Plastico,
                    Flat=InputParameter?.Flat,
                    DatosOperacion = op,
                    IdOperacion = datosAltaModelosTarjeta.IdOperacion,
                    NumeroTarjetaAnulada = InputParameter?.TarjetaSeleccionada.Numero,
                };
                // The call is awaited, so the analytics below run only after this navigation has
                // completed.
                await _navigationService.Navigate<AltaTarjetaConModeloDetalleViewModel, AltaTarjetaConModeloDetalleViewModelArgs>(arg);

                // Analytics for step 2 are sent only after navigation to the detail step returns.
                DireccionEnvioFlat();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
            finally
            {
                // Runs on every path, including the early return after a rejection and any
                // exception, so the document busy indicator is always cleared.
                IsBusyDocumento = false;
            }
        }

        private bool CanExecuteContratarTarjetaCommand()
        {
            // Ordering requires a selected card and a confirmed address title; the selection
            // commands clear the title, so a changed choice must be confirmed again.
            return TarjetaSeleccionada is not null && !string.IsNullOrEmpty(TituloDireccionEnvioSeleccionada);
        }

        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }

        /// <summary>
        /// Sends the "2 direccion envio" step with product and transaction data taken from the
        /// caller's Flat values; missing values pass through as null.
        /// </summary>
        private void DireccionEnvioFlat()
        {
            // The subsection path has three named levels and three empty ones. Product name,
            // origin and transaction id come from the caller's Flat, and the transaction id is
            // also attached to event 2.
            var flat = new DataLayerBuilder()
                           .WithSubsections("tarjetas", "contratar tarjeta financiera alta con modelo", "2 direccion envio","","","")
                           .WithProductName(InputParameter?.Flat?.ProductName)
                           .WithProductType("tarjetas")
                           .WithProcessStep("2")
                           .WithProductArea("particulares")
                           .WithProcessType("contratacion")
                           .WithProcessName("contratar tarjeta financiera alta con modelo")
                           .WithProcessStatus("en curso")
                           .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                           .WithTransactionID(InputParameter?.Flat?.TransactionId)
                           .WithEvent(2, InputParameter?.Flat?.TransactionId)
                           .Build();
            // The built dictionary is handed to TrackState as the state for this step.
            TrackState(flat);
        }
        #endregion Direcciones Envio
    }
}
