/*
 * A step-by-step screen for moving money between two pension plans held under one plan account.
 * The user picks an account, then a source plan from that account, then a destination plan from
 * the catalogue, and finally a partial or total amount. Each choice clears every later step and
 * enables the next one, and only one section is expanded at a time. When there is a single account
 * or source plan, or the arguments name one, that choice is made automatically, and it can cascade
 * into the next step. ContinuarCommand asks the plans manager to simulate the transfer and then
 * opens either the detail screen or the error screen. Each selection step also records an
 * analytics event that carries the shared _flat properties.
 */
using System;
using MvvmCross;
using MvvmCross.Commands;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using TorteZa.Core.Helpers;
using TorteZa.Core.Services;
using MvvmCross.Logging;
using TorteZa.Core.JaltatixManagers;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes;
using System.Globalization;
using System.Text.RegularExpressions;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Wizard view model whose input arguments can preselect an account (CuentaSeleccionada) and a
    /// source plan (PlanPensionesSeleccionado), and can pass in analytics properties (Flat).
    /// </summary>
    public class TraspasoInternoPensionesViewModel : BaseReturnableWizardViewModel<TraspasoInternoPensionesViewModelArgs>
    {
        /// <summary>
        /// Analytics properties shared by every tracking call and handed on to the detail screen.
        /// Initialize sets this field before anything reads it, either from the arguments or with a
        /// default process origin.
        /// </summary>
        private PropiedadesFlat _flat;

        #region Properties
        /// <summary>
        /// Returning to this step from later screens does not turn it into a checkpoint that cannot
        /// be revisited.
        /// </summary>
        protected override bool IsNonReturnableCheckpoint => false;

        private List<CuentasPlanPensionesItemViewModel> _CuentasPlanPensiones;
        /// <summary>
        /// Account list shown in the first step, built by LoadCuentaPadre from the global position
        /// products.
        /// </summary>
        public List<CuentasPlanPensionesItemViewModel> CuentasPlanPensiones
        {
            get => _CuentasPlanPensiones;
            set => SetProperty(ref _CuentasPlanPensiones, value);
        }
        private CuentasPlanPensionesItemViewModel _CuentasPlanPensionesSeleccionada;
        /// <summary>
        /// Changing the chosen account re-evaluates the first step's next button and the final
        /// continue button, because both depend on this value being non-null.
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


        /// <summary>
        /// Selects an account from the list; the command is always executable.
        /// </summary>
        public IMvxAsyncCommand<CuentasPlanPensionesItemViewModel> SeleccionarCuentaPlanPensionesCommand => _seleccionarCuentaPlanPensionesCommand ?? (_seleccionarCuentaPlanPensionesCommand = new MvxAsyncCommand<CuentasPlanPensionesItemViewModel>(async cuenta => await ExecuteSeleccionarCuentaPlanPensionesCommand(cuenta), cuenta => CanExecuteSeleccionarCuentaPlanPensionesCommand()));
        private IMvxAsyncCommand<CuentasPlanPensionesItemViewModel> _seleccionarCuentaPlanPensionesCommand;
        /// <summary>
        /// Marks the tapped account as selected and clears the other flags, then wipes all later
        /// steps so that no source plan, destination plan or amount from another account is left
        /// behind.
        /// </summary>
        private async Task ExecuteSeleccionarCuentaPlanPensionesCommand(CuentasPlanPensionesItemViewModel cuenta)
        {
            try
            {
                // Tapping the account that is already selected does nothing, so the later steps
                // keep their state and no duplicate analytics event is sent.
                if(CuentasPlanPensionesSeleccionada != cuenta)
                {
                    // Matching is done on Numero rather than on the object reference, so an item
                    // with the same number is flagged too.
                    foreach(CuentasPlanPensionesItemViewModel c in CuentasPlanPensiones)
                    {
                        if(c.Numero == cuenta.Numero)
                            c.Seleccionada = true;
                        else
                            c.Seleccionada = false;
                    }
                    cuenta.Seleccionada = true;
                    CuentasPlanPensionesSeleccionada = cuenta;
                    // Resetting has to come after the new selection is stored, because clearing
                    // the later fields raises ContinuarCommand's can-execute again against the new
                    // state.
                    ResetCampos();
                    RegistrarSeleccionCuentaFlat();
                }
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }

        }
        private bool CanExecuteSeleccionarCuentaPlanPensionesCommand()
        {
            return true;
        }

        /// <summary>
        /// Clears the source, destination and amount steps and disables them. The destination list
        /// itself is kept and only its selection flags are cleared, because the catalogue does not
        /// depend on the account.
        /// </summary>
        private void ResetCampos()
        {
            PlanPensionesOrigenSeleccionado = null;
            PlanPensionesDestinoSeleccionado = null;
            if(PlanesPensionesDestino != null && PlanesPensionesDestino.Any())
            {
                foreach(PlanPensionesItemViewModel p in PlanesPensionesDestino)
                {
                    p.Seleccionado = false;
                }
            }
            // Partial is the default mode. Setting it to true also sets TotalSeleccionado to false
            // through the property setter.
            ParcialSeleccionado = true;
            ImporteTotal = null;
            Importe = string.Empty;
            PlanPensionesOrigenEnabled = PlanPensionesDestinoEnabled = ImporteEnabled = false;
        }

        /// <summary>
        /// Loads the selected account's plans as source options. It returns false when the account
        /// is blocked, and the caller then keeps the source step disabled.
        /// </summary>
        private async Task<bool> LoadPlanesOrigen()
        {
            // The account number is sent as text; the meaning of the boolean flag is defined by
            // the manager.
            GetSituacionCuentaPlanesResponse response = await Mvx.IoCProvider.Resolve<IPlanesPensionesManager>().GetSituacionCuentaPlanes(CuentasPlanPensionesSeleccionada.Numero.ToString(), true);
            // When any plan on the account has a code starting with this fixed prefix, the whole
            // account is rejected, not just that plan.
            if (response.SituacionCuenta.DatosPlanes.Any(p => p.Plan.StartsWith("0360003338")))
            {
                await _navigationService.ShowAlertDialogAsync("Esta cuenta de planes no es operable", "Lo sentimos", null);
                // Clearing the selection disables the next and continue buttons through the
                // property setter.
                CuentasPlanPensionesSeleccionada = null;
                return false;
            }
            // Setting the list also updates the empty-list message shown in the source step.
            PlanesPensionesOrigen = MappintPlanPensionesOrigen(response.SituacionCuenta.DatosPlanes.ToList());
            if (PlanesPensionesOrigen != null && PlanesPensionesOrigen.Any())
            {
                // A single source plan is chosen and confirmed at once, which in turn loads the
                // destination list without that plan and opens the destination step.
                if (PlanesPensionesOrigen.Count == 1)
                {
                    await SeleccionarPlanPensionesOrigenCommand.ExecuteAsync(PlanesPensionesOrigen[0]);
                    await SiguientePlanPensionesOrigenCommand.ExecuteAsync();
                }
                else if (!string.IsNullOrEmpty(InputParameter?.PlanPensionesSeleccionado))
                {
                    // Looks for the plan code passed in the arguments; when no plan matches,
                    // nothing is selected and the user picks manually.
                    var plan = PlanesPensionesOrigen?.Where(c => c.CodigoPlan == InputParameter.PlanPensionesSeleccionado).FirstOrDefault();
                    if (plan != null)
                    {
                        await SeleccionarPlanPensionesOrigenCommand.ExecuteAsync(plan);
                        await SiguientePlanPensionesOrigenCommand.ExecuteAsync();
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Turns each plan entry into a list item whose balance is the plan's Saldo converted to
        /// double and shown in euros. A null or empty input gives an empty list.
        /// </summary>
        private List<PlanPensionesItemViewModel> MappintPlanPensionesOrigen(List<DatosPlanesDto> planesPensiones)
        {
            List<PlanPensionesItemViewModel> result = new List<PlanPensionesItemViewModel>();
            if (planesPensiones != null && planesPensiones.Any())
            {
                foreach (DatosPlanesDto plan in planesPensiones)
                {
                    PlanPensionesItemViewModel tmp = new PlanPensionesItemViewModel()
                    {
                        CodigoPlan = plan.Plan,
                        Nombre = plan.NombrePlan,
                        Importe = new AmountViewModel(Convert.ToDouble(plan.Saldo), "€"),
                    };
                    result.Add(tmp);
                }
            }
            return result;
        }

        /// <summary>
        /// Confirms the account step; it is enabled only while an account is selected.
        /// </summary>
        public IMvxAsyncCommand SiguienteCuentasPlanPensionesCommand => _siguienteCuentasPlanPensionesCommand ?? (_siguienteCuentasPlanPensionesCommand = new MvxAsyncCommand(async () => await ExecuteSiguienteCuentasPlanPensionesCommand(), () => CanExecuteSiguienteCuentasPlanPensionesCommand()));
        private IMvxAsyncCommand _siguienteCuentasPlanPensionesCommand;
        /// <summary>
        /// Shows the busy indicator while the source plans load, and clears it in finally even when
        /// loading fails.
        /// </summary>
        private async Task ExecuteSiguienteCuentasPlanPensionesCommand()
        {
            try
            {
                IsBusy = true;
                // The source step is enabled and expanded only when the account is operable.
                // Expanding it collapses the account section through the setter.
                if (await LoadPlanesOrigen())
                {
                    PlanPensionesOrigenEnabled = PlanPensionesOrigenExpanded = true;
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

        private bool CanExecuteSiguienteCuentasPlanPensionesCommand()
        {
            return CuentasPlanPensionesSeleccionada != null;
        }

        private List<PlanPensionesItemViewModel> _planesPensionesOrigen;
        /// <summary>
        /// Source plans for the chosen account; only this class can replace the list.
        /// </summary>
        public List<PlanPensionesItemViewModel> PlanesPensionesOrigen 
        {
            get => _planesPensionesOrigen;
            private set 
            { 
                SetProperty(ref _planesPensionesOrigen, value);
                // Keeps NoDataStr in step with the list: the localized "no data" text when the
                // list is null or empty, and an empty string otherwise.
                if (value == null || !value.Any())
                    NoDataStr = GetLocalizedText(nameof(NoDataStr));
                else
                    NoDataStr = string.Empty;
            }
        }
        private PlanPensionesItemViewModel _planPensionesOrigenSeleccionado;
        /// <summary>
        /// Guards both the source step's next button and the final continue button.
        /// </summary>
        public PlanPensionesItemViewModel PlanPensionesOrigenSeleccionado
        {
            get => _planPensionesOrigenSeleccionado;
            private set
            {
                SetProperty(ref _planPensionesOrigenSeleccionado, value);
                SiguientePlanPensionesOrigenCommand.RaiseCanExecuteChanged();
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }
        /// <summary>
        /// Selects a source plan; the command is always executable.
        /// </summary>
        public IMvxAsyncCommand<PlanPensionesItemViewModel> SeleccionarPlanPensionesOrigenCommand => _seleccionarPlanPensionesOrigenCommand ?? (_seleccionarPlanPensionesOrigenCommand = new MvxAsyncCommand<PlanPensionesItemViewModel>(async plan => await ExecuteSeleccionarPlanPensionesOrigenCommand(plan), plan => CanExecuteSeleccionarPlanPensionesOrigenCommand()));
        private IMvxAsyncCommand<PlanPensionesItemViewModel> _seleccionarPlanPensionesOrigenCommand;
        /// <summary>
        /// Marks the plan as the single selected source, sets its balance as the total amount, and
        /// clears the destination and amount steps.
        /// </summary>
        private async Task ExecuteSeleccionarPlanPensionesOrigenCommand(PlanPensionesItemViewModel plan)
        {
            try
            {
                // Reselecting the current source plan is ignored, so the entered amount and the
                // chosen destination are kept.
                if (PlanPensionesOrigenSeleccionado != plan)
                {
                    
                    foreach (PlanPensionesItemViewModel p in PlanesPensionesOrigen)
                    {
                        if (p.CodigoPlan == plan.CodigoPlan)
                            p.Seleccionado = true;
                        else
                            p.Seleccionado = false;
                    }
                    plan.Seleccionado = true;
                    PlanPensionesOrigenSeleccionado = plan;
                    // ImporteTotal is the balance used by the total mode and shown as the
                    // formatted total text, for example a plan with a balance of 2500 gives a
                    // total of 2500 €.
                    ImporteTotal = plan.Importe;
                    // Clearing must come after the new source is stored, because the Importe
                    // setter validates against the source plan's balance.
                    ResetCamposOrigen();
                    RegistrarSeleccionPlanOrigenFlat();
                }
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }

        }
        private bool CanExecuteSeleccionarPlanPensionesOrigenCommand()
        {
            return true;
        }
        /// <summary>
        /// Clears the destination choice and the amount whenever the source plan changes, and
        /// disables both of those steps again.
        /// </summary>
        private void ResetCamposOrigen()
        {
            ParcialSeleccionado = true;
            Importe = string.Empty;
            // The destination list's selection flags are cleared as well, so no item still shows a
            // tick after the reset.
            PlanPensionesDestinoSeleccionado = null;
            if (PlanesPensionesDestino != null && PlanesPensionesDestino.Any())
            {
                foreach (PlanPensionesItemViewModel p in PlanesPensionesDestino)
                {
                    p.Seleccionado = false;
                }
            }
            PlanPensionesDestinoEnabled = ImporteEnabled = false;
        }
        /// <summary>
        /// This reloads the destination list, leaving out the chosen source plan, and opens the
        /// destination step.
        /// </summary>
        public IMvxAsyncCommand SiguientePlanPensionesOrigenCommand => _SiguientePlanPensionesOrigenCommand ?? (_SiguientePlanPensionesOrigenCommand = new MvxAsyncCommand(async () => await ExecuteSiguientePlanPensionesOrigenCommand(), () => CanExecuteSiguientePlanPensionesOrigenCommand()));
        private IMvxAsyncCommand _SiguientePlanPensionesOrigenCommand;
        /// <summary>
        /// Errors are passed to HandleTalvotixError. The destination step is enabled only when the
        /// reload completes.
        /// </summary>
        private async Task ExecuteSiguientePlanPensionesOrigenCommand()
        {
            try
            {
                // Reloading here applies the exclusion filter to the source plan just chosen,
                // replacing the unfiltered list that Initialize loaded.
                await LoadPlanesDestino();
                PlanPensionesDestinoEnabled = PlanPensionesDestinoExpanded = true;
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
        }

        private bool CanExecuteSiguientePlanPensionesOrigenCommand()
        {
            return PlanPensionesOrigenSeleccionado != null;
        }

        private List<PlanPensionesItemViewModel> _planesPensionesDestino;
        /// <summary>
        /// Destination plans taken from the catalogue. The source plan is filtered out of the list
        /// whenever one is selected at load time.
        /// </summary>
        public List<PlanPensionesItemViewModel> PlanesPensionesDestino 
        {
            get => _planesPensionesDestino;
            private set 
            { 
                SetProperty(ref _planesPensionesDestino, value);
                // The destination empty message reuses the same localized key as the source list.
                if (value == null || !value.Any())
                    NoDataDestinoStr = GetLocalizedText(nameof(NoDataStr));
                else
                    NoDataDestinoStr = string.Empty;
            }
        }

        private string _NoDataDestinoStr;
        public string NoDataDestinoStr
        {
            get => _NoDataDestinoStr;
            set => SetProperty(ref _NoDataDestinoStr, value);
        }
        private PlanPensionesItemViewModel _planPensionesDestinoSeleccionado;
        /// <summary>
        /// Guards both the destination step's next button and the final continue button.
        /// </summary>
        public PlanPensionesItemViewModel PlanPensionesDestinoSeleccionado
        {
            get => _planPensionesDestinoSeleccionado;
            private set
            {
                SetProperty(ref _planPensionesDestinoSeleccionado, value);
                ContinuarCommand.RaiseCanExecuteChanged();
                SiguientePlanPensionesDestinoCommand.RaiseCanExecuteChanged();
            }
        }
        /// <summary>
        /// Selects a destination plan; the command is always executable.
        /// </summary>
        public IMvxAsyncCommand<PlanPensionesItemViewModel> SeleccionarPlanPensionesDestinoCommand => _seleccionarPlanPensionesDestinoCommand ?? (_seleccionarPlanPensionesDestinoCommand = new MvxAsyncCommand<PlanPensionesItemViewModel>(async plan => await ExecuteSeleccionarPlanPensionesDestinoCommand(plan), plan => CanExecuteSeleccionarPlanPensionesDestinoCommand()));
        private IMvxAsyncCommand<PlanPensionesItemViewModel> _seleccionarPlanPensionesDestinoCommand;
        /// <summary>
        /// Marks the single selected destination and clears any amount already entered, so a new
        /// destination always starts from an empty partial amount.
        /// </summary>
        private async Task ExecuteSeleccionarPlanPensionesDestinoCommand(PlanPensionesItemViewModel plan)
        {
            try
            {
                // Reselecting the current destination is ignored and the amount is kept.
                if (PlanPensionesDestinoSeleccionado != plan)
                {
                    foreach (PlanPensionesItemViewModel p in PlanesPensionesDestino)
                    {
                        if (p.CodigoPlan == plan.CodigoPlan)
                            p.Seleccionado = true;
                        else
                            p.Seleccionado = false;
                    }
                    plan.Seleccionado = true;
                    PlanPensionesDestinoSeleccionado = plan;
                    ResetCamposDestino();
                    RegistrarSeleccionPlanDestinoFlat();
                }
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
        }
        private bool CanExecuteSeleccionarPlanPensionesDestinoCommand()
        {
            return true;
        }
        
        /// <summary>
        /// Returns the amount step to an empty partial entry and disables it until the destination
        /// is confirmed again.
        /// </summary>
        private void ResetCamposDestino()
        {
            ParcialSeleccionado = true;
            Importe = string.Empty;
            ImporteEnabled = false;
        }

        public IMvxAsyncCommand SiguientePlanPensionesDestinoCommand => _SiguientePlanPensionesDestinoCommand ?? (_SiguientePlanPensionesDestinoCommand = new MvxAsyncCommand(async () => await ExecuteSiguientePlanPensionesDestinoCommand(), () => CanExecuteSiguientePlanPensionesDestinoCommand()));
        private IMvxAsyncCommand _SiguientePlanPensionesDestinoCommand;
        /// <summary>
        /// Opens the amount step in partial mode. Expanding it collapses the other sections through
        /// the ImporteExpanded setter.
        /// </summary>
        private async Task ExecuteSiguientePlanPensionesDestinoCommand()
        {
            try
            {
                ImporteEnabled = ImporteExpanded = true;
                ParcialSeleccionado = true;
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
        }

        private bool CanExecuteSiguientePlanPensionesDestinoCommand()
        {
            return PlanPensionesDestinoSeleccionado != null;
        }

        /// <summary>
        /// Switches to partial mode and clears the typed amount. Clearing the amount also clears
        /// ImporteStr and sets the validation error, because an empty amount is invalid.
        /// </summary>
        public IMvxAsyncCommand SeleccionarTabParcialCommand => _seleccionarTabParcialCommand ?? (_seleccionarTabParcialCommand = new MvxAsyncCommand(async () => await ExecuteSeleccionarTabParcialCommand(), () => CanExecuteSeleccionarTabParcialCommand()));
        private IMvxAsyncCommand _seleccionarTabParcialCommand;
        /// <summary>
        /// TotalSeleccionado is set to false before ParcialSeleccionado is set to true, so the two
        /// never end up true together.
        /// </summary>
        private async Task ExecuteSeleccionarTabParcialCommand()
        {
            try
            {
                TotalSeleccionado = false;
                ParcialSeleccionado = true;
                Importe = string.Empty;
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
        }
        private bool CanExecuteSeleccionarTabParcialCommand()
        {
            return true;
        }

        /// <summary>
        /// Switches to total mode, in which the amount sent is the full source plan balance.
        /// </summary>
        public IMvxAsyncCommand SeleccionarTabTotalCommand => _seleccionarTabTotalCommand ?? (_seleccionarTabTotalCommand = new MvxAsyncCommand(async () => await ExecuteSeleccionarTabTotalCommand(), () => CanExecuteSeleccionarTabTotalCommand()));
        private IMvxAsyncCommand _seleccionarTabTotalCommand;
        /// <summary>
        /// Importe is cleared first, which blanks ImporteStr and sets the error, and then
        /// ImporteStr is set to the total's text so the summary shows the full balance.
        /// </summary>
        private async Task ExecuteSeleccionarTabTotalCommand()
        {
            try
            {
                ParcialSeleccionado = false;
                TotalSeleccionado = true;
                Importe = string.Empty;
                // If ImporteTotal is null, this throws and the exception goes to
                // HandleTalvotixError.
                ImporteStr = ImporteTotal.ToString();
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
        }
        private bool CanExecuteSeleccionarTabTotalCommand()
        {
            return true;
        }

        private bool parcialSeleccionado;
        /// <summary>
        /// Partial mode flag. Setting it to true forces TotalSeleccionado to false; setting it to
        /// false leaves the total flag as it is.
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

        private bool totalSeleccionado;
        /// <summary>
        /// Total mode flag; this setter and ParcialSeleccionado's keep the two modes exclusive.
        /// Each setter passes only false to the other, so they never call each other in a loop.
        /// </summary>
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

        private string importe;
        /// <summary>
        /// Raw amount text typed by the user. Every change is validated, which also updates
        /// ImporteError, and the formatted text is rebuilt.
        /// </summary>
        public string Importe
        {
            get => importe;
            set
            {
                SetProperty(ref importe, value);
                // For a valid entry such as "12,5", ImporteStr becomes "12,5 €"; an invalid entry
                // blanks it, and the continue button stays disabled.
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

        private string importeStr;
        /// <summary>
        /// Formatted amount used in the summary. ContinuarCommand needs it non-empty before it
        /// allows a partial transfer.
        /// </summary>
        public string ImporteStr
        {
            get => importeStr;
            set
            {
                SetProperty(ref importeStr, value);
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        private string _importeError;
        /// <summary>
        /// Validation message for the amount; a partial transfer can continue only while this is
        /// empty.
        /// </summary>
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
        /// Returns true only for a positive amount with at most two decimals that does not exceed
        /// the source plan balance. As a side effect it sets ImporteError to an empty string or to
        /// the matching message, and on null or empty input it returns false without touching the
        /// error.
        /// </summary>
        private bool ValidarImporte(string importe)
        {
            if (String.IsNullOrEmpty(importe)) return false;

            // Dots are turned into commas so that a point typed as the decimal mark is read in
            // es-ES style: "12.50" becomes "12,50".
            string importeValidar = importe.Replace(".", ",");
            CultureInfo culture = new CultureInfo("es-ES");
            string decimalSeparator = culture.NumberFormat.NumberDecimalSeparator;
            string groupSeparator = culture.NumberFormat.NumberGroupSeparator;
            
            // The pattern is built from the es-ES group and decimal separators and accepts
            // optional grouped thousands, an optional parenthesis, and up to two decimal digits.
            // For example "12,50" matches and "12,505" does not.
            Regex regex = new Regex(@"^\(?\s*\(?(((\d{1,3}((\" +
            groupSeparator +
            @"\d{3})*|\d*))?(\" +
            decimalSeparator +
            @"\d{1,2})?)|((\d{1,3}((\" +
            groupSeparator +
            @"\d{3})*|\d*))(\" +
            decimalSeparator +
            @"\d{0,2})?))\)?$");

            Match match = regex.Match(importeValidar);
            // Parsing allows only a decimal point, so under es-ES "12,50" parses as 12.5. Both the
            // pattern match and the parse must succeed.
            bool isNumeric = double.TryParse(importeValidar, System.Globalization.NumberStyles.AllowDecimalPoint, CultureInfo.CreateSpecificCulture("es-ES").NumberFormat, out double total);

            if (match.Success & isNumeric)
            {
                // Zero or a negative value is rejected first, then a value above the source
                // balance, for example 150 against a balance of 100. With no source plan selected
                // the lifted comparison against null is false, so only the positive check applies.
                if (total <= 0)
                {
                    ImporteError = "Importe no válido";
                }
                else if (total > PlanPensionesOrigenSeleccionado?.Importe?.Amount)
                {
                   ImporteError = "Importe debe ser inferior al saldo del plan.";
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

        private AmountViewModel importeTotal;
        /// <summary>
        /// Full balance of the chosen source plan. Setting it also rebuilds the localized total
        /// text, or clears that text when the value is null.
        /// </summary>
        public AmountViewModel ImporteTotal
        {
            get => importeTotal;
            set
            {
                SetProperty(ref importeTotal, value);
                if (value != null)
                {
                    // The localized template receives the amount's own string form as its single
                    // argument.
                    ImporteTotalStr = string.Format(GetLocalizedText(nameof(ImporteTotalStr)), value.ToString());
                }
                else
                {
                    ImporteTotalStr = string.Empty;
                }
            }
        }

        private string importeTotalStr;
        public string ImporteTotalStr
        {
            get => importeTotalStr;
            set
            {
                SetProperty(ref importeTotalStr, value);
            }
        }
        private bool _CuentasPlanPensionesExpanded;
        /// <summary>
        /// The four Expanded properties work as an accordion: setting any one to true sets the
        /// other three to false. Setting false cascades no further, so there is no recursion.
        /// </summary>
        public bool CuentasPlanPensionesExpanded
        {
            get => _CuentasPlanPensionesExpanded;
            set
            {
                SetProperty(ref _CuentasPlanPensionesExpanded, value);
                if(value)
                {
                    PlanPensionesOrigenExpanded = PlanPensionesDestinoExpanded = ImporteExpanded = false;
                }
            }
        }

        private bool _PlanPensionesOrigenExpanded;
        public bool PlanPensionesOrigenExpanded
        {
            get => _PlanPensionesOrigenExpanded;
            set
            {
                SetProperty(ref _PlanPensionesOrigenExpanded, value);
                if(value)
                {
                    CuentasPlanPensionesExpanded = PlanPensionesDestinoExpanded = ImporteExpanded = false;
                }
            }
        }

        private bool _PlanPensionesDestinoExpanded;
        public bool PlanPensionesDestinoExpanded
        {
            get => _PlanPensionesDestinoExpanded;
            set
            {
                SetProperty(ref _PlanPensionesDestinoExpanded, value);
                if(value)
                {
                    CuentasPlanPensionesExpanded = PlanPensionesOrigenExpanded = ImporteExpanded = false;
                }
            }
        }

        private bool _ImporteExpanded;
        public bool ImporteExpanded
        {
            get => _ImporteExpanded;
            set
            {
                SetProperty(ref _ImporteExpanded, value);
                if (value)
                {
                   CuentasPlanPensionesExpanded = PlanPensionesOrigenExpanded = PlanPensionesDestinoExpanded  = false;
                }
            }
        }

        /// <summary>
        /// The Enabled flags open the steps in order. Each Siguiente command enables the next step,
        /// and the reset methods disable the later ones.
        /// </summary>
        private bool _CuentasPlanPensionesEnabled;
        public bool CuentasPlanPensionesEnabled
        {
            get => _CuentasPlanPensionesEnabled;
            set
            {
                SetProperty(ref _CuentasPlanPensionesEnabled, value);
            }
        }

        private bool _PlanPensionesOrigenEnabled;
        public bool PlanPensionesOrigenEnabled
        {
            get => _PlanPensionesOrigenEnabled;
            set
            {
                SetProperty(ref _PlanPensionesOrigenEnabled, value);
            }
        }

        private bool _PlanPensionesDestinoEnabled;
        public bool PlanPensionesDestinoEnabled
        {
            get => _PlanPensionesDestinoEnabled;
            set
            {
                SetProperty(ref _PlanPensionesDestinoEnabled, value);
            }
        }

        private bool _ImporteEnabled;
        public bool ImporteEnabled
        {
            get => _ImporteEnabled;
            set
            {
                SetProperty(ref _ImporteEnabled, value);
            }
        }

        private IMvxAsyncCommand _continuarCommand;
        /// <summary>
        /// Final step that simulates the transfer. It is re-evaluated by the setters of every
        /// selection and amount property.
        /// </summary>
        public IMvxAsyncCommand ContinuarCommand => _continuarCommand ?? (_continuarCommand = new MvxAsyncCommand(async () => await ExecuteContinuarCommand(), () => CanExecuteContinuarCommand()));
        private async Task ExecuteContinuarCommand()
        {
            try
            {
                IsBusy = true;

                // The analytics process quantity is the raw typed text, which is empty in total
                // mode because switching tabs clears Importe.
                _flat.ProcessQuantity = Importe;

                // Partial mode sends the typed amount converted to decimal. Total mode sends the
                // source balance and marks the transfer type as Total. The ordering user's full
                // name fills both the creator and the ordering party names.
                SimularTraspasoEntrePlanesRequest request = new SimularTraspasoEntrePlanesRequest()
                {
                    Cuenta = CuentasPlanPensionesSeleccionada.Numero,
                    EsNuevoPlan = false,
                    Importe = ParcialSeleccionado ? Importe.ToDecimal() : (decimal)ImporteTotal.AmountValue,
                    NombreCreador = App.Usuario.NombreCompleto,
                    NombreOrdenante = App.Usuario.NombreCompleto,
                    NombrePlanDestino = PlanPensionesDestinoSeleccionado.Nombre,
                    NombrePlanOrigen = PlanPensionesOrigenSeleccionado.Nombre,
                    PlanDestino = PlanPensionesDestinoSeleccionado.CodigoPlan,
                    PlanOrigen = PlanPensionesOrigenSeleccionado.CodigoPlan,
                    TipoTraspaso = TotalSeleccionado ? TipoTraspasoPlanesEnum.Total : TipoTraspasoPlanesEnum.Parcial
                };

                // The manager is resolved from the container on each run, not kept in a field.
                SimularTraspasoEntrePlanesResponse response = await Mvx.IoCProvider.Resolve<IPlanesPensionesManager>().SimularTraspasoEntrePlanes(request);
                // The simulation counts as successful only when it is not rejected and it returns
                // an operation id; otherwise the generic error screen is shown.
                if(!response.Rejected && !string.IsNullOrEmpty(response.IdOperacion))
                {
                    // Bundles the chosen account, the plans and the amount for the detail screen.
                    // In partial mode the amount is rebuilt in euros from the typed text, and in
                    // total mode ImporteTotal is reused.
                    TraspasoInternoPensionesItemViewModel traspaso = new TraspasoInternoPensionesItemViewModel()
                    {
                        CuentasPlanPensionesSeleccionada = CuentasPlanPensionesSeleccionada,
                        TraspasoTotal = TotalSeleccionado,
                        PlanPensionesOrigen = PlanPensionesOrigenSeleccionado,
                        PlanPensionesDestino = PlanPensionesDestinoSeleccionado,
                        Importe = ParcialSeleccionado ? new AmountViewModel(Importe.ToDouble(), "€") : ImporteTotal,
                    };
                    TraspasoInternoPensionesDetalleViewModelArgs args = new TraspasoInternoPensionesDetalleViewModelArgs()
                    {
                        DatosTraspasoInterno = traspaso,
                        IdOperacion = response.IdOperacion,
                        Flat = _flat
                    };
                    // The operation id and the shared analytics properties go to the detail
                    // screen, which carries the flow on from this simulation.
                    await _navigationService.Navigate<TraspasoInternoPensionesDetalleViewModel, TraspasoInternoPensionesDetalleViewModelArgs>(args);
                }
                else
                {
                    // The error screen is opened without arguments, so the cause of the rejection
                    // is not passed on.
                    await _navigationService.Navigate<TraspasoInternoPensionesErrorViewModel>();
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
        /// Account, source and destination must all be chosen. Total mode then needs nothing more,
        /// while partial mode needs a valid amount, meaning no error and a non-empty formatted
        /// text.
        /// </summary>
        private bool CanExecuteContinuarCommand()
        {
            return CuentasPlanPensionesSeleccionada != null
                && PlanPensionesOrigenSeleccionado != null
                && PlanPensionesDestinoSeleccionado != null
                && (TotalSeleccionado || (ParcialSeleccionado && string.IsNullOrEmpty(ImporteError) && !string.IsNullOrEmpty(ImporteStr)));
        }
        #endregion

        #region Override Methods
        /// <summary>
        /// Cancel is offered through a cross icon.
        /// </summary>
        public override bool UsarAspaParaCancelar => true;

        public TraspasoInternoPensionesViewModel()
        {

        }

        /// <summary>
        /// Loads the accounts and the destination catalogue under the busy indicator and closes the
        /// screen when the user has no pension accounts.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText(nameof(Title));

                // Analytics properties passed from an earlier screen are reused; otherwise a new
                // set records that the flow began from the operations menu.
                _flat = InputParameter?.Flat ?? new PropiedadesFlat { ProcessOrigin = "menu operativas" };

                CuentasPlanPensionesEnabled = CuentasPlanPensionesExpanded = true;
                // Loading the accounts may auto-select an account and a source plan, and therefore
                // load the source and destination lists, before the next line runs.
                await LoadCuentaPadre();
                // Loaded again here so that the destination list exists even when no account was
                // auto-selected; the filter still skips any source plan already chosen.
                await LoadPlanesDestino();
                // The check comes after both loads, so with no accounts the destination call has
                // still run before the alert and close.
                if(CuentasPlanPensiones == null || !CuentasPlanPensiones.Any())
                {
                    await _navigationService.ShowAlertDialogAsync("No dispone de cuentas de pensiones para esta operación", "", "Ok");
                    await _navigationService.Close(this);
                    return;
                }
            }
            catch (System.Exception exception)
            {
                await HandleTalvotixError(exception, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Fetches the investment products of the pension plan type and fills the account list. It
        /// then auto-selects in the same way as the source step: a single account, or the account
        /// number passed in the arguments.
        /// </summary>
        private async Task LoadCuentaPadre()
        {
            // The response and its Inversion part are read without null checks; any exception ends
            // up in Initialize's handler.
            ProductosPosicionGlobal response = await Mvx.IoCProvider.Resolve<IPosicionGlobalManager>().ObtenerProductosPorTipo("Inversion_PLANES_PENSION");
            CuentasPlanPensiones = MappintCuentasPlanPensiones(response.Inversion.PlanesPension);
            if (CuentasPlanPensiones != null && CuentasPlanPensiones.Any())
            {
                // With one account, both the select and the next commands run, which also loads
                // that account's source plans.
                if(CuentasPlanPensiones.Count == 1)
                {
                    await SeleccionarCuentaPlanPensionesCommand.ExecuteAsync(CuentasPlanPensiones[0]);
                    await SiguienteCuentasPlanPensionesCommand.ExecuteAsync();
                }
                else if(!string.IsNullOrEmpty(InputParameter?.CuentaSeleccionada))
                {
                    // Matched by account number against the argument; when none matches, the user
                    // chooses manually.
                    var cuenta = CuentasPlanPensiones?.Where(c => c.Numero == InputParameter.CuentaSeleccionada).FirstOrDefault();
                    if (cuenta != null)
                    {
                        await SeleccionarCuentaPlanPensionesCommand.ExecuteAsync(cuenta);
                        await SiguienteCuentasPlanPensionesCommand.ExecuteAsync();
                    }
                }
            }
        }

        /// <summary>
        /// Maps each global position product to an account item, showing its name, alias, number
        /// and balance in euros. A null or empty input gives an empty list.
        /// </summary>
        private List<CuentasPlanPensionesItemViewModel> MappintCuentasPlanPensiones(IEnumerable<PosicionGlobalCuentaPerfiladaDto> cuentasPlanPensiones)
        {
            List<CuentasPlanPensionesItemViewModel> result = new List<CuentasPlanPensionesItemViewModel>();
            if(cuentasPlanPensiones != null && cuentasPlanPensiones.Any())
            {
                foreach(var cuenta in cuentasPlanPensiones)
                {
                    CuentasPlanPensionesItemViewModel tmp = new CuentasPlanPensionesItemViewModel() { 
                        Nombre = cuenta.NombreProducto,
                        Alias = cuenta.Alias,
                        Numero = cuenta.Numero,
                        Saldo = new AmountViewModel(Convert.ToDouble(cuenta.Saldo), "€")
                    };
                    result.Add(tmp);
                }
            }
            return result;
        }

        /// <summary>
        /// Requests the plan catalogue and keeps every plan except the currently selected source.
        /// With no source selected, the comparison with null keeps every plan that has a non-null
        /// code.
        /// </summary>
        private async Task LoadPlanesDestino()
        {
            GetInformacionPlanesRequest request = new GetInformacionPlanesRequest()
            {
                PlanTalvotixPension = true,
            };
            GetInformacionPlanesResponse response = await Mvx.IoCProvider.Resolve<IPlanesPensionesManager>().GetInformacionPlanes(request);
            PlanesPensionesDestino = MappingPlanPensionesDestino(response.InformacionPlanes
                                                                .Where(p => p.CodigoPlan != PlanPensionesOrigenSeleccionado?.CodigoPlan).ToList());
        }

        /// <summary>
        /// Destination items carry only a code and a name, with no balance, because only the source
        /// balance limits the amount.
        /// </summary>
        private List<PlanPensionesItemViewModel> MappingPlanPensionesDestino(List<PlanResponseDto> planesPensiones)
        {
            List<PlanPensionesItemViewModel> result = new List<PlanPensionesItemViewModel>();
            if (planesPensiones != null && planesPensiones.Any())
            {
                foreach (PlanResponseDto plan in planesPensiones)
                {
                    PlanPensionesItemViewModel tmp = new PlanPensionesItemViewModel()
                    {
                        CodigoPlan = plan.CodigoPlan,
                        Nombre = plan.Nombre
                    };
                    result.Add(tmp);
                }
            }
            return result;
        }

        /// <summary>
        /// Supplies no data layer of its own; the steps report through the TrackState calls in the
        /// methods below.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Records step 1, account chosen, with status "iniciado", tagged with the shared
        /// transaction id and process origin. The null-conditional reads allow for a missing _flat.
        /// </summary>
        private void RegistrarSeleccionCuentaFlat()
        {
            TrackState(new AdobeAnalyticsService.DataLayerBuilder()
                .WithSubsections("planes de pensiones", "traspaso de planes", "1 seleccion cuenta", "", "", "").WithProductType("planes de pensiones").WithProductCode("").WithTransactionID(_flat?.TransactionId)
                .WithProcessStep("1").WithProcessType("contratacion").WithProcessName("traspaso de planes").WithProcessStatus("iniciado").WithProcessOrigin(_flat?.ProcessOrigin)
                .WithEvent(1, _flat?.TransactionId)
                .Build());
        }

        /// <summary>
        /// Records step 2, source plan chosen, with status "en curso", adding the product name and
        /// code from the shared properties.
        /// </summary>
        private void RegistrarSeleccionPlanOrigenFlat()
        {
            TrackState(new AdobeAnalyticsService.DataLayerBuilder()
                .WithSubsections("planes de pensiones", "traspaso de planes", "2 seleccion plan origen", "", "", "").WithProductType("planes de pensiones").WithProductName(_flat?.ProductName).WithProductCode(_flat?.ProductCode).WithTransactionID(_flat?.TransactionId)
                .WithProcessStep("2").WithProcessType("contratacion").WithProcessName("traspaso de planes").WithProcessStatus("en curso").WithProcessOrigin(_flat?.ProcessOrigin)
                .WithEvent(2, _flat?.TransactionId)
                .Build());
        }

        /// <summary>
        /// Records step 3, destination plan chosen, which is also the step where the amount is
        /// entered, with status "en curso" and the same product and transaction fields.
        /// </summary>
        private void RegistrarSeleccionPlanDestinoFlat()
        {
            TrackState(new AdobeAnalyticsService.DataLayerBuilder()
                .WithSubsections("planes de pensiones", "traspaso de planes", "3 seleccion plan destino importe", "", "", "").WithProductType("planes de pensiones").WithProductName(_flat?.ProductName).WithProductCode(_flat?.ProductCode).WithTransactionID(_flat?.TransactionId)
                .WithProcessStep("3").WithProcessType("contratacion").WithProcessName("traspaso de planes").WithProcessStatus("en curso").WithProcessOrigin(_flat?.ProcessOrigin)
                .WithEvent(3, _flat?.TransactionId)
                .Build());
        }
        #endregion
    }
}
