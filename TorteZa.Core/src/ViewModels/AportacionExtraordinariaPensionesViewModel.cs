/*
 * Runs a wizard step for an extraordinary pension contribution: the user picks a plan account, a
 * target plan and an amount, the contribution is simulated, and the step moves to a detail screen
 * or an error screen. Initialize starts both loaders at once. Each loader auto-selects an item
 * when there is exactly one, or when the input arguments name one, by running the same select and
 * "next" commands the UI binds to. The selected account, the selected plan, the validated amount
 * and the amount error all re-evaluate ContinuarCommand. The three expandable sections are
 * mutually exclusive.
 */
using TorteZa.Core.JaltatixManagers;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes;
using MvvmCross;
using System.Linq;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System.Threading.Tasks;
using System;
using System.Collections.Generic;
using TorteZa.Core.Services;
using Newtonsoft.Json.Linq;
using System.Text.RegularExpressions;
using System.Globalization;
using static TorteZa.Core.Helpers.Extensions;

namespace TorteZa.Core.ViewModels
{
    public class AportacionExtraordinariaPensionesViewModel : BaseReturnableWizardViewModel<AportacionExtraordinariaPensionesViewModelArgs>
    {
        /// <summary>
        /// Tracking data for the process: taken from the input arguments or created in Initialize,
        /// filled with the raw amount by ContinuarCommand and handed on to the detail screen, so it
        /// must be set before that command runs.
        /// </summary>
        PropiedadesFlat _flat;

        #region Seleccion Cuenta Plan Pensiones

        private List<CuentasPlanPensionesItemViewModel> _CuentasPlanPensiones;
        public List<CuentasPlanPensionesItemViewModel> CuentasPlanPensiones
        {
            get => _CuentasPlanPensiones;
            set => SetProperty(ref _CuentasPlanPensiones, value);
        }

        private CuentasPlanPensionesItemViewModel _CuentasPlanPensionesSeleccionada;
        public CuentasPlanPensionesItemViewModel CuentasPlanPensionesSeleccionada
        {
            get => _CuentasPlanPensionesSeleccionada;
            // Raising CanExecuteChanged on both commands after every assignment is what enables or
            // disables the account "next" button and the final continue button; clearing the
            // selection disables both.
            set
            {
                SetProperty(ref _CuentasPlanPensionesSeleccionada, value);
                SiguienteCuentasPlanPensionesCommand.RaiseCanExecuteChanged();
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }
        private IMvxAsyncCommand<CuentasPlanPensionesItemViewModel> _seleccionarCuentaPlanPensionesCommand;
        public IMvxAsyncCommand<CuentasPlanPensionesItemViewModel> SeleccionarCuentaPlanPensionesCommand => _seleccionarCuentaPlanPensionesCommand ??=
            new MvxAsyncCommand<CuentasPlanPensionesItemViewModel>(
                    async (cuenta) => { await ExecuteSeleccionarCuentaPlanPensionesCommand(cuenta); },
                    (cuenta) => CanExecuteSeleccionarCuentaPlanPensionesCommand());

        /// <summary>
        /// Only a different account triggers the work below: flags are moved to the entries with
        /// the tapped number, the amount is revalidated and the account's plans are checked.
        /// Tapping the already selected account goes straight to analytics. IsBusy covers the whole
        /// call, including the remote check.
        /// </summary>
        private async Task ExecuteSeleccionarCuentaPlanPensionesCommand(CuentasPlanPensionesItemViewModel cuenta)
        {
            try
            {
                IsBusy = true;

                if (CuentasPlanPensionesSeleccionada != cuenta)
                {
                    foreach (CuentasPlanPensionesItemViewModel cuentaPensiones in CuentasPlanPensiones)
                    {
                        // Entries are matched by Numero rather than by reference, so every entry
                        // sharing that number is flagged as selected.
                        if (cuentaPensiones.Numero == cuenta.Numero)
                        {
                            cuentaPensiones.Seleccionada = true;
                        }
                        else
                        {
                            cuentaPensiones.Seleccionada = false;
                        }
                    }
                    cuenta.Seleccionada = true;
                    CuentasPlanPensionesSeleccionada = cuenta;

                    // Revalidating here rebuilds ImporteValidado and resets ImporteError, which in
                    // turn re-evaluates ContinuarCommand for the new account.
                    if(ValidarImporte(Importe))
                        ImporteValidado = new AmountViewModel(Importe.ToDouble(), "€");
                    else
                        ImporteValidado = null;

                    // A rejected account has already been cleared and an alert shown; returning
                    // here skips the step-1 analytics, while the finally block still clears
                    // IsBusy.
                    if (!await ComprobarPlanesPensionesPensumo())
                        return;
                }
                RegistrarSeleccionDeCuentaFlat();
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

        private bool CanExecuteSeleccionarCuentaPlanPensionesCommand()
        {
            return true;
        }

        private IMvxAsyncCommand _siguienteCuentasPlanPensionesCommand;
        public IMvxAsyncCommand SiguienteCuentasPlanPensionesCommand => _siguienteCuentasPlanPensionesCommand ??=
            new MvxAsyncCommand(
                    async () => { await ExecuteSiguienteCuentasPlanPensionesCommand(); },
                    () => CanExecuteSiguienteCuentasPlanPensionesCommand());

        /// <summary>
        /// Without a plan the plan section opens; with one already chosen (for example
        /// auto-selected by LoadPlanesPensiones) it jumps to the amount. Opening either section
        /// closes the account section.
        /// </summary>
        private async Task ExecuteSiguienteCuentasPlanPensionesCommand()
        {
            try
            {
                if(PlanPensionesSeleccionado == null)
                    PlanPensionesExpanded = true;
                else
                    ImporteExpanded = true;
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
        }

        private bool CanExecuteSiguienteCuentasPlanPensionesCommand()
        {
            return CuentasPlanPensionesSeleccionada != null;
        }

        private async Task<bool> ComprobarPlanesPensionesPensumo()
        {
            // Asks for the situation of the account just selected, so a selected account is a
            // precondition; the three flags are passed through unchanged.
            GetSituacionCuentaPlanesResponse planes = await Mvx.IoCProvider.Resolve<IPlanesPensionesManager>().GetSituacionCuentaPlanes(CuentasPlanPensionesSeleccionada.Numero, true, false, true);
            // If any plan held in the account has a code starting with this fixed prefix, the
            // account is treated as not operable: the alert is shown and the selection is cleared,
            // which also disables the next and continue commands.
            if (planes.SituacionCuenta.DatosPlanes.Any(p => p.Plan.StartsWith("0360003338")))
            {
                await _navigationService.ShowAlertDialogAsync("Esta cuenta de planes no es operable", "Lo sentimos");
                CuentasPlanPensionesSeleccionada = null;
                return false;
            }
            return true;
        }

        #endregion

        #region Seleccion Plan Pensiones

        private List<PlanPensionesItemViewModel> _PlanesPensiones;
        public List<PlanPensionesItemViewModel> PlanesPensiones
        {
            get => _PlanesPensiones;
            set => SetProperty(ref _PlanesPensiones, value);
        }

        private PlanPensionesItemViewModel _PlanPensionesSeleccionado;
        public PlanPensionesItemViewModel PlanPensionesSeleccionado
        {
            get => _PlanPensionesSeleccionado;
            set
            {
                SetProperty(ref _PlanPensionesSeleccionado, value);
                SiguientePlanPensionesCommand.RaiseCanExecuteChanged();
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }
        private IMvxAsyncCommand<PlanPensionesItemViewModel> _seleccionarPlanPensionesCommand;
        public IMvxAsyncCommand<PlanPensionesItemViewModel> SeleccionarPlanPensionesCommand => _seleccionarPlanPensionesCommand ??=
            new MvxAsyncCommand<PlanPensionesItemViewModel>(
                    async (plan) => { await ExecuteSeleccionarPlanPensionesCommand(plan); },
                    (plan) => CanExecuteSeleccionarPlanPensionesCommand());

        /// <summary>
        /// Same pattern as account selection, but matching on CodigoPlan, with no remote check and
        /// no IsBusy toggling; re-selecting the current plan only re-sends the step-2 analytics.
        /// </summary>
        private async Task ExecuteSeleccionarPlanPensionesCommand(PlanPensionesItemViewModel plan)
        {
            try
            {
                // Reference comparison: a different item object carrying the same code still goes
                // through the re-marking.
                if (PlanPensionesSeleccionado != plan)
                {
                    foreach (PlanPensionesItemViewModel objPlan in PlanesPensiones)
                    {
                        if (objPlan.CodigoPlan == plan.CodigoPlan)
                        {
                            objPlan.Seleccionado = true;
                        }
                        else
                        {
                            objPlan.Seleccionado = false;
                        }
                    }
                    plan.Seleccionado = true;
                    PlanPensionesSeleccionado = plan;
                }
                RegistrarSeleccionDePlanFlat();
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
        }

        private bool CanExecuteSeleccionarPlanPensionesCommand()
        {
            return true;
        }

        private IMvxAsyncCommand _siguientePlanPensionesCommand;
        public IMvxAsyncCommand SiguientePlanPensionesCommand => _siguientePlanPensionesCommand ??=
            new MvxAsyncCommand(
                    async () => { await ExecuteSiguientePlanPensionesCommand(); },
                    () => CanExecuteSiguientePlanPensionesCommand());

        /// <summary>
        /// Opens the amount section, which collapses the account and plan sections.
        /// </summary>
        private async Task ExecuteSiguientePlanPensionesCommand()
        {
            try
            {
                ImporteExpanded = true;
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
        }

        private bool CanExecuteSiguientePlanPensionesCommand()
        {
            return PlanPensionesSeleccionado != null;
        }

        #endregion

        #region Importe

        private string _Importe;
        /// <summary>
        /// Each assignment revalidates the text; ValidarImporte also sets ImporteError as a side
        /// effect, so the error message and ImporteValidado always reflect the latest text.
        /// </summary>
        public string Importe
        {
            get => _Importe;
            set
            {
                SetProperty(ref _Importe, value);
                if(ValidarImporte(Importe))
                {
                    ImporteValidado = new AmountViewModel(Importe.ToDouble(), "€");
                }
                else
                {
                    ImporteValidado = null;
                }
            }
        }

        private string _ImporteError;
        public string ImporteError
        {
            get => _ImporteError;
            set
            {
                SetProperty(ref _ImporteError, value);
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Both conditions are needed for true: the regex built from the es-ES separators and a
        /// successful es-ES parse. Every dot is first turned into a comma, so a dot is always read
        /// as the decimal separator. Example: "12.5" becomes "12,5", matches, parses to 12.5, and
        /// since 12.5 is at least 5 the error is cleared and true is returned. "3" parses but is
        /// below 5, so the minimum-amount error is set. "abc" sets "Importe no válido". Null or
        /// empty returns false without touching ImporteError.
        /// </summary>
        private bool ValidarImporte(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return false;
            }
            else
            {
                string parsedValue = value.Replace(".", ",");
                // In es-ES the decimal separator is a comma, which is why dots were replaced
                // before matching and parsing.
                var culture = new CultureInfo("es-ES");
                //Definimos separador de los decimales
                string separadorDecimal = culture.NumberFormat.NumberDecimalSeparator;
                //Definimos separador de miles
                string separadorMiles = culture.NumberFormat.NumberGroupSeparator;
                //Definimos expresión regular
                Regex Vexpregular = new("^\\(?\\s*\\(?(((\\d{1,3}((\\" + separadorMiles + "\\d{3})*|\\d*))?(\\" + separadorDecimal + "\\d{1,2})?)|((\\d{1,3}((\\" + separadorMiles + "\\d{3})*|\\d*))(\\" + separadorDecimal + "\\d{0,2})?))\\)?$");
                Match match = Vexpregular.Match(parsedValue);
                //Buscamos concordancia entre la expresión regular y la entrada de datos
                var esNumero = Double.TryParse(parsedValue, NumberStyles.AllowDecimalPoint, CultureInfo.CreateSpecificCulture("es-ES"), out double num);
                if ((match.Success && esNumero) == true)
                {
                    // Amounts below 5 are rejected with their own message; 5 itself is accepted.
                    if (num < 5)
                    {
                        ImporteError = $"El importe mínimo permitido es 5 euros";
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
                return false;
            }
        }
        #endregion

        #region Validacion Importe

        private AmountViewModel _ImporteValidado;
        /// <summary>
        /// Null means there is no valid amount; ContinuarCommand requires it to be non-null.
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

        #endregion

        #region Componentes expandibles

        private bool _CuentasPlanPensionesExpanded;
        /// <summary>
        /// Setting true closes the other two sections; setting false leaves them unchanged. The
        /// nested false assignments do not cascade any further.
        /// </summary>
        public bool CuentasPlanPensionesExpanded
        {
            get => _CuentasPlanPensionesExpanded;
            set
            {
                SetProperty(ref _CuentasPlanPensionesExpanded, value);
                if(value)
                    PlanPensionesExpanded = ImporteExpanded = false;
            }
        }

        private bool _PlanPensionesExpanded;
        /// <summary>
        /// Same exclusivity rule as the account section, applied to the plan section.
        /// </summary>
        public bool PlanPensionesExpanded
        {
            get => _PlanPensionesExpanded;
            set
            {
                SetProperty(ref _PlanPensionesExpanded, value);
                if (value)
                    CuentasPlanPensionesExpanded = ImporteExpanded = false;
            }
        }

        private bool _ImporteExpanded;
        /// <summary>
        /// Same exclusivity rule, applied to the amount section.
        /// </summary>
        public bool ImporteExpanded
        {
            get => _ImporteExpanded;
            set
            {
                SetProperty(ref _ImporteExpanded, value);
                if (value)
                    CuentasPlanPensionesExpanded = PlanPensionesExpanded = false;
            }
        }

        #endregion

        protected override bool IsNonReturnableCheckpoint => false;

        public override bool UsarAspaParaCancelar => true;

        private IMvxAsyncCommand _continuarCommand;
        public IMvxAsyncCommand ContinuarCommand => _continuarCommand ??=
            new MvxAsyncCommand(
                    async () => { await ExecuteContinuarCommand(); },
                    () => CanExecuteContinuarCommand());

        /// <summary>
        /// Stores the raw amount text in the tracking data and builds the simulation request from
        /// the three selections. The user's full name is used as both creator and ordering party. A
        /// non-rejected response with an operation id leads to the detail screen. Any other
        /// response leads to the error screen. Errors go to the inner catch, and the outer finally
        /// always clears IsBusy.
        /// </summary>
        private async Task ExecuteContinuarCommand()
        {
            try
            {
                IsBusy = true;

                try
                {
                    _flat.ProcessQuantity = Importe;

                    // Relies on the preconditions checked by CanExecuteContinuarCommand; the
                    // amount is converted from the validated double to decimal.
                    SimularAportacionPlanRequest requestSimularAportacionPlan = new()
                    {
                        Cuenta = CuentasPlanPensionesSeleccionada.Numero,
                        Importe = (decimal)ImporteValidado.AmountValue,
                        Plan = PlanPensionesSeleccionado.CodigoPlan,
                        NombrePlan = PlanPensionesSeleccionado.Nombre,
                        NombreCreador = App.Usuario.NombreCompleto,
                        NombreOrdenante = App.Usuario.NombreCompleto,
                        NuevaAportacion = true
                    };

                    SimularAportacionPlanResponse simularAportacionPlanResponse = await Mvx.IoCProvider.Resolve<IPlanesPensionesManager>().SimularAportacionPlan(requestSimularAportacionPlan);

                    if (!simularAportacionPlanResponse.Rejected && !string.IsNullOrEmpty(simularAportacionPlanResponse.IdOperacion))
                    {
                        AportacionExtraordinariaPlanPensionesItemViewModel DatosAportacionExtraordinaria = new()
                        {
                            CuentasPlanPensionesSeleccionada = CuentasPlanPensionesSeleccionada,
                            PlanPensionesSeleccionado = PlanPensionesSeleccionado,
                            Importe = ImporteValidado
                        };

                        AportacionExtraordinariaPensionesDetalleViewModelArgs navParameter = new()
                        {
                            DatosAportacionExtraordinaria = DatosAportacionExtraordinaria,
                            IdOperacion = new Guid(simularAportacionPlanResponse.IdOperacion),
                            Flat = _flat
                        };

                        await _navigationService.Navigate<AportacionExtraordinariaPensionesDetalleViewModel, AportacionExtraordinariaPensionesDetalleViewModelArgs>(navParameter);
                    }
                    else
                    {
                        await _navigationService.Navigate<AportacionExtraordinariaPensionesErrorViewModel>();
                    }
                }
                catch (Exception e)
                {
                    await HandleTalvotixError(e);
                }
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// All four conditions must hold; each of those properties raises CanExecuteChanged on this
        /// command when it changes.
        /// </summary>
        private bool CanExecuteContinuarCommand()
        {
            return CuentasPlanPensionesSeleccionada != null 
                && PlanPensionesSeleccionado != null 
                && ImporteValidado != null
                && string.IsNullOrEmpty(ImporteError);
        }

        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }

        /// <summary>
        /// The base initialization runs first, and the title and tracking data are set before
        /// loading. If the input carries no tracking data, a new instance with origin "menu
        /// operativas" is used.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");

                _flat = InputParameter?.Flat ?? new PropiedadesFlat { ProcessOrigin = "menu operativas" };

                // The loaders run concurrently, and both can select items and open sections, so
                // the section left open depends on how their steps interleave.
                Task cuentasPadre = LoadCuentaPadre();
                Task PlanesPensiones = LoadPlanesPensiones();

                await Task.WhenAll(cuentasPadre, PlanesPensiones);

                // With no accounts, the user is alerted and the view is closed; the finally block
                // still clears IsBusy.
                if (CuentasPlanPensiones == null || !CuentasPlanPensiones.Any())
                {
                    await _navigationService.ShowAlertDialogAsync("No dispone de cuentas de pensiones para esta operación", "", "Ok");
                    await _navigationService.Close(this);
                    return;
                }
            }
            catch (Exception ex)
            {
                // Load failures are reported through HandleTalvotixError with its second argument
                // set to true.
                await HandleTalvotixError(ex, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        public override void Prepare()
        {
            base.Prepare(new AportacionExtraordinariaPensionesViewModelArgs());
        }

        #region Carga datos

        /// <summary>
        /// Fetches the products of the pension-plan type and maps them to accounts. With exactly
        /// one account, it is selected and the wizard advances. Otherwise, an account named in the
        /// input is selected and advanced if found; when none is named, the account section is
        /// opened. A named account that is not found leaves every section unchanged here.
        /// </summary>
        private async Task LoadCuentaPadre()
        {
            ProductosPosicionGlobal response = await Mvx.IoCProvider.Resolve<IPosicionGlobalManager>().ObtenerProductosPorTipo(["Inversion_PLANES_PENSION"]);
            // ToList on a null plan list throws, and the exception reaches Initialize's catch.
            List<PosicionGlobalCuentaPerfiladaDto> cuentasPlanPensiones = response.Inversion.PlanesPension.ToList();

            CuentasPlanPensiones = MappingCuentasPlanPensiones(cuentasPlanPensiones);
            if (CuentasPlanPensiones != null && CuentasPlanPensiones.Any())
            {
                if(CuentasPlanPensiones.Count == 1)
                {
                    // Going through the commands applies the same marking, operability check and
                    // analytics as a user tap.
                    await SeleccionarCuentaPlanPensionesCommand.ExecuteAsync(CuentasPlanPensiones[0]);
                    await SiguienteCuentasPlanPensionesCommand.ExecuteAsync();
                }
                else if(!string.IsNullOrEmpty(InputParameter?.CuentaSeleccionada))
                {
                    CuentasPlanPensionesItemViewModel cuenta = CuentasPlanPensiones?.Where(c => c.Numero == InputParameter.CuentaSeleccionada)?.FirstOrDefault();

                    if (cuenta != null)
                    {
                        await SeleccionarCuentaPlanPensionesCommand.ExecuteAsync(cuenta);
                        await SiguienteCuentasPlanPensionesCommand.ExecuteAsync();
                    }
                }
                else
                {
                    CuentasPlanPensionesExpanded = true;
                }
            }
        }

        /// <summary>
        /// Maps each account to an item with its balance in euros; a null or empty input yields an
        /// empty list, never null.
        /// </summary>
        private List<CuentasPlanPensionesItemViewModel> MappingCuentasPlanPensiones(List<PosicionGlobalCuentaPerfiladaDto> cuentasPlanPensiones)
        {
            List<CuentasPlanPensionesItemViewModel> result = new();
            if (cuentasPlanPensiones != null && cuentasPlanPensiones.Any())
            {
                foreach (PosicionGlobalCuentaPerfiladaDto item in cuentasPlanPensiones)
                {
                    CuentasPlanPensionesItemViewModel model = new()
                    {
                        Nombre = item.NombreProducto,
                        Numero = item.Numero,
                        Alias = item.Alias,
                        Saldo = new AmountViewModel(Convert.ToDouble(item.Saldo), "€"),
                    };

                    result.Add(model);
                }
            }
            return result;
        }

        /// <summary>
        /// Loads the plans and stores the mapped list. A single plan is auto-selected. Otherwise,
        /// an input plan code or management-company alias picks one. Finally, an amount from the
        /// input is applied.
        /// </summary>
        private async Task LoadPlanesPensiones()
        {
            GetListadoPlanesResponse response = await Mvx.IoCProvider.Resolve<IPlanesPensionesManager>().GetListadoPlanes(false);
            var planesPensiones = MappintPlanesPensiones(response.Planes);

            PlanesPensiones = planesPensiones;
            if (planesPensiones != null && planesPensiones.Any())
            {
                if(planesPensiones.Count == 1)
                {
                    await SeleccionarPlanPensionesCommand.ExecuteAsync(planesPensiones[0]);
                    await SiguientePlanPensionesCommand.ExecuteAsync();
                }
                else if (!string.IsNullOrEmpty(InputParameter?.PlanPensionesSeleccionado) || !string.IsNullOrEmpty(InputParameter?.AliasGestora))
                {
                    PlanPensionesItemViewModel plan = null;

                    if(InputParameter.PlanPensionesSeleccionado != null)
                    {
                        plan = PlanesPensiones?.Where(x => x.CodigoPlan == InputParameter.PlanPensionesSeleccionado).FirstOrDefault();
                    }
                    else
                    {
                        plan = PlanesPensiones?.Where(x => x.NombreAbreviado.Contains(InputParameter.AliasGestora)).FirstOrDefault();
                    }

                    if (plan != null)
                    {
                        await SeleccionarPlanPensionesCommand.ExecuteAsync(plan);
                        await SiguientePlanPensionesCommand.ExecuteAsync();

                        // Selecting the plan opened the amount section; if no account is chosen
                        // yet, the account section is reopened so the user picks one first.
                        if (CuentasPlanPensionesSeleccionada == null)
                        {
                            CuentasPlanPensionesExpanded = true;
                        }
                    }
                }

                // The prefilled amount goes through the Importe setter, so it is validated like
                // typed input; the amount section is then collapsed. This also runs after a single
                // plan was auto-selected.
                if(InputParameter != null && !string.IsNullOrEmpty(InputParameter.ImporteSimulacion))
                {
                    Importe = InputParameter?.ImporteSimulacion;
                    ImporteExpanded = false;
                }
            }
        }

        /// <summary>
        /// Copies name, code and short name for each plan; a null or empty input yields an empty
        /// list.
        /// </summary>
        private List<PlanPensionesItemViewModel> MappintPlanesPensiones(IEnumerable<SituacionCuentaPlanesDto> planesPensiones)
        {
            List<PlanPensionesItemViewModel> result = new();
            if(planesPensiones != null && planesPensiones.Any())
            {
                foreach (var item in planesPensiones)
                {
                    PlanPensionesItemViewModel model = new()
                    {
                        Nombre = item.Nombre,
                        CodigoPlan = item.CodigoPlan,
                        NombreAbreviado = item.NombreAbreviado
                    };

                    result.Add(model);
                }
            }

            return result;
        }

        #endregion

        #region FLAT
        /// <summary>
        /// Tracks step 1 (account selection) with the status "iniciado". It reads the transaction
        /// id and origin from the input's tracking data rather than from _flat, so those values are
        /// null when no tracking data was passed in.
        /// </summary>
        public void RegistrarSeleccionDeCuentaFlat()
        {
            TrackState(new AdobeAnalyticsService.DataLayerBuilder()
              .WithSubsections("planes de pensiones", "aportacion extraordinaria", "1 seleccion cuenta", "", "", "")
              .WithProductType("planes de pensiones")
              .WithTransactionID(InputParameter?.Flat?.TransactionId)
              .WithProductCode("")
              .WithProcessType("contratacion")
              .WithProcessName("aportacion extraordinaria")
              .WithProcessStatus("iniciado")
              .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
              .WithProcessStep("1")
              .WithEvent(1, InputParameter?.Flat?.TransactionId)
              .Build());
        }

        /// <summary>
        /// Tracks step 2 (plan and amount) with the status "en curso", and also adds the product
        /// name from the input's tracking data.
        /// </summary>
        public void RegistrarSeleccionDePlanFlat()
        {
            TrackState(new AdobeAnalyticsService.DataLayerBuilder()
              .WithSubsections("planes de pensiones", "aportacion extraordinaria", "2 seleccion plan importe", "", "", "")
              .WithProductType("planes de pensiones")
              .WithTransactionID(InputParameter?.Flat?.TransactionId)
              .WithProductCode("")
              .WithProductName(InputParameter?.Flat?.ProductName)
              .WithProcessType("contratacion")
              .WithProcessName("aportacion extraordinaria")
              .WithProcessStatus("en curso")
              .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
              .WithProcessStep("2")
              .WithEvent(2, InputParameter?.Flat?.TransactionId)
              .Build());
        }

        #endregion
    }
}
