/*
 * Lets the user pick pension plans to compare and returns their codes to the caller when the view
 * closes. Initialize loads the plans through the resolved plans manager, pre-marks any codes
 * passed in, sets the selection and comparison limits for the chosen mode, then builds a full list
 * (dicPlanes) and a displayed list (ListadoPlanes). Typing into Nombre refilters the displayed
 * list from dicPlanes. The select command toggles a plan in planesSeleccionados and copies the
 * flag into dicPlanes by plan code. The compare command closes the view with the selected codes
 * and then sends an analytics event.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Services;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes;
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class ComparadorPlanesSeleccionarViewModelArgs
    {
        public bool IsAllSeleccionables { get; set; }
        public List<string> PlanesFiltros { get; set; }
    }

    public class ComparadorPlanesSeleccionarViewModel : BaseViewModel<ComparadorPlanesSeleccionarViewModelArgs, List<string>>
    {
        /// <summary>
        /// Filled by LoadPlanes only when the service returns at least one plan; otherwise it stays
        /// empty, and so does every list built from it.
        /// </summary>
        private List<PlanesItemViewModel> Planes = new List<PlanesItemViewModel>();

        /// <summary>
        /// Unfiltered source for searches. The select command updates its selection flags by plan
        /// code, so a later refilter shows the current state.
        /// </summary>
        private List<PlanesFiltroListItemViewModel> dicPlanes;

        /// <summary>
        /// Drives the selection limit, whether comparing is enabled, and the codes returned on
        /// close.
        /// </summary>
        private List<PlanesFiltroListItemViewModel> planesSeleccionados = new List<PlanesFiltroListItemViewModel>();

        private IMvxAsyncCommand<PlanesFiltroListItemViewModel> seleccionarPlanCommand;
        private IMvxAsyncCommand compararCommand;

        private string nombre;
        private List<PlanesFiltroListItemViewModel> listadoPlanes;
        private string compararStr;

        /// <summary>
        /// By default at most 3 plans can be selected, and comparing needs more than 1, so 2 or 3.
        /// The all-selectable branch in Initialize overrides both values.
        /// </summary>
        private int itemSeleccionables = 3;
        private int itemComparables = 1;

        public ComparadorPlanesSeleccionarViewModel() { }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                // Cargamos la Lista de Planes
                await LoadPlanes();

                // Estará seleccionados algunos?
                if (InputParameter != null && InputParameter.PlanesFiltros != null && InputParameter.PlanesFiltros.Any())
                {
                    // Select sets the flag on each matching plan as a side effect; ToList forces
                    // the query to run, and without it no plan would be marked.
                    var planes = Planes.Where(f => InputParameter.PlanesFiltros.Any(p => p == f.CodigoPlan)).Select(f =>
                    {
                        f.Seleccionado = true;
                        return f;
                    }).ToList();

                    // Cargamos la lista en Filtros seleccionados
                    if (planes != null && planes.Any())
                    {
                        // The selected entries are new objects, separate from the items later
                        // shown in the lists, and are matched to them only by CodigoPlan.
                        planesSeleccionados = planes.Select(f => new PlanesFiltroListItemViewModel()
                        {
                            Nombre = f.Nombre,
                            CodigoPlan = f.CodigoPlan,
                            Seleccionado = f.Seleccionado
                        }).ToList();
                    }
                }




                if (InputParameter != null && InputParameter.IsAllSeleccionables)
                {
                    Title = GetLocalizedText("TitleSeleccionar");

                    // A limit above the plan count means the select guard never blocks: with 5
                    // plans the limit is 6. Setting itemComparables to 0 lets compare run with a
                    // single selection.
                    itemSeleccionables = Planes.Count() + 1;
                    itemComparables = 0;

                    CompararStr = string.Format(GetLocalizedText("SeleccionarPlanes"));
                }
                else
                {
                    Title = GetLocalizedText("Title");
                    // Here the count is the number of plans pre-selected from the input filters;
                    // for example, 2 filters that match 2 loaded plans give 2.
                    CompararStr = string.Format(GetLocalizedText("ComparadorPlanes"), planesSeleccionados.Count());
                }

                // After the delay, dicPlanes and ListadoPlanes are built as two lists of distinct
                // copies of Planes. Both start with the same flags, but changing an item in one
                // list does not change the matching item in the other.
                await Task.Delay(1000);

                //Cargamos los planes al diccionario para las busquedas
                dicPlanes = Planes.Select(f => new PlanesFiltroListItemViewModel()
                { Nombre = f.Nombre, CodigoPlan = f.CodigoPlan, Seleccionado = f.Seleccionado }).ToList();

                // Generamos la ListadoPlanes
                ListadoPlanes = Planes.Select(f => new PlanesFiltroListItemViewModel()
                    { Nombre = f.Nombre, CodigoPlan = f.CodigoPlan, Seleccionado = f.Seleccionado }).ToList();

                // The analytics state is tracked only after a successful load, because an earlier
                // exception jumps to the catch block.
                InitializeAdobe();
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

        private async Task LoadPlanes()
        {
            // The manager is resolved from the MvvmCross container on each load. A null response,
            // or a response with null Planes, leaves Planes unchanged.
            var planesManager = Mvx.IoCProvider.Resolve<IPlanesPensionesManager>();
            var response = await planesManager.GetListadoPlanes();
            var planes = response?.Planes?.ToList();

            if (planes != null && planes.Any())
            {
                Planes = GetPlanesItemViewModel(planes);
            }
        }

        #region Properties

        public IMvxAsyncCommand<PlanesFiltroListItemViewModel> SeleccionarPlanCommand
        {
            get
            {
                // The command is created on first access and then cached. Its guard decides, plan
                // by plan, whether that plan can be tapped.
                return this.seleccionarPlanCommand ?? (this.seleccionarPlanCommand = new MvxAsyncCommand<PlanesFiltroListItemViewModel>(
                                   async (plan) => await this.ExecuteSeleccionarPlanCommand(plan), (plan) => CanExecuteSeleccionarPlanCommand(plan)));
            }
        }


        private async Task ExecuteSeleccionarPlanCommand(PlanesFiltroListItemViewModel plan)
        {
            try
            {
                //Tenemos el Plan?
                var selected = planesSeleccionados.FirstOrDefault(f => f.CodigoPlan == plan.CodigoPlan);

                // A plan already in planesSeleccionados (matched by code) is deselected and
                // removed; otherwise the passed object itself is marked and added.
                if (selected != null)
                {

                    planesSeleccionados.Remove(selected);
                    plan.Seleccionado = false;
                    // The Select with an assignment changes the dicPlanes entries, and ToList
                    // forces the enumeration so the flag change actually happens.
                    dicPlanes.Where(p => p.CodigoPlan == plan.CodigoPlan).Select(p => p.Seleccionado = false).ToList();

                }
                else
                {
                    plan.Seleccionado = true;
                    planesSeleccionados.Add(plan);

                    dicPlanes.Where(p => p.CodigoPlan == plan.CodigoPlan).Select(p => p.Seleccionado = true).ToList();
                }

                // Only the comparing mode updates the label. It counts the selected items in the
                // current ListadoPlanes, which the filter always keeps.
                if (InputParameter != null && !InputParameter.IsAllSeleccionables)
                {
                    CompararStr = string.Format(GetLocalizedText("ComparadorPlanes"), ListadoPlanes.Where(f => f.Seleccionado).Count());
                }

                // The compare guard is evaluated again because the selection count has just
                // changed.
                CompararCommand.RaiseCanExecuteChanged();

            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false);
            }
        }


        private bool CanExecuteSeleccionarPlanCommand(PlanesFiltroListItemViewModel plan)
        {
            // Selection is allowed while under the limit, and a plan that is already selected can
            // always be tapped to deselect it. With a limit of 3 and 3 chosen, only the selected
            // plans stay enabled.
            return planesSeleccionados.Count() < itemSeleccionables ? true : plan.Seleccionado ? true : false;
        }


        public IMvxAsyncCommand CompararCommand
        {
            get { return this.compararCommand ?? (this.compararCommand = new MvxAsyncCommand(this.ExecuteCompararCommandAsync, this.CanExecuteCompararCommand)); }
        }

        private async Task ExecuteCompararCommandAsync()
        {
            try
            {


                // Returns only the codes of entries that are still flagged, in the order they were
                // selected; this list becomes the view model's result.
                var planesFiltros = planesSeleccionados.Where(f => f.Seleccionado).Select(f => f.CodigoPlan).ToList();
                await _navigationService.Close(this, planesFiltros);

                // The event is sent after Close completes and is labelled with the names of the
                // flagged selections.
                seleccionarPlanAdobe();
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

        private bool CanExecuteCompararCommand()
        {
            // Needs strictly more selections than itemComparables: 2 or more by default, and 1 or
            // more in all-selectable mode.
            return planesSeleccionados.Count() > itemComparables ? true : false;
        }

        public string Nombre
        {
            get { return nombre; }
            set
            {
                SetProperty(ref nombre, value);
                // Every change to the search text rebuilds the displayed list.
                UpdateListadoPlanes(nombre);
            }
        }

        private void UpdateListadoPlanes(string texto)
        {
            try
            {
                // Matches the trimmed text case-insensitively as a substring of the code or the
                // name, and always keeps selected plans. An empty text matches every plan, because
                // IndexOf of an empty string is 0. For example, the text ' Abc ' keeps a plan
                // named 'Plan ABC 2'. Exceptions, such as one from a null text, go to the error
                // handler.
                ListadoPlanes = dicPlanes.Where(f => f.CodigoPlan.ToLower().Trim().IndexOf(texto.ToLower().Trim()) >= 0
                                                                                    || f.Nombre.ToLower().Trim().IndexOf(texto.ToLower().Trim()) >= 0 || f.Seleccionado).ToList();
            }
            catch (Exception e)
            {
                HandleTalvotixError(e, false);
            }
        }

        public List<PlanesFiltroListItemViewModel> ListadoPlanes
        {
            get { return listadoPlanes; }
            set
            {
                SetProperty(ref listadoPlanes, value);
                // The compare guard is refreshed whenever the displayed list is replaced.
                CompararCommand.RaiseCanExecuteChanged();
            }
        }

        public string CompararStr
        {
            get { return compararStr; }
            set { SetProperty(ref compararStr, value); }
        }

        #endregion

        #region Private methdos 

        /// <summary>
        /// Copies each DTO field by field into a new item and keeps the input order.
        /// </summary>
        private List<PlanesItemViewModel> GetPlanesItemViewModel(List<SituacionCuentaPlanesDto> situacionCuentaPlanesDto)
        {
            var result = new List<PlanesItemViewModel>();

            foreach (var plan in situacionCuentaPlanesDto)
            {
                var item = new PlanesItemViewModel();
                item.Activo = plan.Activo;
                item.CodigoPlan = plan.CodigoPlan;
                item.FechaCotizacion = plan.FechaCotizacion;
                item.FechaInicioPlan = plan.FechaInicioPlan;
                item.FechaValorLiquidativo = plan.FechaValorLiquidativo;
                item.ImporteValorLiquidativo = plan.ImporteValorLiquidativo;
                item.MercadoFinanciero = plan.MercadoFinanciero;
                item.MercadoGeografico = plan.MercadoGeografico;
                item.Nombre = plan.Nombre;
                item.NombreAbreviado = plan.NombreAbreviado;
                item.PlanCliente = plan.PlanCliente;
                item.PlanTalvotixPension = plan.PlanTalvotixPension;
                item.RentabilidadTramos = plan.RentabilidadTramos;
                item.TipoPlan = plan.TipoPlan;

                result.Add(item);
            }

            return result;
        }

        #endregion

        #region AdobeEvents 

        private void InitializeAdobe()
        {
            TrackState(new AdobeAnalyticsService.DataLayerBuilder()
                .WithSubsections("planes de pensiones", "comparador", "buscador de fondo", "", "", "")
                .WithProductType("planes de pensiones")
                .WithProductArea("particulares")
                .WithProcessType("operativa cliente")
                .WithProcessOrigin("contratar productos")
                .Build());
        }

        private void seleccionarPlanAdobe()
        {
            TrackState(new AdobeAnalyticsService.DataLayerBuilder()
                .WithSubsections("planes de pensiones", "comparador", "", "", "", "")
                .WithProductType("planes de pensiones")
                .WithProductArea("particulares")
                .WithProcessType("operativa cliente")
                .WithEventCategory("comparador-planes")
                .WithEventAction("seleccionar")
                .WithEvent("event37")
                .WithEventLabel(getNombresPlanesSeleccionados()).Build());
        }

        /// <summary>
        /// Joins the names of the flagged selections, each followed by ':'. For example, 'A' and
        /// 'B' give 'A:B:', and no selections give an empty string.
        /// </summary>
        public String getNombresPlanesSeleccionados()
        {
            StringBuilder nombres = new StringBuilder();
            var listNombres = planesSeleccionados.Where(f => f.Seleccionado).Select(f => f.Nombre).ToList();

            foreach (String nombre in listNombres)
            {
                nombres.Append(nombre + ":");
            }

            return nombres.ToString();
        }

        #endregion
    }
}
