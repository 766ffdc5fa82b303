/*
 * Runs a step-by-step screen for setting up a periodic contribution to a pension plan, with four
 * collapsible sections: account, plan, contribution type, and periodicity with amounts. Initialize
 * builds the periodicity and contribution-type lists, then loads the accounts and may pick choices
 * ahead of time from the input parameters or from single-item lists. Each selection command clears
 * everything after it through a chain of Reset methods, and each Siguiente command enables and
 * opens the next section. Property setters re-raise ContinuarCommand's can-execute check, and
 * Continuar sends a simulation request and moves to the detail or the error screen. _flat carries
 * tracking properties through every step and on to the next screen.
 */
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Logging;
using MvvmCross.ViewModels;
using System.Globalization;
using System.Text.RegularExpressions;
using TorteZa.Core.Helpers;
using System.Collections.Generic;
using TorteZa.Core.JaltatixManagers;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes;
using TorteZa.Core.Services;
using TorteZa.Core.Models;
using TorteZa.Core.Services.AdobeAnalyticsService;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Holds the state of every section in its fields, and the Expanded setters keep at most one
    /// section open at a time.
    /// </summary>
    public class AportacionPeriodicaPensionesViewModel : BaseReturnableWizardViewModel<AportacionPeriodicaPensionesViewModelArgs>
    {      
        /// <summary>
        /// Maps every TipoPeriodicidadPlanesEnum value, Prima included, to its name; it is only
        /// read while building the bound Periodicidades list.
        /// </summary>
        private IDictionary<int, string> _periodicidades;
        /// <summary>
        /// Tracking properties, taken from the input parameter or created in Initialize, then
        /// filled in by the step-tracking methods and ExecuteContinuarCommand and passed to the
        /// detail screen.
        /// </summary>
        private PropiedadesFlat _flat;
        private List<CuentasPlanPensionesItemViewModel> _cuentasPlanPensiones;
        private CuentasPlanPensionesItemViewModel _cuentasPlanPensionesSeleccionada;
        private IMvxAsyncCommand<CuentasPlanPensionesItemViewModel> _seleccionarCuentaPlanPensionesCommand;
        private IMvxAsyncCommand _siguienteCuentasPlanPensionesCommand;
        private List<PlanPensionesItemViewModel> _planesPensiones;
        private PlanPensionesItemViewModel _planPensionesSeleccionado;
        private IMvxAsyncCommand<PlanPensionesItemViewModel> _seleccionarPlanPensionesCommand;
        private IMvxAsyncCommand _siguientePlanPensionesCommand;
        private IList<AportacionPeriodicaPlanesPensionesAportacionesViewModel> _tiposAportacion;
        private AportacionPeriodicaPlanesPensionesAportacionesViewModel _tipoAportacionSeleccionada;
        private bool _TipoAportacionPorcentualSeleccionado;
        private bool _TipoAportacionFijoSeleccionado;
        private bool _TipoAportacionConstanteSeleccionado;
        private IMvxAsyncCommand<AportacionPeriodicaPlanesPensionesAportacionesViewModel> _seleccionarAportacionCommand;
        private IMvxAsyncCommand _siguienteTipoAportacionCommand;
        /// <summary>
        /// Bound periodicity choices without Prima; on Android its first entry is the -1
        /// placeholder.
        /// </summary>
        private Dictionary<int, string> _Periodicidades;
        private IMvxAsyncCommand<KeyValuePair<int, string>> _seleccionarPeriodicidadCommand;
        /// <summary>
        /// Null until a choice is made on other platforms; on Android it holds the -1 placeholder
        /// entry, which every check treats as no choice.
        /// </summary>
        private KeyValuePair<int, string>? _PeriodicidadSeleccionada;
        private string _Importe;
        private string _ImporteIncremental;
        private string _ImporteAyuda;
        private AmountViewModel _ImporteValidado;
        private string _cabeceraPeriodicidad;        
        private bool _CuentasPlanPensionesExpanded;
        private bool _planesPensionesExpanded;
        private bool _tipoAportacionExpanded;
        private bool _periodicidadExpanded;
        private bool _planesPensionesEnabled;
        private bool _tipoAportacionEnabled;
        private bool _periodicidadEnabled;
        private IMvxAsyncCommand _continuarCommand;
        /// <summary>
        /// Starts as empty, but ResetImportesYPeriodicidad sets it to null, so checks on it use
        /// string.IsNullOrEmpty.
        /// </summary>
        private string _porcentajeSobreCuota=string.Empty;
        protected override bool IsNonReturnableCheckpoint => false;

        public override bool UsarAspaParaCancelar => true;

        /// <summary>
        /// The lists are built before LoadCuentas because an automatic selection there runs the
        /// Reset chain, and that chain reads TiposAportacion and, on Android,
        /// Periodicidades.ElementAt(0), which would throw on a null list.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                // Without a Flat from the caller, a new one records the menu as the origin of the
                // process.
                _flat = InputParameter?.Flat is not null ? InputParameter.Flat : new PropiedadesFlat
                {
                    ProcessOrigin= "menu operativas"
                };
                GenerarListadoPeriodicidad();
                GenerarListadoAportaciones();
                await LoadCuentas();
                // LoadCuentas catches its own errors, so a failed load leaves the list null and
                // also reaches this check: the user is told there are no pension accounts and the
                // screen closes.
                if (CuentasPlanPensiones == null || !CuentasPlanPensiones.Any())
                {
                    await _navigationService.ShowAlertDialogAsync("No dispone de cuentas de pensiones para esta operación", "", "Ok");
                    await _navigationService.Close(this);
                    return;
                }                                    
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

        /// <summary>
        /// Loads the accounts and picks the preselection: account and plan from the input
        /// parameters, account only, the single account when there is just one, or else opens the
        /// account list so the user chooses.
        /// </summary>
        private async Task LoadCuentas()
        {
            try
            {
                var posicionGlobalmanager = Mvx.IoCProvider.Resolve<IPosicionGlobalManager>();
                // Asks only for products of the pension plan type; an exception anywhere in this
                // block goes to the catch below.
                var posicionGlobal = await posicionGlobalmanager.ObtenerProductosPorTipo("Inversion_PLANES_PENSION");
                CuentasPlanPensiones = MappintCuentasPlanPensiones(posicionGlobal.Inversion.PlanesPension.ToList());

                if (CuentasPlanPensiones != null && CuentasPlanPensiones.Any())
                {

                    if (!string.IsNullOrEmpty(InputParameter?.CuentaSeleccionada) &&
                            !string.IsNullOrEmpty(InputParameter?.PlanPensionesSeleccionado))
                    {

                        // Matches on account number; FirstOrDefault takes the first match if
                        // numbers repeat, and a number not in the list skips preselection.
                        var cuentaSeleccionada = CuentasPlanPensiones?
                                                .Where(c => c.Numero == InputParameter.CuentaSeleccionada)?
                                                .FirstOrDefault();

                        if (cuentaSeleccionada is not null)
                        {
                            await AutoSeleccionarCuentaPlanes(cuentaSeleccionada);

                            // PlanesPensiones was just filled by the account selection; it stays
                            // null if the account was found not operable, so no plan is matched.
                            var planSeleccionado = PlanesPensiones?
                                .Where(c => c.CodigoPlan == InputParameter.PlanPensionesSeleccionado)?
                                .FirstOrDefault();

                            // When the account has exactly one eligible plan, LoadPlanesPensiones
                            // has already selected it; running the command again with the same
                            // instance does nothing because of its equality check, and Siguiente
                            // just opens the type section again.
                            if (planSeleccionado is not null)
                            {
                                // The plan is selected before Siguiente runs, because Siguiente's
                                // condition is that a plan is selected.
                                await SeleccionarPlanPensionesCommand.ExecuteAsync(planSeleccionado);
                                await SiguientePlanPensionesCommand.ExecuteAsync();
                            }
                        }
                    }
                    else if (!string.IsNullOrEmpty(InputParameter?.CuentaSeleccionada))
                    {
                            var cuentaSeleccionada = CuentasPlanPensiones?
                                                .Where(c => c.Numero == InputParameter.CuentaSeleccionada)?
                                                .FirstOrDefault();

                        if (cuentaSeleccionada is not null)
                        {
                            await AutoSeleccionarCuentaPlanes(cuentaSeleccionada);
                        }
                    }
                    else if (CuentasPlanPensiones.Count == 1)
                    {
                        await AutoSeleccionarCuentaPlanes(CuentasPlanPensiones[0]);
                    }
                    else
                    {
                        CuentasPlanPensionesExpanded = true;
                    }
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        /// <summary>
        /// Selects the account, which loads its plans, and then advances. If the plan load cleared
        /// the account as not operable, Siguiente's condition of a selected account no longer
        /// holds.
        /// </summary>
        private async Task AutoSeleccionarCuentaPlanes(CuentasPlanPensionesItemViewModel cuenta)
        {
            await SeleccionarCuentaPlanPensionesCommand.ExecuteAsync(cuenta);
            await SiguienteCuentasPlanPensionesCommand.ExecuteAsync();
        }

        /// <summary>
        /// Converts the position entries into item view models with the balance in euros; a null or
        /// empty input gives an empty list, never null.
        /// </summary>
        private List<CuentasPlanPensionesItemViewModel> MappintCuentasPlanPensiones(List<PosicionGlobalCuentaPerfiladaDto> cuentasPlanPensiones)
        {
            var result = new List<CuentasPlanPensionesItemViewModel>();

            if (cuentasPlanPensiones is not null && cuentasPlanPensiones.Any())
            {
                foreach (var cuenta in cuentasPlanPensiones)
                {
                    var cuentasPlanPensionesItem = new CuentasPlanPensionesItemViewModel()
                    {
                        Nombre = cuenta.NombreProducto,
                        Alias = cuenta.Alias,
                        Numero = cuenta.Numero,
                        Saldo = new AmountViewModel(Convert.ToDouble(cuenta.Saldo), "€"),
                    };

                    result.Add(cuentasPlanPensionesItem);
                }
            }

            return result;
        }

        /// <summary>
        /// Fetches the account's plans. If any of them blocks the account, it alerts and clears the
        /// selected account without touching PlanesPensiones; otherwise it shows the eligible plans
        /// and selects one automatically when only one is left.
        /// </summary>
        private async Task LoadPlanesPensiones(string cuentaSeleccionada)
        {
            var manager = Mvx.IoCProvider.Resolve<IPlanesPensionesManager>();
            var situacionCuentaPlanesResponse = await manager.GetSituacionCuentaPlanes(cuentaSeleccionada, true);

            // A single plan whose code has this prefix makes the whole account not operable,
            // whatever the other plans are.
            if (situacionCuentaPlanesResponse.SituacionCuenta.DatosPlanes.Any(p => p.Plan.StartsWith("0360003338")))
            {
                await _navigationService.ShowAlertDialogAsync("Esta cuenta de planes no es operable", "Lo sentimos", null);
                CuentasPlanPensionesSeleccionada = null;
                return;
            }

            // Only plans without a periodic contribution survive the mapping, so an account whose
            // plans all have one shows an empty list and the NoDataStr text.
            PlanesPensiones = MappingPlanPensiones(situacionCuentaPlanesResponse.SituacionCuenta.DatosPlanes.ToList());

            //Si solo se puede hacer aportación periódica para un plan ya lo dejo seleccionado
            if (PlanesPensiones != null && PlanesPensiones.Any() && PlanesPensiones.Count == 1)
            {
                // Same select-then-advance order as with a preselected plan, so Siguiente finds a
                // plan selected.
                await SeleccionarPlanPensionesCommand.ExecuteAsync(PlanesPensiones[0]);
                await SiguientePlanPensionesCommand.ExecuteAsync();
            }
        }

        private List<PlanPensionesItemViewModel> MappingPlanPensiones(List<DatosPlanesDto> planesPensiones)
        {
            var result = new List<PlanPensionesItemViewModel>();
            if (planesPensiones != null && planesPensiones.Any())
            {
                foreach (var plan in planesPensiones)
                {
                    // Plans that already have a periodic contribution are left out because they
                    // cannot take another one here.
                    if (!plan.TieneAportacionPeriodica)
                    {
                        var planPension = new PlanPensionesItemViewModel()
                        {
                            CodigoPlan = plan.Plan,
                            Nombre = plan.NombrePlan,
                            Importe = new AmountViewModel(Convert.ToDouble(plan.Saldo), "€"),
                        };

                        result.Add(planPension);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Builds the bound periodicity list from the enum, keyed by its int value and labelled
        /// with its name; those names are later compared to literal strings for minimum amounts and
        /// help text. Android gets a -1 placeholder entry first, which ResetImportesYPeriodicidad
        /// selects by position.
        /// </summary>
        private void GenerarListadoPeriodicidad()
        {
            var list = new Dictionary<int, string>();

            if (App.IsAndroid())
            {
                list.Add(-1, GetLocalizedText("PeriodicidadHint"));
            }
            _periodicidades = Enum.GetValues(typeof(TipoPeriodicidadPlanesEnum))
                                        .Cast<TipoPeriodicidadPlanesEnum>()
                                        .ToDictionary(t => (int)t, t => t.ToString());

            foreach (var item in _periodicidades)
            {
                // Prima is never offered as a periodicity.
                if (item.Key != (int)TipoPeriodicidadPlanesEnum.Prima)
                {
                    list.Add(item.Key, item.Value);
                }
            }

            Periodicidades = list;
        }

        /// <summary>
        /// Creates the three contribution types, each with a localized name, an icon id and its
        /// TipoAumentoCuotaPlanesEnum value, which the selection and Continuar logic switch on.
        /// </summary>
        private void GenerarListadoAportaciones()
        {
            TiposAportacion = new List<AportacionPeriodicaPlanesPensionesAportacionesViewModel>()
            {                
                new AportacionPeriodicaPlanesPensionesAportacionesViewModel()
                {
                    Nombre = GetLocalizedText("PeriodicaPorcentual"),
                    Icono = "laf_icon_aportacion_periodica_porcentual",
                    TipoAportacion = TipoAumentoCuotaPlanesEnum.Porcentual,
                },
                new AportacionPeriodicaPlanesPensionesAportacionesViewModel()
                {
                    Nombre = GetLocalizedText("PeriodicaFijo"),
                    Icono = "laf_icon_aportacion_periodica_fijo",
                    TipoAportacion = TipoAumentoCuotaPlanesEnum.Fijo,
                },
                new AportacionPeriodicaPlanesPensionesAportacionesViewModel()
                {
                    Nombre = GetLocalizedText("PeriodicaConstante"),
                    Icono = "laf_icon_aportacion_periodica_constante",
                    TipoAportacion = TipoAumentoCuotaPlanesEnum.Constante,
                }
            };
        }

        #region BindedProperties

        public List<CuentasPlanPensionesItemViewModel> CuentasPlanPensiones
        {
            get => _cuentasPlanPensiones;
            set
            {
                SetProperty(ref _cuentasPlanPensiones, value);
            }
        }
        /// <summary>
        /// Setting the account re-raises the can-execute checks of the account's Siguiente and of
        /// Continuar, so the buttons follow the selection.
        /// </summary>
        public CuentasPlanPensionesItemViewModel CuentasPlanPensionesSeleccionada
        {
            get => _cuentasPlanPensionesSeleccionada;
            set
            {
                SetProperty(ref _cuentasPlanPensionesSeleccionada, value);
                SiguienteCuentasPlanPensionesCommand.RaiseCanExecuteChanged();
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }
        /// <summary>
        /// Created lazily on first access; it can always run, and the execute method ignores a tap
        /// on the account that is already selected.
        /// </summary>
        public IMvxAsyncCommand<CuentasPlanPensionesItemViewModel> SeleccionarCuentaPlanPensionesCommand =>
            _seleccionarCuentaPlanPensionesCommand ?? (_seleccionarCuentaPlanPensionesCommand = new MvxAsyncCommand<CuentasPlanPensionesItemViewModel>(async (cuenta) => await ExecuteSeleccionarCuentaPlanPensionesCommand(cuenta), (cuenta) => CanExecuteSeleccionarCuentaPlanPensionesCommand()));
        /// <summary>
        /// Marks the chosen account, clears the plan and everything after it, loads the account's
        /// plans and sends the step-one tracking. The reference comparison makes a repeated tap on
        /// the same account a no-op, so the sections after it are not reset.
        /// </summary>
        private async Task ExecuteSeleccionarCuentaPlanPensionesCommand(CuentasPlanPensionesItemViewModel cuenta)
        {
            try
            {
                if (CuentasPlanPensionesSeleccionada != cuenta)
                {
                    IsBusy = true;
                    //Seleccionamos la cuenta y deseleccionamos el resto
                    foreach (var cuentaPlanPension in CuentasPlanPensiones)
                    {
                        // Compared by account number, so any list entry that shares the number is
                        // flagged as well.
                        if (cuentaPlanPension.Numero == cuenta.Numero)
                        {
                            cuentaPlanPension.Seleccionada = true;
                        }
                        else
                        {
                            cuentaPlanPension.Seleccionada = false;
                        }
                    }
                    // Flags the passed instance even when it is not one of the list entries.
                    cuenta.Seleccionada = true;

                    // The plan is cleared before the account is set, so the account setter's
                    // refresh of Continuar sees no plan.
                    PlanPensionesSeleccionado = null;
                    CuentasPlanPensionesSeleccionada = cuenta;
                    // The resets run first, so the plan load can still show the non-operable alert
                    // and clear this account again, or preselect a single eligible plan.
                    ResetPlanesTiposImportesYPeriodicidad();
                    await LoadPlanesPensiones(cuenta.Numero);
                    // The account can be null here after a not-operable alert; the tracking reads
                    // it with null-conditional access.
                    SeleccionarCuentaPlanesPensionesAdobe();
                }
            }
            catch (Exception ex)
            {
                // Errors here pass navigateBack false, unlike Initialize, which uses
                // HandleTalvotixError's default.
                await HandleTalvotixError(ex, navigateBack: false);
            }
            finally
            {
                IsBusy = false;
            }
        }
        private bool CanExecuteSeleccionarCuentaPlanPensionesCommand()
        {
            return true;
        }
        /// <summary>
        /// First link of the reset chain (plan, then contribution type, then amounts and
        /// periodicity): each level clears itself and calls the next, so a change early in the flow
        /// never leaves stale choices later on.
        /// </summary>
        private void ResetPlanesTiposImportesYPeriodicidad()
        {
            PlanPensionesSeleccionado = null;
            PlanesPensionesEnabled = false;
            ResetTiposImportesYPeriodicidad();
        }
        public IMvxAsyncCommand SiguienteCuentasPlanPensionesCommand =>
            _siguienteCuentasPlanPensionesCommand ?? (_siguienteCuentasPlanPensionesCommand = new MvxAsyncCommand(async () => await ExecuteSiguienteCuentasPlanPensionesCommand(), () => CanExecuteSiguienteCuentasPlanPensionesCommand()));
        /// <summary>
        /// Enables and opens the plan section; the Expanded setter closes the other sections.
        /// </summary>
        private async Task ExecuteSiguienteCuentasPlanPensionesCommand()
        {
            try
            {
              
                // The chained assignment runs right to left: PlanesPensionesExpanded gets true
                // first, then PlanesPensionesEnabled.
                PlanesPensionesEnabled = PlanesPensionesExpanded = true;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, navigateBack: false);
            }
        }
        private bool CanExecuteSiguienteCuentasPlanPensionesCommand()
        {
            return CuentasPlanPensionesSeleccionada != null;
        }
        /// <summary>
        /// The setter is private; every change refreshes the no-data text shown for an empty plan
        /// list.
        /// </summary>
        public List<PlanPensionesItemViewModel> PlanesPensiones
        {
            get => _planesPensiones;
            private set
            {
                SetProperty(ref _planesPensiones, value);
                OnPlanesPensionesChanged();
            }
        }
        private void OnPlanesPensionesChanged()
        {
            if (PlanesPensiones == null || !PlanesPensiones.Any())
            {
                NoDataStr = GetLocalizedText("NoDataStr");
            }
            else
            {
                NoDataStr = string.Empty;

            }
        }
        /// <summary>
        /// Private setter; a change re-raises the can-execute checks of the plan's Siguiente and of
        /// Continuar.
        /// </summary>
        public PlanPensionesItemViewModel PlanPensionesSeleccionado
        {
            get => _planPensionesSeleccionado;
            private set
            {
                SetProperty(ref _planPensionesSeleccionado, value);
                SiguientePlanPensionesCommand.RaiseCanExecuteChanged();
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }
        public IMvxAsyncCommand<PlanPensionesItemViewModel> SeleccionarPlanPensionesCommand =>
            _seleccionarPlanPensionesCommand ?? (_seleccionarPlanPensionesCommand = new MvxAsyncCommand<PlanPensionesItemViewModel>(async (plan) => await ExecuteSeleccionarPlanPensionesCommand(plan), (plan) => CanExecuteSeleccionarPlanPensionesCommand()));
        /// <summary>
        /// Marks the chosen plan by code, then clears the contribution type and the amounts and
        /// sends the step-two tracking; it does not open the next section, which the plan's
        /// Siguiente does. Tapping the plan that is already selected is a no-op.
        /// </summary>
        private async Task ExecuteSeleccionarPlanPensionesCommand(PlanPensionesItemViewModel plan)
        {
            try
            {
                if (PlanPensionesSeleccionado != plan)
                {
                    //Seleccionamos el plan y deseleccionamos el resto
                    foreach (var planPension in PlanesPensiones)
                    {
                        if (planPension.CodigoPlan == plan.CodigoPlan)
                        {
                            planPension.Seleccionado = true;
                        }
                        else
                        {
                            planPension.Seleccionado = false;
                        }
                    }
                    plan.Seleccionado = true;
                    // The plan must be set before the tracking call, which copies its code and
                    // name into _flat.
                    PlanPensionesSeleccionado = plan;
                    ResetTiposImportesYPeriodicidad();
                    SeleccionarPlanPensionesAdobe();
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, navigateBack: false);
            }
        }
        private bool CanExecuteSeleccionarPlanPensionesCommand()
        {
            return true;
        }
        /// <summary>
        /// Unflags every contribution type, clears the type choice and disables its section, then
        /// clears the amounts and periodicity. The null check covers TiposAportacion not being
        /// built yet.
        /// </summary>
        private void ResetTiposImportesYPeriodicidad()
        {
            if (TiposAportacion != null)
            {
                foreach (var tipoAportacion in TiposAportacion)
                {
                    tipoAportacion.Seleccionada = false;
                }
            }
            TipoAportacionSeleccionada = null;
            TipoAportacionEnabled = false;
            ResetImportesYPeriodicidad();
        }
        public IMvxAsyncCommand SiguientePlanPensionesCommand =>
            _siguientePlanPensionesCommand ?? (_siguientePlanPensionesCommand = new MvxAsyncCommand(async () => await ExecuteSiguientePlanPensionesCommand(), () => CanExecuteSiguientePlanPensionesCommand()));
        /// <summary>
        /// Enables and opens the contribution-type section, closing the others.
        /// </summary>
        private async Task ExecuteSiguientePlanPensionesCommand()
        {
            try
            {                
                TipoAportacionEnabled = TipoAportacionExpanded = true;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, navigateBack: false);
            }
        }
        private bool CanExecuteSiguientePlanPensionesCommand()
        {
            return PlanPensionesSeleccionado != null;
        }
        public IList<AportacionPeriodicaPlanesPensionesAportacionesViewModel> TiposAportacion
        {
            get => _tiposAportacion;
            set
            {
                SetProperty(ref _tiposAportacion, value);
            }
        }
        /// <summary>
        /// Its setter re-raises the can-execute checks of the type's Siguiente and of Continuar.
        /// </summary>
        public AportacionPeriodicaPlanesPensionesAportacionesViewModel TipoAportacionSeleccionada
        {
            get => _tipoAportacionSeleccionada;
            set
            {
                SetProperty(ref _tipoAportacionSeleccionada, value);
                SiguienteTipoAportacionCommand.RaiseCanExecuteChanged();
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }
        /// <summary>
        /// Choosing the percentage type fills ImporteIncremental with "0,00", so Continuar can
        /// still parse it even though this type asks for a percentage instead.
        /// </summary>
        public bool TipoAportacionPorcentualSeleccionado
        {
            get => _TipoAportacionPorcentualSeleccionado;
            set
            {
                SetProperty(ref _TipoAportacionPorcentualSeleccionado, value);
                if (value)
                {
                    ImporteIncremental = "0,00";
                }
            }
        }
        /// <summary>
        /// Unlike the other two flags, the fixed type leaves ImporteIncremental empty, so the user
        /// must enter the yearly increment before Continuar can run.
        /// </summary>
        public bool TipoAportacionFijoSeleccionado
        {
            get => _TipoAportacionFijoSeleccionado;
            set
            {
                SetProperty(ref _TipoAportacionFijoSeleccionado, value);
            }
        }
        /// <summary>
        /// The constant type has no increment; the "0,00" it sets meets Continuar's need for a
        /// non-empty ImporteIncremental.
        /// </summary>
        public bool TipoAportacionConstanteSeleccionado
        {
            get => _TipoAportacionConstanteSeleccionado;
            set
            {
                SetProperty(ref _TipoAportacionConstanteSeleccionado, value);
                if (value)
                {
                    ImporteIncremental = "0,00";
                }
            }
        }
        public IMvxAsyncCommand<AportacionPeriodicaPlanesPensionesAportacionesViewModel> SeleccionarAportacionCommand =>
            _seleccionarAportacionCommand ?? (_seleccionarAportacionCommand = new MvxAsyncCommand<AportacionPeriodicaPlanesPensionesAportacionesViewModel>(async (tipoAportacion) => await ExecuteSeleccionarAportacionCommand(tipoAportacion), (tipoAportacion) => CanExecuteSeleccionarAportacionCommand(tipoAportacion)));
        /// <summary>
        /// Flags only the type with the same enum value, then clears amounts and periodicity before
        /// setting the three type flags. This order matters: the reset sets ImporteIncremental to
        /// null, and the percentage and constant setters then put back "0,00"; in the other order
        /// that value would be wiped. All three flags are set on each change, so exactly one is
        /// true afterward.
        /// </summary>
        private async Task ExecuteSeleccionarAportacionCommand(AportacionPeriodicaPlanesPensionesAportacionesViewModel tipoAportacion)
        {
            try
            {
                if (TipoAportacionSeleccionada != tipoAportacion)
                {
                    //Seleccionamos el tipo de aportacion y deseleccionamos el resto
                    foreach (var tipoAportacionViewModel in TiposAportacion)
                    {
                        tipoAportacionViewModel.Seleccionada = tipoAportacionViewModel.TipoAportacion == tipoAportacion.TipoAportacion;
                    }
                    tipoAportacion.Seleccionada = true;
                    TipoAportacionSeleccionada = tipoAportacion;
                    ResetImportesYPeriodicidad();
                    TipoAportacionFijoSeleccionado = tipoAportacion.TipoAportacion == TipoAumentoCuotaPlanesEnum.Fijo;
                    TipoAportacionConstanteSeleccionado = tipoAportacion.TipoAportacion == TipoAumentoCuotaPlanesEnum.Constante;
                    TipoAportacionPorcentualSeleccionado = tipoAportacion.TipoAportacion == TipoAumentoCuotaPlanesEnum.Porcentual;
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, navigateBack: false);
            }
        }
        /// <summary>
        /// A null argument keeps the command from running.
        /// </summary>
        private bool CanExecuteSeleccionarAportacionCommand(AportacionPeriodicaPlanesPensionesAportacionesViewModel tipoAportacion)
        {
            return tipoAportacion != null;
        }
        /// <summary>
        /// Clears amounts and periodicity. The chained assignment runs right to left: ImporteAyuda,
        /// then Importe (whose setter sets ImporteValidado to null because an empty amount fails
        /// validation), then ImporteIncremental and PorcentajeSobreCuota.
        /// </summary>
        private void ResetImportesYPeriodicidad()
        {
            /*Resteamos Periodicidad*/
            PeriodicidadEnabled = false;
            CabeceraPeriodicidad = null;
            PorcentajeSobreCuota = ImporteIncremental = Importe = ImporteAyuda = null;
            // Android goes back to the placeholder at position 0, which needs Periodicidades to be
            // already built; other platforms go back to no choice.
            PeriodicidadSeleccionada = App.IsAndroid() ? Periodicidades.ElementAt(0) : null;
        }
        public IMvxAsyncCommand SiguienteTipoAportacionCommand =>
            _siguienteTipoAportacionCommand ?? (_siguienteTipoAportacionCommand = new MvxAsyncCommand(async () => await ExecuteSiguienteTipoAportacionCommand(), () => CanExecuteSiguienteTipoAportacionCommand()));
        /// <summary>
        /// Enables and opens the periodicity section and sends the step-three tracking; the
        /// command's condition makes sure a type is selected for that call.
        /// </summary>
        private async Task ExecuteSiguienteTipoAportacionCommand()
        {
            try
            {                
                PeriodicidadEnabled = PeriodicidadExpanded = true;
                SeleccionarTipoAportacionAdobe();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, navigateBack: false);
            }
        }
        private bool CanExecuteSiguienteTipoAportacionCommand()
        {
            return TipoAportacionSeleccionada != null;
        }
        
        public Dictionary<int, string> Periodicidades
        {
            get => _Periodicidades;
            set
            {
                SetProperty(ref _Periodicidades, value);
            }
        }
        /// <summary>
        /// Created lazily; it can always run, and the execute method ignores the -1 placeholder.
        /// </summary>
        public IMvxAsyncCommand<KeyValuePair<int, string>> SeleccionarPeriodicidadCommand =>
            _seleccionarPeriodicidadCommand ?? (_seleccionarPeriodicidadCommand = new MvxAsyncCommand<KeyValuePair<int, string>>(async (seleccion) => await ExecuteSeleccionarPeriodicidadCommand(seleccion), (seleccion) => CanExecuteSeleccionarPeriodicidadCommand(seleccion)));
        /// <summary>
        /// Picking the placeholder keeps the previous choice. Otherwise it stores the periodicity,
        /// updates the minimum-amount hint and validates the current amount again, because the
        /// minimum depends on the periodicity: 50 passes for Mensual (minimum 18) but fails for
        /// Trimestral (54), which sets ImporteValidado to null.
        /// </summary>
        private async Task ExecuteSeleccionarPeriodicidadCommand(KeyValuePair<int, string> seleccion)
        {
            try
            {
                if (seleccion.Key != -1)
                {
                   PeriodicidadSeleccionada = seleccion;
                   ActualizarCampoAyudaImporte();
                   ImporteValidado = ValidarImporte(Importe, importeAportacion: true) ? new AmountViewModel(Importe.ToDouble(), "€") : null;
                }                                                    
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, navigateBack: false);
            }
        }
        private bool CanExecuteSeleccionarPeriodicidadCommand(KeyValuePair<int, string> seleccion)
        {
            return true;
        }

        /// <summary>
        /// Sets the hint from the periodicity label. The minimums match those in ValidarImporte and
        /// are 18 times the months in each period: 18, 54, 108 and 216. A label with no match keeps
        /// the previous hint.
        /// </summary>
        private void ActualizarCampoAyudaImporte()
        {
            if(PeriodicidadSeleccionada.HasValue)
            {
                if(PeriodicidadSeleccionada.Value.Value== "Mensual")
                {
                    ImporteAyuda= "Importe mínimo: 18 €";
                }
                else if(PeriodicidadSeleccionada.Value.Value == "Trimestral")
                {
                    ImporteAyuda = "Importe mínimo: 54 €";
                }
                else if (PeriodicidadSeleccionada.Value.Value == "Semestral")
                {
                    ImporteAyuda = "Importe mínimo: 108 €";
                }
                else if (PeriodicidadSeleccionada.Value.Value == "Anual")
                {
                    ImporteAyuda = "Importe mínimo: 216 €";
                }
            }
        }

        /// <summary>
        /// Re-raises Continuar's check only; ExecuteSeleccionarPeriodicidadCommand does the
        /// validation again.
        /// </summary>
        public KeyValuePair<int, string>? PeriodicidadSeleccionada
        {
            get => _PeriodicidadSeleccionada;
            set
            {
                SetProperty(ref _PeriodicidadSeleccionada, value);
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }
        /// <summary>
        /// Every edit is validated again against the current periodicity; while none is chosen
        /// (null or -1), any well-formed amount passes without a minimum.
        /// </summary>
        public string Importe
        {
            get => _Importe;
            set
            {
                SetProperty(ref _Importe, value);
                if (ValidarImporte(Importe, importeAportacion: true))
                {
                    ImporteValidado = new AmountViewModel(Importe.ToDouble(), "€");
                }
                else
                {
                    ImporteValidado = null;
                }
            }
        }
        /// <summary>
        /// Increment for the fixed type; Continuar and the header parse it after turning dots into
        /// commas.
        /// </summary>
        public string ImporteIncremental
        {
            get => _ImporteIncremental;
            set
            {
                SetProperty(ref _ImporteIncremental, value);
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }
        public string PorcentajeSobreCuota
        {
            get => _porcentajeSobreCuota;
            set
            {
                SetProperty(ref _porcentajeSobreCuota, value);
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }
        /// <summary>
        /// Builds the summary shown in the periodicity header once that section closes, from
        /// periodicity, validated amount, and either the percentage or the increment by type.
        /// Missing parts or the placeholder give a null header.
        /// </summary>
        public void ActualizarCabeceraPeriodicidad()
        {           
                    if (TipoAportacionPorcentualSeleccionado)
                    {                
                        if (PeriodicidadSeleccionada.HasValue && PeriodicidadSeleccionada.Value.Key!=-1 && ImporteValidado != null && !string.IsNullOrEmpty(PorcentajeSobreCuota))
                        {
                            // For example Mensual, a validated amount and PorcentajeSobreCuota "3"
                            // give the periodicity label, the amount and "3 %" joined by " - ".
                            CabeceraPeriodicidad = $"{PeriodicidadSeleccionada.Value.Value} - {ImporteValidado} - {PorcentajeSobreCuota} %";
                        }
                        else
                        {
                            CabeceraPeriodicidad = null;
                        }                    
                    }
                    else if (TipoAportacionConstanteSeleccionado|| TipoAportacionFijoSeleccionado)
                    {                
                        // The increment must pass the format check without a minimum, so "0,00"
                        // for the constant type is enough.
                        if (PeriodicidadSeleccionada.HasValue && PeriodicidadSeleccionada.Value.Key != -1 && ImporteValidado != null && ValidarImporte(ImporteIncremental))
                        {
                            CabeceraPeriodicidad = $"{PeriodicidadSeleccionada.Value.Value} - {ImporteValidado} - {new AmountViewModel(ImporteIncremental.Replace(".", ",").ToDouble(),"€")}";
                        }
                        else
                        {
                            CabeceraPeriodicidad = null;
                        }                   
            }            
        }
        public string ImporteAyuda
        {
            get => _ImporteAyuda;
            set
            {
                SetProperty(ref _ImporteAyuda, value);
            }
        }
        /// <summary>
        /// Checks that an amount is a number with at most two decimals, and for a contribution
        /// amount also checks the periodicity minimum. Dots become commas first, so "25.5" turns
        /// into "25,5" and parses to 25.5, while "1.000" turns into "1,000" and fails for having
        /// three decimals.
        /// </summary>
        private bool ValidarImporte(string value, bool importeAportacion = false)
        {
            if (string.IsNullOrEmpty(value))
                return false;
            value = value.Replace(".", ",");
            var ci = new CultureInfo("es-ES");
            string decimalSeparator = ci.NumberFormat.NumberDecimalSeparator;
            string thousandSeparator = ci.NumberFormat.NumberGroupSeparator;
            // The regex allows parentheses and spaces, but the parse below allows only digits and
            // a decimal point, so both have to pass and only plain decimals get through.
            Regex regex = new Regex(@"^\(?\s*\(?(((\d{1,3}((\" + thousandSeparator + @"\d{3})*|\d*))?(\" + decimalSeparator + @"\d{1,2})?)|((\d{1,3}((\" + thousandSeparator + @"\d{3})*|\d*))(\" + decimalSeparator + @"\d{0,2})?))\)?$");
            var regexMatch = regex.Match(value);
            double n;
            bool isNumeric = double.TryParse(value, System.Globalization.NumberStyles.AllowDecimalPoint, System.Globalization.CultureInfo.CreateSpecificCulture("es-ES"), out n);
            if (regexMatch.Success && isNumeric)
            {
                if (importeAportacion)
                {
                    // With a real periodicity the amount must reach its minimum: Trimestral fails
                    // at 50 and passes at 54. A periodicity name outside these four fails. With no
                    // periodicity chosen, the format alone is enough.
                    if (PeriodicidadSeleccionada is not null && PeriodicidadSeleccionada.Value.Key != -1)
                    {
                        if (PeriodicidadSeleccionada.Value.Value == TipoPeriodicidadPlanesEnum.Mensual.ToString() && n >= 18d ||
                           PeriodicidadSeleccionada.Value.Value == TipoPeriodicidadPlanesEnum.Trimestral.ToString() && n >= 54d ||
                           PeriodicidadSeleccionada.Value.Value == TipoPeriodicidadPlanesEnum.Semestral.ToString() && n >= 108d ||
                           PeriodicidadSeleccionada.Value.Value == TipoPeriodicidadPlanesEnum.Anual.ToString() && n >= 216d)
                            return true;
                        else
                            return false;
                    }
                    return true;
                }
                else
                {
                    return true;
                }                     
            }                
            return false;
        }
        /// <summary>
        /// Null means the current Importe is not acceptable; Continuar requires it, and it is the
        /// amount shown in the header and passed on.
        /// </summary>
        public AmountViewModel ImporteValidado
        {
            get => _ImporteValidado;
            set
            {
                SetProperty(ref _ImporteValidado, value);
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }
        public string CabeceraPeriodicidad
        {
            get => _cabeceraPeriodicidad;
            set
            {
                SetProperty(ref _cabeceraPeriodicidad, value);
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }
        
        /// <summary>
        /// The four Expanded setters act as an accordion: setting one to true sets the other three
        /// to false. Setting false does not go any further, so there is no recursion.
        /// </summary>
        public bool CuentasPlanPensionesExpanded
        {
            get => _CuentasPlanPensionesExpanded;
            set
            {
                SetProperty(ref _CuentasPlanPensionesExpanded, value);
                if (value)
                {
                    PlanesPensionesExpanded = TipoAportacionExpanded = PeriodicidadExpanded = false;
                }
            }
        }
        public bool PlanesPensionesExpanded
        {
            get => _planesPensionesExpanded;
            set
            {
                SetProperty(ref _planesPensionesExpanded, value);
                if (value)
                {
                    CuentasPlanPensionesExpanded = TipoAportacionExpanded = PeriodicidadExpanded = false;
                }
            }
        }
        public bool TipoAportacionExpanded
        {
            get => _tipoAportacionExpanded;
            set
            {
                SetProperty(ref _tipoAportacionExpanded, value);
                if (value)
                {
                    CuentasPlanPensionesExpanded=PlanesPensionesExpanded = PeriodicidadExpanded = false;
                }
            }
        }
        /// <summary>
        /// The else branch runs on every false assignment, even without a change, so the header is
        /// rebuilt whenever this section closes, including when another section opens.
        /// </summary>
        public bool PeriodicidadExpanded
        {
            get => _periodicidadExpanded;
            set
            {
                SetProperty(ref _periodicidadExpanded, value);
                if (value)
                {
                    CuentasPlanPensionesExpanded=PlanesPensionesExpanded = TipoAportacionExpanded = false;
                }
                else
                { 
                    ActualizarCabeceraPeriodicidad();
                }
                
            }
        }
        /// <summary>
        /// The three Enabled flags are set true by the Siguiente commands and false by the Reset
        /// chain.
        /// </summary>
        public bool PlanesPensionesEnabled
        {
            get => _planesPensionesEnabled;
            set
            {
                SetProperty(ref _planesPensionesEnabled, value);
            }
        }
        public bool TipoAportacionEnabled
        {
            get => _tipoAportacionEnabled;
            set
            {
                SetProperty(ref _tipoAportacionEnabled, value);
            }
        }
        public bool PeriodicidadEnabled
        {
            get => _periodicidadEnabled;
            set
            {
                SetProperty(ref _periodicidadEnabled, value);
            }
        }
        public IMvxAsyncCommand ContinuarCommand =>
            _continuarCommand ?? (_continuarCommand = new MvxAsyncCommand(async () => await ExecuteContinuarCommand(), () => CanExecuteContinuarCommand()));
        /// <summary>
        /// Collects every choice for the next screen, works out the increase for the request by
        /// type, and sends the simulation; if it is accepted, it goes to the detail screen with the
        /// data, _flat and the response, and otherwise to the error screen.
        /// </summary>
        private async Task ExecuteContinuarCommand()
        {
            try
            {
                IsBusy = true;
                AportacionPeriodicaPlanPensionesItemViewModel datosAportacionPeriodica = new AportacionPeriodicaPlanPensionesItemViewModel
                {
                    CuentasPlanPensionesSeleccionada = CuentasPlanPensionesSeleccionada,
                    PlanPensionesSeleccionado = PlanPensionesSeleccionado,
                    Periodicidad = (TipoPeriodicidadPlanesEnum)PeriodicidadSeleccionada.Value.Key,
                    TipoAportacion = TipoAportacionSeleccionada,
                    Importe = ImporteValidado,
                    PorcentajeSobreCuota = PorcentajeSobreCuota,
                    ImporteIncremental = new AmountViewModel(ImporteIncremental.Replace(".", ",").ToDouble(), "€")
                };

                // Percentage type sends the percentage, fixed type the increment, constant type 0;
                // an unknown type throws and goes to the catch.
                var aumentoCuota = TipoAportacionSeleccionada.TipoAportacion switch
                {
                    TipoAumentoCuotaPlanesEnum.Porcentual => PorcentajeSobreCuota.ToDouble(),
                    TipoAumentoCuotaPlanesEnum.Fijo => ImporteIncremental.Replace(".", ",").ToDouble(),
                    TipoAumentoCuotaPlanesEnum.Constante => 0,
                    _ => throw new ArgumentOutOfRangeException(nameof(TipoAportacionSeleccionada)),
                };

                SimularAltaAportacionPeriodicaRequest simularAltaAportacionPeriodicaRequest = new()
                {
                    AumentoCuota = (decimal)aumentoCuota,
                    Cuenta = CuentasPlanPensionesSeleccionada.Numero,
                    Importe = (decimal)Importe.ToDouble(),
                    NombreCreador = App.Usuario.NombreCompleto,
                    NombreOrdenante = App.Usuario.NombreCompleto,
                    NombrePlan = PlanPensionesSeleccionado.Nombre,
                    Periodicidad = (TipoPeriodicidadPlanesEnum)PeriodicidadSeleccionada.Value.Key,
                    Plan = PlanPensionesSeleccionado.CodigoPlan,
                    TipoAumentoCuota = TipoAportacionSeleccionada.TipoAportacion
                };

                var response = await Mvx.IoCProvider.Resolve<IPlanesPensionesManager>().SimularAltaAportacionPeriodica(simularAltaAportacionPeriodicaRequest);

                if (!response.Rejected)
                {
                    // ImporteValidado cannot be null here, so its text is stored as the process
                    // quantity for tracking on the next screens.
                    _flat.ProcessQuantity = datosAportacionPeriodica.Importe.ToString();
                    var parametrizacion = new AportacionPeriodicaPensionesDetalleViewModelArgs
                    {
                        DatosAportacionPeriodica = datosAportacionPeriodica,
                        Flat = _flat,
                        SimularAltaAportacionPeriodicaResponse = response
                    };
                    await _navigationService.Navigate<AportacionPeriodicaPensionesDetalleViewModel, AportacionPeriodicaPensionesDetalleViewModelArgs>(parametrizacion);
                }
                else
                {
                    await _navigationService.Navigate<AportacionPeriodicaPensionesErrorViewModel>();
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, navigateBack: false);
            }
            finally
            {
                IsBusy = false;
            }
        }
        /// <summary>
        /// &amp;&amp; binds tighter than ||, so after the common checks exactly one branch of the
        /// last group applies: percentage type with a percentage, or constant or fixed type with an
        /// increment. Constant passes with the "0,00" it sets automatically; fixed needs a typed
        /// increment.
        /// </summary>
        private bool CanExecuteContinuarCommand()
        {
            return CuentasPlanPensionesSeleccionada is not null &&
                PlanPensionesSeleccionado is not null &&
                TipoAportacionSeleccionada is not null &&
                PeriodicidadSeleccionada is not null && PeriodicidadSeleccionada.Value.Key != -1 &&
                ImporteValidado is not null && 
                (!string.IsNullOrEmpty(PorcentajeSobreCuota) && TipoAportacionPorcentualSeleccionado ||
                !string.IsNullOrEmpty(ImporteIncremental) && (TipoAportacionConstanteSeleccionado || TipoAportacionFijoSeleccionado));
        }
        #endregion BindedProperties
        /// <summary>
        /// Returns null; this screen's tracking goes through the TrackState calls in the three step
        /// methods below.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }
        /// <summary>
        /// Step-one tracking with status "iniciado"; it writes ProcessName into _flat, so the later
        /// steps and the next screen report the same process name.
        /// </summary>
        private void SeleccionarCuentaPlanesPensionesAdobe()
        {
            _flat.ProcessName = "aportacion periodica";
            TrackState(new DataLayerBuilder()
                             .WithSubsections("planes de pensiones", "aportacion periodica", "1 seleccion cuenta", "", "", "")
                             .WithProductName(CuentasPlanPensionesSeleccionada?.Alias)
                             .WithProductType("planes de pensiones")
                             .WithProductArea("particulares")
                             .WithProductCode(CuentasPlanPensionesSeleccionada?.Numero)
                             .WithTransactionID(_flat?.TransactionId)
                             .WithProcessStep("1")
                             .WithProcessType("contratacion")
                             .WithProcessName(_flat?.ProcessName)
                             .WithProcessStatus("iniciado")
                             .WithProcessOrigin(_flat?.ProcessOrigin)
                             .WithEvent(1, _flat?.TransactionId)
                             .Build());
        }
        /// <summary>
        /// Stores the plan code and name in _flat before tracking, so step three and the next
        /// screen reuse them as product data.
        /// </summary>
        private void SeleccionarPlanPensionesAdobe()
        {
            _flat.ProductCode = PlanPensionesSeleccionado?.CodigoPlan;
            _flat.ProductName = PlanPensionesSeleccionado?.Nombre;
            TrackState(new DataLayerBuilder()
                             .WithSubsections("planes de pensiones", "aportacion periodica", "2 seleccion plan", "", "", "")
                             .WithProductName(_flat.ProductName)
                             .WithProductType("planes de pensiones")
                             .WithProductArea("particulares")
                             .WithProductCode(_flat.ProductCode)
                             .WithTransactionID(_flat?.TransactionId)
                             .WithProcessStep("2")
                             .WithProcessType("contratacion")
                             .WithProcessName(_flat?.ProcessName)
                             .WithProcessStatus("en curso")
                             .WithProcessOrigin(_flat?.ProcessOrigin)
                             .WithEvent(2, _flat?.TransactionId)
                             .Build());
        }
        /// <summary>
        /// Step three reports the contribution type name as product name, but the product code is
        /// still the plan code saved in step two.
        /// </summary>
        private void SeleccionarTipoAportacionAdobe()
        {
            TrackState(new DataLayerBuilder()
                             .WithSubsections("planes de pensiones", "aportacion periodica", "3 seleccion tipo aportacion", "", "", "")
                             .WithProductName(TipoAportacionSeleccionada.Nombre)
                             .WithProductType("planes de pensiones")
                             .WithProductArea("particulares")
                             .WithProductCode(_flat.ProductCode)
                             .WithTransactionID(_flat?.TransactionId)
                             .WithProcessStep("3")
                             .WithProcessType("contratacion")
                             .WithProcessName(_flat?.ProcessName)
                             .WithProcessStatus("en curso")
                             .WithProcessOrigin(_flat?.ProcessOrigin)
                             .WithEvent(3, _flat?.TransactionId)
                             .Build());
        }


    }
}
