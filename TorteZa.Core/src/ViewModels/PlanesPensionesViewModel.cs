/*
 * Shows the pension plans of one account and, for the plan the user picks, loads its orders and
 * its movements into two tabs, each grouped by calendar day. Initialize takes the account and
 * plans from the navigation argument, gives each plan the detail command and preselects the plan
 * whose code matches the argument. Selecting a plan cancels earlier API calls, clears paging and
 * filters, and fetches the first page of orders and the full movement list at the same time.
 * Orders come 15 per page through VerMasOrdenesCommand, which reuses the page counter and date
 * range stored by the last load. Filtering asks the server for a new first page of orders with the
 * chosen dates, but filters movements locally against the unfiltered copy in
 * _movimientosOriginales.
 */
using System.Collections.ObjectModel;
using System.Globalization;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes;
using MvvmCross;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels;

public class PlanesPensionesViewModel : BaseOperativesViewModel<PlanesPensionesViewModelArgs>
{
    /// <summary>
    /// Zero-based index of the last orders page loaded. Plan selection and every filtered reload
    /// set it back to 0, and a "see more" request raises it by one only after the server answers.
    /// </summary>
    private int pagina;

    /// <summary>
    /// Date range of the last filtered orders request, used again for every later page. Both null
    /// means no date filter, and plan selection resets them to null.
    /// </summary>
    private DateTime? fechaDesdeOrdenes, fechaHastaOrdenes;

    /// <summary>
    /// Filter state passed to the filter screen and taken back from it. Plan selection replaces it
    /// with a new instance, so filters from one plan are not kept for the next.
    /// </summary>
    private ViewModels.Pensiones.PlanesPensiones.Parcial.PlanesPensionesFiltroItemViewModel _filtroItem;

    /// <summary>
    /// Unfiltered, grouped movements from the last LoadOrdenesYMovimientos.
    /// ReloadOrdenesYMovimientos builds its filtered lists from this copy and makes no movements
    /// request, so a plan must be loaded before any filter gives movements.
    /// </summary>
    private ObservableCollection<ItemGroup<MovimientosPlanPensionesItemViewModel>> _movimientosOriginales;

    public PlanesPensionesViewModel()
    {
    }

    /// <summary>
    /// Sets up the screen from InputParameter, preselects a plan and, when the entry is operable,
    /// loads the operations. Any exception goes to the shared handler, and the finally block always
    /// clears both loading flags.
    /// </summary>
    public override async Task Initialize()
    {
        await base.Initialize();

        try
        {
            this.IsBusy = true;
            Title = GetLocalizedText(nameof(Title));

            // Every plan gets the same VerDetallePlanPensionesCommand instance, so tapping any
            // plan card opens that plan's detail through this view model.
            foreach (var plan in InputParameter?.Planes) plan.VerDetallePlanPensionesCommand = VerDetallePlanPensionesCommand;
            this.Cuenta = InputParameter?.Cuenta;
            this.PlanesPensiones = InputParameter?.Planes;

            // Waits a fixed 1500 ms while IsBusy is true, before the filter is created and a plan
            // is preselected.
            await Task.Delay(1500);

            _filtroItem = new ViewModels.Pensiones.PlanesPensiones.Parcial.PlanesPensionesFiltroItemViewModel();

            // Takes the first plan whose CodigoPlan equals the argument's code. If none matches,
            // no orders or movements are loaded and the tabs stay empty until the user picks a
            // plan.
            var preseleccionado = PlanesPensiones?.Where(p => p.CodigoPlan == InputParameter.CodigoPlan).FirstOrDefault();
            if (preseleccionado is not null)
            {
                // Going through the command runs the same cancellation, reset and loading path as
                // a user tap.
                await SeleccionarPlanPensionesCommand.ExecuteAsync(preseleccionado);
            }

            // Operations are requested only for an operable entry. Otherwise Operations keeps
            // whatever value the base class gives it.
            if (InputParameter.EsOperable)
            {
                this.Operations = await Mvx.IoCProvider.Resolve<IProductsManager>().GetOperationsByContextoOperacion(ContextoOperacion.Pensiones, false);
            }
        }
        catch (Exception ex)
        {
            await this.HandleTalvotixError(ex, true);
        }
        finally
        {
            this.IsBusy = false;
            this.IsLoadingGeneral = false;
        }
    }

    /// <summary>
    /// Fetches page 0 of the orders (15 per page, no dates) and all movements of the selected plan,
    /// then maps both lists and picks the empty-state text for the tab that is open.
    /// PlanPensionesSeleccionado must already be set, because its CodigoPlan is read for both
    /// requests.
    /// </summary>
    private async Task LoadOrdenesYMovimientos()
    {
        var planesManager = Mvx.IoCProvider.Resolve<IPlanesPensionesManager>();

        // Started without await, so the movements request runs while the orders request below is
        // built and sent. It uses InputParameter.Cuenta while the orders use this.Cuenta.
        // Initialize sets both from the same argument.
        var responseMovimientosTask = planesManager.ListadoMovimientosPlan(InputParameter.Cuenta?.Numero, PlanPensionesSeleccionado.CodigoPlan, null);

        var request = new GetOrdenesRequest()
        {
            Cuenta = Cuenta?.Numero,
            PlanesSeleccionados = new List<string>() { PlanPensionesSeleccionado.CodigoPlan },
            NumeroPagina = 0,
            RegistrosPorPagina = 15,
        };

        var responseOrdenesTask = planesManager.GetOrdenes(request);

        // If either request faults, WhenAll throws and the exception reaches the catch of the plan
        // selection command, which empties both tabs. After this line the two awaits below only
        // unwrap finished tasks.
        await Task.WhenAll(responseOrdenesTask, responseMovimientosTask);

        var responseOrdenes = await responseOrdenesTask;
        var responseMovimientos = await responseMovimientosTask;

        this.VerMas = responseOrdenes.VerMas;
        this.Ordenes = MappingOrdenes(responseOrdenes.Ordenes);

        // The full mapped list is stored first, so later filters always start from it, and the
        // same instance is shown unfiltered.
        _movimientosOriginales = await MappingMovimientos(responseMovimientos.Movimientos);

        this.Movimientos = _movimientosOriginales;

        // The message follows the open tab: Orders open with no orders gives the orders text,
        // Movements open with no movements gives the movements text, and anything else clears it.
        // Plan selection sets the Orders tab just before this call, so the first branch is the one
        // normally reached.
        if ((this.Ordenes is null || !this.Ordenes.Any()) && this.TabOrdenesSeleccionada)
        {
            this.NoDataStr = "Actualmente no dispones de ninguna orden";
        }
        else if ((this.Movimientos is null || !this.Movimientos.Any()) && this.TabMovimientosSeleccionado)
        {
            this.NoDataStr = "Actualmente no dispones de ningún movimiento";
        }
        else
        {
            this.NoDataStr = default;
        }
    }

    /// <summary>
    /// Turns server orders into item view models grouped by day. It returns null, not an empty
    /// collection, for null or empty input, and callers treat null as "no orders".
    /// </summary>
    private ObservableCollection<ItemGroup<OrdenPlanPensionesItemViewModel>> MappingOrdenes(IEnumerable<Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes.OrdenPlan> ordenes)
    {
        List<OrdenPlanPensionesItemViewModel> ordenesMapeados = null;
        ObservableCollection<ItemGroup<OrdenPlanPensionesItemViewModel>> ordenesAgrupados = null;

        if (ordenes is not null && ordenes.Any())
        {
            ordenesMapeados = new List<OrdenPlanPensionesItemViewModel>();

            foreach (var orden in ordenes)
            {
                var itemOrden = new OrdenPlanPensionesItemViewModel()
                {
                    AnulacionFinalizada = orden.AnulacionFinalizada,
                    Contrato = orden.Contrato,
                    Estado = orden.Estado,
                    FechaOperacion = orden.Fecha,
                    FechaOperacionStr = orden.Fecha.ToString("dd MMM").ToUpper().Replace(".", ""),
                    IdOperacion = orden.IdOperacion,
                    Nombre = orden.NombrePlan,
                    Importe = new(Convert.ToDouble(orden.Importe), "€"),
                    IsFirmaUsuarioPendiente = orden.FirmaUsuarioPendiente,
                    PermiteAnulacion = orden.PermiteAnulacion && App.Usuario.TipoUsuario == Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario.TipoDeLogin.Particular,
                    TipoAccion = orden.TipoAccion,
                    TipoAportacionStr = GetTipoAccionStr(orden.TipoAccion) + GetLocalizedText("AportacionExtra"),
                    CompletadaFinalizadaStr = GetTipoAccionStr(orden.TipoAccion) + GetLocalizedText("CompletadaFinalizadaStr"),
                    TipoOperacion = orden.TipoAportacion,
                    MostrarMenuOrdenesCommand = MostrarMenuOrdenesCommand,
                    VerDetalleCommand = VerDetalleOrdenesCommand,
                    VerDetalle = GetLocalizedText("VerDetalle"),
                };

                // Only cancellable orders get AnularCommand and its label. For the others both
                // stay null.
                if (itemOrden.PermiteAnulacion)
                {
                    itemOrden.AnularCommand = AnularOrdenCommand;
                    itemOrden.Anular = GetLocalizedText("Anular");
                }

                ordenesMapeados.Add(itemOrden);
            }

            var localizationService = Mvx.IoCProvider.Resolve<ILocalizationService>();
            // The culture is built from the name the localization service returns. The CultureInfo
            // constructor throws for a name it does not know, and that exception leaves this
            // method.
            IFormatProvider culture = new CultureInfo(localizationService.GetCurrentCulture());
            // The key is the date as "dd MMM yy", upper-cased without dots, so orders on the same
            // calendar day share a group whatever their time. GroupBy keeps the order in which
            // keys first appear, so groups follow the server's ordering.
            var ordenesList = ordenesMapeados?.GroupBy(m => m.FechaOperacion.ToString("dd MMM yy", culture).ToUpper().Replace(".", ""));
            if (ordenesList is not null && ordenesList.Any())
            {
                // Each group gets Orden 0 and the day key as its header, and its items keep the
                // server's order.
                ordenesAgrupados = new ObservableCollection<ItemGroup<OrdenPlanPensionesItemViewModel>>(ordenesList?.Select(m => new ItemGroup<OrdenPlanPensionesItemViewModel>(0, m.Key, m!.AsEnumerable())));
            }
        }

        return ordenesAgrupados;
    }

    /// <summary>
    /// Returns a Spanish action word with a trailing space for Anular, Suspension and Modificacion,
    /// and an empty string for any other value. Callers join it directly to a localized text.
    /// </summary>
    private string GetTipoAccionStr(Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes.TipoAccionPlanesEnum tipoAccion)
    {
        var result = string.Empty;
        switch (tipoAccion)
        {
            case Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes.TipoAccionPlanesEnum.Anular:
                result = "Anulación ";
                break;
            case Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes.TipoAccionPlanesEnum.Suspension:
                result = "Suspensión ";
                break;
            case Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes.TipoAccionPlanesEnum.Modificacion:
                result = "Modificación ";
                break;
            default:
                break;
        }
        return result;
    }

    /// <summary>
    /// Builds the same grouped shape as MappingOrdenes but handles its own errors. It returns null
    /// for null or empty input, and also when an exception is thrown before the grouped collection
    /// is built.
    /// </summary>
    private async Task<ObservableCollection<ItemGroup<MovimientosPlanPensionesItemViewModel>>> MappingMovimientos(IEnumerable<Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes.MovimientoPlanDto> movimientos)
    {
        ObservableCollection<ItemGroup<MovimientosPlanPensionesItemViewModel>> movimientosAgrupados = null;

        try
        {
            List<MovimientosPlanPensionesItemViewModel> movimientosMapeados = null;

            if (movimientos != null && movimientos.Any())
            {
                movimientosMapeados = new List<MovimientosPlanPensionesItemViewModel>();
                foreach (var movimiento in movimientos)
                {
                    var itemMovimiento = new MovimientosPlanPensionesItemViewModel()
                    {
                        NombrePlan = movimiento.NombrePlan,
                        SaldoParticipacionesMovimiento = movimiento.SaldoParticipacionesMovimiento,
                        ValorLiquidativoMovimiento = movimiento.ValorLiquidativoMovimiento,
                        FechaValorLiquidativoPlan = movimiento.FechaValorLiquidativoPlan,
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
                        VerDetalleMovimientosCommand = VerDetalleMovimientosCommand,
                    };
                    movimientosMapeados.Add(itemMovimiento);
                }

                var localizationService = Mvx.IoCProvider.Resolve<ILocalizationService>();
                IFormatProvider culture = new CultureInfo(localizationService.GetCurrentCulture());

                // Same day key and same first-appearance group order as the orders.
                var movimientosList = movimientosMapeados?.GroupBy(m => m.FechaOperacion.ToString("dd MMM yy", culture).ToUpper().Replace(".", ""));
                if (movimientosList  is not null && movimientosList.Any())
                {
                    movimientosAgrupados = new ObservableCollection<ItemGroup<MovimientosPlanPensionesItemViewModel>>(movimientosList?.Select(m => new ItemGroup<MovimientosPlanPensionesItemViewModel>(0, m.Key, m!.AsEnumerable())));
                }                
            }
        }
        catch (Exception ex)
        {
            // A mapping or culture error is reported here and not rethrown. The method then
            // returns null, and LoadOrdenesYMovimientos goes on with no movements.
            await HandleTalvotixError(ex);
        }

        return movimientosAgrupados;
    }

    #region PROPIEDADES

    #region Cuenta
    /// <summary>
    /// Account whose plans are shown. Its Numero is sent in every orders request and passed to the
    /// detail and cancel screens.
    /// </summary>
    private CuentasPlanPensionesItemViewModel _Cuenta;
    public CuentasPlanPensionesItemViewModel Cuenta
    {
        get => _Cuenta;
        set => SetProperty(ref _Cuenta, value);
    }
    #endregion

    #region Planes de Pensiones
    /// <summary>
    /// Plans from the navigation argument. Only this class can replace the list, and Initialize
    /// sets it once.
    /// </summary>
    private IList<PlanPensionesItemViewModel> _planesPensiones;
    public IList<PlanPensionesItemViewModel> PlanesPensiones
    {
        get => _planesPensiones;
        private set => SetProperty(ref _planesPensiones, value);
    }
    #endregion

    #region Plan de Pensiones seleccionado
    /// <summary>
    /// Plan whose orders and movements are on screen. Plan selection compares it by reference, so
    /// choosing the same instance again reloads nothing. Every orders request reads its CodigoPlan.
    /// </summary>
    private PlanPensionesItemViewModel _PlanPensionesSeleccionado;
    public PlanPensionesItemViewModel PlanPensionesSeleccionado
    {
        get => _PlanPensionesSeleccionado;
        set => SetProperty(ref _PlanPensionesSeleccionado, value);
    }
    #endregion

    #region SeleccionarPlanPensionesCommand
    private IMvxAsyncCommand<PlanPensionesItemViewModel> _seleccionarPlanPensionesCommand;
    public IMvxAsyncCommand<PlanPensionesItemViewModel> SeleccionarPlanPensionesCommand
    {
        get
        {
            // Created on first access and reused afterwards, so Initialize and the view run the
            // same instance.
            _seleccionarPlanPensionesCommand ??= new MvxAsyncCommand<PlanPensionesItemViewModel>(async plan => await ExecuteSeleccionarPlanPensionesCommand(plan));
            return _seleccionarPlanPensionesCommand;
        }
    }
    private async Task ExecuteSeleccionarPlanPensionesCommand(PlanPensionesItemViewModel plan)
    {
        try
        {
            // Reselecting the current plan skips everything, keeping its lists, page and filters
            // as they are.
            if (PlanPensionesSeleccionado != plan)
            {
                // Outstanding API calls are cancelled first, then the token current after that
                // call is kept and checked below.
                ApiSettings.CancelApiCalls();
                this._cancellationToken = ApiSettings.CancelTokenSource.Token;
                this.IsLoadingGeneral = true;
                // Plan selection always opens the Orders tab. Its setter also clears the Movements
                // tab flag.
                TabOrdenesSeleccionada = true;

                this.pagina = 0;
                PlanPensionesSeleccionado = plan;
                // Called after the new plan is stored, because the analytics data reads the plan's
                // Nombre.
                RegistrarSeleccionPlanPensionFlat();
                // The filter, the stored date range and the applied chips are all cleared, so the
                // new plan starts unfiltered from page 0.
                _filtroItem = new();
                fechaDesdeOrdenes = fechaHastaOrdenes = null;

                this.FiltrosAplicados = null;

                // Throws OperationCanceledException if the token was cancelled, and the catch
                // below handles it like any other failure.
                _cancellationToken.ThrowIfCancellationRequested();

                await LoadOrdenesYMovimientos();
                _cancellationToken.ThrowIfCancellationRequested();
            }
        }
        catch (Exception ex)
        {
            // On any failure both tabs are emptied and VerMas is cleared, which also disables the
            // "see more" command.
            this.NoDataStr = "Ha ocurrido un error obteniendo las órdenes o movimientos";
            this.Ordenes = null;
            this.Movimientos = null;
            this.VerMas = false;

            await HandleTalvotixError(ex);
        }
        finally
        {
            this.IsLoadingGeneral = false;
        }
    }
    #endregion

    #region VerDetallePlanPensionesCommand
    private IMvxAsyncCommand<PlanPensionesItemViewModel> _VerDetallePlanPensionesCommand;
    public IMvxAsyncCommand<PlanPensionesItemViewModel> VerDetallePlanPensionesCommand
    {
        get
        {
            _VerDetallePlanPensionesCommand ??= new MvxAsyncCommand<PlanPensionesItemViewModel>(async plan => await ExecuteVerDetallePlanPensionesCommand(plan));
            return _VerDetallePlanPensionesCommand;
        }
    }
    /// <summary>
    /// Opens the plan detail screen with the account number and the plan that was tapped.
    /// </summary>
    private async Task ExecuteVerDetallePlanPensionesCommand(PlanPensionesItemViewModel plan)
    {
        try
        {
            var navArgs = new PensionDetailViewModelArgs()
            {
                Cuenta = this.InputParameter.Cuenta?.Numero,
                Plan = plan
            };

            await _navigationService.Navigate<PensionDetailViewModel, PensionDetailViewModelArgs>(navArgs);
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex);
        }
    }
    #endregion

    #region SeleccionarTabOrdenesCommand
    private IMvxAsyncCommand _SeleccionarTabOrdenesCommand;
    public IMvxAsyncCommand SeleccionarTabOrdenesCommand => _SeleccionarTabOrdenesCommand ??= new MvxAsyncCommand(ExecuteSeleccionarTabOrdenesCommand);
    /// <summary>
    /// Keeps the loading flag on for a fixed 400 ms, then opens the Orders tab and sets or clears
    /// the empty text for orders only. The early return still runs the finally block.
    /// </summary>
    private async Task ExecuteSeleccionarTabOrdenesCommand()
    {
        try
        {
            this.IsLoadingGeneral = true;
            await Task.Delay(400);

            TabOrdenesSeleccionada = true;
            if (Ordenes is null || !Ordenes.Any())
            {
                NoDataStr = "Actualmente no dispones de ninguna órden";
                return;
            }
            NoDataStr = default;
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex);
        }
        finally
        {
            this.IsLoadingGeneral = false;
        }
    }
    #endregion

    #region SeleccionarTabMovimientosCommand
    private IMvxAsyncCommand _seleccionTabMovimientosCommand;
    public IMvxAsyncCommand SeleccionarTabMovimientosCommand => _seleccionTabMovimientosCommand ??= new MvxAsyncCommand(ExecuteSeleccionarTabMovimientosCommand);
    /// <summary>
    /// Mirrors the Orders tab command: a 400 ms loading pause, the Movements tab opened, and empty
    /// text for movements only.
    /// </summary>
    private async Task ExecuteSeleccionarTabMovimientosCommand()
    {
        try
        {
            this.IsLoadingGeneral = true;
            await Task.Delay(400);

            TabMovimientosSeleccionado = true;
            if (Movimientos is null || !Movimientos.Any())
            {
                NoDataStr = "Actualmente no dispones de ningún movimiento";
                return;
            }
            NoDataStr = default;
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex);
        }
        finally
        {
            this.IsLoadingGeneral = false;
        }
    }
    #endregion

    #region TabOrdenesSeleccionada
    /// <summary>
    /// Setting it to true clears TabMovimientosSeleccionado. Setting it to false leaves the other
    /// flag alone, so both can be false, as they are at start. Each setter changes the other only
    /// when given true, so the two never call each other in a loop.
    /// </summary>
    private bool _TabOrdenesSeleccionada = default;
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
    #endregion

    #region TabMovimientosSeleccionado
    /// <summary>
    /// Counterpart of TabOrdenesSeleccionada: true clears the Orders flag, and false changes
    /// nothing else.
    /// </summary>
    private bool _TabMovimientosSeleccionado = default;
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
    #endregion

    #region Ordenes
    /// <summary>
    /// Grouped orders on screen, or null when there are none. "See more" adds pages into this same
    /// collection instead of replacing it.
    /// </summary>
    private ObservableCollection<ItemGroup<OrdenPlanPensionesItemViewModel>> _ordenes;
    public ObservableCollection<ItemGroup<OrdenPlanPensionesItemViewModel>> Ordenes
    {
        get => _ordenes;
        private set => SetProperty(ref _ordenes, value);
    }
    #endregion

    #region MostrarMenuOrdenesCommand
    private IMvxAsyncCommand<OrdenPlanPensionesItemViewModel> _mostrarMenuOrdenesCommand;
    public IMvxAsyncCommand<OrdenPlanPensionesItemViewModel> MostrarMenuOrdenesCommand
    {
        get
        {
            _mostrarMenuOrdenesCommand ??= new MvxAsyncCommand<OrdenPlanPensionesItemViewModel>(async (seleccion) =>
            await ExecuteMostrarMenuOrdenesCommand(seleccion));
            return _mostrarMenuOrdenesCommand;
        }
    }
    /// <summary>
    /// Toggles the item's menu, then after 3 seconds sets it hidden no matter what the toggle did,
    /// so an opened menu stays up for 3 seconds at most. A second tap within that time closes it,
    /// and the first run's later reset has no visible effect.
    /// </summary>
    private async Task ExecuteMostrarMenuOrdenesCommand(OrdenPlanPensionesItemViewModel seleccion)
    {
        try
        {
            seleccion.MostrarMenuOrdenesVisible = !seleccion.MostrarMenuOrdenesVisible;
            await Task.Delay(3000);
            seleccion.MostrarMenuOrdenesVisible = false;
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex);
        }
    }
    #endregion

    #region VerDetalleOrdenesCommand
    private IMvxAsyncCommand<OrdenPlanPensionesItemViewModel> _VerDetalleOrdenesCommand;
    public IMvxAsyncCommand<OrdenPlanPensionesItemViewModel> VerDetalleOrdenesCommand
    {
        get
        {
            _VerDetalleOrdenesCommand ??= new MvxAsyncCommand<OrdenPlanPensionesItemViewModel>(async (orden) =>
            await ExecuteVerDetalleOrdenesCommand(orden));
            return _VerDetalleOrdenesCommand;
        }
    }
    private async Task ExecuteVerDetalleOrdenesCommand(OrdenPlanPensionesItemViewModel orden)
    {
        try
        {
            // Passes the order together with the account number, the linked account and the
            // holder's name.
            var navArgs = new OrdenPensionDetailViewModelArgs()
            {
                Orden = orden,
                Cuenta = this.Cuenta?.Numero,
                CuentaCargo = this.Cuenta?.CuentaAsociada,
                Titular = this.Cuenta?.Titular.Titular
            };

            await _navigationService.Navigate<OrdenPensionDetailViewModel, OrdenPensionDetailViewModelArgs>(navArgs);
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex);
        }
    }
    #endregion

    #region AnularOrdenCommand
    private IMvxAsyncCommand<OrdenPlanPensionesItemViewModel> _AnularOrdenCommand;
    public IMvxAsyncCommand<OrdenPlanPensionesItemViewModel> AnularOrdenCommand
    {
        get
        {
            _AnularOrdenCommand ??= new MvxAsyncCommand<OrdenPlanPensionesItemViewModel>(async (seleccion) =>
            await ExecuteAnularOrdenCommand(seleccion));
            return _AnularOrdenCommand;
        }
    }
    private async Task ExecuteAnularOrdenCommand(OrdenPlanPensionesItemViewModel seleccion)
    {
        try
        {
            // The cancel screen gets the account number and the order's IdOperacion as text.
            AnularOrdenPensionesViewModelArgs parameter = new AnularOrdenPensionesViewModelArgs()
            {
                CuentaSeleccionada = Cuenta.Numero,
                OrdenSeleccionada = seleccion.IdOperacion.ToString(),
            };
            await _navigationService.Navigate<AnularOrdenPensionesViewModel, AnularOrdenPensionesViewModelArgs>(parameter);
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex);
        }
    }
    #endregion

    #region VerMasOrdenesCommand
    /// <summary>
    /// Server flag saying more order pages exist. The setter raises CanExecuteChanged, so the "see
    /// more" button turns on and off with it.
    /// </summary>
    private bool verMas;
    public bool VerMas
    {
        get => verMas;
        set
        {
            SetProperty(ref verMas, value);
            VerMasOrdenesCommand.RaiseCanExecuteChanged();
        }
    }

    private bool isBusyVerMas;
    public bool IsBusyVerMas
    {
        get => isBusyVerMas;
        set => SetProperty(ref isBusyVerMas, value);
    }

    private IMvxAsyncCommand _verMasOrdenesCommand;
    /// <summary>
    /// Can only run while VerMas is true.
    /// </summary>
    public IMvxAsyncCommand VerMasOrdenesCommand => _verMasOrdenesCommand ??= new MvxAsyncCommand(ExecuteVerMasOrdenesCommand, CanExecuteVerMasOrdenesCommand);
    private async Task ExecuteVerMasOrdenesCommand()
    {
        try
        {
            IsLoadingGeneral = true;

            var planesPensionesManager = Mvx.IoCProvider.Resolve<IPlanesPensionesManager>();

            // The next page keeps the selected plan and the date range of the first page
            // requested in LoadOrdenesYMovimientos or ReloadOrdenesYMovimientos.
            var request = new GetOrdenesRequest()
            {
                Cuenta = Cuenta?.Numero,
                PlanesSeleccionados = new List<string>() { PlanPensionesSeleccionado.CodigoPlan },
                NumeroPagina = pagina + 1,
                RegistrosPorPagina = 15,
                FechaDesde = fechaDesdeOrdenes,
                FechaHasta = fechaHastaOrdenes,
            };

            // Only the orders are paged. Movements come in full from LoadOrdenesYMovimientos.
            var response = await planesPensionesManager.GetOrdenes(request);

            // The page counter moves only after the request returns. If it throws, pagina keeps
            // its value and the next tap asks for the same page again.
            pagina += 1;

            // Updated from every response, even a page with no orders.
            this.VerMas = response.VerMas;

            if (response != null && response.Ordenes != null && response.Ordenes.Any())
            {
                var group = MappingOrdenes(response.Ordenes);

                // New groups are merged into the existing collection, and the change is raised by
                // hand because the Ordenes reference does not change.
                AddOrdenesToGroup(group);
                await this.RaisePropertyChanged(nameof(Ordenes));
            }

        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex);
        }
        finally
        {
            this.IsLoadingGeneral = false;
        }
    }
    private bool CanExecuteVerMasOrdenesCommand() => VerMas;
    /// <summary>
    /// For each incoming day group, finds an existing group with the same key and appends the new
    /// items to it, or else adds the whole group at the end. If page 0 ends and page 1 begins with
    /// orders of the same day, they end up under one header. A matching group that is empty is not
    /// reused, and the incoming group is added beside it.
    /// </summary>
    private void AddOrdenesToGroup(ObservableCollection<ItemGroup<OrdenPlanPensionesItemViewModel>> group)
    {
        // Ordenes is null after an empty first page or a failed load, so a collection is created
        // before merging.
        if (this.Ordenes is null)
        {
            this.Ordenes = new ObservableCollection<ItemGroup<OrdenPlanPensionesItemViewModel>>();
        }

        foreach (var itemAgrupado in group)
        {
            var fechaAgrupacion = this.Ordenes.FirstOrDefault(item => item.Key == itemAgrupado.Key);
            if (fechaAgrupacion is not null && fechaAgrupacion.Any())
            {
                foreach (var item in itemAgrupado)
                {
                    fechaAgrupacion.Add(item);
                }
            }
            else
            {
                this.Ordenes.Add(itemAgrupado);
            }
        }
    }


    #endregion

    #endregion

    #region MOVIMIENTOS

    #region Movimientos
    private ObservableCollection<ItemGroup<MovimientosPlanPensionesItemViewModel>> _movimientos;
    public ObservableCollection<ItemGroup<MovimientosPlanPensionesItemViewModel>> Movimientos
    {
        get => _movimientos;
        private set => SetProperty(ref _movimientos, value);
    }
    #endregion

    #region MostrarMenuMovimientosCommand
    private IMvxAsyncCommand<MovimientosPlanPensionesItemViewModel> _mostrarMenuMovimientosCommand;
    public IMvxAsyncCommand<MovimientosPlanPensionesItemViewModel> MostrarMenuMovimientosCommand
    {
        get
        {
            _mostrarMenuMovimientosCommand ??= new MvxAsyncCommand<MovimientosPlanPensionesItemViewModel>(async (seleccion) =>
            await ExecuteMostrarMenuMovimientosCommand(seleccion));
            return _mostrarMenuMovimientosCommand;
        }
    }
    private async Task ExecuteMostrarMenuMovimientosCommand(MovimientosPlanPensionesItemViewModel seleccion)
    {
        try
        {
            // Same toggle and forced hide after 3 seconds as the orders menu.
            seleccion.MostrarMenuMovimientosVisible = !seleccion.MostrarMenuMovimientosVisible;
            await Task.Delay(3000);
            seleccion.MostrarMenuMovimientosVisible = false;
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex);
        }
    }
    private bool CanExecuteMostrarMenuMovimientosCommand() => true;
    #endregion

    #region VerDetalleMovimientosCommand
    private IMvxAsyncCommand<MovimientosPlanPensionesItemViewModel> _VerDetalleMovimientosCommand;
    public IMvxAsyncCommand<MovimientosPlanPensionesItemViewModel> VerDetalleMovimientosCommand
    {
        get
        {
            _VerDetalleMovimientosCommand ??= new MvxAsyncCommand<MovimientosPlanPensionesItemViewModel>(async (movimiento) =>
            await ExecuteVerDetalleMovimientosCommand(movimiento));
            return _VerDetalleMovimientosCommand;
        }
    }
    private async Task ExecuteVerDetalleMovimientosCommand(MovimientosPlanPensionesItemViewModel movimiento)
    {
        try
        {
            // The movement item is passed as it is, with no account data.
            var navArgs = new MovimientoPensionDetailViewModelArgs()
            {
                Movimiento = movimiento
            };

            await _navigationService.Navigate<MovimientoPensionDetailViewModel, MovimientoPensionDetailViewModelArgs>(navArgs);
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex);
        }
    }
    #endregion

    #region FiltrarCommand
    private IMvxAsyncCommand _filtrarCommand;
    public IMvxAsyncCommand FiltrarCommand => _filtrarCommand ??= new MvxAsyncCommand(ExecuteFiltrarCommand, CanExecuteFiltrarCommand);
    /// <summary>
    /// Opens the filter screen with the current filter, waits for its result, shows its chips and
    /// reloads both lists. The reload runs even when the screen returns nothing, and then the
    /// current filter is used.
    /// </summary>
    private async Task ExecuteFiltrarCommand()
    {
        try
        {
            PlanesPensionesFiltroViewModelArgs navArgs = new()
            {
                Filtro = _filtroItem
            };

            // The filter screen returns the edited filter, and the FiltrosAplicados from that
            // result is used at once. If nothing comes back the current filter is kept.
            _filtroItem = await _navigationService.Navigate<PlanesPensionesFiltroViewModel, PlanesPensionesFiltroViewModelArgs, ViewModels.Pensiones.PlanesPensiones.Parcial.PlanesPensionesFiltroItemViewModel>(navArgs) ?? _filtroItem;

            // FiltrosAplicados and the filter then hold the same collection instance, so removing
            // a chip later changes both.
            this.FiltrosAplicados = _filtroItem.FiltrosAplicados;

            // Set only after the filter screen closes, so the loading flag is not shown while that
            // screen is open.
            this.IsLoadingGeneral = true;
            await ReloadOrdenesYMovimientos();
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex);
        }
        finally
        {
            this.IsLoadingGeneral = false;
        }
    }
    private bool CanExecuteFiltrarCommand() => true;
    #endregion

    #region EliminarFilroCommand
    private IMvxCommand _eliminarFiltroCommand;
    public IMvxCommand EliminarFiltroCommand => _eliminarFiltroCommand ??= new MvxCommand<KeyValueString>(async filtro => await ExecuteEliminarFiltroCommand(filtro));
    /// <summary>
    /// Removes the chip whose Key matches, clears the matching field in _filtroItem, reloads with
    /// what is left, and raises the FiltrosAplicados change.
    /// </summary>
    private async Task ExecuteEliminarFiltroCommand(KeyValueString filtro)
    {
        try
        {
            this.IsLoadingGeneral = true;
            this.FiltrosAplicados.Remove(this.FiltrosAplicados.FirstOrDefault(x => x.Key == filtro.Key));
            this._filtroItem.FiltrosAplicados = this.FiltrosAplicados;
            // The keys "Desde", "Hasta" and "MesAnterior" each clear their own field. Any other
            // key clears MesActualSeleccionado.
            if (filtro.Key == "Desde")
            {
                this._filtroItem.FechaDesde = null;
            }
            else if (filtro.Key == "Hasta")
            {
                this._filtroItem.FechaHasta = null;
            }
            else if (filtro.Key == "MesAnterior")
            {
                this._filtroItem.MesAnteriorSeleccionado = false;
            }
            else
            {
                this._filtroItem.MesActualSeleccionado = false;
            }

            await ReloadOrdenesYMovimientos();

            // Raised by hand because the chip collection is changed in place and its reference
            // stays the same.
            await this.RaisePropertyChanged(nameof(FiltrosAplicados));
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex);
        }
        finally
        {
            this.IsLoadingGeneral = false;
        }
    }
    #endregion

    #region FiltrosAplicados
    private ObservableCollection<KeyValueString> _filtrosAplicados;
    public ObservableCollection<KeyValueString> FiltrosAplicados
    {
        get => _filtrosAplicados;
        set => SetProperty(ref _filtrosAplicados, value);
    }
    #endregion

    /// <summary>
    /// Works out the date range, asks the server for page 0 of orders in that range, stores the
    /// range for later pages, and filters the cached movements locally. Current month wins over
    /// previous month, and both win over the custom dates.
    /// </summary>
    private async Task ReloadOrdenesYMovimientos()
    {
        // Any filter change restarts paging. Later "see more" requests go on from page 0 of this
        // filtered query.
        pagina= 0;
        var planesPensionesManager = Mvx.IoCProvider.Resolve<IPlanesPensionesManager>();
     
        DateTime? date = null;
        DateTime? fechaHasta = null;

        if (_filtroItem.MesActualSeleccionado)
        {
            // The end of the current-month range is the present moment.
            fechaHasta = DateTime.Now;
            // The first day of the current month from its midnight: with Day = 14, AddDays(-13)
            // moves from the 14th back to the 1st, so the whole 1st is kept.
            date = fechaHasta.Value.AddDays(-DateTime.Now.Day + 1).Date;
        }
        else if (_filtroItem.MesAnteriorSeleccionado)
        {
            // Going back Day days from today gives the last day of the previous month, keeping the
            // current time: on the 14th, AddDays(-14) lands on that month's last day.
            fechaHasta = DateTime.Now.AddDays(-DateTime.Now.Day);
            // The first day of that same month: from 28 February this gives 1 February, from its
            // midnight. The end keeps the time of day of DateTime.Now.
            date = fechaHasta.Value.AddDays(-fechaHasta.Value.Day + 1).Date;
        }
        else
        {
            // Custom dates from the filter screen, used as they are. Either or both may be null.
            fechaHasta = _filtroItem.FechaHasta;
            date = _filtroItem.FechaDesde;
        }

        var request = new GetOrdenesRequest()
        {
            Cuenta = Cuenta?.Numero,
            PlanesSeleccionados = new List<string>() { PlanPensionesSeleccionado.CodigoPlan },
            NumeroPagina = 0,
            RegistrosPorPagina = 15,
            FechaDesde = date,
            FechaHasta = fechaHasta,
        };

        var response = await planesPensionesManager.GetOrdenes(request);

        // Stored only after a successful response, so "see more" asks for later pages of this same
        // range.
        fechaDesdeOrdenes = date;
        fechaHastaOrdenes = fechaHasta;
        this.VerMas = response.VerMas;

        this.Ordenes = MappingOrdenes(response.Ordenes);

        // A new collection on every reload, so the cached unfiltered groups are never changed.
        // Filtered groups are rebuilt rather than trimmed in place.
        _movimientos = new ObservableCollection<ItemGroup<MovimientosPlanPensionesItemViewModel>>();

        // With no dates at all, the cached unfiltered collection itself is shown.
        if (!date.HasValue && !fechaHasta.HasValue)
        {
            _movimientos = _movimientosOriginales;
        }
        else if (!date.HasValue)
        {
            if (_movimientosOriginales != null)
            {
                foreach (var movimiento in _movimientosOriginales)
                {
                    // Only an end date: keeps movements on or before fechaHasta, time included, so
                    // an end value at midnight leaves out later movements of that day.
                    var item = new ItemGroup<MovimientosPlanPensionesItemViewModel>(movimiento.Orden, movimiento.Key, movimiento.Where(item => item.FechaOperacion <= fechaHasta).ToList());

                    // Groups with nothing left after filtering are dropped. The rest keep their
                    // original key and Orden.
                    if (item.ItemsCount > 0)
                    {
                        _movimientos.Add(item);
                    }
                }
            }
        }
        else if (!fechaHasta.HasValue)
        {
            if (_movimientosOriginales != null)
            {
                foreach (var movimiento in _movimientosOriginales)
                {
                    // Only a start date: keeps movements on or after date.
                    var item = new ItemGroup<MovimientosPlanPensionesItemViewModel>(movimiento.Orden, movimiento.Key, movimiento.Where(item => item.FechaOperacion >= date).ToList());

                    if (item.ItemsCount > 0)
                    {
                        _movimientos.Add(item);
                    }
                }
            }
        }
        else
        {
            if (_movimientosOriginales != null)
            {
                foreach (var movimiento in _movimientosOriginales)
                {
                    // Both dates, inclusive at each end. For the current month that is from the
                    // 1st at 00:00 up to now.
                    var item = new ItemGroup<MovimientosPlanPensionesItemViewModel>(movimiento.Orden, movimiento.Key, movimiento.Where(item => item.FechaOperacion >= date && item.FechaOperacion <= fechaHasta).ToList());

                    if (item.ItemsCount > 0)
                    {
                        _movimientos.Add(item);
                    }
                }
            }
        }

        this.Movimientos = _movimientos;

        // The empty text follows the open tab. If neither tab is open, NoDataStr keeps its earlier
        // value.
        if (TabMovimientosSeleccionado)
        {
            NoDataStr = (this.Movimientos is null || !this.Movimientos.Any()) ? "Actualmente no dispones de ningún movimiento" : null;
        }
        else if (TabOrdenesSeleccionada)
        {
            NoDataStr = (this.Ordenes is null || !this.Ordenes.Any()) ? "Actualmente no dispones de ninguna órden" : null;
        }

        // Raised by hand because Movimientos may have been set to the same instance, and
        // SetProperty does not notify when the value is unchanged.
        await this.RaisePropertyChanged(nameof(Movimientos));
        await this.RaisePropertyChanged(nameof(Ordenes));
    }
    #endregion

    #region IsLoadingGeneral
    /// <summary>
    /// Loading flag set by plan selection, tab switches, paging and filtering, and cleared in each
    /// of their finally blocks.
    /// </summary>
    private bool _IsLoadingGeneral = default;
    public bool IsLoadingGeneral
    {
        get => _IsLoadingGeneral;
        set => SetProperty(ref _IsLoadingGeneral, value);
    }
    #endregion

    /// <summary>
    /// Records an analytics screen state with fixed subsections and origin, the selected plan's
    /// name and the account number.
    /// </summary>
    private void RegistrarSeleccionPlanPensionFlat()
    {
        var dataLayer = new AdobeAnalyticsService.DataLayerBuilder()
            .WithSubsections(
                            sub1: "planes de pensiones",
                            sub2: "detalle movimiento",
                            sub3: "",
                            sub4: "",
                            sub5: "",
                            sub6: "")
            .WithProcessType("planes de pensiones")
            .WithProductName(this.PlanPensionesSeleccionado?.Nombre)
            .WithProductCode(this.Cuenta?.Numero)
            .WithProcessOrigin("pantalla principal planes pensiones")
            .Build();

        this.TrackState(dataLayer);
    }
}
