/*
 * Drives a screen that lists a customer's employment pension plans and, for the chosen plan, shows
 * its orders and movements in two mutually exclusive tabs, each grouped by operation date.
 * Initialize takes the plans from the navigation arguments and wires each card's detail command.
 * It then waits briefly and selects the plan whose code matches the argument, which runs
 * LoadOrdenesYMovimientos to fetch both lists in parallel through the resolved aportacion manager.
 * Orders are paged: pagina tracks the last page loaded, VerMas gates the load-more command, and
 * extra pages merge into existing date groups. Row view models receive this class's commands, so
 * row actions open detail, cancellation or signing screens with values from InputParameter.
 */
using System.Collections.ObjectModel;
using TorteZa.Core;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.PlanesEmpleo.Consultas;
using TipoAccion = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.PlanesEmpleo.Consultas.TipoAccion;
using MvvmCross;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    public class PlanesPensionesEmpleoViewModel : BaseOperativesViewModel<PlanesPensionesEmpleoViewModelArgs>
    {
        #region Propiedades
        /// <summary>
        /// Index of the last orders page loaded. It is reset to 0 when a plan is selected, because
        /// the first load requests page 0, and it is incremented after each load-more response, so
        /// the next request asks for pagina + 1.
        /// </summary>
        int pagina = 0;
        IList<PlanPensionesEmpleoItemCard> _planesPensionesEmpleo;
        /// <summary>
        /// Plan cards shown on screen; set once in Initialize from the navigation arguments after
        /// each card has been given the detail command.
        /// </summary>
        public IList<PlanPensionesEmpleoItemCard> PlanesPensionesEmpleo
        {
            private set { SetProperty(ref _planesPensionesEmpleo, value); }
            get { return _planesPensionesEmpleo; }
        }

        PlanPensionesEmpleoItemCard _PlanPensionesEmpleoSeleccionado;
        /// <summary>
        /// Plan whose orders and movements are shown. ExecuteSeleccionarPlanPensionesEmpleoCommand
        /// compares it by reference to skip reloading, and its CodigoPlan is read when building the
        /// order and movement requests.
        /// </summary>
        public PlanPensionesEmpleoItemCard PlanPensionesEmpleoSeleccionado
        {
            get => _PlanPensionesEmpleoSeleccionado;
            set => SetProperty(ref _PlanPensionesEmpleoSeleccionado, value);
        }

        IMvxAsyncCommand<PlanPensionesEmpleoItemCard> _seleccionarPlanPensionesEmpleoCommand;
        /// <summary>
        /// Each command is created on first access and cached in its backing field, so every
        /// binding receives the same instance.
        /// </summary>
        public IMvxAsyncCommand<PlanPensionesEmpleoItemCard> SeleccionarPlanPensionesEmpleoCommand => _seleccionarPlanPensionesEmpleoCommand ?? (_seleccionarPlanPensionesEmpleoCommand = new MvxAsyncCommand<PlanPensionesEmpleoItemCard>(async (plan) =>
        {
            await ExecuteSeleccionarPlanPensionesEmpleoCommand(plan);
        }));

        /// <summary>
        /// Switches the screen to another plan; tapping the plan that is already selected does
        /// nothing. Pending API calls are cancelled and a token is taken, then the orders tab is
        /// forced, paging restarts at 0 and both lists are reloaded. Errors go to
        /// HandleTalvotixError, and the general loader is cleared in finally on every path.
        /// </summary>
        private async Task ExecuteSeleccionarPlanPensionesEmpleoCommand(PlanPensionesEmpleoItemCard plan)
        {
            try
            {
                if (PlanPensionesEmpleoSeleccionado != plan)
                {
                    ApiSettings.CancelApiCalls();
                    // Read after CancelApiCalls, so the checks below use the token source that is
                    // current after that call.
                    _cancellationToken = ApiSettings.CancelTokenSource.Token;

                    IsLoadingGeneral = true;
                    TabOrdenesSeleccionada = true;
                    pagina = 0;
                    // Must be set before loading, because LoadOrdenesYMovimientos reads CodigoPlan
                    // from this property.
                    PlanPensionesEmpleoSeleccionado = plan;
                    // Checking the token before and after the load ends this call if cancellation
                    // was requested, and the resulting OperationCanceledException goes through the
                    // catch below.
                    _cancellationToken.ThrowIfCancellationRequested();
                    await LoadOrdenesYMovimientos();
                    _cancellationToken.ThrowIfCancellationRequested();
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
            finally
            {
                IsLoadingGeneral = false;
            }
        }

        IMvxAsyncCommand<PlanPensionesEmpleoItemCard> _VerDetallePlanPensionesEmpleoCommand;
        public IMvxAsyncCommand<PlanPensionesEmpleoItemCard> VerDetallePlanPensionesEmpleoCommand => _VerDetallePlanPensionesEmpleoCommand ?? (_VerDetallePlanPensionesEmpleoCommand = new MvxAsyncCommand<PlanPensionesEmpleoItemCard>(async (plan) =>
        {
            await ExecuteVerDetallePlanPensionesEmpleoCommand(plan);
        }));

        /// <summary>
        /// Opens the plan detail with the account from the navigation arguments and the tapped
        /// plan. RegistrarDetallePlan runs only after Navigate's task completes without throwing,
        /// and it takes the product name from PlanPensionesEmpleoSeleccionado rather than from the
        /// plan passed here.
        /// </summary>
        private async Task ExecuteVerDetallePlanPensionesEmpleoCommand(PlanPensionesEmpleoItemCard plan)
        {
            try
            {
                var vmArgs = new DetallePlanPensionesEmpleoViewModelArgs
                {
                    Cuenta = InputParameter.Cuenta,
                    Plan = plan
                };

                await _navigationService.Navigate<DetallePlanPensionesEmpleoViewModel, DetallePlanPensionesEmpleoViewModelArgs>(vmArgs);
                RegistrarDetallePlan();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        bool CanExecuteVerDetallePlanPensionesEmpleoCommand()
        {
            return true;
        }

        IMvxAsyncCommand _SeleccionarTabOrdenesCommand;
        public IMvxAsyncCommand SeleccionarTabOrdenesCommand => _SeleccionarTabOrdenesCommand ?? (_SeleccionarTabOrdenesCommand = new MvxAsyncCommand(async () =>
        {
            await ExecuteSeleccionarTabOrdenesCommand();
        }));

        /// <summary>
        /// Shows the general loader for a fixed 400 ms and then switches to the orders tab; nothing
        /// is fetched here, because the lists were already loaded when the plan was selected.
        /// </summary>
        private async Task ExecuteSeleccionarTabOrdenesCommand()
        {
            try
            {
                IsLoadingGeneral = true;
                //el retardo es para simular la carga de ordenes y que de tiempo a ver el loading de ordenes
                await Task.Delay(400);
                TabOrdenesSeleccionada = true;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
            finally
            {
                IsLoadingGeneral = false;
            }
        }

        IMvxAsyncCommand _seleccionTabMovimientosCommand;
        public IMvxAsyncCommand SeleccionarTabMovimientosCommand => _seleccionTabMovimientosCommand ?? (_seleccionTabMovimientosCommand = new MvxAsyncCommand(async () =>
        {
            await ExecuteSeleccionarTabMovimientosCommand();
        }));

        /// <summary>
        /// Same fixed 400 ms loader as the orders tab, ending on the movements tab; no request is
        /// made.
        /// </summary>
        private async Task ExecuteSeleccionarTabMovimientosCommand()
        {
            try
            {
                IsLoadingGeneral = true;
                //el retardo es para simular la carga de ordenes y que de tiempo a ver el loading de movimientos
                await Task.Delay(400);
                TabMovimientosSeleccionado = true;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
            finally
            {
                IsLoadingGeneral = false;
            }
        }

        bool _TabOrdenesSeleccionada;
        /// <summary>
        /// Setting true clears TabMovimientosSeleccionado, whose setter clears this flag only when
        /// it is itself set to true. That keeps the tabs exclusive without endless mutual calls.
        /// Setting false leaves the other tab unchanged, so both flags can be false at once.
        /// </summary>
        public bool TabOrdenesSeleccionada
        {
            get => _TabOrdenesSeleccionada;
            set
            {
                SetProperty(ref _TabOrdenesSeleccionada, value);
                if (value)
                {
                    TabMovimientosSeleccionado = false;
                }
            }
        }

        bool _TabMovimientosSeleccionado;
        /// <summary>
        /// Mirror of TabOrdenesSeleccionada: true here sets the orders flag to false, while false
        /// changes only this flag.
        /// </summary>
        public bool TabMovimientosSeleccionado
        {
            get => _TabMovimientosSeleccionado;
            set
            {
                SetProperty(ref _TabMovimientosSeleccionado, value);
                if (value)
                {
                    TabOrdenesSeleccionada = false;
                }
            }
        }

        private ObservableCollection<ItemGroup<OrdenPlanPensionesEmpleoItemViewModel>> _ordenes;
        /// <summary>
        /// Orders grouped by date key. It is replaced on each plan selection and extended in place
        /// by AddOrdenesToGroup, and it is null when the plan has no orders, because MappingOrdenes
        /// returns null for empty input.
        /// </summary>
        public ObservableCollection<ItemGroup<OrdenPlanPensionesEmpleoItemViewModel>> Ordenes
        {
            private set
            {
                SetProperty(ref _ordenes, value);
            }
            get
            {
                return _ordenes;
            }
        }

        IMvxAsyncCommand<OrdenPlanPensionesEmpleoItemViewModel> _mostrarMenuOrdenesCommand;
        public IMvxAsyncCommand<OrdenPlanPensionesEmpleoItemViewModel> MostrarMenuOrdenesCommand => _mostrarMenuOrdenesCommand ?? (_mostrarMenuOrdenesCommand = new MvxAsyncCommand<OrdenPlanPensionesEmpleoItemViewModel>(async (OrdenPlanPensionesEmpleoItemViewModel seleccion) =>
        {
            await ExecuteMostrarMenuOrdenesCommand(seleccion);
        }));

        /// <summary>
        /// Toggles the row's menu, then after 3 seconds sets it hidden whatever its state. A second
        /// tap within those 3 seconds toggles it off at once, and the first call's delay still ends
        /// by setting it to false.
        /// </summary>
        private async Task ExecuteMostrarMenuOrdenesCommand(OrdenPlanPensionesEmpleoItemViewModel seleccion)
        {
            try
            {
                seleccion.MostrarMenuOrdenesVisible = !seleccion.MostrarMenuOrdenesVisible;
                await Task.Delay(3000);
                seleccion.MostrarMenuOrdenesVisible = false;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        IMvxAsyncCommand<OrdenPlanPensionesEmpleoItemViewModel> _VerDetalleOrdenesCommand;
        public IMvxAsyncCommand<OrdenPlanPensionesEmpleoItemViewModel> VerDetalleOrdenesCommand => _VerDetalleOrdenesCommand ?? (_VerDetalleOrdenesCommand = new MvxAsyncCommand<OrdenPlanPensionesEmpleoItemViewModel>(async (OrdenPlanPensionesEmpleoItemViewModel orden) =>
        {
            await ExecuteVerDetalleOrdenesCommand(orden);
        }));

        /// <summary>
        /// Passes the tapped order along with the account, charge account and holder from the
        /// navigation arguments; the null-conditional access means a missing InputParameter gives
        /// null fields here instead of an exception.
        /// </summary>
        private async Task ExecuteVerDetalleOrdenesCommand(OrdenPlanPensionesEmpleoItemViewModel orden)
        {
            try
            {
                var vmArgs = new DetalleOrdenPlanesPensionesEmpleoViewModelArgs
                {
                    Orden = orden,
                    Cuenta = InputParameter?.Cuenta,
                    CuentaCargo = InputParameter?.CuentaCargo,
                    Titular = InputParameter?.Titular
                };

                await _navigationService.Navigate<DetalleOrdenPlanesPensionesEmpleoViewModel, DetalleOrdenPlanesPensionesEmpleoViewModelArgs>(vmArgs);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        bool CanExecuteVerDetalleCommand()
        {
            return true;
        }

        IMvxAsyncCommand<OrdenPlanPensionesEmpleoItemViewModel> _AnularOrdenCommand;
        public IMvxAsyncCommand<OrdenPlanPensionesEmpleoItemViewModel> AnularOrdenCommand => _AnularOrdenCommand ?? (_AnularOrdenCommand = new MvxAsyncCommand<OrdenPlanPensionesEmpleoItemViewModel>(async (OrdenPlanPensionesEmpleoItemViewModel seleccion) =>
        {
            await ExecuteAnularOrdenCommand(seleccion);
        }));

        /// <summary>
        /// Opens the signing screen for cancelling an order, passing only its IdOperacion.
        /// MappingOrdenes attaches this command to a row only when that row's PermiteAnulacion is
        /// true.
        /// </summary>
        private async Task ExecuteAnularOrdenCommand(OrdenPlanPensionesEmpleoItemViewModel seleccion)
        {
            try
            {
                AnularAportacionExtraordinariaPlanPensionesEmpleoFirmaViewModelArgs ordenArgs = new()
                {
                    IdOperacion = seleccion.IdOperacion
                };
                await _navigationService.Navigate<AnularAportacionExtraordinariaPlanPensionesEmpleoFirmaViewModel, AnularAportacionExtraordinariaPlanPensionesEmpleoFirmaViewModelArgs>(ordenArgs);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        bool verMas;
        /// <summary>
        /// Whether the last orders response reported more pages. Every assignment raises
        /// CanExecuteChanged on VerMasOrdenesCommand, so the load-more control enables or disables
        /// in step.
        /// </summary>
        public bool VerMas
        {
            get
            {
                return verMas;
            }
            set
            {
                SetProperty(ref verMas, value);
                VerMasOrdenesCommand.RaiseCanExecuteChanged();
            }
        }

        bool isBusyVerMas;
        public bool IsBusyVerMas
        {
            get
            {
                return isBusyVerMas;
            }
            set
            {
                SetProperty(ref isBusyVerMas, value);
            }
        }

        IMvxAsyncCommand _verMasOrdenesCommand;
        /// <summary>
        /// The can-execute delegate reads VerMas each time it is evaluated, so the command is
        /// enabled only while the server reports further pages.
        /// </summary>
        public IMvxAsyncCommand VerMasOrdenesCommand => _verMasOrdenesCommand ?? (_verMasOrdenesCommand = new MvxAsyncCommand(async () =>
        {
            await ExecuteVerMasOrdenesCommand();
        },
 () =>
 {
     return CanExecuteVerMasOrdenesCommand();
 }));

        /// <summary>
        /// Fetches the next page of 15 orders for the selected plan and merges it into Ordenes. For
        /// example, after the initial page 0 pagina is 0, so this requests page 1 and sets pagina
        /// to 1, and the next tap requests page 2. VerMas is updated from each response and can
        /// disable the command; a page with no orders leaves the list unchanged.
        /// </summary>
        private async Task ExecuteVerMasOrdenesCommand()
        {
            try
            {
                IsLoadingGeneral = true;
                var planesEmpleoAportacionManager = Mvx.IoCProvider.Resolve<IPlanesEmpleoAportacionManager>();
                ObtenerOrdenesPlanesEmpleoRequest request = new ObtenerOrdenesPlanesEmpleoRequest()
                {
                    Cuenta = InputParameter?.Cuenta,
                    Pagina = pagina + 1,
                    RegistrosPagina = 15,
                    PlanesSeleccionados = new List<string>() { PlanPensionesEmpleoSeleccionado.CodigoPlan }
                };
                var responseOrdenes = await planesEmpleoAportacionManager.ObtenerOrdenesPlanesEmpleo(request);
                // pagina advances as soon as the response returns, before its content is checked.
                pagina++;
                VerMas = responseOrdenes.VerMas;
                if (responseOrdenes != null && responseOrdenes.Ordenes != null && responseOrdenes.Ordenes.Any())
                {
                    var ordenesMas = MappingOrdenes(responseOrdenes.Ordenes);
                    AddOrdenesToGroup(ordenesMas);
                    // Raised explicitly because merging mutates the existing collection instead of
                    // assigning Ordenes, so SetProperty raises nothing for it.
                    await RaisePropertyChanged(() => Ordenes);
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
            finally
            {
                IsLoadingGeneral = false;
            }
        }

        private bool CanExecuteVerMasOrdenesCommand()
        {
            return VerMas;
        }

        /// <summary>
        /// Merges a new page into Ordenes by group key. Rows whose key matches a non-empty existing
        /// group are appended to that group, and other groups are added at the end. Example: with
        /// Ordenes holding group A of two rows, a page bringing A with one row and B with three
        /// rows leaves A with three rows and appends B. Ordenes is created first if it is null.
        /// </summary>
        private void AddOrdenesToGroup(ObservableCollection<ItemGroup<OrdenPlanPensionesEmpleoItemViewModel>> group)
        {
            if (Ordenes == null)
                Ordenes = new ObservableCollection<ItemGroup<OrdenPlanPensionesEmpleoItemViewModel>>();

            foreach (ItemGroup<OrdenPlanPensionesEmpleoItemViewModel> groupRow in group)
            {
                var existingGroup = Ordenes.FirstOrDefault(item => item.Key == groupRow.Key);
                // An existing group that is empty is not reused; the incoming group is added next
                // to it as a separate entry with the same key.
                if (existingGroup != null && existingGroup.Any())
                {
                    foreach (var rowItem in groupRow)
                    {
                        existingGroup.Add(rowItem);
                    }

                    continue;
                }

                Ordenes.Add(groupRow);
            }
        }


        private ObservableCollection<ItemGroup<MovimientosPlanPensionesEmpleoItemViewModel>> _movimientos;
        /// <summary>
        /// Movements grouped by date key. They are not paged: the list is replaced each time a plan
        /// is loaded and is null when there are none or their mapping failed.
        /// </summary>
        public ObservableCollection<ItemGroup<MovimientosPlanPensionesEmpleoItemViewModel>> Movimientos
        {
            private set
            {
                SetProperty(ref _movimientos, value);
            }
            get
            {
                return _movimientos;
            }
        }

        IMvxAsyncCommand<MovimientosPlanPensionesEmpleoItemViewModel> _mostrarMenuMovimientosCommand;
        public IMvxAsyncCommand<MovimientosPlanPensionesEmpleoItemViewModel> MostrarMenuMovimientosCommand => _mostrarMenuMovimientosCommand ?? (_mostrarMenuMovimientosCommand = new MvxAsyncCommand<MovimientosPlanPensionesEmpleoItemViewModel>(async (MovimientosPlanPensionesEmpleoItemViewModel seleccion) =>
        {
            await ExecuteMostrarMenuMovimientosCommand(seleccion);
        }));

        /// <summary>
        /// Same toggle-then-hide-after-3-seconds behaviour as the order menu, applied to a movement
        /// row.
        /// </summary>
        private async Task ExecuteMostrarMenuMovimientosCommand(MovimientosPlanPensionesEmpleoItemViewModel seleccion)
        {
            try
            {
                seleccion.MostrarMenuMovimientosVisible = !seleccion.MostrarMenuMovimientosVisible;
                await Task.Delay(3000);
                seleccion.MostrarMenuMovimientosVisible = false;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        bool CanExecuteMostrarMenuMovimientosCommand()
        {
            return true;
        }

        IMvxAsyncCommand<MovimientosPlanPensionesEmpleoItemViewModel> _VerDetalleMovimientosCommand;
        public IMvxAsyncCommand<MovimientosPlanPensionesEmpleoItemViewModel> VerDetalleMovimientosCommand => _VerDetalleMovimientosCommand ?? (_VerDetalleMovimientosCommand = new MvxAsyncCommand<MovimientosPlanPensionesEmpleoItemViewModel>(async (MovimientosPlanPensionesEmpleoItemViewModel movimiento) =>
        {
            await ExecuteVerDetalleMovimientosCommand(movimiento);
        }));

        /// <summary>
        /// Opens the movement detail screen with only the tapped row view model, without any
        /// account data from the arguments.
        /// </summary>
        private async Task ExecuteVerDetalleMovimientosCommand(MovimientosPlanPensionesEmpleoItemViewModel movimiento)
        {
            try
            {
                var vmArgs = new DetalleMovimientoPlanesPensionesEmpleoViewModelArgs
                {
                    Movimiento = movimiento
                };

                await _navigationService.Navigate<DetalleMovimientoPlanesPensionesEmpleoViewModel, DetalleMovimientoPlanesPensionesEmpleoViewModelArgs>(vmArgs);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        IMvxAsyncCommand _filtrarCommand;
        public IMvxAsyncCommand FiltrarCommand => _filtrarCommand ?? (_filtrarCommand = new MvxAsyncCommand(async () =>
        {
            await ExecuteFiltrarCommand();
        },
 () =>
 {
     return CanExecuteFiltrarCommand();
 }));

        private async Task ExecuteFiltrarCommand()
        {

        }

        bool CanExecuteFiltrarCommand()
        {
            return true;
        }

        private bool _IsLoadingGeneral;
        /// <summary>
        /// Loader flag set by plan selection, tab switches and load-more, each of which clears it
        /// in finally; Initialize also clears it when it finishes.
        /// </summary>
        public bool IsLoadingGeneral
        {
            get => _IsLoadingGeneral;
            set
            {
                SetProperty(ref _IsLoadingGeneral, value);
            }
        }
        #endregion

        #region Métodos
        public PlanesPensionesEmpleoViewModel()
        {
        }

        /// <summary>
        /// Runs after the base initialization. The argument plans get the detail command before
        /// being exposed, and the orders tab is preselected. After a 1.5 s pause, the plan whose
        /// CodigoPlan equals InputParameter.CodigoPlan is selected through the command, which loads
        /// its lists; if no plan matches, nothing is loaded. Operations are fetched only when
        /// EsOperable is true, and errors here are passed to HandleTalvotixError with true, unlike
        /// the other handlers.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");

                foreach (PlanPensionesEmpleoItemCard plan in InputParameter?.Planes)
                {
                    plan.VerDetallePlanPensionesEmpleoCommand = VerDetallePlanPensionesEmpleoCommand;
                }

                PlanesPensionesEmpleo = InputParameter?.Planes;

                TabOrdenesSeleccionada = true;

                //el retardo es para simular la carga de ordenes y que te de tiempo a ver el loading
                await Task.Delay(1500);

                PlanPensionesEmpleoItemCard? planSeleccionado = PlanesPensionesEmpleo?.Where(p => p.CodigoPlan == InputParameter.CodigoPlan)?.FirstOrDefault();
                if (planSeleccionado != null)
                {
                    // Going through the command reuses its cancellation, paging reset and loading
                    // logic. PlanPensionesEmpleoSeleccionado is still null at this point, so the
                    // reference check lets the load run.
                    await SeleccionarPlanPensionesEmpleoCommand.ExecuteAsync(planSeleccionado);
                }

                if (InputParameter.EsOperable)
                {
                    // Stores the operations for the PensionesPse context in the base-class
                    // Operations property, requested with operable set to true.
                    Operations = await Mvx.IoCProvider.Resolve<IProductsManager>().GetOperationsByContextoOperacion(ContextoOperacion.PensionesPse, false, operable: true);
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, true);
            }
            finally
            {
                IsBusy = false;
                IsLoadingGeneral = false;
            }

        }

        /// <summary>
        /// Starts the movements request and the first orders page (page 0, 15 rows) without
        /// awaiting either, then waits for both so that they run concurrently. If either task
        /// faults, the WhenAll await throws before any property below is assigned, leaving the
        /// previous lists in place. PlanPensionesEmpleoSeleccionado must be set before this is
        /// called.
        /// </summary>
        async Task LoadOrdenesYMovimientos()
        {
            var planesEmpleoAportacionManager = Mvx.IoCProvider.Resolve<IPlanesEmpleoAportacionManager>();
            var responseMovimientosTask = planesEmpleoAportacionManager.ListadoMovimientosPlanEmpleo(InputParameter.Cuenta, PlanPensionesEmpleoSeleccionado.CodigoPlan, null);

            ObtenerOrdenesPlanesEmpleoRequest request = new ObtenerOrdenesPlanesEmpleoRequest()
            {
                Cuenta = InputParameter.Cuenta,
                Pagina = 0,
                RegistrosPagina = 15,
                PlanesSeleccionados = new List<string>() { PlanPensionesEmpleoSeleccionado.CodigoPlan }
            };

            var responseOrdenesTask = planesEmpleoAportacionManager.ObtenerOrdenesPlanesEmpleo(request);

            await Task
            .WhenAll(responseOrdenesTask, responseMovimientosTask);

            // Both tasks have already completed, so these awaits only unwrap their results.
            var responseOrdenes = await responseOrdenesTask;
            var responseMovimientos = await responseMovimientosTask;
            VerMas = responseOrdenes.VerMas;
            Ordenes = MappingOrdenes(responseOrdenes.Ordenes);
            Movimientos = await MappingMovimientos(responseMovimientos.Movimientos);
        }

        /// <summary>
        /// Converts order DTOs to row view models and groups them by operation date; it returns
        /// null, not an empty collection, when the input is null or empty. GroupBy keeps
        /// first-appearance order, so groups and the rows inside them follow the order the server
        /// sent.
        /// </summary>
        private ObservableCollection<ItemGroup<OrdenPlanPensionesEmpleoItemViewModel>> MappingOrdenes(IEnumerable<OrdenesPlanEmpleoDto> ordenes)
        {
            List<OrdenPlanPensionesEmpleoItemViewModel> ordenesMapped = null;
            ObservableCollection<ItemGroup<OrdenPlanPensionesEmpleoItemViewModel>> ordenesAgrupadas = null;

            if (ordenes != null && ordenes.Any())
            {
                ordenesMapped = new List<OrdenPlanPensionesEmpleoItemViewModel>();

                foreach (var orden in ordenes)
                {
                    // For TipoAccion Alta the label is the localized AportacionExtra text, for
                    // Anulacion the same text prefixed with "Anulación ", and for any other action
                    // an empty string; CompletadaFinalizadaStr follows the same rule. Amounts are
                    // converted to double and paired with the euro sign.
                    var ordenMapped = new OrdenPlanPensionesEmpleoItemViewModel
                    {
                        AnulacionFinalizada = orden.AnulacionFinalizada,
                        Contrato = orden.Contrato,
                        Estado = orden.Estado,
                        FechaOperacion = orden.FechaOperacion,
                        FechaOperacionStr = orden.FechaOperacion.ToString("dd MMM").ToUpper().Replace(".",""),
                        IdOperacion = orden.IdOperacion,
                        IdPlanDestino = orden.IdPlanDestino,
                        Importe = new(Convert.ToDouble(orden.Importe), "€"),
                        IsFirmaUsuarioPendiente = orden.IsFirmaUsuarioPendiente,
                        NombrePlanDestino = orden.NombrePlanDestino,
                        PermiteAnulacion = orden.PermiteAnulacion && App.Usuario.TipoUsuario == Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario.TipoDeLogin.Particular,
                        TipoAportacionStr = orden.TipoAccion == TipoAccion.Alta ? GetLocalizedText("AportacionExtra") : orden.TipoAccion == TipoAccion.Anulacion ? "Anulación " + GetLocalizedText("AportacionExtra") : "",
                        TipoAccion = orden.TipoAccion,
                        TipoOperacion = orden.TipoOperacion,
                        TipoOperacionFirma = orden.TipoOperacionFirma,
                        CompletadaFinalizadaStr = orden.TipoAccion == TipoAccion.Alta ? GetLocalizedText("CompletadaFinalizadaStr") : orden.TipoAccion == TipoAccion.Anulacion ? "Anulación " + GetLocalizedText("CompletadaFinalizadaStr") : "",
                        MostrarMenuOrdenesCommand = MostrarMenuOrdenesCommand,
                        VerDetalleCommand = VerDetalleOrdenesCommand,
                        VerDetalle = GetLocalizedText("VerDetalle")
                    };

                    // Cancellation is offered only when the server allows it and the logged-in
                    // user's TipoUsuario is Particular; otherwise AnularCommand and its label stay
                    // unset.
                    if (ordenMapped.PermiteAnulacion)
                    {
                        ordenMapped.AnularCommand = AnularOrdenCommand;
                        ordenMapped.Anular = this.GetLocalizedText("Anular");
                    }

                    ordenesMapped.Add(ordenMapped);
                }


                var _localizationService = Mvx.IoCProvider.Resolve<ILocalizationService>();
                // Group keys use "dd MMM yy" in the culture named by the localization service,
                // whereas FechaOperacionStr above uses "dd MMM" in the thread's current culture.
                // Both are upper-cased with dots removed, and the year in the key keeps the same
                // day in different years apart.
                IFormatProvider format = new System.Globalization.CultureInfo(_localizationService.GetCurrentCulture());

                var ordenesMappedGrouped = ordenesMapped?.GroupBy(m => m.FechaOperacion.ToString("dd MMM yy", format).ToUpper().Replace(".", ""));
                if (ordenesMappedGrouped != null && ordenesMappedGrouped.Any())
                {
                    ordenesAgrupadas = new ObservableCollection<ItemGroup<OrdenPlanPensionesEmpleoItemViewModel>>(ordenesMappedGrouped?.Select(m => new ItemGroup<OrdenPlanPensionesEmpleoItemViewModel>(0, m.Key, m.AsEnumerable())));
                }
            }

            return ordenesAgrupadas;
        }

        /// <summary>
        /// Maps and groups movements by date in the same way as MappingOrdenes. Here failures are
        /// caught and reported through HandleTalvotixError, so a mapping error returns null and
        /// Movimientos becomes null while the orders already assigned remain.
        /// </summary>
        private async Task<ObservableCollection<ItemGroup<MovimientosPlanPensionesEmpleoItemViewModel>>> MappingMovimientos(IEnumerable<Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes.MovimientoPlanDto> movimientos)
        {
            ObservableCollection<ItemGroup<MovimientosPlanPensionesEmpleoItemViewModel>> movimientosAgrupados = null;

            try
            {
                List<MovimientosPlanPensionesEmpleoItemViewModel> movimientosMapped = null;

                if (movimientos != null && movimientos.Any())
                {
                    movimientosMapped = new List<MovimientosPlanPensionesEmpleoItemViewModel>();

                    foreach (var movimiento in movimientos)
                    {
                        var movimientoMapped = new MovimientosPlanPensionesEmpleoItemViewModel
                        {
                            NombrePlan = movimiento.NombrePlan,
                            SaldoParticipacionesMovimiento = movimiento.SaldoParticipacionesMovimiento,
                            ValorLiquidativoMovimiento = movimiento.ValorLiquidativoMovimiento,
                            CuentaAsociada = movimiento.CuentaAsociada,
                            NombreTitular = movimiento.NombreTitular,
                            SaldoParticipacionesPlan = movimiento.SaldoParticipacionesPlan,
                            ParticipacionesPlan31Diciembre2006 = movimiento.ParticipacionesPlan31Diciembre2006,
                            ValorLiquidativoPlan = movimiento.ValorLiquidativoPlan,
                            SaldoPlan = movimiento.SaldoPlan,
                            FechaOperacion = movimiento.FechaOperacionMovimiento,
                            FechaOperacionStr = movimiento.FechaOperacionMovimiento.ToString("dd MMM").ToUpper().Replace(".", ""),
                            TipoOperacionMovimiento = movimiento.TipoOperacionMovimiento,
                            Importe = new(Convert.ToDouble(movimiento.ImporteMovimiento), "€"),
                            MostrarMenuMovimientosCommand = MostrarMenuMovimientosCommand,
                            VerDetalle = GetLocalizedText("VerDetalle"),
                            VerDetalleMovimientosCommand = VerDetalleMovimientosCommand
                        };

                        movimientosMapped.Add(movimientoMapped);
                    }

                    var _localizationService = Mvx.IoCProvider.Resolve<ILocalizationService>();
                    IFormatProvider format = new System.Globalization.CultureInfo(_localizationService.GetCurrentCulture());
                    var movimientosMappedGrouped = movimientosMapped?.GroupBy(m => m.FechaOperacion.ToString("dd MMM yy", format).ToUpper().Replace(".", ""));
                    if (movimientosMappedGrouped != null && movimientosMappedGrouped.Any())
                    {
                        movimientosAgrupados = new ObservableCollection<ItemGroup<MovimientosPlanPensionesEmpleoItemViewModel>>(movimientosMappedGrouped?.Select(m => new ItemGroup<MovimientosPlanPensionesEmpleoItemViewModel>(0, m.Key, m.AsEnumerable())));
                    }
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
            return movimientosAgrupados;
        }
        #endregion

        #region Track State
        /// <summary>
        /// Writes the selected plan's name into the Flat data of the navigation arguments, then
        /// sends an analytics state with fixed subsections and product type plus that name and the
        /// process origin and transaction ID from the same Flat data.
        /// </summary>
        private void RegistrarDetallePlan()
        {
            InputParameter.Flat.ProductName = PlanPensionesEmpleoSeleccionado?.Nombre;
            TrackState(new AdobeAnalyticsService.DataLayerBuilder()
            .WithSubsections("planes de empleo", "planes", "detalle del plan", "", "", "")
            .WithProductName(InputParameter?.Flat?.ProductName)
            .WithProductType("planes de empleo")
            .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
            .WithTransactionID(InputParameter?.Flat?.TransactionId)
            .Build());
        }
        #endregion
    }
}
