/*
 * Runs a step-by-step wizard for an external pension plan transfer. The user picks one of their
 * own plan accounts, then an origin plan (regular plan or PPA tab), a destination plan, and either
 * a partial amount or a full-balance transfer, and then continues to a detail screen. Initialize
 * loads the accounts and, when there is a single account or the caller named one, selects it and
 * advances on its own. Each step's Execute method clears the fields of later steps, enables and
 * expands the next section, and records an analytics state built with DataLayerBuilder from the
 * shared _flat object. Paired boolean setters keep the tabs and the accordion sections mutually
 * exclusive, and every setter that affects readiness re-queries the next and continue commands.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Services;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using System.Text.RegularExpressions;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using TorteZa.Core.Services.AdobeAnalyticsService;
using TorteZa.Core.Models;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// InputParameter may be absent. When present it supplies the analytics object to reuse and,
    /// optionally, an account number to preselect.
    /// </summary>
    public class PlanesPensionesTraspasoExternoViewModel : BaseWizardViewModel<PlanesPensionesTraspasoExternoViewModelArgs>
    {
        /// <summary>
        /// Analytics properties shared by the whole wizard. Initialize assigns it before anything
        /// else, either from InputParameter or as a new object with a default process origin. The
        /// same object is passed to the origin, destination and detail screens, so values set on it
        /// later (ProcessTerm) travel with it.
        /// </summary>
        private PropiedadesFlat _flat;

        /// <summary>
        /// Accounts shown in the first section. It is assigned only in LoadCuentas, from the
        /// mapper, so after loading it is a list and not null.
        /// </summary>
        private List<CuentasPlanPensionesItemViewModel> _CuentasPlanPensiones;
        private CuentasPlanPensionesItemViewModel _CuentasPlanPensionesSeleccionada;
        private IMvxAsyncCommand<CuentasPlanPensionesItemViewModel> _seleccionarCuentaPlanPensionesCommand;
        private IMvxAsyncCommand _siguienteCuentasPlanPensionesCommand;

        private IMvxAsyncCommand _seleccionarTabPlanPesionesCommand;
        private IMvxAsyncCommand _seleccionarTabPPACommand;
        /// <summary>
        /// The two origin tabs. Each setter clears the other one when it is set to true, so at most
        /// one is true at a time.
        /// </summary>
        private bool tabPPASeleccionado;
        private bool _tabPlanPensionesSeleccionado;
        private IMvxAsyncCommand _seleccionarPlanPensionesOrigenCommand;

        /// <summary>
        /// Search texts are plain bound values. The hint changes with the active origin tab.
        /// </summary>
        private string textoBusquedaOrigen;
        private string _buscadorOrigenHint;
        private PlanesPensionesTraspasoExternoItemViewModel _planPensionesOrigenSeleccionado;
        private string numeroContrato;
        private string numeroPoliza;
        private IMvxAsyncCommand _siguientePlanOrigenCommand;

        private PlanesPensionesTraspasoExternoItemViewModel _planPensionesDestinoSeleccionado;
        private string textoBusquedaDestino;
        private IMvxAsyncCommand _seleccionarPlanPensionesDestinoCommand;
        private IMvxAsyncCommand _siguientePlanDestinoCommand;

        private IMvxAsyncCommand _seleccionarTabParcialCommand;
        private IMvxAsyncCommand _seleccionarTabTotalCommand;
        /// <summary>
        /// Partial and total amount modes. They follow the same mutual-exclusion pattern as the
        /// tabs, and both feed ContinuarCommand's CanExecute.
        /// </summary>
        private bool parcialSeleccionado;
        private bool totalSeleccionado;
        /// <summary>
        /// importe holds the raw typed text. importeStr holds the formatted copy that is only set
        /// when the text validates (or "Total" in total mode). _importeError holds the message
        /// written by ValidarImporte.
        /// </summary>
        private string importe;
        private string importeStr;
        private string _importeTotal;
        private string _importeError;

        /// <summary>
        /// Expanded flags form an accordion in which opening one section closes the other three.
        /// Enabled flags control which wizard sections can be used and do not affect each other.
        /// </summary>
        private bool _CuentasPlanPensionesExpanded;
        private bool _PlanPensionesOrigenExpanded;
        private bool _PlanPensionesDestinoExpanded;
        private bool _ImporteExpanded;
        private bool _CuentasPlanPensionesEnabled;
        private bool _PlanPensionesOrigenEnabled;
        private bool _PlanPensionesDestinoEnabled;
        private bool _ImporteEnabled;
        private IMvxAsyncCommand _continuarCommand;

        public PlanesPensionesTraspasoExternoViewModel() : base()
        {
        }

        /// <summary>
        /// Order matters here. The base class initializes first, and _flat is set before
        /// RegistrarCuentaFlat and LoadCuentas because both the step-1 tracking and any automatic
        /// account selection read it. Any exception is routed to HandleTalvotixError, and IsBusy is
        /// cleared in finally even on the path that closes the screen.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                
                Title = GetLocalizedText("Title");

                // Example: with no InputParameter, _flat becomes a new object whose ProcessOrigin
                // is "todas las operativas" and whose other properties keep their defaults.
                _flat = InputParameter?.Flat ?? new PropiedadesFlat { ProcessOrigin = "todas las operativas" };

                RegistrarCuentaFlat();

                // Opening the account section first also closes the other three sections through
                // the accordion setter.
                CuentasPlanPensionesExpanded = true;
                await LoadCuentas();

                // An empty list (the mapper yields one when the service returns no plans) ends the
                // wizard. The user sees an alert, the view model is closed, and nothing else runs.
                if (CuentasPlanPensiones == null || (CuentasPlanPensiones != null && CuentasPlanPensiones.Count() == 0))
                {
                    await _navigationService.ShowAlertDialogAsync(GetLocalizedText("NecesitasAlMenos"), "Operación no disponible", "Ok");
                    await _navigationService.Close(this);
                    return;
                }
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Fetches the positions of the plan-pension product type, maps them, and may auto-select
        /// an account. Auto-selection runs the same commands a tap would, so step-2 tracking and
        /// the operability check in ComprobarPlanesPensionesPensumo still happen.
        /// </summary>
        private async Task LoadCuentas()
        {
            var listaPosicionesGlobal = await Mvx.IoCProvider.Resolve<IPosicionGlobalManager>().ObtenerProductosPorTipo(new string[] {
                "Inversion_PLANES_PENSION"});

            CuentasPlanPensiones = MappintCuentasPlanPensiones(listaPosicionesGlobal.Inversion.PlanesPension);

            if (CuentasPlanPensiones != null && CuentasPlanPensiones.Any())
            {
                // With exactly one account, it is selected and the next step runs, so the user
                // lands on the origin section. With several accounts, the number passed in
                // InputParameter is matched by Numero. If nothing matches, nothing is selected and
                // the user chooses.
                if (CuentasPlanPensiones.Count() == 1)
                {
                    await SeleccionarCuentaPlanPensionesCommand.ExecuteAsync(CuentasPlanPensiones[0]);
                    await SiguienteCuentasPlanPensionesCommand.ExecuteAsync();
                }
                else if (!string.IsNullOrEmpty(InputParameter?.CuentaSeleccionada))
                {
                    var cuentaEncontrada = CuentasPlanPensiones?.Where(c => c.Numero == InputParameter.CuentaSeleccionada).FirstOrDefault();
                    if (cuentaEncontrada != null)
                    {
                        await SeleccionarCuentaPlanPensionesCommand.ExecuteAsync(cuentaEncontrada);
                        await SiguienteCuentasPlanPensionesCommand.ExecuteAsync();
                    }
                }

            }

        }

        /// <summary>
        /// Turns each position into an item with name, alias, number and a euro balance converted
        /// to double, keeping the service's order. Null or empty input gives an empty list, not
        /// null.
        /// </summary>
        private List<CuentasPlanPensionesItemViewModel> MappintCuentasPlanPensiones(IEnumerable<PosicionGlobalCuentaPerfiladaDto> cuentasPlanPensiones)
        {
            var list = new List<CuentasPlanPensionesItemViewModel>();

            if (cuentasPlanPensiones != null && cuentasPlanPensiones.Any())
            {
                foreach (var item in cuentasPlanPensiones)
                {
                    var cuentaPlan = new CuentasPlanPensionesItemViewModel
                    {
                        Nombre = item.NombreProducto,
                        Alias = item.Alias,
                        Numero = item.Numero,
                        Saldo = new AmountViewModel(Convert.ToDouble(item.Saldo), "€")
                    };

                    list.Add(cuentaPlan);
                }
            }

            return list;
        }

        public List<CuentasPlanPensionesItemViewModel> CuentasPlanPensiones
        {
            get => _CuentasPlanPensiones;
            set
            {
                SetProperty(ref _CuentasPlanPensiones, value);
            }
        }

        /// <summary>
        /// Both the next-step command and the continue command depend on having an account, so the
        /// setter re-queries both whenever the selection changes, including when it is cleared to
        /// null.
        /// </summary>
        public CuentasPlanPensionesItemViewModel CuentasPlanPensionesSeleccionada
        {
            get => _CuentasPlanPensionesSeleccionada;
            set
            {
                SetProperty(ref _CuentasPlanPensionesSeleccionada, value);
                SiguienteCuentasPlanPensionesCommand.RaiseCanExecuteChanged();
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        public IMvxAsyncCommand<CuentasPlanPensionesItemViewModel> SeleccionarCuentaPlanPensionesCommand
        {
            get
            {
                return _seleccionarCuentaPlanPensionesCommand
                    ?? (_seleccionarCuentaPlanPensionesCommand = new MvxAsyncCommand<CuentasPlanPensionesItemViewModel>(
                        async (cuenta) => await ExecuteSeleccionarCuentaPlanPensionesCommand(cuenta),
                        (cuenta) => CanExecuteSeleccionarCuentaPlanPensionesCommand()));
            }
        }

        /// <summary>
        /// Marks the tapped account as the only selected one, makes it current, wipes every later
        /// step, and records step 2. It is also reached programmatically from LoadCuentas. Errors
        /// are reported through HandleTalvotixError without closing the screen.
        /// </summary>
        private async Task ExecuteSeleccionarCuentaPlanPensionesCommand(CuentasPlanPensionesItemViewModel cuenta)
        {
            try
            {
                // The comparison is by reference. Tapping the current account again does nothing,
                // so a repeated tap does not wipe the origin, destination and amount already
                // chosen.
                if (CuentasPlanPensionesSeleccionada != cuenta)
                {
                    // Flags are set by matching Numero. Example: with accounts "A" and "B" and a
                    // tap on "B", A.Seleccionada becomes false and B.Seleccionada becomes true.
                    foreach (var item in CuentasPlanPensiones)
                    {
                        if (item.Numero == cuenta.Numero)
                        {
                            item.Seleccionada = true;
                        }
                        else
                        {
                            item.Seleccionada = false;
                        }
                    }

                    cuenta.Seleccionada = true;
                    CuentasPlanPensionesSeleccionada = cuenta;

                    // Later steps were built for the previous account, so they are cleared before
                    // the new selection is tracked.
                    ResetCampos();

                    RegistrarSeleccionPlanOrigenFlat();
                }
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false);
            }
        }

        private bool CanExecuteSeleccionarCuentaPlanPensionesCommand()
        {
            return true;
        }

        /// <summary>
        /// Returns the wizard to the state just after an account was chosen. Origin and destination
        /// are cleared, partial mode is forced (which clears TotalSeleccionado through its setter),
        /// the amount texts are emptied, and the origin, destination and amount sections are
        /// disabled. Tab flags and the contract and policy numbers are not touched here.
        /// </summary>
        private void ResetCampos()
        {
            PlanPensionesOrigenSeleccionado = null;
            PlanPensionesDestinoSeleccionado = null;

            ParcialSeleccionado = true;
            Importe = string.Empty;
            ImporteTotal = string.Empty;
            PlanPensionesOrigenEnabled = PlanPensionesDestinoEnabled = ImporteEnabled = false;
        }

        public IMvxAsyncCommand SiguienteCuentasPlanPensionesCommand
        {
            get
            {
                return _siguienteCuentasPlanPensionesCommand
                    ?? (_siguienteCuentasPlanPensionesCommand = new MvxAsyncCommand(
                        async () => await ExecuteSiguienteCuentasPlanPensionesCommand(),
                        () => CanExecuteSiguienteCuentasPlanPensionesCommand()));
            }
        }

        /// <summary>
        /// Advances from the account section only if the account passes
        /// ComprobarPlanesPensionesPensumo. On success it selects the regular-plan tab, sets its
        /// search hint, and enables and opens the origin section, which collapses the account
        /// section. IsBusy covers the remote check.
        /// </summary>
        private async Task ExecuteSiguienteCuentasPlanPensionesCommand()
        {
            try
            {
                IsBusy = true;

                if (await ComprobarPlanesPensionesPensumo())
                {
                    TabPlanPensionesSeleccionado = true;
                    BuscadorOrigenHint = GetLocalizedText("BuscarPor");
                    PlanPensionesOrigenEnabled = PlanPensionesOrigenExpanded = true;
                }
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Only enabled once an account is selected. The setter of CuentasPlanPensionesSeleccionada
        /// raises the change notification.
        /// </summary>
        private bool CanExecuteSiguienteCuentasPlanPensionesCommand()
        {
            return CuentasPlanPensionesSeleccionada != null;
        }

        /// <summary>
        /// Loads the situation of the selected account with fixed flags and rejects it when any of
        /// its plans has a code starting with the fixed prefix. On rejection it shows an alert and
        /// clears the selection, which disables the next and continue commands through the setter.
        /// Service exceptions propagate to the caller's catch.
        /// </summary>
        private async Task<bool> ComprobarPlanesPensionesPensumo()
        {
            var situacionCuentaPlanes = await Mvx.IoCProvider.Resolve<IPlanesPensionesManager>().GetSituacionCuentaPlanes(CuentasPlanPensionesSeleccionada.Numero, true, false, true);
            if (situacionCuentaPlanes.SituacionCuenta.DatosPlanes.Any(p => p.Plan.StartsWith("0360003338")))
            {
                await _navigationService.ShowAlertDialogAsync("Esta cuenta de planes no es operable", "Lo sentimos");
                CuentasPlanPensionesSeleccionada = null;
                return false;
            }

            return true;
        }

        public IMvxAsyncCommand SeleccionarTabPlanPesionesCommand
        {
            get
            {
                return _seleccionarTabPlanPesionesCommand
                    ?? (_seleccionarTabPlanPesionesCommand = new MvxAsyncCommand(
                        () => ExecuteSeleccionarTabPlanPesionesCommand(),
                        () => CanExecuteSeleccionarTabPlanPesionesCommand()));
            }
        }

        /// <summary>
        /// Switching to the regular-plan tab discards the origin chosen under the other tab,
        /// together with the contract, policy and amount, before the flag and hint change.
        /// </summary>
        private async Task ExecuteSeleccionarTabPlanPesionesCommand()
        {
            try
            {
                CleanAll();
                TabPlanPensionesSeleccionado = true;
                BuscadorOrigenHint = GetLocalizedText("BuscarPor");
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false);
            }
        }

        private bool CanExecuteSeleccionarTabPlanPesionesCommand()
        {
            return true;
        }

        /// <summary>
        /// Shared by both origin tabs. Unlike ResetCampos, it also empties the contract and policy
        /// numbers and reopens the origin section, which closes the others. Destination and amount
        /// stay disabled until a new origin is confirmed.
        /// </summary>
        private void CleanAll()
        {
            PlanPensionesOrigenSeleccionado = null;
            NumeroContrato = string.Empty;
            NumeroPoliza = string.Empty;
            Importe = string.Empty;
            ImporteTotal = string.Empty;
            PlanPensionesOrigenExpanded = true;
            PlanPensionesDestinoEnabled = ImporteEnabled = false;
        }

        public IMvxAsyncCommand SeleccionarTabPPACommand
        {
            get
            {
                return _seleccionarTabPPACommand
                    ?? (_seleccionarTabPPACommand = new MvxAsyncCommand(
                        () => ExecuteSeleccionarTabPPACommand(),
                        () => CanExecuteSeleccionarTabPPACommand()));
            }
        }

        /// <summary>
        /// Mirror of the regular-plan tab command. The PPA flag also travels to the pickers and
        /// decides the origin type sent at continue.
        /// </summary>
        private async Task ExecuteSeleccionarTabPPACommand()
        {
            try
            {
                CleanAll();
                TabPPASeleccionado = true;
                BuscadorOrigenHint = GetLocalizedText("BuscarPorAseguradora");
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false);
            }
        }

        private bool CanExecuteSeleccionarTabPPACommand()
        {
            return true;
        }

        /// <summary>
        /// Only a true value propagates. Setting TabPPASeleccionado to true sets the other flag to
        /// false, whose setter then sees false and stops, so the two setters never recurse back and
        /// forth.
        /// </summary>
        public bool TabPPASeleccionado
        {
            get => tabPPASeleccionado;
            set
            {
                SetProperty(ref tabPPASeleccionado, value);
                if (value)
                {
                    TabPlanPensionesSeleccionado = false;
                }
            }
        }

        public bool TabPlanPensionesSeleccionado
        {
            get => _tabPlanPensionesSeleccionado;
            set
            {
                SetProperty(ref _tabPlanPensionesSeleccionado, value);
                if (value)
                {
                    TabPPASeleccionado = false;
                }
            }
        }

        public IMvxAsyncCommand SeleccionarPlanPensionesOrigenCommand
        {
            get
            {
                return _seleccionarPlanPensionesOrigenCommand
                    ?? (_seleccionarPlanPensionesOrigenCommand = new MvxAsyncCommand(
                        async () => await ExecuteSeleccionarPlanPensionesOrigenCommand(),
                        () => CanExecuteSeleccionarPlanPensionesOrigenCommand()));
            }
        }

        /// <summary>
        /// Opens the origin picker with the current tab, the current origin and _flat, and awaits
        /// the chosen item. A null result leaves the wizard unchanged. A non-null result first
        /// clears the destination and amount, then becomes the new origin, which enables
        /// SiguientePlanOrigenCommand.
        /// </summary>
        private async Task ExecuteSeleccionarPlanPensionesOrigenCommand()
        {
            try
            {
                var inputParameter = new PlanesPensionesTraspasoExternoOrigenViewModelArgs
                {
                    IsPPA = TabPPASeleccionado,
                    PlanPensionesOrigenSeleccionado= PlanPensionesOrigenSeleccionado,
                    Flat = _flat
                };

                var planPensionesOrigenSeleccionado = await _navigationService.Navigate<PlanesPensionesTraspasoExternoOrigenViewModel, PlanesPensionesTraspasoExternoOrigenViewModelArgs, PlanesPensionesTraspasoExternoItemViewModel>(inputParameter);

                if (planPensionesOrigenSeleccionado != null)
                {
                    CleanDestino();
                    PlanPensionesOrigenSeleccionado = planPensionesOrigenSeleccionado;
                }
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false);
            }
        }

        private bool CanExecuteSeleccionarPlanPensionesOrigenCommand()
        {
            return true;
        }

        /// <summary>
        /// Keeps the origin section enabled and open (the accordion closes the rest) while the
        /// destination and amount sections are disabled and emptied.
        /// </summary>
        private void CleanDestino()
        {
            PlanPensionesDestinoSeleccionado = null;
            Importe = string.Empty;
            ImporteTotal = string.Empty;
            PlanPensionesOrigenEnabled = PlanPensionesOrigenExpanded = true;
            PlanPensionesDestinoEnabled = ImporteEnabled = false;
        }

        public string TextoBusquedaOrigen
        {
            get => textoBusquedaOrigen;
            set
            {
                SetProperty(ref textoBusquedaOrigen, value);
            }
        }

        public string BuscadorOrigenHint
        {
            get => _buscadorOrigenHint;
            set
            {
                SetProperty(ref _buscadorOrigenHint, value);
            }
        }

        /// <summary>
        /// The setter is private, so the origin only changes through the picker result or the reset
        /// methods. Each change re-queries the command that confirms the origin.
        /// </summary>
        public PlanesPensionesTraspasoExternoItemViewModel PlanPensionesOrigenSeleccionado
        {
            get => _planPensionesOrigenSeleccionado;
            private set
            {
                SetProperty(ref _planPensionesOrigenSeleccionado, value);
                SiguientePlanOrigenCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Bound text fields that are copied into the transfer data as ContratoPlan and PolizaPPA.
        /// CleanAll empties both.
        /// </summary>
        public string NumeroContrato
        {
            get => numeroContrato;
            set
            {
                SetProperty(ref numeroContrato, value);
            }
        }

        public string NumeroPoliza
        {
            get => numeroPoliza;
            set
            {
                SetProperty(ref numeroPoliza, value);
                SiguientePlanOrigenCommand.RaiseCanExecuteChanged();
            }
        }

        public IMvxAsyncCommand SiguientePlanOrigenCommand
        {
            get
            {
                return _siguientePlanOrigenCommand
                    ?? (_siguientePlanOrigenCommand = new MvxAsyncCommand(
                        async () => await ExecuteSiguientePlanOrigenCommand(),
                        () => CanExecuteSiguientePlanOrigenCommand()));
            }
        }

        /// <summary>
        /// Confirms the origin. It clears any destination and amount, then enables and opens the
        /// destination section (closing the origin section), and records step 4. The tracking call
        /// also stores the current tab on _flat as ProcessTerm.
        /// </summary>
        private async Task ExecuteSiguientePlanOrigenCommand()
        {
            try
            {
                PlanPensionesDestinoSeleccionado = null;
                Importe = string.Empty;
                ImporteTotal = string.Empty;                
                PlanPensionesDestinoEnabled = PlanPensionesDestinoExpanded = true;

                RegistrarSeleccionPlanDestinoFlat();
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false);
            }
        }

        /// <summary>
        /// Only needs an origin. Changing the origin or the policy number raises the re-query.
        /// </summary>
        private bool CanExecuteSiguientePlanOrigenCommand()
        {
            return PlanPensionesOrigenSeleccionado != null;
        }

        /// <summary>
        /// The setter is private, like the origin's. Each change re-queries
        /// SiguientePlanDestinoCommand, whose only condition is a non-null destination.
        /// </summary>
        public PlanesPensionesTraspasoExternoItemViewModel PlanPensionesDestinoSeleccionado
        {
            get => _planPensionesDestinoSeleccionado;
            private set
            {
                SetProperty(ref _planPensionesDestinoSeleccionado, value);
                SiguientePlanDestinoCommand.RaiseCanExecuteChanged();
            }
        }

        public string TextoBusquedaDestino
        {
            get => textoBusquedaDestino;
            set
            {
                SetProperty(ref textoBusquedaDestino, value);
            }
        }

        public IMvxAsyncCommand SeleccionarPlanPensionesDestinoCommand
        {
            get
            {
                return _seleccionarPlanPensionesDestinoCommand
                    ?? (_seleccionarPlanPensionesDestinoCommand = new MvxAsyncCommand(
                        async () => await ExecuteSeleccionarPlanPensionesDestinoCommand(),
                        () => CanExecuteSeleccionarPlanPensionesDestinoCommand()));
            }
        }

        /// <summary>
        /// Opens the destination picker with the current destination, the selected account number,
        /// the tab and _flat. It needs a selected account: a null account throws inside the try and
        /// ends up in HandleTalvotixError.
        /// </summary>
        private async Task ExecuteSeleccionarPlanPensionesDestinoCommand()
        {
            try
            {
                var inputParameter = new PlanesPensionesTraspasoExternoDestinoViewModelArgs{
                    PlanPensionesDestinoSeleccionado = PlanPensionesDestinoSeleccionado,
                    Cuenta = CuentasPlanPensionesSeleccionada.Numero,
                    IsPPA = TabPPASeleccionado,
                    Flat = _flat
                };

                var planPensionesDestinoSeleccionado = await _navigationService.Navigate<PlanesPensionesTraspasoExternoDestinoViewModel, PlanesPensionesTraspasoExternoDestinoViewModelArgs, PlanesPensionesTraspasoExternoItemViewModel>(inputParameter);

                // A new destination invalidates any amount. The amount section stays disabled
                // until SiguientePlanDestinoCommand confirms the destination.
                if (planPensionesDestinoSeleccionado != null)
                {
                    Importe = string.Empty;
                    ImporteTotal = string.Empty;
                    ImporteEnabled = false;

                    PlanPensionesDestinoSeleccionado = planPensionesDestinoSeleccionado;
                }
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false);
            }
        }

        private bool CanExecuteSeleccionarPlanPensionesDestinoCommand()
        {
            return true;
        }

        public IMvxAsyncCommand SiguientePlanDestinoCommand
        {
            get
            {
                return _siguientePlanDestinoCommand
                    ?? (_siguientePlanDestinoCommand = new MvxAsyncCommand(
                        async () => await ExecuteSiguientePlanDestinoCommand(),
                        () => CanExecuteSiguientePlanDestinoCommand()));
            }
        }

        /// <summary>
        /// Confirms the destination. It starts the amount step empty in partial mode, enables and
        /// opens the amount section (closing the others), and records step 6.
        /// </summary>
        private async Task ExecuteSiguientePlanDestinoCommand()
        {
            try
            {
                Importe = string.Empty;
                ImporteTotal = string.Empty;
                ParcialSeleccionado = true;
                ImporteEnabled = ImporteExpanded = true;

                RegistrarTipoAportacionFlat();
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false);
            }
        }

        private bool CanExecuteSiguientePlanDestinoCommand()
        {
            return PlanPensionesDestinoSeleccionado != null;
        }

        public IMvxAsyncCommand SeleccionarTabParcialCommand
        {
            get
            {
                return _seleccionarTabParcialCommand
                    ?? (_seleccionarTabParcialCommand = new MvxAsyncCommand(
                        async () => await ExecuteSeleccionarTabParcialCommand(),
                        () => CanExecuteSeleccionarTabParcialCommand()));
            }
        }

        /// <summary>
        /// Clearing Importe also empties ImporteStr through the Importe setter, so in partial mode
        /// Continue stays disabled until a valid amount is typed again.
        /// </summary>
        private async Task ExecuteSeleccionarTabParcialCommand()
        {
            try
            {
                TotalSeleccionado = false;
                ParcialSeleccionado = true;

                Importe = string.Empty;
                ImporteTotal = string.Empty;
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false);
            }
        }

        private bool CanExecuteSeleccionarTabParcialCommand()
        {
            return true;
        }

        public IMvxAsyncCommand SeleccionarTabTotalCommand
        {
            get
            {
                return _seleccionarTabTotalCommand
                    ?? (_seleccionarTabTotalCommand = new MvxAsyncCommand(
                        async () => await ExecuteSeleccionarTabTotalCommand(),
                        () => CanExecuteSeleccionarTabTotalCommand()));
            }
        }

        /// <summary>
        /// Needs both origin and destination, because their names fill the localized template as
        /// arguments 0 and 1. ImporteStr is set to "Total" after Importe is cleared, because
        /// clearing Importe first resets ImporteStr to empty.
        /// </summary>
        private async Task ExecuteSeleccionarTabTotalCommand()
        {
            try
            {
                ParcialSeleccionado = false;
                TotalSeleccionado = true;

                Importe = string.Empty;
                ImporteTotal = string.Format(GetLocalizedText("ImporteTotal"), PlanPensionesOrigenSeleccionado.Nombre, PlanPensionesDestinoSeleccionado.Nombre);
                ImporteStr = "Total";
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false);
            }
        }

        private bool CanExecuteSeleccionarTabTotalCommand()
        {
            return true;
        }

        /// <summary>
        /// Same mutual-exclusion rule as the tabs. Both values feed CanExecuteContinuarCommand, so
        /// every change raises a re-query.
        /// </summary>
        public bool ParcialSeleccionado
        {
            get => parcialSeleccionado;
            set
            {
                SetProperty(ref parcialSeleccionado, value);
                if (value)
                {
                    TotalSeleccionado = false;
                }
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        public bool TotalSeleccionado
        {
            get => totalSeleccionado;
            set
            {
                SetProperty(ref totalSeleccionado, value);
                if (value)
                {
                    ParcialSeleccionado = false;
                }
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Every edit is validated. Example: "150" gives ImporteStr "150 €", while "0", "abc" or an
        /// empty string give an empty ImporteStr. That empty value is what keeps Continue disabled
        /// in partial mode.
        /// </summary>
        public string Importe
        {
            get => importe;
            set
            {
                SetProperty(ref importe, value);

                if (ValidarImporte(value))
                {
                    ImporteStr = value + " €";
                }
                else
                {
                    ImporteStr = string.Empty;
                }
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        public string ImporteStr
        {
            get => importeStr;
            set
            {
                SetProperty(ref importeStr, value);
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        public string ImporteTotal
        {
            get => _importeTotal;
            set
            {
                SetProperty(ref _importeTotal, value);
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        public string ImporteError
        {
            get => _importeError;
            set
            {
                SetProperty(ref _importeError, value);
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Returns true only for a positive amount with at most two decimals, and writes
        /// ImporteError as a side effect. Example: "12.50" becomes "12,50", matches the pattern,
        /// parses to 12.5 and returns true with the error cleared. "0" parses but fails the
        /// positive check. Null or empty input returns false without writing ImporteError.
        /// </summary>
        private bool ValidarImporte(string importe)
        {
            if (!string.IsNullOrEmpty(importe))
            {
                // Dots are turned into commas so that both "12.5" and "12,5" reach the pattern and
                // the parser as an es-ES decimal comma.
                var importeSinPoints = importe.Replace(".", ",");
                var globalConfig = new System.Globalization.CultureInfo("es-ES");
                var localDecimalSeparator = globalConfig.NumberFormat.NumberDecimalSeparator;
                var localGroupSeparator = globalConfig.NumberFormat.NumberGroupSeparator;
                // The separators come from the es-ES culture (decimal "," and group "."). A third
                // decimal fails the match: "12,505" is rejected while "12,50" is accepted.
                var regexDotOrComma = new Regex(@"^\(?\s*\(?(((\d{1,3}((\" + localGroupSeparator + @"\d{3})*|\d*))?(\" + localDecimalSeparator + @"\d{1,2})?)|((\d{1,3}((\" + localGroupSeparator + @"\d{3})*|\d*))(\" + localDecimalSeparator + @"\d{0,2})?))\)?$");
                var matchDotOrComma = regexDotOrComma.Match(importeSinPoints);
                // AllowDecimalPoint alone permits no sign and no group separators, so "-5" fails
                // to parse. Both the pattern and the parse must succeed before the value is
                // checked.
                bool isNumeric = double.TryParse(importeSinPoints, System.Globalization.NumberStyles.AllowDecimalPoint, System.Globalization.CultureInfo.CreateSpecificCulture("es-ES"), out double num);
                if (matchDotOrComma.Success && isNumeric)
                {
                    if (num <= 0)
                    {
                        ImporteError = "Importe no válido";
                    }
                    else
                    {
                        ImporteError = string.Empty;
                        return true;
                    }
                }
                else
                {
                    ImporteError = "Importe no válido";
                }
            }

            return false;
        }

        /// <summary>
        /// Accordion rule: setting any of these four to true sets the other three to false. A false
        /// value does not cascade, which is why the nested setters stop after one level.
        /// </summary>
        public bool CuentasPlanPensionesExpanded
        {
            get => _CuentasPlanPensionesExpanded;
            set
            {
                SetProperty(ref _CuentasPlanPensionesExpanded, value);

                if (value)
                {
                    PlanPensionesOrigenExpanded = PlanPensionesDestinoExpanded = ImporteExpanded = false;
                }
            }
        }

        public bool PlanPensionesOrigenExpanded
        {
            get => _PlanPensionesOrigenExpanded;
            set
            {
                SetProperty(ref _PlanPensionesOrigenExpanded, value);

                if (value)
                {
                    CuentasPlanPensionesExpanded = PlanPensionesDestinoExpanded = ImporteExpanded = false;
                }
            }
        }

        public bool PlanPensionesDestinoExpanded
        {
            get => _PlanPensionesDestinoExpanded;
            set
            {
                SetProperty(ref _PlanPensionesDestinoExpanded, value);

                if (value)
                {
                    CuentasPlanPensionesExpanded = PlanPensionesOrigenExpanded = ImporteExpanded = false;
                }
            }
        }

        public bool ImporteExpanded
        {
            get => _ImporteExpanded;
            set
            {
                SetProperty(ref _ImporteExpanded, value);

                if (value)
                {
                    CuentasPlanPensionesExpanded = PlanPensionesOrigenExpanded = PlanPensionesDestinoExpanded = false;
                }
            }
        }

        public bool CuentasPlanPensionesEnabled
        {
            get => _CuentasPlanPensionesEnabled;
            set
            {
                SetProperty(ref _CuentasPlanPensionesEnabled, value);
            }
        }

        /// <summary>
        /// The Enabled flags are independent of one another. The Execute and reset methods switch
        /// them on one step at a time and off again when an earlier step changes.
        /// </summary>
        public bool PlanPensionesOrigenEnabled
        {
            get => _PlanPensionesOrigenEnabled;
            set
            {
                SetProperty(ref _PlanPensionesOrigenEnabled, value);
            }
        }

        public bool PlanPensionesDestinoEnabled
        {
            get => _PlanPensionesDestinoEnabled;
            set
            {
                SetProperty(ref _PlanPensionesDestinoEnabled, value);
            }
        }

        public bool ImporteEnabled
        {
            get => _ImporteEnabled;
            set
            {
                SetProperty(ref _ImporteEnabled, value);
            }
        }

        public IMvxAsyncCommand ContinuarCommand
        {
            get
            {
                return _continuarCommand
                    ?? (_continuarCommand = new MvxAsyncCommand(
                        async () => await ExecuteContinuarCommand(),
                        () => CanExecuteContinuarCommand()));
            }
        }

        /// <summary>
        /// Packs the wizard state into the transfer data and opens the detail screen with the same
        /// _flat. The PPA tab maps to the Ppa origin type. Total mode sends Importe "0" with the
        /// Total transfer type, and partial mode sends the typed text unchanged, because
        /// ValidarImporte's dot-to-comma conversion is local to that method.
        /// </summary>
        private async Task ExecuteContinuarCommand()
        {

            try
            {
                TraspasoExternoPensionesItemViewModel inputParameter = new TraspasoExternoPensionesItemViewModel()
                {
                    CuentasPlanPensionesSeleccionada = this.CuentasPlanPensionesSeleccionada,
                    TipoPlanOrigen = TabPPASeleccionado ? TipoPlanOrigenEnum.Ppa : TipoPlanOrigenEnum.PlanPensiones,
                    PlanPensionesOrigen = this.PlanPensionesOrigenSeleccionado,
                    PlanPensionesDestino = this.PlanPensionesDestinoSeleccionado,
                    Importe = (!TotalSeleccionado) ? Importe : "0",
                    TipoTraspaso = TotalSeleccionado ? TipoTraspasoPlanesEnum.Total : TipoTraspasoPlanesEnum.Parcial,
                    PolizaPPA = NumeroPoliza,
                    ContratoPlan = NumeroContrato
                };

                PlanesPensionesTraspasoExternoDetalleViewModelArgs input = new PlanesPensionesTraspasoExternoDetalleViewModelArgs
                {
                    DatosTraspasoExterno = inputParameter,
                    Flat = _flat
                };

                await _navigationService.Navigate<PlanesPensionesTraspasoExternoDetalleViewModel, PlanesPensionesTraspasoExternoDetalleViewModelArgs>(input);

            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Continue needs an account, an origin and a destination. It also needs either the
        /// full-balance tab or a non-empty Importe that passed validation. ImporteError is not consulted here.
        /// </summary>
        private bool CanExecuteContinuarCommand()
        {
            // Validator
            return
                CuentasPlanPensionesSeleccionada != null &&
                PlanPensionesOrigenSeleccionado != null &&
                PlanPensionesDestinoSeleccionado != null &&
                (TotalSeleccionado || (!TotalSeleccionado && !string.IsNullOrEmpty(Importe) && !string.IsNullOrEmpty(ImporteStr)));
        }

        /// <summary>
        /// Returns no data layer. This view model reports its analytics through the TrackState
        /// calls below.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }

        /// <summary>
        /// Step 1 carries the "iniciado" status. Transaction id and origin are read from _flat,
        /// which Initialize has already assigned.
        /// </summary>
        private void RegistrarCuentaFlat()
        {
            // 1 Selección cuenta				
            var trackingInfo = new DataLayerBuilder()
               .WithSubsections("planes de pensiones", "traspaso externo de planes", "1 seleccion cuenta", "", "", "")
               .WithProductType("planes de pensiones")
               .WithProcessStep("1")
               .WithProcessType("contratacion")
               .WithProcessStatus("iniciado")
               .WithProcessName("traspaso externo de planes")
               .WithTransactionID(_flat?.TransactionId)
               .WithProductCode("")
               .WithProcessOrigin(_flat?.ProcessOrigin)
               .WithProductName("traspaso externo de planes")
               .WithEvent(1, _flat?.TransactionId)
               .Build();

            TrackState(trackingInfo);
        }

        /// <summary>
        /// Fired each time a different account becomes selected, including automatic selection
        /// during loading, so step 2 can be recorded more than once.
        /// </summary>
        private void RegistrarSeleccionPlanOrigenFlat()
        {
            // 2 Selección plan origen
            var trackingInfo = new DataLayerBuilder()
               .WithSubsections("planes de pensiones", "traspaso externo de planes", "2 seleccion plan origen", "", "", "")
               .WithProductType("planes de pensiones")
               .WithProcessStep("2")
               .WithProcessType("contratacion")
               .WithProcessStatus("en curso")
               .WithProcessName("traspaso externo de planes")
               .WithTransactionID(_flat?.TransactionId)
               .WithProductCode("")
               .WithProcessOrigin(_flat?.ProcessOrigin)
               .WithProductName("traspaso externo de planes")
               .WithEvent(2, _flat?.TransactionId)
               .Build();

            TrackState(trackingInfo);
        }

        /// <summary>
        /// ProcessTerm is written on _flat from the active tab before the state is built. The
        /// step-4 state and the later step-6 state therefore both carry "PPA" or "Plan de
        /// pensiones". _flat is used without a null check because Initialize always assigns it.
        /// </summary>
        private void RegistrarSeleccionPlanDestinoFlat()
        {
            _flat.ProcessTerm = TabPPASeleccionado ? "PPA" : "Plan de pensiones";
            
            // 4 Selección plan destino
            var trackingInfo = new DataLayerBuilder()
               .WithSubsections("planes de pensiones", "traspaso externo de planes", "4 seleccion plan destino", "", "", "")
               .WithProductType("planes de pensiones")
               .WithProcessStep("4")
               .WithProcessType("contratacion")
               .WithProcessStatus("en curso")
               .WithProcessName("traspaso externo de planes")
               .WithTransactionID(_flat?.TransactionId)
               .WithProductCode("")
               .WithProcessOrigin(_flat?.ProcessOrigin)
               .WithProcessTerm(_flat?.ProcessTerm)
               .WithProductName("traspaso externo de planes")
               .WithEvent(4, _flat?.TransactionId)
               .Build();

            TrackState(trackingInfo);
        }

        /// <summary>
        /// Reuses the ProcessTerm stored at step 4, so it reflects the tab that was active when the
        /// origin was confirmed.
        /// </summary>
        private void RegistrarTipoAportacionFlat()
        {
            // 6 Selección plan destino importe
            var trackingInfo = new DataLayerBuilder()
               .WithSubsections("planes de pensiones", "traspaso externo de planes", "6 seleccion plan destino importe", "", "", "")
               .WithProductType("planes de pensiones")
               .WithProcessStep("6")
               .WithProcessType("contratacion")
               .WithProcessStatus("en curso")
               .WithProcessName("traspaso externo de planes")
               .WithTransactionID(_flat?.TransactionId)
               .WithProductCode("")
               .WithProcessOrigin(_flat?.ProcessOrigin)
               .WithProcessTerm(_flat?.ProcessTerm)
               .WithProductName("traspaso externo de planes")
               .WithEvent(6, _flat?.TransactionId)
               .Build();

            TrackState(trackingInfo);
        }
    }
}
