/*
 * Drives a screen that compares up to three pension plans side by side. Initialize loads the plan
 * catalogue into planes and fills the three slots from the wizard arguments. The selection
 * commands open a picker screen; its returned codes replace seleccionados and the slots, and two
 * or more codes start the comparison at once. The comparison turns seleccionados into twelve
 * titled rows with one value per plan, and shows the first six until the see-more command reveals
 * the rest. Removing a slot shifts the later slots left and clears the results, and several steps
 * also record analytics state.
 */
using System;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Services;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class ComparadorPlanesViewModel : BaseReturnableWizardViewModel<ComparadorPlanesViewModelArgs>
    {
        #region Propiedades

        /// <summary>
        /// Plan catalogue built by LoadPlanes; it stays null when the service returns no plans. The
        /// slot setters, SetSeleccionPlan, removal and the comparison all look plans up here by
        /// CodigoPlan.
        /// </summary>
        private List<PlanesItemViewModel> planes;
        /// <summary>
        /// Ordered codes of the chosen plans; position i corresponds to slot i+1. It is created in
        /// Initialize only when wizard arguments exist, replaced by the picker's result and
        /// shortened by removal. The comparison reads these codes, not the slot properties.
        /// </summary>
        private List<string> seleccionados;

        #endregion

        #region Commands

        /// <summary>
        /// Each command field is created on first access by its property and then reused, so
        /// CanExecuteChanged raised by the setters reaches the instance the view is bound to.
        /// </summary>
        private IMvxAsyncCommand seleccionarPlanesCommand;
        private IMvxAsyncCommand seleccionarPlanTresCommand;
        private IMvxCommand<int> eliminarPlanCommand;
        private IMvxAsyncCommand compararCommand;
        private IMvxAsyncCommand seleccionarPlanesTresCommand;
        private IMvxAsyncCommand _verMasCommand;
        private IMvxAsyncCommand descargarComparativaCommand;

        #endregion

        #region VM properties

        /// <summary>
        /// Rows currently shown: the first six after a comparison, or all of them after see-more.
        /// </summary>
        private List<ComparadorPlanesResultadoListItemViewModel> resultadosComparacion;
        public List<ComparadorPlanesResultadoListItemViewModel> ResultadosComparacion
        {
            get { return resultadosComparacion; }
            set
            {
                SetProperty(ref resultadosComparacion, value);
                // Re-evaluates see-more, whose condition reads resultadosComparacionCompleta, so
                // that list must already hold the new rows when this runs.
                VerMasCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Every row of the last comparison. Its setter raises no command update, which is why
        /// ExecuteCompararCommandAsync assigns it before ResultadosComparacion.
        /// </summary>
        private List<ComparadorPlanesResultadoListItemViewModel> resultadosComparacionCompleta;
        public List<ComparadorPlanesResultadoListItemViewModel> ResultadosComparacionCompleta
        {
            get { return resultadosComparacionCompleta; }
            set
            {
                SetProperty(ref resultadosComparacionCompleta, value);
            }
        }

        /// <summary>
        /// Slot one. Its setter mirrors the matching catalogue entry's code and name into
        /// PlanUnoCodigoPlan and PlanUnoNombre, or empties them when cleared. It then re-evaluates
        /// the commands that need slots one and two filled.
        /// </summary>
        private PlanesItemViewModel planUnoSeleccionado;
        public PlanesItemViewModel PlanUnoSeleccionado
        {
            get { return planUnoSeleccionado; }
            set
            {
                SetProperty(ref planUnoSeleccionado, value);
                if (planUnoSeleccionado is not null)
                {
                    // The lookup goes through the catalogue by code, so the name shown comes from
                    // planes even when the assigned object came from the wizard arguments.
                    var plan = planes.FirstOrDefault(f => f.CodigoPlan == PlanUnoSeleccionado.CodigoPlan);
                    PlanUnoCodigoPlan = plan.CodigoPlan;
                    PlanUnoNombre = plan.Nombre;
                }
                else
                {
                    PlanUnoCodigoPlan = string.Empty;
                    PlanUnoNombre = string.Empty;
                }
                SeleccionarPlanesTresCommand.RaiseCanExecuteChanged();
                CompararCommand.RaiseCanExecuteChanged();

            }
        }
        /// <summary>
        /// Slot two, kept in step with PlanDosCodigoPlan and PlanDosNombre in the same way as slot
        /// one.
        /// </summary>
        private PlanesItemViewModel planDosSeleccionado;
        public PlanesItemViewModel PlanDosSeleccionado
        {
            get { return planDosSeleccionado; }
            set
            {
                SetProperty(ref planDosSeleccionado, value);
                if (planDosSeleccionado is not null)
                {
                    var plan = planes.FirstOrDefault(f => f.CodigoPlan == PlanDosSeleccionado.CodigoPlan);
                    PlanDosCodigoPlan = plan.CodigoPlan;
                    PlanDosNombre = plan.Nombre;
                }
                else
                {
                    PlanDosCodigoPlan = string.Empty;
                    PlanDosNombre = string.Empty;
                }
                SeleccionarPlanesTresCommand.RaiseCanExecuteChanged();
                CompararCommand.RaiseCanExecuteChanged();
            }
        }
        /// <summary>
        /// Slot three. Unlike the first two slots, assigning a plan here discards any earlier
        /// comparison results; clearing it keeps them. Only CompararCommand is re-evaluated,
        /// because the third-plan selection command depends only on slots one and two.
        /// </summary>
        private PlanesItemViewModel planTresSeleccionado;
        public PlanesItemViewModel PlanTresSeleccionado
        {
            get { return planTresSeleccionado; }
            set
            {
                SetProperty(ref planTresSeleccionado, value);
                if (planTresSeleccionado is not null)
                {
                    var plan = planes.FirstOrDefault(f => f.CodigoPlan == PlanTresSeleccionado.CodigoPlan);
                    PlanTresCodigoPlan = plan.CodigoPlan;
                    PlanTresNombre = plan.Nombre;
                    // The old rows no longer describe the chosen plans, so both result lists are
                    // dropped until the comparison runs again.
                    ResultadosComparacion = null;
                    ResultadosComparacionCompleta = null;
                }
                else
                {
                    PlanTresCodigoPlan = string.Empty;
                    PlanTresNombre = string.Empty;
                }
                CompararCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Flat copies of each slot's code and name for binding; in this class only the slot
        /// setters write them.
        /// </summary>
        private string planUnoNombre;
        public string PlanUnoNombre
        {
            get { return planUnoNombre; }
            set
            {
                SetProperty(ref planUnoNombre, value);
            }
        }
        private string planUnoCodigoPlan;
        public string PlanUnoCodigoPlan
        {
            get { return planUnoCodigoPlan; }
            set
            {
                SetProperty(ref planUnoCodigoPlan, value);
            }
        }
        private string planDosNombre;
        public string PlanDosNombre
        {
            get { return planDosNombre; }
            set
            {
                SetProperty(ref planDosNombre, value);
            }
        }
        private string planDosCodigoPlan;
        public string PlanDosCodigoPlan
        {
            get { return planDosCodigoPlan; }
            set
            {
                SetProperty(ref planDosCodigoPlan, value);
            }
        }
        private string planTresNombre;
        public string PlanTresNombre
        {
            get { return planTresNombre; }
            set
            {
                SetProperty(ref planTresNombre, value);
            }
        }
        private string planTresCodigoPlan;
        public string PlanTresCodigoPlan
        {
            get { return planTresCodigoPlan; }
            set
            {
                SetProperty(ref planTresCodigoPlan, value);
            }
        }

        /// <summary>
        /// True once all rows are shown; the comparison and removal set it back to false.
        /// </summary>
        private bool verMasNoVisible;
        public bool VerMasNoVisible
        {
            get { return verMasNoVisible; }
            set
            {
                SetProperty(ref verMasNoVisible, value);
            }
        }

        private bool planTresVisible;
        public bool PlanTresVisible
        {
            get { return planTresVisible; }
            set
            {
                SetProperty(ref planTresVisible, value);
            }
        }

        /// <summary>
        /// Only one of the three plan lists can be visible. Setting any of them to true forces the
        /// other two to false, while setting one to false leaves the others alone. Because the
        /// cascaded assignments pass false, they do not cascade further.
        /// </summary>
        private bool listadoPlanesUnoVisible;
        public bool ListadoPlanesUnoVisible
        {
            get { return listadoPlanesUnoVisible; }
            set
            {
                SetProperty(ref listadoPlanesUnoVisible, value);
                if (value == true)
                {
                    ListadoPlanesDosVisible = ListadoPlanesTresVisible = false;
                }
            }
        }
        private bool listadoPlanesDosVisible;
        public bool ListadoPlanesDosVisible
        {
            get { return listadoPlanesDosVisible; }
            set
            {
                SetProperty(ref listadoPlanesDosVisible, value);
                if (value == true)
                {
                    ListadoPlanesUnoVisible = ListadoPlanesTresVisible = false;
                }
            }
        }
        private bool listadoPlanesTresVisible;
        public bool ListadoPlanesTresVisible
        {
            get { return listadoPlanesTresVisible; }
            set
            {
                SetProperty(ref listadoPlanesTresVisible, value);
                if (value == true)
                {
                    ListadoPlanesUnoVisible = ListadoPlanesDosVisible = false;
                }
            }
        }
        #endregion

        #region Constructor

        /// <summary>
        /// Construction does nothing; all loading happens in Initialize.
        /// </summary>
        public ComparadorPlanesViewModel()
        {

        }

        /// <summary>
        /// Sets the title, loads the catalogue and restores up to three slots from the wizard
        /// arguments in slot order, adding each code to a fresh seleccionados. Errors go to
        /// HandleTalvotixError with true, unlike the command handlers, which pass false. IsBusy is
        /// cleared in every case.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                // The catalogue must be loaded before the slots are assigned, because each slot
                // setter looks its plan up in planes.
                await LoadPlanes();
                if (InputParameter != null)
                {
                    seleccionados = new List<string>();
                    if (InputParameter.PlanUnoSeleccionado is not null)
                    {
                        PlanUnoSeleccionado = InputParameter.PlanUnoSeleccionado;
                        // ToList forces the deferred Select to run; without it the Seleccionado
                        // flags would never be set. The flag goes on the catalogue entry matched
                        // by code, not on the object passed in.
                        planes.Where(f => f.CodigoPlan == planUnoSeleccionado.CodigoPlan).Select(f => f.Seleccionado = true).ToList();
                        seleccionados.Add(PlanUnoSeleccionado.CodigoPlan);
                    }

                    if (InputParameter.PlanDosSeleccionado is not null)
                    {
                        PlanDosSeleccionado = InputParameter.PlanDosSeleccionado;
                        planes.Where(f => f.CodigoPlan == planDosSeleccionado.CodigoPlan).Select(f => f.Seleccionado = true).ToList();
                        seleccionados.Add(PlanDosSeleccionado.CodigoPlan);
                    }

                    if (InputParameter.PlanTresSeleccionado is not null)
                    {
                        PlanTresSeleccionado = InputParameter.PlanTresSeleccionado;
                        planes.Where(f => f.CodigoPlan == planTresSeleccionado.CodigoPlan).Select(f => f.Seleccionado = true).ToList();
                        seleccionados.Add(PlanTresSeleccionado.CodigoPlan);
                    }
                }

                // Reached only when loading and slot restoring did not throw, so the screen view
                // is not recorded after an error.
                InitializeAdobe();
            }
            catch (Exception exception)
            {
                await HandleTalvotixError(exception, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Resolves the plans manager from the IoC container on each call and asks for the plan
        /// list with false. A null response, a null plan collection or an empty list leaves planes
        /// unchanged.
        /// </summary>
        private async Task LoadPlanes()
        {
            IPlanesPensionesManager _planesPensionesManager = Mvx.IoCProvider.Resolve<IPlanesPensionesManager>();
            GetListadoPlanesResponse response = await _planesPensionesManager.GetListadoPlanes(false);
            var planesListado = response?.Planes?.ToList();

            if (planesListado is not null && planesListado.Any())
            {
                planes = GetPlanesItemViewModel(planesListado);
            }
        }

        /// <summary>
        /// Copies each DTO field by field into a new item view model and keeps the input order.
        /// Seleccionado is not set here, so every item starts with its default value.
        /// </summary>
        private List<PlanesItemViewModel> GetPlanesItemViewModel(List<SituacionCuentaPlanesDto> situacionCuentaPlanesDto)
        {
            var nuevosPlanes = new List<PlanesItemViewModel>();
            foreach (var plan in situacionCuentaPlanesDto)
            {
                var newPlan = new PlanesItemViewModel();
                newPlan.Activo = plan.Activo;
                newPlan.CodigoPlan = plan.CodigoPlan;
                newPlan.FechaCotizacion = plan.FechaCotizacion;
                newPlan.FechaInicioPlan = plan.FechaInicioPlan;
                newPlan.FechaValorLiquidativo = plan.FechaValorLiquidativo;
                newPlan.ImporteValorLiquidativo = plan.ImporteValorLiquidativo;
                newPlan.MercadoFinanciero = plan.MercadoFinanciero;
                newPlan.MercadoGeografico = plan.MercadoGeografico;
                newPlan.Nombre = plan.Nombre;
                newPlan.NombreAbreviado = plan.NombreAbreviado;
                newPlan.PlanCliente = plan.PlanCliente;
                newPlan.PlanTalvotixPension = plan.PlanTalvotixPension;
                newPlan.RentabilidadTramos = plan.RentabilidadTramos;
                newPlan.TipoPlan = plan.TipoPlan;
                nuevosPlanes.Add(newPlan);
            }

            return nuevosPlanes;
        }

        /// <summary>
        /// Slots are filled in the order of the codes returned by the selection screen. Counts
        /// other than 1 to 3 leave the slots untouched; with one code, slots two and three are not cleared.
        /// </summary>
        private void SetSeleccionPlan(List<string> seleccionados)
        {
            // For example, codes [A] put A in slot one; [A, B] fill slots one and two and clear
            // slot three; [A, B, C] fill all three.
            if (seleccionados.Count == 1)
            {
                // A code not found in planes sets the slot to null.
                PlanUnoSeleccionado = planes.Where(f => f.CodigoPlan == seleccionados[0]).FirstOrDefault();
            }

            if (seleccionados.Count == 2)
            {
                PlanUnoSeleccionado = planes.Where(f => f.CodigoPlan == seleccionados[0]).FirstOrDefault();
                PlanDosSeleccionado = planes.Where(f => f.CodigoPlan == seleccionados[1]).FirstOrDefault();
                PlanTresSeleccionado = null;
            }

            if (seleccionados.Count == 3)
            {
                PlanUnoSeleccionado = planes.Where(f => f.CodigoPlan == seleccionados[0]).FirstOrDefault();
                PlanDosSeleccionado = planes.Where(f => f.CodigoPlan == seleccionados[1]).FirstOrDefault();
                PlanTresSeleccionado = planes.Where(f => f.CodigoPlan == seleccionados[2]).FirstOrDefault();
            }

            // Flags every returned code in the catalogue, with ToList forcing the deferred Select.
            // Flags from earlier selections are only ever set to true here, never cleared.
            foreach (var item in seleccionados)
            {
                planes.Where(f => f.CodigoPlan == item).Select(f => f.Seleccionado = true).ToList();
            }
        }


        /// <summary>
        /// Opens the picker with the current codes as filters and waits for its list of codes. A
        /// null result leaves the slots and seleccionados as they were. With two or more codes the
        /// comparison runs at once: choosing [A, B] shows results straight away, while [A] only
        /// fills slot one.
        /// </summary>
        private async Task SeleccionarPlanes()
        {
            var console = new ComparadorPlanesSeleccionarViewModelArgs { PlanesFiltros = seleccionados };
            var result = await _navigationService.Navigate<ComparadorPlanesSeleccionarViewModel, ComparadorPlanesSeleccionarViewModelArgs, List<string>>(console);
            if (result != null)
            {
                seleccionados = result;
                SetSeleccionPlan(seleccionados);
                if (seleccionados.Count() > 1)
                {
                    await CompararCommand.ExecuteAsync();
                }
            }
        }
        #endregion

        #region Commands
        /// <summary>
        /// Always enabled: it opens the picker whatever slots are filled.
        /// </summary>
        public IMvxAsyncCommand SeleccionarPlanesCommand
        {
            get
            {
                return seleccionarPlanesCommand ?? (seleccionarPlanesCommand = new MvxAsyncCommand(async () => await ExecuteSeleccionarPlanesCommand(), CanExecuteSeleccionarPlanesCommand));
            }
        }
        private async Task ExecuteSeleccionarPlanesCommand()
        {
            try
            {
                await SeleccionarPlanes();
            }
            catch (Exception exception)
            {
                await HandleTalvotixError(exception, false);
            }
        }
        private bool CanExecuteSeleccionarPlanesCommand()
        {
            return true;
        }


        /// <summary>
        /// Runs the same picker flow as SeleccionarPlanesCommand, but is enabled only while slots
        /// one and two are filled.
        /// </summary>
        public IMvxAsyncCommand SeleccionarPlanTresCommand
        {
            get
            {
                return seleccionarPlanTresCommand ?? (seleccionarPlanTresCommand = new MvxAsyncCommand(async () => await ExecuteSeleccionarPlanTresCommand(), CanSeleccionarPlanTresCommand));
            }
        }

        private async Task ExecuteSeleccionarPlanTresCommand()
        {
            try
            {
                await SeleccionarPlanes();
            }
            catch (Exception exception)
            {
                await HandleTalvotixError(exception, false);
            }
        }

        private bool CanSeleccionarPlanTresCommand()
        {
            return PlanUnoSeleccionado is not null && PlanDosSeleccionado is not null;
        }

        /// <summary>
        /// The async execute lambda sits inside a synchronous MvxCommand, so nothing awaits it;
        /// errors are caught inside ExecuteEliminarPlanCommand.
        /// </summary>
        public IMvxCommand<int> EliminarPlanCommand
        {
            get
            {
                return eliminarPlanCommand ?? (eliminarPlanCommand = new MvxCommand<int>(async (int indice) => await ExecuteEliminarPlanCommand(indice), (int indice) => CanEliminarPlanCommand(indice)));
            }
        }
        /// <summary>
        /// Removes the plan in slot indice (1 to 3), shifts the later slots left, and keeps
        /// seleccionados aligned by removing the same position. For slots A, B, C, index 1 unflags
        /// A and leaves B, C, empty with codes [B, C]; index 2 leaves A, C, empty with codes [A,
        /// C]. Any other index changes no slot but still clears the results.
        /// </summary>
        private async Task ExecuteEliminarPlanCommand(int indice)
        {
            try
            {
                switch (indice)
                {
                    case 1:
                        // Unflags the catalogue entry that is the same object as slot one; the
                        // match is by reference, not by code.
                        planes.Where(f => f == planUnoSeleccionado).Select(f => f.Seleccionado = false).ToList();
                        PlanUnoSeleccionado = PlanDosSeleccionado;
                        PlanDosSeleccionado = PlanTresSeleccionado;
                        PlanTresSeleccionado = null;
                        // If seleccionados is shorter than the index, RemoveAt throws and the
                        // error handler runs after the slots have already moved.
                        seleccionados.RemoveAt(0);
                        // With fewer than two plans left, the third-plan area is hidden.
                        if ((PlanUnoSeleccionado == null) || (PlanDosSeleccionado == null))
                        {
                            PlanTresVisible = false;
                        }
                        break;
                    case 2:
                        planes.Where(f => f == planDosSeleccionado).Select(f => f.Seleccionado = false).ToList();
                        PlanDosSeleccionado = PlanTresSeleccionado;
                        PlanTresSeleccionado = null;
                        if (PlanDosSeleccionado == null)
                        {
                            PlanTresVisible = false;
                        }
                        seleccionados.RemoveAt(1);
                        break;
                    case 3:
                        planes.Where(f => f == planTresSeleccionado).Select(f => f.Seleccionado = false).ToList();
                        PlanTresSeleccionado = null;
                        seleccionados.RemoveAt(2);
                        break;
                }
                // Any removal makes the comparison stale, so both result lists are dropped and the
                // see-more flag is reset.
                ResultadosComparacion = null;
                ResultadosComparacionCompleta = null;
                VerMasNoVisible = false;
            }
            catch (Exception exception)
            {
                await HandleTalvotixError(exception, false);
            }
        }

        /// <summary>
        /// Rejects only negative indices; 0 and values above 3 pass and match no case in the
        /// switch.
        /// </summary>
        private bool CanEliminarPlanCommand(int indice)
        {
            return indice >= 0;
        }

        public IMvxAsyncCommand CompararCommand
        {
            get
            {
                return compararCommand ?? (compararCommand = new MvxAsyncCommand(async () => await ExecuteCompararCommandAsync(), CanExecuteCompararCommand));
            }
        }
        /// <summary>
        /// Builds one row per GetTitulos entry from the codes in seleccionados. With no codes
        /// nothing is rebuilt and the previous rows stay, but the compare analytics event is still
        /// recorded.
        /// </summary>
        private async Task ExecuteCompararCommandAsync()
        {
            try
            {
                if (seleccionados is not null && seleccionados.Any())
                {
                    IsBusy = true;
                    // The one-second wait runs while IsBusy is set, so the busy indicator shows
                    // for at least that long.
                    await Task.Delay(1000);
                    var titulos = GetTitulos();
                    var resultados = new List<ComparadorPlanesResultadoListItemViewModel>();
                    foreach (var titulo in titulos)
                    {
                        resultados.Add(AgruparPlanesPorTitulo(seleccionados, titulo));
                    }
                    // Assigned first so that the see-more re-evaluation in the
                    // ResultadosComparacion setter already sees the full list.
                    ResultadosComparacionCompleta = resultados;
                    // Take(6) keeps the first six rows produced from GetTitulos; the remaining
                    // rows appear only through VerMasCommand.
                    ResultadosComparacion = resultados.Take(6).ToList();
                    VerMasNoVisible = false;
                }
                compararPlanesAdobe();
            }
            catch (Exception exception)
            {
                await HandleTalvotixError(exception, false);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Needs slots one and two filled; the setters of all three slots re-evaluate it.
        /// </summary>
        private bool CanExecuteCompararCommand()
        {
            return PlanUnoSeleccionado is not null && PlanDosSeleccionado is not null;
        }

        /// <summary>
        /// Maps each row key to its title; the keys, not the texts, choose which plan field
        /// AgruparPlanesPorTitulo reads. For the current year Y, key 5 is formatted with Y, key 6
        /// with Y - 1, and keys 7 to 10 with a range starting at Y - 3, Y - 5, Y - 10 or Y - 15 and
        /// ending at Y - 1. These are defaults: the titles of keys 5 to 10 are replaced with dates
        /// from the plans' return periods when one exists.
        /// </summary>
        private Dictionary<int, string> GetTitulos()
        {
            var titulos = new Dictionary<int, string>();
            var ultimoEjercicio = DateTime.Now.Year;
            titulos.Add(0, GetLocalizedText("TipoPlan"));
            titulos.Add(1, GetLocalizedText("MercadoGeografico"));
            titulos.Add(2, GetLocalizedText("MercadoFinanciero"));
            titulos.Add(3, GetLocalizedText("ValorLiquidativo"));
            titulos.Add(4, GetLocalizedText("Fecha"));
            titulos.Add(5, string.Format(GetLocalizedText("EjercicioInicial"), ultimoEjercicio));
            titulos.Add(6, string.Format(GetLocalizedText("UltimoEjercicio"), ultimoEjercicio - 1));
            titulos.Add(7, string.Format(GetLocalizedText("Ultimos3Ejercicios"), ultimoEjercicio - 3, ultimoEjercicio - 1));
            titulos.Add(8, string.Format(GetLocalizedText("Ultimos5Ejercicios"), ultimoEjercicio - 5, ultimoEjercicio - 1));
            titulos.Add(9, string.Format(GetLocalizedText("Ultimos10Ejercicios"), ultimoEjercicio - 10, ultimoEjercicio - 1));
            titulos.Add(10, string.Format(GetLocalizedText("Ultimos15Ejercicios"), ultimoEjercicio - 15, ultimoEjercicio - 1));
            titulos.Add(11, GetLocalizedText("InicioPlan"));
            return titulos;
        }
        /// <summary>
        /// Builds one comparison row, adding a name/value item for the catalogue plan of each code.
        /// Keys 0 to 4 add one item per plan; keys 5 to 11 add an item only for plans that have the
        /// matching return period, so a row can hold fewer items than plans. For example, for key 7
        /// with plans A and B where only A has a three-year period, Data holds A alone and the
        /// title uses A's dates.
        /// </summary>
        private ComparadorPlanesResultadoListItemViewModel AgruparPlanesPorTitulo(List<string> planesSeleccionados, KeyValuePair<int, string> titulo)
        {
            var planesABuscar = new List<PlanesItemViewModel>();
            foreach (var item in planesSeleccionados)
            {
                // A code missing from the catalogue adds null to this list.
                planesABuscar.Add(planes.Where(f => f.CodigoPlan == item).FirstOrDefault());
            }
            // Shared across the switch cases and reassigned by each case that reads a return
            // period.
            EjerciciosResponseDto rentabilidad = null;
            var itemResultados = new ComparadorPlanesResultadoListItemViewModel
            {
                Title = titulo.Value,
                Data = new List<ComparadorBuscadorPlanesDetalleItem>(),
            };
            // When several plans have the period, each one overwrites the title in turn, so the
            // last such plan sets it.
            foreach (var plan in planesABuscar)
            {
                switch (titulo.Key)
                {
                    case 0:
                        itemResultados.Data.Add(new ComparadorBuscadorPlanesDetalleItem { Nombre = plan.Nombre, Descripcion = plan.TipoPlan });
                        break;
                    case 1:
                        itemResultados.Data.Add(new ComparadorBuscadorPlanesDetalleItem { Nombre = plan.Nombre, Descripcion = plan.MercadoGeografico });
                        break;
                    case 2:
                        itemResultados.Data.Add(new ComparadorBuscadorPlanesDetalleItem { Nombre = plan.Nombre, Descripcion = plan.MercadoFinanciero });
                        break;
                    case 3:
                        itemResultados.Data.Add(new ComparadorBuscadorPlanesDetalleItem { Nombre = plan.Nombre, Descripcion = $"{plan.ImporteValorLiquidativo} €" });
                        break;
                    case 4:
                        // A missing date gives an empty description; the plan is still listed.
                        string fechaValorLiquidativo = string.Empty;
                        if (plan.FechaValorLiquidativo is not null)
                        {
                            fechaValorLiquidativo = plan.FechaValorLiquidativo?.ToString(@"dd/MM/yyyy");
                        }
                        itemResultados.Data.Add(new ComparadorBuscadorPlanesDetalleItem { Nombre = plan.Nombre, Descripcion = fechaValorLiquidativo });
                        break;
                    // Key 5 reads the same last-year period as key 6, but titles the row with only
                    // the year of that period's start date.
                    case 5:
                        rentabilidad = plan.RentabilidadTramos
                            .Where(e => e.Tipo == TipoEjercicioResponseEnum.UltimoEjercicio)
                            .FirstOrDefault();
                        if (rentabilidad is not null)
                        {
                            itemResultados.Data.Add(new ComparadorBuscadorPlanesDetalleItem { Nombre = plan.Nombre, Descripcion = $"{rentabilidad.Rentabilidad} %" });
                            // The start date must be exactly dd/MM/yyyy; any other format throws,
                            // which ends the whole comparison in ExecuteCompararCommandAsync's
                            // error handler. A start date of 01/01/Y gives the year Y.
                            var anyo = DateTime.ParseExact(rentabilidad.FechaInicioEjercicio, "dd/MM/yyyy", CultureInfo.GetCultureInfo("es-ES")).ToString("yyyy");
                            itemResultados.Title = string.Format(GetLocalizedText("EjercicioInicial"), anyo);

                        }
                        break;
                    case 6:
                        rentabilidad = plan.RentabilidadTramos
                            .Where(e => e.Tipo == TipoEjercicioResponseEnum.UltimoEjercicio)
                            .FirstOrDefault();
                        if (rentabilidad is not null)
                        {
                            itemResultados.Data.Add(new ComparadorBuscadorPlanesDetalleItem { Nombre = plan.Nombre, Descripcion = $"{rentabilidad.Rentabilidad} %" });
                            // Here the start date string goes into the title as it is, without
                            // parsing.
                            itemResultados.Title = string.Format(GetLocalizedText("UltimoEjercicio"), rentabilidad.FechaInicioEjercicio);
                        }
                        break;
                    case 7:
                        rentabilidad = plan.RentabilidadTramos
                            .Where(e => e.Tipo == TipoEjercicioResponseEnum.Ultimos3Ejercicios)
                            .FirstOrDefault();
                        if (rentabilidad is not null)
                        {
                            itemResultados.Data.Add(new ComparadorBuscadorPlanesDetalleItem { Nombre = plan.Nombre, Descripcion = $"{rentabilidad.Rentabilidad} %" });
                            // Multi-year rows put both the start and the end date of the period
                            // into the title.
                            itemResultados.Title = string.Format(GetLocalizedText("Ultimos3Ejercicios"), rentabilidad.FechaInicioEjercicio, rentabilidad.FechaFinEjercicio);
                        }
                        break;
                    case 8:
                        rentabilidad = plan.RentabilidadTramos
                            .Where(e => e.Tipo == TipoEjercicioResponseEnum.Ultimos5Ejercicios)
                            .FirstOrDefault();
                        if (rentabilidad is not null)
                        {
                            itemResultados.Data.Add(new ComparadorBuscadorPlanesDetalleItem { Nombre = plan.Nombre, Descripcion = $"{rentabilidad.Rentabilidad} %" });
                            itemResultados.Title = string.Format(GetLocalizedText("Ultimos5Ejercicios"), rentabilidad.FechaInicioEjercicio, rentabilidad.FechaFinEjercicio);
                        }
                        break;
                    case 9:
                        rentabilidad = plan.RentabilidadTramos
                            .Where(e => e.Tipo == TipoEjercicioResponseEnum.Ultimos10Ejercicios)
                            .FirstOrDefault();
                        if (rentabilidad is not null)
                        {
                            itemResultados.Data.Add(new ComparadorBuscadorPlanesDetalleItem { Nombre = plan.Nombre, Descripcion = $"{rentabilidad.Rentabilidad} %" });
                            itemResultados.Title = string.Format(GetLocalizedText("Ultimos10Ejercicios"), rentabilidad.FechaInicioEjercicio, rentabilidad.FechaFinEjercicio);
                        }
                        break;
                    case 10:
                        rentabilidad = plan.RentabilidadTramos
                            .Where(e => e.Tipo == TipoEjercicioResponseEnum.Ultimos15Ejercicio)
                            .FirstOrDefault();
                        if (rentabilidad is not null)
                        {
                            itemResultados.Data.Add(new ComparadorBuscadorPlanesDetalleItem { Nombre = plan.Nombre, Descripcion = $"{rentabilidad.Rentabilidad} %" });
                            itemResultados.Title = string.Format(GetLocalizedText("Ultimos15Ejercicios"), rentabilidad.FechaInicioEjercicio, rentabilidad.FechaFinEjercicio);
                        }
                        break;
                    case 11:
                        rentabilidad = plan.RentabilidadTramos
                            .Where(e => e.Tipo == TipoEjercicioResponseEnum.InicioPlan)
                            .FirstOrDefault();
                        if (rentabilidad is not null)
                        {
                            // The start-of-plan row shows the period's start date and the return
                            // on two lines, and keeps its title from GetTitulos.
                            itemResultados.Data.Add(new ComparadorBuscadorPlanesDetalleItem { Nombre = plan.Nombre, Descripcion = $"{rentabilidad.FechaInicioEjercicio}\n{rentabilidad.Rentabilidad} %" });
                        }
                        break;

                }
            }
            return itemResultados;
        }

        /// <summary>
        /// Same picker flow as the other selection commands, followed by the include analytics
        /// event. It is enabled only while slots one and two are filled, and the setters of those
        /// two slots re-evaluate it.
        /// </summary>
        public IMvxAsyncCommand SeleccionarPlanesTresCommand
        {
            get
            {
                return seleccionarPlanesTresCommand ?? (seleccionarPlanesTresCommand = new MvxAsyncCommand(async () => await ExecuteSeleccionarPlanesTresCommand(), CanSeleccionarPlanesTresCommand));
            }
        }

        private async Task ExecuteSeleccionarPlanesTresCommand()
        {
            try
            {
                await SeleccionarPlanes();
                // Recorded once the picker returns, whether or not a selection was made; it is
                // skipped only if the flow throws.
                incluirPlanAdobe();
            }
            catch (Exception exception)
            {
                await HandleTalvotixError(exception, false);
            }
        }

        private bool CanSeleccionarPlanesTresCommand()
        {
            return PlanUnoSeleccionado is not null && PlanDosSeleccionado is not null;
        }

        public IMvxAsyncCommand VerMasCommand
        {
            get
            {
                return _verMasCommand ?? (_verMasCommand = new MvxAsyncCommand(async () => await ExecuteVerMasCommand(), CanExecuteVerMasCommand));
            }
        }
        /// <summary>
        /// Shows every row of the last comparison and marks see-more as used. Any exception is
        /// swallowed without being reported, and finally still clears IsBusy.
        /// </summary>
        private async Task ExecuteVerMasCommand()
        {
            try
            {
                IsBusy = true;
                await Task.Delay(1000);
                ResultadosComparacion = resultadosComparacionCompleta;
                VerMasNoVisible = true;
            }
            catch
            {
                return;
            }
            finally
            {
                IsBusy = false;
            }
        }
        /// <summary>
        /// Enabled only when a comparison has produced at least one row.
        /// </summary>
        private bool CanExecuteVerMasCommand()
        {
            return resultadosComparacionCompleta is not null
                && resultadosComparacionCompleta.Any();
        }

        public IMvxAsyncCommand DescargarComparativaCommand
        {
            get
            {
                // No can-execute delegate is passed, so this command is always enabled.
                return descargarComparativaCommand ?? (descargarComparativaCommand = new MvxAsyncCommand(async () => await ExecuteDescargarComparativaCommand()));
            }
        }

        /// <summary>
        /// Shows an information dialog and then records the download event; errors are not caught
        /// here.
        /// </summary>
        private async Task ExecuteDescargarComparativaCommand()
        {
            await _navigationService.ShowAlertDialogAsync(GetLocalizedText("InfoText"), GetLocalizedText("Info"), GetLocalizedSharedText("Ok"));
            descargarComparativaAdobe();
        }
        #endregion

        public override bool OcultarToolbarInferior
        {
            get
            {
                return false;
            }
        }

        protected override bool IsNonReturnableCheckpoint => true;

        #region Adobe

        /// <summary>
        /// Screen-view analytics state for the comparator, with no event fields.
        /// </summary>
        private void InitializeAdobe()
        {
            TrackState(new AdobeAnalyticsService.DataLayerBuilder()
                .WithSubsections(
                    "planes de pensiones",
                    "comparador",
                    "",
                    "",
                    "",
                    ""
                )
                .WithProductType("planes de pensiones")
                .WithProductArea("particulares")
                .WithProcessType("operativa cliente")
                .WithProcessOrigin("contratar productos")
                .Build());
        }

        /// <summary>
        /// Records the compare event. Its label is slot three's name, which is empty after slot
        /// three is cleared and null before any slot-three assignment.
        /// </summary>
        private void compararPlanesAdobe()
        {
            TrackState(new AdobeAnalyticsService.DataLayerBuilder()
               .WithSubsections(
                   "planes de pensiones",
                   "comparador",
                    "",
                    "",
                    "",
                    ""
                )
                .WithProductType("planes de pensiones")
                .WithProductArea("particulares")
                .WithProcessType("operativa cliente")
                .WithEventCategory("comparador-planes")
                .WithEventAction("comparar")
                .WithEventLabel(PlanTresNombre)
                .WithEvent("event37")
                .Build());
        }
        /// <summary>
        /// Records the include event with the same subsections and product fields as the compare
        /// event, but with no label.
        /// </summary>
        private void incluirPlanAdobe()
        {
            TrackState(new AdobeAnalyticsService.DataLayerBuilder()
               .WithSubsections(
                   "planes de pensiones",
                   "comparador",
                    "",
                    "",
                    "",
                    ""
                )
                .WithProductType("planes de pensiones")
                .WithProductArea("particulares")
                .WithProcessType("operativa cliente")
                .WithEventCategory("comparador-planes")
                .WithEventAction("incluir")
                .WithEvent("event37")
                .Build());
        }

        /// <summary>
        /// Records the download event, using slot three's name as the label like the compare event
        /// does.
        /// </summary>
        private void descargarComparativaAdobe()
        {
            TrackState(new AdobeAnalyticsService.DataLayerBuilder()
                .WithSubsections(
                    "planes de pensiones",
                    "comparador",
                     "",
                     "",
                     "",
                     ""
                 )
                .WithProductType("planes de pensiones")
                .WithProductArea("particulares")
                .WithProcessType("operativa cliente")
                .WithEventCategory("descargas")
                .WithEventAction("unica")
                .WithEventDetail("planes de pensiones")
                .WithEventLabel(PlanTresNombre)
                .WithEvent("event35")
                .Build()
            );
        }

        #endregion

    }
}
