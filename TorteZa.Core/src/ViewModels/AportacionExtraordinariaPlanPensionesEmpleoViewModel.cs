/*
 * Drives a four-step wizard for an extraordinary contribution to an employment pension plan. The
 * user picks a plan account, then one plan in it, then a charge account, then an amount, and a
 * simulation request is then sent. Initialize loads the plan accounts from the global position
 * manager and the operable, consultable charge accounts from the accounts manager. Each Siguiente
 * command opens the next section, and the Expanded flags keep one section open at a time. The
 * selections, the amount accepted in _ImporteSeleccionado and the ImporteError text together gate
 * ContinuarCommand, which runs the simulation and navigates to the detail screen or the error
 * screen.
 */
using MvvmCross;
using MvvmCross.Commands;
using System.Globalization;
using System.Text.RegularExpressions;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes;
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.PlanesEmpleo.Aportaciones;
using TorteZa.Core.Services.AdobeAnalyticsService;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Holds each step's selection as a bindable property. The three earlier selections, the amount
    /// text and a successful validation of that text must all be present before ContinuarCommand
    /// can run.
    /// </summary>
    public class AportacionExtraordinariaPlanPensionesEmpleoViewModel : BaseReturnableWizardViewModel<AportacionExtraordinariaPlanPensionesEmpleoViewModelArgs>
    {

        /// <summary>
        /// Amount accepted by ValidarImporte. It stays 0 until validation succeeds and goes back to
        /// 0 whenever the amount text or the charge account changes, so CanExecuteContinuarCommand
        /// needs a fresh validation after either edit.
        /// </summary>
        double _ImporteSeleccionado;
        /// <summary>
        /// Analytics context shared by all tracking calls. Step 1 writes the process and product
        /// names into it, and ExecuteContinuarCommand passes the same object to the detail screen.
        /// </summary>
        PropiedadesFlat _flat;
        protected override bool IsNonReturnableCheckpoint => false;
        public override bool UsarAspaParaCancelar => true;

        public AportacionExtraordinariaPlanPensionesEmpleoViewModel()
        {
        }

        /// <summary>
        /// Initialize ViewModel
        /// </summary>
        public override async Task Initialize()
        {
            // The base initialization runs first. The loading below runs with IsBusy set, and any
            // exception goes to HandleTalvotixError with true.
            await base.Initialize();

            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");

                // When there are no input arguments, or no Flat in them, a new context is created
                // with ProcessOrigin "menu operativas".
                _flat = this.InputParameter?.Flat ?? new PropiedadesFlat(){ProcessOrigin = "menu operativas"};

                // Plan accounts load before charge accounts. When there is exactly one plan
                // account, it is already selected by the time this call returns.
                await LoadCuentaPadre();

                await LoadCuentas();

                // If the charge-account list is missing or empty, the user is told and the
                // presentation goes back to the root view. Execution then continues past this
                // block.
                if (this.Cuentas == null || !this.Cuentas.Any())
                {
                    await this._navigationService.ShowAlertDialogAsync("No dispone de cuentas para realizar la operación", "Información", "Ok");
                    await this._navigationService.ChangePresentation(new Presenters.RootViewPresentationHint(false));
                }

                // Opens the first section. Setting CuentasPlanPensionesEmpleoExpanded to true also
                // collapses the other three sections.
                CuentasPlanPensionesEmpleoEnabled = CuentasPlanPensionesEmpleoExpanded = true;
            }
            catch (Exception ex)
            {
                // Any loading failure is reported here, and IsBusy is cleared in every case.
                await HandleTalvotixError(ex, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Fetches employment plan products of type "Inversion_PLANES_EMPLEO" and maps them into
        /// CuentasPlanPensionesEmpleo. If the response, its Inversion or its PlanesEmpleo is null
        /// or empty, the list keeps its previous value.
        /// </summary>
        private async Task LoadCuentaPadre()
        {
            var positionManager = Mvx.IoCProvider.Resolve<IPosicionGlobalManager>();

            var productosPlanesEmpleo = (await positionManager.ObtenerProductosPorTipo(new string[] { "Inversion_PLANES_EMPLEO" }));
            if (productosPlanesEmpleo != null && productosPlanesEmpleo.Inversion != null && productosPlanesEmpleo.Inversion.PlanesEmpleo != null && productosPlanesEmpleo.Inversion.PlanesEmpleo.Any())
            {
                CuentasPlanPensionesEmpleo = MappintCuentasPlanPensionesEmpleo(productosPlanesEmpleo.Inversion.PlanesEmpleo.ToList());

                // A single plan account is selected through the same command a tap uses, so the
                // selection flags and command states update in the same way.
                if (CuentasPlanPensionesEmpleo != null && CuentasPlanPensionesEmpleo.Any() && CuentasPlanPensionesEmpleo.Count == 1)
                {
                    await SeleccionarCuentaPlanPensionesEmpleoCommand.ExecuteAsync(CuentasPlanPensionesEmpleo[0]);
                }
            }
        }

        /// <summary>
        /// Each position becomes an item whose Nombre and Alias both take the alias and whose
        /// balance is shown in euros. Null or empty input gives an empty list, not null.
        /// </summary>
        private List<CuentasPlanPensionesEmpleoItemViewModel> MappintCuentasPlanPensionesEmpleo(List<PosicionGlobalPlanEmpleoCuentaDto> cuentasPlanPensionesEmpleo)
        {
            var result = new List<CuentasPlanPensionesEmpleoItemViewModel>();

            if (cuentasPlanPensionesEmpleo != null && cuentasPlanPensionesEmpleo.Any())
            {
                foreach (var cuenta in cuentasPlanPensionesEmpleo)
                {
                    var cuentaItemViewModel = new CuentasPlanPensionesEmpleoItemViewModel
                    {
                        Nombre = cuenta.Alias,
                        Alias = cuenta.Alias,
                        Numero = cuenta.Numero,
                        Saldo = new AmountViewModel(Convert.ToDouble(cuenta.Saldo), "€")
                    };

                    result.Add(cuentaItemViewModel);
                }
            }

            return result;
        }

        /// <summary>
        /// Only accounts that are both operable and consultable are offered for charging. When the
        /// manager returns no accounts, Cuentas keeps its previous value: null on the first load,
        /// which makes Initialize show its alert.
        /// </summary>
        private async Task LoadCuentas()
        {
            var cuentasManager = Mvx.IoCProvider.Resolve<ICuentasManager>();

            var misCuentas = await cuentasManager.GetMisCuentas();
            if(misCuentas != null && misCuentas.Any())
            {
                this.Cuentas = MappingCuentas(misCuentas.Where(c => c.EsOperable && c.EsConsultable).ToList());
            }
        }

        private List<CuentaItemViewModel> MappingCuentas(List<CuentaManagerModel> cuentaManagerModels)
        {
            var cuentas = new List<CuentaItemViewModel>();
            foreach (var cuenta in cuentaManagerModels)
            {
                // Accounts that the helper reports as goal accounts are left out of the charge
                // options. The helper judges each one against the whole filtered list.
                if (!CuentasHelper.EsCuentaMetas(cuenta.Iban, cuentaManagerModels))
                {
                    // Items start unselected. ExecuteSeleccionarCuentaCommand sets the flag when
                    // the user picks one.
                    var cuentaViewModel = new CuentaItemViewModel
                    {
                        Alias = cuenta.Alias,
                        CodigoMoneda = cuenta.CodigoMoneda,
                        Iban = cuenta.Iban,
                        NumCuenta = cuenta.Numero,
                        IbanFormateado = cuenta.IbanFormateado,
                        IdBanco = cuenta.IdBanco,
                        IdInternoCuenta = cuenta.IdInternoCuenta,
                        IsSelected = false,
                        SaldoCapital = new AmountViewModel(cuenta.SaldoCapital, cuenta.SimboloMoneda),
                        SimboloMoneda = cuenta.SimboloMoneda
                    };
                    cuentas.Add(cuentaViewModel);
                }
            }

            return cuentas;
        }

        #region CuentasPlanPensionesEmpleo

        List<CuentasPlanPensionesEmpleoItemViewModel> _CuentasPlanPensionesEmpleo;
        public List<CuentasPlanPensionesEmpleoItemViewModel> CuentasPlanPensionesEmpleo
        {
            get => _CuentasPlanPensionesEmpleo;
            set
            {
                SetProperty(ref _CuentasPlanPensionesEmpleo, value);
            }
        }

        CuentasPlanPensionesEmpleoItemViewModel _CuentasPlanPensionesEmpleoSeleccionada;
        public CuentasPlanPensionesEmpleoItemViewModel CuentasPlanPensionesEmpleoSeleccionada
        {
            get => _CuentasPlanPensionesEmpleoSeleccionada;
            set
            {
                // Raises can-execute on this step's Siguiente command and on ContinuarCommand,
                // because both depend on this selection being non-null.
                SetProperty(ref _CuentasPlanPensionesEmpleoSeleccionada, value);
                SiguienteCuentasPlanPensionesEmpleoCommand.RaiseCanExecuteChanged();
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        private IMvxAsyncCommand<CuentasPlanPensionesEmpleoItemViewModel> _seleccionarCuentaPlanPensionesEmpleoCommand;
        /// <summary>
        /// Created on first access and reused afterwards. The false argument turns off concurrent
        /// runs of the same command.
        /// </summary>
        public IMvxAsyncCommand<CuentasPlanPensionesEmpleoItemViewModel> SeleccionarCuentaPlanPensionesEmpleoCommand => _seleccionarCuentaPlanPensionesEmpleoCommand
            ?? (_seleccionarCuentaPlanPensionesEmpleoCommand = new MvxAsyncCommand<CuentasPlanPensionesEmpleoItemViewModel>(async (cuenta) => await ExecuteSeleccionarCuentaPlanPensionesEmpleoCommand(cuenta), (cuenta) => CanExecuteSeleccionarCuentaPlanPensionesEmpleoCommand(), false));

        /// <summary>
        /// Choosing the account that is already selected does nothing. Otherwise only items whose
        /// Numero matches get Seleccionada, the plan selection is cleared and the plan,
        /// charge-account and amount sections are disabled. The user must then use Siguiente again
        /// to load the plans of the new account. CuentaSeleccionada and the amount text are kept.
        /// </summary>
        private async Task ExecuteSeleccionarCuentaPlanPensionesEmpleoCommand(CuentasPlanPensionesEmpleoItemViewModel cuenta)
        {
            try
            {

                if (this.CuentasPlanPensionesEmpleoSeleccionada != cuenta)
                {
                    foreach (var c in CuentasPlanPensionesEmpleo)
                    {
                        if (c.Numero == cuenta.Numero)
                        {
                            c.Seleccionada = true;
                        }
                        else
                        {
                            c.Seleccionada = false;
                        }
                    }

                    cuenta.Seleccionada = true;
                    CuentasPlanPensionesEmpleoSeleccionada = cuenta;
                    // Plans belong to the previously selected account. Clearing the plan disables
                    // SiguientePlanPensionesEmpleoCommand and ContinuarCommand through its setter.
                    PlanPensionesEmpleoSeleccionado = null;

                    PlanPensionesEmpleoEnabled = CuentasEnabled = ImporteEnabled = false;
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
        /// Always allowed; the list itself limits what can be chosen.
        /// </summary>
        private bool CanExecuteSeleccionarCuentaPlanPensionesEmpleoCommand()
        {
            return true;
        }

        private IMvxAsyncCommand _siguienteCuentasPlanPensionesEmpleoCommand;
        public IMvxAsyncCommand SiguienteCuentasPlanPensionesEmpleoCommand => _siguienteCuentasPlanPensionesEmpleoCommand
            ?? (_siguienteCuentasPlanPensionesEmpleoCommand = new MvxAsyncCommand(async () => await ExecuteSiguienteCuentasPlanPensionesEmpleoCommand(), () => CanExecuteSiguienteCuentasPlanPensionesEmpleoCommand(), false));
        /// <summary>
        /// Loads the plans of the selected account, opens the plan section and records analytics
        /// step 1. If loading throws, both are skipped and the section stays as it was.
        /// </summary>
        private async Task ExecuteSiguienteCuentasPlanPensionesEmpleoCommand()
        {
            try
            {
                IsBusy = true;

                await LoadPlanesPensionesEmpleo();

                PlanPensionesEmpleoEnabled = PlanPensionesEmpleoExpanded = true;

                this.RegistrarSeleccionDeCuentasPlanPensionesEmpleo();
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
        /// Next becomes available once a plan account is selected.
        /// </summary>
        private bool CanExecuteSiguienteCuentasPlanPensionesEmpleoCommand()
        {
            return CuentasPlanPensionesEmpleoSeleccionada != null;
        }

        private async Task LoadPlanesPensionesEmpleo()
        {
            var cuentasManager = Mvx.IoCProvider.Resolve<IPlanesPensionesManager>();

            // The account number is the Numero of the selected plan account. The three boolean
            // flags are passed to GetSituacionCuentaPlanes unchanged.
            var response = await cuentasManager.GetSituacionCuentaPlanes(this.CuentasPlanPensionesEmpleoSeleccionada.Numero, false, true, false);

            // A null response reaches the mapper as null and gives an empty plan list.
            this.PlanesPensionesEmpleo = MappingPlanesPensionesEmpleo(response?.SituacionCuenta.DatosPlanes);

            // As with plan accounts, a single plan is selected automatically.
            if (PlanesPensionesEmpleo != null && PlanesPensionesEmpleo.Any() && PlanesPensionesEmpleo.Count == 1)
            {
                await this.SeleccionarPlanPensionesEmpleoCommand.ExecuteAsync(this.PlanesPensionesEmpleo[0]);
            }
        }


        /// <summary>
        /// Each plan item keeps the plan name, its code and the optional short name, with the
        /// balance shown in euros. Null or empty input gives an empty list.
        /// </summary>
        private List<PlanPensionesEmpleoItemViewModel> MappingPlanesPensionesEmpleo(IEnumerable<DatosPlanesDto> planes)
        {
            List<PlanPensionesEmpleoItemViewModel> result = new List<PlanPensionesEmpleoItemViewModel>();

            if (planes != null && planes.Any())
            {
                foreach (var cuenta in planes)
                {
                    var planPensionesEmpleoItemViewModel = new PlanPensionesEmpleoItemViewModel
                    {
                        Nombre = cuenta.NombrePlan,
                        CodigoPlan = cuenta.Plan,
                        NombreAbreviado = cuenta?.DatosExtra?.NombreAbreviado,
                        Importe = new AmountViewModel(Convert.ToDouble(cuenta.Saldo), "€")
                    };

                    result.Add(planPensionesEmpleoItemViewModel);
                }
            }

            return result;
        }
        #endregion

        #region PlanPensionesEmpleo
        List<PlanPensionesEmpleoItemViewModel> _PlanesPensionesEmpleo;
        public List<PlanPensionesEmpleoItemViewModel> PlanesPensionesEmpleo
        {
            get => _PlanesPensionesEmpleo;
            set
            {
                SetProperty(ref _PlanesPensionesEmpleo, value);
            }
        }

        PlanPensionesEmpleoItemViewModel _PlanPensionesEmpleoSeleccionado;
        public PlanPensionesEmpleoItemViewModel PlanPensionesEmpleoSeleccionado
        {
            get => _PlanPensionesEmpleoSeleccionado;
            set
            {
                SetProperty(ref _PlanPensionesEmpleoSeleccionado, value);
                SiguientePlanPensionesEmpleoCommand.RaiseCanExecuteChanged();
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        private IMvxAsyncCommand<PlanPensionesEmpleoItemViewModel> _seleccionarPlanPensionesEmpleoCommand;
        public IMvxAsyncCommand<PlanPensionesEmpleoItemViewModel> SeleccionarPlanPensionesEmpleoCommand => _seleccionarPlanPensionesEmpleoCommand
            ?? (_seleccionarPlanPensionesEmpleoCommand = new MvxAsyncCommand<PlanPensionesEmpleoItemViewModel>(async (plan) => await ExecuteSeleccionarPlanPensionesEmpleoCommand(plan), (plan) => CanExecuteSeleccionarPlanPensionesEmpleoCommand(), false));
        /// <summary>
        /// Follows the same pattern as the plan-account selection but matches by CodigoPlan. Unlike
        /// that command, it disables no later section and does not touch IsBusy.
        /// </summary>
        private async Task ExecuteSeleccionarPlanPensionesEmpleoCommand(PlanPensionesEmpleoItemViewModel plan)
        {
            try
            {
                if (this.PlanPensionesEmpleoSeleccionado != plan)
                {
                    foreach (var c in PlanesPensionesEmpleo)
                    {
                        if (c.CodigoPlan == plan.CodigoPlan)
                        {
                            c.Seleccionado = true;
                        }
                        else
                        {
                            c.Seleccionado = false;
                        }
                    }
                    plan.Seleccionado = true;
                    PlanPensionesEmpleoSeleccionado = plan;
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteSeleccionarPlanPensionesEmpleoCommand()
        {
            return true;
        }

        private IMvxAsyncCommand _siguientePlanPensionesEmpleoCommand;
        public IMvxAsyncCommand SiguientePlanPensionesEmpleoCommand => _siguientePlanPensionesEmpleoCommand
            ?? (_siguientePlanPensionesEmpleoCommand = new MvxAsyncCommand(async () => await ExecuteSiguientePlanPensionesEmpleoCommand(), () => CanExecuteSiguientePlanPensionesEmpleoCommand(), false));
        /// <summary>
        /// Opens the charge-account section and records analytics step 2. Nothing is loaded here
        /// because the charge accounts were loaded in Initialize.
        /// </summary>
        private async Task ExecuteSiguientePlanPensionesEmpleoCommand()
        {
            try
            {
                CuentasEnabled = CuentasExpanded = true;

                this.RegistrarSeleccionDePlanPensionesEmpleo();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }
        private bool CanExecuteSiguientePlanPensionesEmpleoCommand()
        {
            return PlanPensionesEmpleoSeleccionado != null;
        }
        #endregion

        #region Cuentas
        List<CuentaItemViewModel> cuentas;
        public List<CuentaItemViewModel> Cuentas
        {
            get => cuentas;

            set
            {
                SetProperty(ref cuentas, value);
            }
        }

        CuentaItemViewModel cuentaSeleccionada;
        public CuentaItemViewModel CuentaSeleccionada
        {
            get => cuentaSeleccionada;

            set
            {
                // Refreshes this step's Siguiente command and ContinuarCommand, since both depend
                // on a charge account being selected.
                SetProperty(ref cuentaSeleccionada, value);
                SiguienteCuentaCommand.RaiseCanExecuteChanged();
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }
        private IMvxAsyncCommand<CuentaItemViewModel> _seleccionarCuentaCommand;
        public IMvxAsyncCommand<CuentaItemViewModel> SeleccionarCuentaCommand => _seleccionarCuentaCommand
            ?? (_seleccionarCuentaCommand = new MvxAsyncCommand<CuentaItemViewModel>(async (cuenta) => await ExecuteSeleccionarCuentaCommand(cuenta), (cuenta) => CanExecuteSeleccionarCuentaCommand(), false));

        /// <summary>
        /// All items are unselected first and the chosen one is flagged, even if it was already
        /// selected. Choosing a different account resets the accepted amount to 0, because the
        /// amount limit is that account's balance. The reset happens before the assignment, so the
        /// can-execute notification raised by the setter already sees 0.
        /// </summary>
        private async Task ExecuteSeleccionarCuentaCommand(CuentaItemViewModel cuenta)
        {
            try
            {
                foreach (var c in Cuentas)
                {
                    c.IsSelected = false;
                }

                cuenta.IsSelected = true;
                if (CuentaSeleccionada != cuenta)
                {
                    _ImporteSeleccionado = 0;
                }
                CuentaSeleccionada = cuenta;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteSeleccionarCuentaCommand()
        {
            // Selection is possible only while there are charge accounts.
            return Cuentas != null && Cuentas.Any();
        }

        private IMvxAsyncCommand _siguienteCuentaCommand;
        public IMvxAsyncCommand SiguienteCuentaCommand => _siguienteCuentaCommand
            ?? (_siguienteCuentaCommand = new MvxAsyncCommand(async () => await ExecuteSiguienteCuentaCommand(), () => CanExecuteSiguienteCuentaCommand(), false));
        /// <summary>
        /// Opens the amount section and records analytics step 3.
        /// </summary>
        private async Task ExecuteSiguienteCuentaCommand()
        {
            try
            {
                ImporteEnabled = ImporteExpanded = true;

                this.RegistrarSeleccionDeCuenta();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }
        private bool CanExecuteSiguienteCuentaCommand()
        {
            return CuentaSeleccionada != null;
        }
        #endregion

        #region Importe
        string _Importe;
        public string Importe
        {
            get => _Importe;

            set
            {
                // Only an actual change resets the accepted amount and refreshes ContinuarCommand.
                // Typing after a successful validation therefore disables Continue until
                // SiguienteImporteCommand validates the new text.
                if (SetProperty(ref _Importe, value))
                {
                    _ImporteSeleccionado = 0;
                    ContinuarCommand.RaiseCanExecuteChanged();
                }

                // Emptying the text clears the error message. The empty-text check in
                // CanExecuteContinuarCommand still blocks
                // Continue.
                if (String.IsNullOrEmpty(value))
                {
                    ImporteError = String.Empty;
                }

                // Raised on every set, because SiguienteImporteCommand only needs the text to be
                // non-empty.
                SiguienteImporteCommand.RaiseCanExecuteChanged();
            }
        }

        string _ImporteError;
        public string ImporteError
        {
            get => _ImporteError;
            set
            {
                // ContinuarCommand requires an empty error, so any new message disables it.
                SetProperty(ref _ImporteError, value);

                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        private IMvxAsyncCommand _siguienteImporteCommand;
        public IMvxAsyncCommand SiguienteImporteCommand => _siguienteImporteCommand
            ?? (_siguienteImporteCommand = new MvxAsyncCommand(async () => await ExecuteSiguienteImporteCommand(), () => CanExecuteSiguienteImporteCommand(), false));
        /// <summary>
        /// ValidarImporte fills ImporteError on failure and _ImporteSeleccionado on success. On
        /// success the section is collapsed and ImporteValidado is built from the text, and its
        /// setter records analytics step 4.
        /// </summary>
        private async Task ExecuteSiguienteImporteCommand()
        {
            try
            {
                if (ValidarImporte(this.Importe))
                {
                    this.ImporteExpanded = false;
                    this.ImporteValidado = new AmountViewModel(Importe.ToDouble(), "€");
                    ContinuarCommand.RaiseCanExecuteChanged();
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }
        private bool CanExecuteSiguienteImporteCommand()
        {
            // Only needs non-empty text; the numeric checks happen in ValidarImporte when the
            // command runs.
            return !String.IsNullOrEmpty(Importe);
        }

        AmountViewModel _ImporteValidado;
        public AmountViewModel ImporteValidado
        {
            get => _ImporteValidado;
            set
            {
                SetProperty(ref _ImporteValidado, value);
                // Tracking runs on every assignment; RegistrarSeleccionDeImporte skips null
                // values.
                this.RegistrarSeleccionDeImporte();
            }
        }

        /// <summary>
        /// Returns true only when the text is a number with at most two decimals, greater than 0
        /// and not greater than the capital balance of the selected charge account. It also sets
        /// ImporteError and _ImporteSeleccionado to match the outcome.
        /// </summary>
        private bool ValidarImporte(string value)
        {
            if (string.IsNullOrEmpty(value))
                return false;

            // Dots are turned into commas, so both "12.5" and "12,5" reach the es-ES checks below
            // as "12,5" and are read as 12.5. As a result, the group-separator branch of the
            // pattern can no longer match a dot.
            string numberStr = value.Replace(".", ",");

            var cultureInfo = new CultureInfo("es-ES");
            var decimalSep = cultureInfo.NumberFormat.NumberDecimalSeparator;
            var groupSep = cultureInfo.NumberFormat.NumberGroupSeparator;

            // The pattern allows optional opening parentheses and spaces, up to three leading
            // digits followed by separator groups or more digits, and at most two decimal digits.
            // For example, "1,234" is rejected because it has three decimals.
            Regex isNumber = new Regex(@"^\(?\s*\(?(((\d{1,3}((\" + groupSep + @"\d{3})*|\d*))?(\" + decimalSep + @"\d{1,2})?)|((\d{1,3}((\" + groupSep + @"\d{3})*|\d*))(\" + decimalSep + @"\d{0,2})?))\)?$");
            Match m = isNumber.Match(numberStr);
            double res;
            // AllowDecimalPoint permits only digits and the es-ES decimal separator. Signs, spaces
            // and the parentheses that the pattern tolerates make TryParse fail, and both checks
            // must pass.
            var isNumer = Double.TryParse(numberStr, NumberStyles.AllowDecimalPoint, System.Globalization.CultureInfo.CreateSpecificCulture("es-ES"), out res);

            if (m.Success && isNumer)
            {
                // If no charge account or balance is selected, comparing with the null balance
                // gives false and the balance message is shown. With a balance of 100, for
                // example, "100" passes and "100,01" fails.
                if (res > 0 && res <= this.CuentaSeleccionada?.SaldoCapital?.Amount)
                {
                    ImporteError = string.Empty;
                    _ImporteSeleccionado = res;
                    return true;
                }
                else
                {
                    ImporteError = "Importe debe ser mayor de 0 e inforior al saldo de cuenta.";
                }
            }
            else
            {
                ImporteError = "Importe no válido";
            }

            // Every failure path leaves the accepted amount at 0, which keeps ContinuarCommand
            // disabled.
            _ImporteSeleccionado = 0;
            return false;
        }
        #endregion

        #region Enabled
        /// <summary>
        /// Each step's Siguiente command raises these flags, and selecting a different plan account
        /// lowers the last three. Nothing in this class lowers CuentasPlanPensionesEmpleoEnabled.
        /// </summary>
        bool _CuentasPlanPensionesEmpleoEnabled = false;
        public bool CuentasPlanPensionesEmpleoEnabled
        {
            get => _CuentasPlanPensionesEmpleoEnabled;
            set
            {
                SetProperty(ref _CuentasPlanPensionesEmpleoEnabled, value);
            }
        }

        bool _PlanPensionesEmpleoEnabled = false;
        public bool PlanPensionesEmpleoEnabled
        {
            get => _PlanPensionesEmpleoEnabled;
            set
            {
                SetProperty(ref _PlanPensionesEmpleoEnabled, value);
            }
        }

        bool _CuentasEnabled = false;
        public bool CuentasEnabled
        {
            get => _CuentasEnabled;
            set
            {
                SetProperty(ref _CuentasEnabled, value);
            }
        }
        bool _ImporteEnabled = false;
        public bool ImporteEnabled
        {
            get => _ImporteEnabled;
            set
            {
                SetProperty(ref _ImporteEnabled, value);
            }
        }
        #endregion

        #region Expanded
        /// <summary>
        /// Setting a section to true collapses the other three. Setting it to false changes only
        /// its own flag, so the cascade stops after one level.
        /// </summary>
        bool _CuentasPlanPensionesEmpleoExpanded = false;
        public bool CuentasPlanPensionesEmpleoExpanded
        {
            get => _CuentasPlanPensionesEmpleoExpanded;
            set
            {
                SetProperty(ref _CuentasPlanPensionesEmpleoExpanded, value);
                if (value)
                {
                    PlanPensionesEmpleoExpanded = CuentasExpanded = ImporteExpanded = false;
                }
            }
        }

        bool _PlanPensionesEmpleoExpanded = false;
        public bool PlanPensionesEmpleoExpanded
        {
            get => _PlanPensionesEmpleoExpanded;
            set
            {
                SetProperty(ref _PlanPensionesEmpleoExpanded, value);
                if (value)
                {
                    CuentasPlanPensionesEmpleoExpanded = CuentasExpanded = ImporteExpanded = false;
                }
            }
        }

        bool _CuentasExpanded = false;
        public bool CuentasExpanded
        {
            get => _CuentasExpanded;
            set
            {
                SetProperty(ref _CuentasExpanded, value);
                if (value)
                {
                    CuentasPlanPensionesEmpleoExpanded = PlanPensionesEmpleoExpanded = ImporteExpanded = false;
                }
            }
        }
        bool _ImporteExpanded = false;
        public bool ImporteExpanded
        {
            get => _ImporteExpanded;
            set
            {
                SetProperty(ref _ImporteExpanded, value);
                if (value)
                {
                    CuentasPlanPensionesEmpleoExpanded = PlanPensionesEmpleoExpanded = CuentasExpanded = false;
                }
            }
        }
        #endregion

        #region ContinuarCommand

        private IMvxAsyncCommand _continuarCommand;
        public IMvxAsyncCommand ContinuarCommand => _continuarCommand
            ?? (_continuarCommand = new MvxAsyncCommand(async () => await ExecuteContinuarCommand(), () => CanExecuteContinuarCommand(), false));

        /// <summary>
        /// Builds the simulation request from the three selections and the amount text, with the
        /// current user's full name in both name fields. Only a result that is not rejected and
        /// carries an operation id leads to the detail screen. That screen receives the chosen
        /// items, the validated amount, the operation id and the shared analytics context; any
        /// other result opens the error screen.
        /// </summary>
        private async Task ExecuteContinuarCommand()
        {
            try
            {
                // Errors from the request or from navigation go to HandleTalvotixError with false.
                // The outer finally clears IsBusy even if that handler throws.
                try
                {
                    IsBusy = true;

                    var controlador = Mvx.IoCProvider.Resolve<IPlanesEmpleoAportacionManager>();

                    var requestToSend = new SimularAportacionExtraordinariaPlanEmpleoRequest()
                    {
                        CuentaCobro = CuentaSeleccionada.NumCuenta,
                        CuentaPlan = this.CuentasPlanPensionesEmpleoSeleccionada.Numero,
                        IdPlanDestino = PlanPensionesEmpleoSeleccionado.CodigoPlan,
                        Importe = Importe.ToDecimal(),
                        NombreCreador = App.Usuario.NombreCompleto,
                        NombreOrdenante = App.Usuario.NombreCompleto,
                        NombrePlanDestino = PlanPensionesEmpleoSeleccionado.Nombre
                    };

                    var result = await controlador.SimulacionAportacionPlanEmpleo(requestToSend);

                    if (!result.Rejected && result.IdOperacion != null)
                    {
                        var aportacionExtraordinariaPlanPensionesEmpleoItemViewModel = new AportacionExtraordinariaPlanPensionesEmpleoItemViewModel()
                        {
                            CuentasPlanPensionesEmpleoSeleccionada = CuentasPlanPensionesEmpleoSeleccionada,
                            PlanPensionesEmpleoSeleccionado = PlanPensionesEmpleoSeleccionado,
                            CuentaSeleccionada = CuentaSeleccionada,
                            Importe = ImporteValidado
                        };

                        var aportacionExtraordinariaPlanPensionesEmpleoDetalleViewModelArgs = new AportacionExtraordinariaPlanPensionesEmpleoDetalleViewModelArgs()
                        {
                            DatosAportacionExtraordinaria = aportacionExtraordinariaPlanPensionesEmpleoItemViewModel,
                            IdOperacion = result.IdOperacion,
                            Flat = _flat
                        };

                        await _navigationService.Navigate<AportacionExtraordinariaPlanPensionesEmpleoDetalleViewModel, AportacionExtraordinariaPlanPensionesEmpleoDetalleViewModelArgs>(aportacionExtraordinariaPlanPensionesEmpleoDetalleViewModelArgs);
                    }
                    else
                    {
                        await this._navigationService.Navigate<AportacionExtraordinariaPlanPensionesEmpleoErrorViewModel>();
                    }
                }
                catch (Exception ex)
                {
                    await HandleTalvotixError(ex, false);
                }
            }
            finally
            {
                IsBusy = false;
            }
        }
        /// <summary>
        /// Continue needs all three selections, non-empty text, a positive amount accepted by
        /// ValidarImporte and no error message. Each of these inputs raises this check when it
        /// changes.
        /// </summary>
        private bool CanExecuteContinuarCommand()
        {
            return CuentasPlanPensionesEmpleoSeleccionada != null
                                                            && PlanPensionesEmpleoSeleccionado != null
                                                                    && CuentaSeleccionada != null
                                                                                    && !String.IsNullOrEmpty(Importe)
                                                                                            && _ImporteSeleccionado > 0
                                                                                                    && String.IsNullOrEmpty(ImporteError);
        }
        #endregion

        /// <summary>
        /// Returns null; this screen's tracking is sent by the four Registrar methods below.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }

        /// <summary>
        /// Analytics step 1, with status "iniciado". It stores the process name and, as product
        /// name, the plan account alias in the shared context, which the later steps and the detail
        /// screen reuse. Nothing is tracked when no account or no alias is selected.
        /// </summary>
        private void RegistrarSeleccionDeCuentasPlanPensionesEmpleo()
        {
            if (this.CuentasPlanPensionesEmpleoSeleccionada?.Alias != null)
            {
                this._flat.ProcessName = "aportacion extraordinaria plan empleo";
                this._flat.ProductName = this.CuentasPlanPensionesEmpleoSeleccionada?.Alias;

                this.TrackState(new DataLayerBuilder()
                    .WithSubsections("planes de empleo", "aportaciones", "aportacion extraordinaria", "1 seleccion de cuenta", "", "")
                    .WithProductName(this._flat?.ProductName)
                    .WithProcessStep("1")
                    .WithProductType("planes de empleo")
                    .WithProductCode("")
                    .WithProcessType("contratacion")
                    .WithProcessName(this._flat?.ProcessName)
                    .WithProcessStatus("iniciado")
                    .WithTransactionID(this._flat?.TransactionId)
                    .WithProcessOrigin(this._flat?.ProcessOrigin)
                    .WithEvent(1, this._flat?.TransactionId)
                    .Build());

            }
        }

        /// <summary>
        /// Step 2, with status "en curso", sent only when the selected plan has a code. The product
        /// name still comes from step 1.
        /// </summary>
        private void RegistrarSeleccionDePlanPensionesEmpleo()
        {
            if (this.PlanPensionesEmpleoSeleccionado?.CodigoPlan != null)
            {
                this.TrackState(new DataLayerBuilder()
                    .WithSubsections("planes de empleo", "aportaciones", "aportacion extraordinaria", "2 seleccion de plan", "", "")
                    .WithProductName(this._flat?.ProductName)
                    .WithProcessStep("2")
                    .WithProductType("planes de empleo")
                    .WithProductCode("")
                    .WithProcessType("contratacion")
                    .WithProcessName(this._flat?.ProcessName)
                    .WithProcessStatus("en curso")
                    .WithTransactionID(this._flat?.TransactionId)
                    .WithProcessOrigin(this._flat?.ProcessOrigin)
                    .WithEvent(2, this._flat?.TransactionId)
                    .Build());

            }
        }

        /// <summary>
        /// Step 3, sent only when the selected charge account has an IBAN. It reuses the context
        /// written in step 1.
        /// </summary>
        private void RegistrarSeleccionDeCuenta()
        {
            if (this.CuentaSeleccionada?.Iban != null)
            {
                this.TrackState(new DataLayerBuilder()
                    .WithSubsections("planes de empleo", "aportaciones", "aportacion extraordinaria", "3 seleccion cuenta cargo", "", "")
                    .WithProductName(this._flat?.ProductName)
                    .WithProcessStep("3")
                    .WithProductType("planes de empleo")
                    .WithProductCode("")
                    .WithProcessType("contratacion")
                    .WithProcessName(this._flat?.ProcessName)
                    .WithProcessStatus("en curso")
                    .WithTransactionID(this._flat?.TransactionId)
                    .WithProcessOrigin(this._flat?.ProcessOrigin)
                    .WithEvent(3, this._flat?.TransactionId)
                    .Build());

            }
        }

        /// <summary>
        /// Step 4, sent each time a non-null validated amount is assigned, so validating again
        /// records it again.
        /// </summary>
        private void RegistrarSeleccionDeImporte()
        {
            if (this.ImporteValidado != null)
            {
                this.TrackState(new DataLayerBuilder()
                    .WithSubsections("planes de empleo", "aportaciones", "aportacion extraordinaria", "4 importe", "", "")
                    .WithProductName(this._flat?.ProductName)
                    .WithProcessStep("4")
                    .WithProductType("planes de empleo")
                    .WithProductCode("")
                    .WithProcessType("contratacion")
                    .WithProcessName(this._flat?.ProcessName)
                    .WithProcessStatus("en curso")
                    .WithTransactionID(this._flat?.TransactionId)
                    .WithProcessOrigin(this._flat?.ProcessOrigin)
                    .WithEvent(4, this._flat?.TransactionId)
                    .Build());
            }
        }
    }
}
