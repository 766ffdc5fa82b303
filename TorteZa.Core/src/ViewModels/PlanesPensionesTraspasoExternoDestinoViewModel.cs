/*
 * Shows the pension plans of the client's account as possible destinations for an external
 * transfer. The user can filter them by name, page through them ten at a time, expand one plan's
 * returns and pick one plan, and the screen then closes and returns that plan to the caller.
 * Initialize loads the list once into planesPensionesDestino. Each search copies a subset into
 * planesPensionesPaginadoTemp, and each page change slices that subset into PlanesPensiones.
 * Setting TextoBusqueda, Page or PlanesPensiones runs on through the other setters, which also
 * refresh the row counter and whether the paging and accept commands are enabled. Every item
 * receives this view model's selection and expand commands, so toggling one plan clears the flags
 * of the others.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Modulo Contratación - Planes de Pensiones - Destino del traspaso externo
    /// </summary>
    public class PlanesPensionesTraspasoExternoDestinoViewModel : BaseReturnableWizardViewModel<PlanesPensionesTraspasoExternoDestinoViewModelArgs, PlanesPensionesTraspasoExternoItemViewModel>
    {
        /// <summary>
        /// Full list, built once by LoadData from the service response. It stays null when the
        /// response has no plans, which is why the live filter falls back to an empty sequence.
        /// </summary>
        private IList<PlanesPensionesTraspasoExternoItemViewModel> planesPensionesDestino;
        /// <summary>
        /// Current result set, either all plans or the search matches, from which each page is
        /// sliced. Its Count drives the paging commands and the row counter.
        /// </summary>
        private IList<PlanesPensionesTraspasoExternoItemViewModel> planesPensionesPaginadoTemp;

        private IMvxCommand<PlanesPensionesTraspasoExternoItemViewModel> _seleccionarPlanCommand;
        private IMvxAsyncCommand buscarCommand;
        private IMvxAsyncCommand aceptarCommand;
        private IMvxCommand masCommand;
        private IMvxCommand menosCommand;
        private IMvxCommand<PlanesPensionesTraspasoExternoItemViewModel> planExpandedCommand;

        private PlanesPensionesTraspasoExternoItemViewModel _planPensionesDestinoSeleccionado;
        /// <summary>
        /// The visible page only, holding at most Paginador items.
        /// </summary>
        private IEnumerable<PlanesPensionesTraspasoExternoItemViewModel> _planesPensiones;

        private string textoBusqueda;
        /// <summary>
        /// Zero-based page index. The paging helpers read this field directly, while the Page
        /// property also re-slices when it changes.
        /// </summary>
        private int page;
        private string filasTotal;
        private bool filasVisibles;
        private string rentabilidad;
        private string noDataStr;

        protected override bool IsNonReturnableCheckpoint => false;

        /// <summary>
        /// Page size used by Skip/Take. The row counter in PlanesPensiones reads it through the
        /// Paginador property.
        /// </summary>
        private int paginador = 10;
        //Paginador de 10 registros
        

        public PlanesPensionesTraspasoExternoDestinoViewModel()
        {
        }

        #region Migrated to new information architecture
        /// <summary>
        /// Inicialización de objetos con ciclo de vida MvvmCross.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                // IsBusy stays true for the whole load and is cleared in finally, even when
                // loading throws.
                IsBusy = true;

                Title = GetLocalizedText("Title");
                Rentabilidad = GetLocalizedText("Rentabilidad");

                await LoadData();

                // Tracking is sent only after LoadData has completed without throwing.
                RegistrarBuscarPlanOrigenFlat();
            }
            catch (Exception ex)
            {
                // Errors from loading, such as a start date that does not match dd/MM/yyyy, end
                // here with the handler's first flag set to true. The command handlers below pass
                // false instead.
                await HandleTalvotixError(ex, true, "Client Operation", string.Empty, -1, "https://www.banco.example/forms/informacion");
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Carga de los datos necesarios según los criterios del cliente seleccionado.
        /// </summary>
        private async Task LoadData()
        {
            // The account comes from the navigation arguments and is null when no arguments were
            // passed. The second argument is always false here.
            GetListadoPlanesResponse listadoPlanes = await Mvx.IoCProvider.Resolve<IPlanesPensionesManager>().GetListadoPlanesCuenta(InputParameter?.Cuenta, false);

            // With no response or an empty plan list nothing below runs, so both lists,
            // PlanesPensiones and NoDataStr keep their current values.
            if (listadoPlanes != null && listadoPlanes.Planes != null && listadoPlanes.Planes.Any())
            {
                // Each plan becomes an item view model. The amount is turned into text with the
                // current culture, and the raw returns list is kept for the loop below.
                planesPensionesDestino = listadoPlanes.Planes.Select(p => new PlanesPensionesTraspasoExternoItemViewModel
                {
                    Id = p.CodigoPlan,
                    Nombre = p.Nombre,
                    Importe = p.ImporteValorLiquidativo.ToString(),
                    Rentabilidad = p.RentabilidadTramos
                }).ToList();

                string fecha;

                foreach (PlanesPensionesTraspasoExternoItemViewModel plan in planesPensionesDestino)
                {
                    // Each returns entry fills the text pair for its period type. A later entry of
                    // the same type overwrites an earlier one.
                    foreach (var rentabilidadPlanesPensionesResponse in plan.Rentabilidad)
                    {
                        switch (rentabilidadPlanesPensionesResponse.Tipo)
                        {
                            case TipoEjercicioResponseEnum.InicioPlan:
                                // The start date must be dd/MM/yyyy or ParseExact throws and the
                                // whole load fails. It is then written again with the current
                                // culture's abbreviated month name.
                                fecha = DateTime.ParseExact(rentabilidadPlanesPensionesResponse.FechaInicioEjercicio, "dd/MM/yyyy", CultureInfo.InvariantCulture).ToString("d MMM yyyy");
                                // Lowercases the text and removes dots, so a rendering such as "5
                                // Mar. 2020" becomes "5 mar 2020".
                                plan.EjercicioInicialStr = fecha.ToLower().Replace(".","");
                                // A zero return is shown as blank rather than "0 %". Any other
                                // value, for example 3.5, becomes "3.5 %" using the current
                                // culture's decimal separator.
                                plan.EjercicioInicialRen = rentabilidadPlanesPensionesResponse.Rentabilidad == 0 ? string.Empty : $"{rentabilidadPlanesPensionesResponse.Rentabilidad} %";
                                break;
                            case TipoEjercicioResponseEnum.UltimoEjercicio:
                                // This template receives only the start date, while the multi-year
                                // templates below receive both the start and end dates.
                                plan.UltimoEjercicioStr = string.Format(GetLocalizedText("UltimoEjercicioStr"), rentabilidadPlanesPensionesResponse.FechaInicioEjercicio);
                                plan.UltimoEjercicioRen = rentabilidadPlanesPensionesResponse.Rentabilidad == 0 ? string.Empty : $"{rentabilidadPlanesPensionesResponse.Rentabilidad} %";
                                break;
                            case TipoEjercicioResponseEnum.Ultimos3Ejercicios:
                                plan.Ultimos3EjerciciosStr = string.Format(GetLocalizedText("Ultimos3EjerciciosStr"),
                                             rentabilidadPlanesPensionesResponse.FechaInicioEjercicio,
                                             rentabilidadPlanesPensionesResponse.FechaFinEjercicio
                                           );
                                plan.Ultimos3EjerciciosRen = rentabilidadPlanesPensionesResponse.Rentabilidad == 0 ? string.Empty : $"{rentabilidadPlanesPensionesResponse.Rentabilidad} %";
                                break;
                            case TipoEjercicioResponseEnum.Ultimos5Ejercicios:
                                plan.Ultimos5EjerciciosStr = string.Format(GetLocalizedText("Ultimos5EjerciciosStr"),
                                              rentabilidadPlanesPensionesResponse.FechaInicioEjercicio,
                                              rentabilidadPlanesPensionesResponse.FechaFinEjercicio
                                            );
                                plan.Ultimos5EjerciciosRen = rentabilidadPlanesPensionesResponse.Rentabilidad == 0 ? string.Empty : $"{rentabilidadPlanesPensionesResponse.Rentabilidad} %";
                                break;
                            case TipoEjercicioResponseEnum.Ultimos10Ejercicios:
                                plan.Ultimos10EjerciciosStr = string.Format(GetLocalizedText("Ultimos10EjerciciosStr"),
                                               rentabilidadPlanesPensionesResponse.FechaInicioEjercicio,
                                               rentabilidadPlanesPensionesResponse.FechaFinEjercicio
                                             );
                                plan.Ultimos10EjerciciosRen = rentabilidadPlanesPensionesResponse.Rentabilidad == 0 ? string.Empty : $"{rentabilidadPlanesPensionesResponse.Rentabilidad} %";
                                break;
                            case TipoEjercicioResponseEnum.Ultimos15Ejercicios:
                                plan.Ultimos15EjerciciosStr = string.Format(GetLocalizedText("Ultimos15EjerciciosStr"),
                                               rentabilidadPlanesPensionesResponse.FechaInicioEjercicio,
                                               rentabilidadPlanesPensionesResponse.FechaFinEjercicio
                                             );
                                plan.Ultimos15EjerciciosRen = rentabilidadPlanesPensionesResponse.Rentabilidad == 0 ? string.Empty : $"{rentabilidadPlanesPensionesResponse.Rentabilidad} %";
                                break;
                            // These two period types are recognised but produce no text.
                            case TipoEjercicioResponseEnum.ACTUAL:
                                break;
                            case TipoEjercicioResponseEnum.UltimosEjerciciosEnPeriodo:
                                break;
                        }
                    }

                    // All items share this view model's command instances, so selection and
                    // expansion are handled centrally against the lists held here.
                    plan.SeleccionarPlanCommand = SeleccionarPlanCommand;
                    plan.PlanExpandedCommand = PlanExpandedCommand;
                    // Every plan starts collapsed.
                    plan.RentabilidadVisible = false;
                }

                //Se realiza la paginación de los datos
                planesPensionesPaginadoTemp = new List<PlanesPensionesTraspasoExternoItemViewModel>(planesPensionesDestino);
                // When the arguments carry a plan flagged as selected, each item whose Id matches
                // it as text is flagged too. ToList forces the lazy Select so the assignments
                // actually run.
                if (InputParameter != null && InputParameter.PlanPensionesDestinoSeleccionado  != null && InputParameter.PlanPensionesDestinoSeleccionado.Seleccionado)
                {
                    planesPensionesDestino.Where(p => p.Id.ToString() == InputParameter.PlanPensionesDestinoSeleccionado.Id.ToString()).Select(p => p.Seleccionado = true).ToList();
                    // The selected property holds the argument's own object, not the matching list
                    // item, so the accept command is enabled from that object's flag.
                    PlanPensionesDestinoSeleccionado = InputParameter.PlanPensionesDestinoSeleccionado;
                }

                // Shows the first page, since page is still 0 here. With no items it clears the
                // list and sets the empty-state text instead.
                if (planesPensionesPaginadoTemp?.Count > 0)
                {
                    PlanesPensiones = PlanesPensionesPaginacion(planesPensionesPaginadoTemp);
                    NoDataStr = string.Empty;
                }
                else
                {
                    PlanesPensiones = null;
                    NoDataStr = GetLocalizedText("NoDataStr");
                }
            }
        }
        #endregion

        /// <summary>
        /// Método que se encargará de hacer la paginación de los planes de pensiones
        /// </summary>
        /// <param name="planes"></param>
        /// <returns></returns>
        private IList<PlanesPensionesTraspasoExternoItemViewModel> PlanesPensionesPaginacion(IList<PlanesPensionesTraspasoExternoItemViewModel> planes)
        {
            // For example, with page 2 and a size of 10 it skips 20 items and takes items 20 to
            // 29. A page past the end gives an empty list, not null.
            return planes.Skip(page * paginador).Take(paginador).ToList();
        }

        #region Command
        /// <summary>
        /// Command para la selección del plan de pensiones de destino.
        /// </summary>
        public IMvxCommand<PlanesPensionesTraspasoExternoItemViewModel> SeleccionarPlanCommand
        {
            get
            {
                // The async lambda runs inside a synchronous MvxCommand, so the caller does not
                // await it. The command is created once and then cached.
                return _seleccionarPlanCommand ?? (_seleccionarPlanCommand = new MvxCommand<PlanesPensionesTraspasoExternoItemViewModel>(async (plan) => { await ExecuteSeleccionarPlanCommand(plan); }, this.CanExecuteSeleccionarPlanCommand));
            }
        }

        /// <summary>
        /// Implementación del Command SeleccionarPlanCommand.
        /// </summary>
        /// <param name="plan">Plan a seleccionar.</param>
        private async Task ExecuteSeleccionarPlanCommand(PlanesPensionesTraspasoExternoItemViewModel plan)
        {
            try
            {
                // The previous state is read before the loop clears every flag, which is what lets
                // a tap on the already selected plan deselect it.
                bool haskey = plan.Seleccionado;

                //Deseleccionamos todos
                foreach (PlanesPensionesTraspasoExternoItemViewModel p in planesPensionesDestino)
                {
                    // Flags are cleared across the full list, not only the visible page or the
                    // search results, so at most one plan is flagged.
                    p.Seleccionado = false;
                }



                //Seleccionamos el nuevo o bien sacamos la selección del seleccionado.
                plan.Seleccionado = !haskey;

                // This is set even on deselection. The plan then has Seleccionado false, so
                // CanExecuteAceptarCommand returns false.
                PlanPensionesDestinoSeleccionado = plan;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", string.Empty, -1, "https://www.banco.example/forms/informacion");
            }
        }

        /// <summary>
        /// Indica si se puede ejecutar o no el comando SeleccionarPlanCommand.
        /// </summary>       
        private bool CanExecuteSeleccionarPlanCommand(PlanesPensionesTraspasoExternoItemViewModel plan)
        {
            // A null parameter disables the command.
            return plan != null;
        }

        /// <summary>
        /// Command para BuscarCommand.
        /// </summary>
        public IMvxAsyncCommand BuscarCommand
        {
            get
            {
                return buscarCommand ?? (buscarCommand = new MvxAsyncCommand(async () => { await ExecuteBuscarCommand(); }, () => CanExecuteBuscarCommand()));
            }
        }

        /// <summary>
        /// Implementación del Command BuscarCommand.
        /// </summary>
        /// <returns></returns>
        private async Task ExecuteBuscarCommand()
        {
            try
            {
                Page = 0;
                // Page is reset first, so the Page setter briefly re-slices the previous result
                // set. The filter is a case-insensitive substring match on Nombre, the same as
                // typing in TextoBusqueda, but without the null fallback for the full list.
                planesPensionesPaginadoTemp = new List<PlanesPensionesTraspasoExternoItemViewModel>(planesPensionesDestino.Where(p => p.Nombre.ToLower().Contains(textoBusqueda.ToLower())));
                if (planesPensionesPaginadoTemp?.Count > 0)
                {
                    PlanesPensiones = PlanesPensionesPaginacion(planesPensionesPaginadoTemp);
                    NoDataStr = string.Empty;
                }
                else
                {
                    PlanesPensiones = null;
                    NoDataStr = GetLocalizedText("NoDataStr");
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", string.Empty, -1, "https://www.banco.example/forms/informacion");
            }
        }

        /// <summary>
        /// Indica si se puede ejecutar o no el comando.
        /// </summary>
        /// <returns></returns>
        private bool CanExecuteBuscarCommand()
        {
            // Whitespace-only text passes this check, while the live filter treats it as empty.
            return (!string.IsNullOrEmpty(TextoBusqueda));
        }

        /// <summary>
        /// Command para AceptarCommand
        /// </summary>
        public IMvxAsyncCommand AceptarCommand
        {
            get
            {
                return aceptarCommand ?? (aceptarCommand = new MvxAsyncCommand(async () => { await ExecuteAceptarCommand(); }, () => CanExecuteAceptarCommand()));
            }
        }

        /// <summary>
        /// Implementación del Command AceptarCommand
        /// </summary>
        private async Task ExecuteAceptarCommand()
        {
            try
            {
                //Cerramos la pantalla seleccionada y se le pasa el plan pensiones seleccionado
                await _navigationService.Close(this, PlanPensionesDestinoSeleccionado);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", string.Empty, -1, "https://www.banco.example/forms/informacion");
            }
        }

        /// <summary>
        /// Indica si se puede ejecutar o no el comando AceptarCommand.
        /// </summary>
        /// <returns></returns>
        private bool CanExecuteAceptarCommand()
        {
            // Both checks are needed because deselecting leaves the property pointing at a plan
            // whose flag is false.
            return PlanPensionesDestinoSeleccionado != null && PlanPensionesDestinoSeleccionado.Seleccionado;
        }

        /// <summary>
        /// Command para MasCommand.
        /// </summary>
        public IMvxCommand MasCommand
        {
            get
            {
                return masCommand ?? (masCommand = new MvxCommand(() => { ExecuteMasCommand(); }, () => CanExecuteMasCommand()));
            }
        }

        /// <summary>
        /// Implementación del Command MasCommand
        /// </summary>
        private void ExecuteMasCommand()
        {
            // The Page setter re-slices the list and refreshes both paging commands.
            Page += 1;
        }

        /// <summary>
        /// Indica si se puede ejecutar o no el comando.
        /// </summary>
        /// <returns></returns>
        private bool CanExecuteMasCommand()
        {
            // Enabled while the result set holds at least (page+1)*10 items. With 25 items, page 0
            // (25 ≥ 10) and page 1 (25 ≥ 20) can move on, but page 2 (25 < 30) cannot.
            return planesPensionesPaginadoTemp != null && !(planesPensionesPaginadoTemp.Count < ((page + 1) * paginador));
        }

        /// <summary>
        /// Command para MenosCommand.
        /// </summary>
        public IMvxCommand MenosCommand
        {
            get
            {
                return menosCommand ?? (menosCommand = new MvxCommand(() => { ExecuteMenosCommand(); }, () => CanExecuteMenosCommand()));
            }
        }

        /// <summary>
        /// Implementación del Command MenosCommand
        /// </summary>
        private void ExecuteMenosCommand()
        {
            Page -= 1;
        }

        /// <summary>
        /// Indica si se puede ejecutar o no el comando.
        /// </summary>
        /// <returns></returns>
        private bool CanExecuteMenosCommand()
        {
            // Keeps the index from going below zero.
            return page > 0;
        }

        /// <summary>
        /// Command para PlanExpandedCommand.
        /// </summary>
        public IMvxCommand<PlanesPensionesTraspasoExternoItemViewModel> PlanExpandedCommand
        {
            get
            {
                return planExpandedCommand ?? (planExpandedCommand = new MvxCommand<PlanesPensionesTraspasoExternoItemViewModel>((plan) => { ExecutePlanExpandedCommand(plan); }, (plan) => CanExecutePlanExpandedCommand(plan)));
            }
        }

        /// <summary>
        /// Implementación del Command PlanExpandedCommand
        /// </summary>
        private void ExecutePlanExpandedCommand(PlanesPensionesTraspasoExternoItemViewModel plan)
        {
            // Uses the same toggle pattern as selection: read the old state, collapse all, then
            // invert. At most one plan in the current result set is expanded.
            bool haskey = plan.RentabilidadVisible;
            // Only plans in the current result set are collapsed. A plan expanded before a search
            // that excluded it keeps its flag.
            foreach (PlanesPensionesTraspasoExternoItemViewModel ppp in planesPensionesPaginadoTemp)
            {
                ppp.RentabilidadVisible = false;
            }

            plan.RentabilidadVisible = !haskey;
        }

        /// <summary>
        /// Indica si se puede ejecutar o no el comando.
        /// </summary>
        /// <returns></returns>
        private bool CanExecutePlanExpandedCommand(PlanesPensionesTraspasoExternoItemViewModel plan)
        {
            return true;
        }
        #endregion

        #region Properties

        public PlanesPensionesTraspasoExternoItemViewModel PlanPensionesDestinoSeleccionado
        {
            get => _planPensionesDestinoSeleccionado;
            private set
            {
                // The setter is private. Raising AceptarCommand's CanExecute here keeps the accept
                // button in step with each selection change.
                SetProperty(ref _planPensionesDestinoSeleccionado, value);
                AceptarCommand.RaiseCanExecuteChanged();
            }
        }

        public IEnumerable<PlanesPensionesTraspasoExternoItemViewModel> PlanesPensiones
        {
            get => _planesPensiones;
            private set
            {
                SetProperty(ref _planesPensiones, value);

                // Every new page refreshes the paging commands, because their CanExecute reads
                // page and the result set count.
                MasCommand.RaiseCanExecuteChanged();
                MenosCommand.RaiseCanExecuteChanged();

                // The counter is shown only when the result set has more than 9 items and is
                // hidden otherwise.
                if (planesPensionesPaginadoTemp != null && planesPensionesPaginadoTemp.Any() && planesPensionesPaginadoTemp.Count > 9)
                {
                    // Example with 25 results: on page 1, 25 > 20 gives the values 11, 20 and 25.
                    // On page 2, 25 > 30 fails, so the end is capped at the count, giving 21, 25
                    // and 25.
                    if (planesPensionesPaginadoTemp.Count > Paginador * (Page + 1))
                        FilasTotal = string.Format(GetLocalizedText("FilasTotal"),
                                                    Paginador * Page + 1,
                                                    Paginador * (Page + 1),
                                                    planesPensionesPaginadoTemp.Count);
                    else
                        FilasTotal = string.Format(GetLocalizedText("FilasTotal"),
                                                    Paginador * Page + 1,
                                                    planesPensionesPaginadoTemp.Count,
                                                    planesPensionesPaginadoTemp.Count);
                    FilasVisibles = true;
                }

                else
                    FilasVisibles = false;

            }
        }

        public string TextoBusqueda
        {
            get { return textoBusqueda; }
            set
            {
                // Every change of text filters again at once, without going through BuscarCommand.
                SetProperty(ref textoBusqueda, value);
                BuscarPlanesFiltro(value);
            }
        }

        private void BuscarPlanesFiltro(string value)
        {
            // Empty or whitespace text resets to the full list on page 0 and clears the
            // empty-state text. If no plans were loaded, PlanesPensiones then becomes an empty
            // list rather than null.
            if (!string.IsNullOrWhiteSpace(value))
            {
                // Page is reset before the result set is replaced, so the setter slices the old
                // set once and PlanesPensiones is assigned again below.
                Page = 0;
                // The null fallback lets typing work when LoadData found no plans.
                planesPensionesPaginadoTemp = new List<PlanesPensionesTraspasoExternoItemViewModel>((planesPensionesDestino ?? Enumerable.Empty<PlanesPensionesTraspasoExternoItemViewModel>()).Where(p => p.Nombre.ToLower().Contains(textoBusqueda.ToLower())));
                if (planesPensionesPaginadoTemp?.Count > 0)
                {
                    PlanesPensiones = PlanesPensionesPaginacion(planesPensionesPaginadoTemp);
                    NoDataStr = string.Empty;
                }
                else
                {
                    PlanesPensiones = null;
                    NoDataStr = GetLocalizedText("NoDataStr");
                }
            }
            else
            {
                Page = 0;

                planesPensionesPaginadoTemp = new List<PlanesPensionesTraspasoExternoItemViewModel>(planesPensionesDestino ?? Enumerable.Empty<PlanesPensionesTraspasoExternoItemViewModel>());
                PlanesPensiones = PlanesPensionesPaginacion(planesPensionesPaginadoTemp);
                NoDataStr = string.Empty;
            }
        }

        public int Page
        {
            get => page;
            set
            {
                // The new index is stored before slicing so that PlanesPensionesPaginacion and the
                // counter read it.
                SetProperty(ref page, value);

                // An empty or missing result set gives null rather than an empty page.
                if (planesPensionesPaginadoTemp?.Count > 0)
                {
                    PlanesPensiones = PlanesPensionesPaginacion(planesPensionesPaginadoTemp);
                }
                else
                {
                    PlanesPensiones = null;
                }

                MasCommand.RaiseCanExecuteChanged();
                MenosCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Propiedad para la lógica de la paginación
        /// </summary>
        public int Paginador
        {
            get => paginador;
            set
            {
                // Changing the size does not re-slice. The new size applies at the next Page or
                // search change.
                SetProperty(ref paginador, value);
            }
        }

        /// <summary>
        /// Propiedad para la lógica de la paginación
        /// </summary>
        public string FilasTotal
        {
            get => filasTotal;
            set
            {
                SetProperty(ref filasTotal, value);
            }
        }

        /// <summary>
        /// Propiedad para la lógica de la paginación
        /// </summary>
        public bool FilasVisibles
        {
            get => filasVisibles;
            set { SetProperty(ref filasVisibles, value); }
        }

        /// <summary>
        /// Propiedad para el texto Rentabilidad del listado
        /// </summary>
        public string Rentabilidad
        {
            get => rentabilidad;
            set
            {
                SetProperty(ref rentabilidad, value);
            }
        }

        /// <summary>
        /// Localized empty-state message, set when a load or search has no matches and cleared
        /// otherwise.
        /// </summary>
        public string NoDataStr { get => noDataStr; set => SetProperty(ref noDataStr, value); }

        #endregion

        public override Dictionary<string, string> GenerarDataLayer()
        {
            // Returns null. This screen sends its tracking state from Initialize through
            // RegistrarBuscarPlanOrigenFlat.
            return null;
        }

        private void RegistrarBuscarPlanOrigenFlat()
        {
            // Builds and tracks the analytics data layer for step 5 of the external transfer flow.
            // The transaction id, origin and term come from the arguments' Flat object and are
            // null when it is absent, and the same transaction id is attached to event 5.
            TrackState(new AdobeAnalyticsService.DataLayerBuilder()
                                     .WithSubsections("planes de pensiones", "traspaso externo de planes", "5 buscar plan destino", "", "", "")
                                     .WithProductType("planes de pensiones")
                                     .WithProcessStep("5")
                                     .WithProcessType("contratacion")
                                     .WithProcessStatus("en curso")
                                     .WithProcessName("traspaso externo de planes")
                                     .WithTransactionID(InputParameter?.Flat?.TransactionId)
                                     .WithProductCode(string.Empty)
                                     .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                                     .WithProcessTerm(InputParameter?.Flat?.ProcessTerm)
                                     .WithProductName("traspaso externo de planes")
                                     .WithEvent(5, InputParameter?.Flat?.TransactionId)
                                     .Build());
        }
    }
}
