/*
 * Shows a user's employment pension plan accounts as a carousel, with a plans tab and a queries
 * tab that is split into orders and movements. Initialize fetches the accounts from the
 * global-position manager, then requests each account's situation to build its plan cards. It then
 * selects the account whose number came in the input parameter, going through the same command the
 * carousel uses. Selecting an account cancels pending API calls, resets order paging, loads the
 * first page of orders and the movements in parallel, and loads operations only for operable
 * accounts. Tab setters keep each pair of tabs exclusive and send analytics states through the
 * shared `_flat` object.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.PlanesEmpleo.Consultas;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using DetalleCuentaPlanesPensionesEmpleoViewModel = TorteZa.Core.ViewModels.DetalleCuentaPlanesPensionesEmpleoViewModel;
using DetalleCuentaPlanesPensionesEmpleoViewModelArgs = TorteZa.Core.ViewModels.DetalleCuentaPlanesPensionesEmpleoViewModelArgs;
using DetalleMovimientoPlanesPensionesEmpleoViewModel = TorteZa.Core.ViewModels.DetalleMovimientoPlanesPensionesEmpleoViewModel;
using DetalleMovimientoPlanesPensionesEmpleoViewModelArgs = TorteZa.Core.ViewModels.DetalleMovimientoPlanesPensionesEmpleoViewModelArgs;
using DetalleOrdenPlanesPensionesEmpleoViewModel = TorteZa.Core.ViewModels.DetalleOrdenPlanesPensionesEmpleoViewModel;
using DetalleOrdenPlanesPensionesEmpleoViewModelArgs = TorteZa.Core.ViewModels.DetalleOrdenPlanesPensionesEmpleoViewModelArgs;
using TipoAccion = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.PlanesEmpleo.Consultas.TipoAccion;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// The argument type supplies `InputParameter`, from which only `Numero` (the account to
    /// preselect) and `Flat` (analytics properties to carry on) are read here.
    /// </summary>
    public class CuentasPlanPensionesEmpleoViewModel : BaseOperativesViewModel<CuentasPlanPensionesEmpleoViewModelArgs>
    {
        /// <summary>
        /// Zero-based index of the last orders page loaded. Selection resets it to 0 and
        /// `GetOrdenes` asks for page 0. Each "see more" request then asks for `pagina + 1` and
        /// increments it on success, so the first tap loads page 1 and leaves `pagina` at 1.
        /// </summary>
        private int pagina = 0;
        /// <summary>
        /// Analytics properties shared with the plans screen. `Initialize` assigns it before
        /// `LoadDatos`, which is where the first tab change and tracking call happen. Every
        /// `Registrar*` method writes the current account name into it before tracking.
        /// </summary>
        private PropiedadesFlat _flat;

        #region commands/properties - Carrusel cuentas
        /// <summary>
        /// Stays null when the global position returns no employment plans, because `LoadDatos`
        /// only assigns it when at least one plan account exists.
        /// </summary>
        private IList<CuentasPlanPensionesEmpleoItemViewModel> _CuentasCarrusel;
        public IList<CuentasPlanPensionesEmpleoItemViewModel> CuentasCarrusel
        {
            get => _CuentasCarrusel;
            set
            {
                SetProperty(ref _CuentasCarrusel, value);
            }
        }
        /// <summary>
        /// Only changed inside the carousel selection command. That command compares the tapped
        /// card against this value so it can skip reloading when the same account is tapped again.
        /// </summary>
        private CuentasPlanPensionesEmpleoItemViewModel _CuentaCarruselSeleccionada;
        public CuentasPlanPensionesEmpleoItemViewModel CuentaCarruselSeleccionada
        {
            get => _CuentaCarruselSeleccionada;
            set
            {
                SetProperty(ref _CuentaCarruselSeleccionada, value);
            }
        }
        private IMvxAsyncCommand<CuentasPlanPensionesEmpleoItemViewModel> _seleccionarCuentasCarruselCommand;
        /// <summary>
        /// Like the other commands here, it is created lazily on first access and cached in its
        /// backing field, so every card that receives it shares one instance.
        /// </summary>
        public IMvxAsyncCommand<CuentasPlanPensionesEmpleoItemViewModel> SeleccionarCuentasCarruselCommand => _seleccionarCuentasCarruselCommand ?? (_seleccionarCuentasCarruselCommand = new MvxAsyncCommand<CuentasPlanPensionesEmpleoItemViewModel>(async (cuenta) => await ExecuteSeleccionarCuentasCarruselCommand(cuenta), (cuenta) => CanExecuteSeleccionarCuentasCarruselCommand()));
        private async Task ExecuteSeleccionarCuentasCarruselCommand(CuentasPlanPensionesEmpleoItemViewModel cuenta)
        {
            try
            {
                // Tapping the already selected account does nothing: no cancellation, no reload
                // and no loader.
                if (CuentaCarruselSeleccionada != cuenta)
                {
                    // Cancels calls still running for the previously selected account before
                    // starting new ones. The token read next is the one tested by the
                    // `ThrowIfCancellationRequested` checks below, so a later selection that
                    // cancels again stops this run at those checks.
                    ApiSettings.CancelApiCalls();
                    _cancellationToken = ApiSettings.CancelTokenSource.Token;
                    IsLoadingGeneral = true;
                    // The setter does more than flag the tab: it clears the queries tab and sends
                    // the plans analytics state.
                    TabPlanesSeleccionado = true;
                    // Resets paging so "see more" on the new account starts again from page 1.
                    pagina = 0;
                    this.CuentaCarruselSeleccionada = cuenta;
                    // Plan cards were already mapped when the carousel was built, so showing them
                    // needs no request.
                    PlanesPensionesEmpleo = CuentaCarruselSeleccionada.PlanesPensionesEmpleo;
                    _cancellationToken.ThrowIfCancellationRequested();
                    var managerPlan = Mvx.IoCProvider.Resolve<IPlanesEmpleoAportacionManager>();
                    // Starts the first orders page and the movements list together so both run
                    // concurrently. `WhenAll` waits for both to finish; if either throws, the
                    // exception reaches the catch and neither `Ordenes` nor `Movimientos` is
                    // assigned.
                    var ordenesTask = GetOrdenes(CuentaCarruselSeleccionada.Numero);
                    var responseMovimientosTask = managerPlan.ListadoMovimientosPlanEmpleo(CuentaCarruselSeleccionada.Numero);
                    await Task.WhenAll(ordenesTask, responseMovimientosTask);
                    // Both tasks have already completed here, so these awaits only unwrap their
                    // results.
                    Ordenes = await ordenesTask;
                    var responseMovimientos = await responseMovimientosTask;
                    Movimientos = await MappingMovimientos(responseMovimientos.Movimientos);

                    // Operations are fetched only for operable accounts. Otherwise they are set to
                    // null so that no operations remain from the previous account.
                    if (CuentaCarruselSeleccionada.EsOperable)
                    {
                        Operations = await Mvx.IoCProvider.Resolve<IProductsManager>().GetOperationsByContextoOperacion(ContextoOperacion.PensionesPse);
                    }
                    else
                    {
                        Operations = null;
                    }
                    // A selection made while this one was loading has cancelled the token by now,
                    // and this check turns that into an exception that the catch handles.
                    _cancellationToken.ThrowIfCancellationRequested();
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
            finally
            {
                // Runs on success, error and cancellation alike, so the loader is always hidden
                // when the command ends.
                IsLoadingGeneral = false;
            }
        }
        private bool CanExecuteSeleccionarCuentasCarruselCommand()
        {
            return true;
        }
        #endregion

        #region commands/properties - Ver detalle cuenta plan pensiones empleo
        private IMvxAsyncCommand<CuentasPlanPensionesEmpleoItemViewModel> _VerDetalleCuentaPlanPensionesEmpleoCommand;
        public IMvxAsyncCommand<CuentasPlanPensionesEmpleoItemViewModel> VerDetalleCuentaPlanPensionesEmpleoCommand => _VerDetalleCuentaPlanPensionesEmpleoCommand ?? (_VerDetalleCuentaPlanPensionesEmpleoCommand = new MvxAsyncCommand<CuentasPlanPensionesEmpleoItemViewModel>(async (CuentasPlanPensionesEmpleoItemViewModel seleccion) => await ExecuteVerDetalleCuentaPlanPensionesEmpleoCommand(seleccion), (seleccion) => CanExecuteVerDetalleCuentaPlanPensionesEmpleoCommand()));
        /// <summary>
        /// Copies number, holder, alias (as account name) and balance from the tapped card into the
        /// detail screen's arguments; no request is made here.
        /// </summary>
        private async Task ExecuteVerDetalleCuentaPlanPensionesEmpleoCommand(CuentasPlanPensionesEmpleoItemViewModel seleccion)
        {
            try
            {
                var arg = new DetalleCuentaPlanesPensionesEmpleoViewModelArgs()
                {
                    Numero = seleccion.Numero,
                    Titular = seleccion.Titular,
                    NombreCuenta = seleccion.Alias,
                    Saldo = seleccion.Saldo
                };

                // Any exception thrown by navigation goes to the shared error handler, like in
                // every other command in this class.
                await _navigationService.Navigate<DetalleCuentaPlanesPensionesEmpleoViewModel, DetalleCuentaPlanesPensionesEmpleoViewModelArgs>(arg);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }
        private bool CanExecuteVerDetalleCuentaPlanPensionesEmpleoCommand()
        {
            return true;
        }
        #endregion

        #region commands/properties - Mas información (cuenta plan pensiones empleo)
        private IMvxAsyncCommand<CuentasPlanPensionesEmpleoItemViewModel> _masInformacionCuentaPlanPensionesEmpleoCommand;
        public IMvxAsyncCommand<CuentasPlanPensionesEmpleoItemViewModel> MasInformacionCuentaPlanPensionesEmpleoCommand => _masInformacionCuentaPlanPensionesEmpleoCommand ?? (_masInformacionCuentaPlanPensionesEmpleoCommand = new MvxAsyncCommand<CuentasPlanPensionesEmpleoItemViewModel>(async (CuentasPlanPensionesEmpleoItemViewModel seleccion) => await ExecuteMasInformacionCuentaPlanPensionesEmpleoCommand(seleccion), (seleccion) => CanExecuteMasInformacionCuentaPlanPensionesEmpleoCommand()));
        private async Task ExecuteMasInformacionCuentaPlanPensionesEmpleoCommand(CuentasPlanPensionesEmpleoItemViewModel seleccion)
        {
            try
            {
                // Opens the information screen without arguments; nothing from the tapped card is
                // passed on.
                await _navigationService.Navigate<CuentasPlanPensionesEmpleoMasInformacionViewModel>();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }
        private bool CanExecuteMasInformacionCuentaPlanPensionesEmpleoCommand()
        {
            return true;
        }
        #endregion

        #region commands/properties - Mostrar menu (cuenta plan pensiones empleo)
        private IMvxAsyncCommand<CuentasPlanPensionesEmpleoItemViewModel> _mostrarMenuCuentaPlanPensionesEmpleoCommand;
        public IMvxAsyncCommand<CuentasPlanPensionesEmpleoItemViewModel> MostrarMenuCuentaPlanPensionesEmpleoCommand => _mostrarMenuCuentaPlanPensionesEmpleoCommand ?? (_mostrarMenuCuentaPlanPensionesEmpleoCommand = new MvxAsyncCommand<CuentasPlanPensionesEmpleoItemViewModel>(async (CuentasPlanPensionesEmpleoItemViewModel seleccion) => await ExecuteMostrarMenuCuentaPlanPensionesEmpleoCommand(seleccion), (seleccion) => CanExecuteMostrarMenuCuentaPlanPensionesEmpleoCommand()));
        private async Task ExecuteMostrarMenuCuentaPlanPensionesEmpleoCommand(CuentasPlanPensionesEmpleoItemViewModel seleccion)
        {
            try
            {
                // Flips the card's menu flag, then forces it false after 3000 ms. Tapping a hidden
                // menu shows it for three seconds. Tapping a visible menu hides it at once, and it
                // is set false again when the delay ends.
                seleccion.MostrarMenuCuentaPlanPensionesEmpleoVisible = !seleccion.MostrarMenuCuentaPlanPensionesEmpleoVisible;
                await Task.Delay(3000);
                seleccion.MostrarMenuCuentaPlanPensionesEmpleoVisible = false;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }
        private bool CanExecuteMostrarMenuCuentaPlanPensionesEmpleoCommand()
        {
            return true;
        }
        #endregion

        #region commands/properties - Planes
        private IList<PlanPensionesEmpleoItemCard> _planesPensionesEmpleo;
        /// <summary>
        /// The private setter means the only source of cards is the selected account's
        /// `PlanesPensionesEmpleo`.
        /// </summary>
        public IList<PlanPensionesEmpleoItemCard> PlanesPensionesEmpleo
        {
            get
            {
                return _planesPensionesEmpleo;
            }
            private set
            {
                SetProperty(ref _planesPensionesEmpleo, value);
            }
        }
        private PlanPensionesEmpleoItemCard _PlanPensionesEmpleoSeleccionado;
        public PlanPensionesEmpleoItemCard PlanPensionesEmpleoSeleccionado
        {
            get => _PlanPensionesEmpleoSeleccionado;
            set
            {
                SetProperty(ref _PlanPensionesEmpleoSeleccionado, value);
            }
        }
        private IMvxAsyncCommand<PlanPensionesEmpleoItemCard> _seleccionarPlanPensionesEmpleoCommand;
        /// <summary>
        /// Has no can-execute predicate, so it is always enabled.
        /// </summary>
        public IMvxAsyncCommand<PlanPensionesEmpleoItemCard> SeleccionarPlanPensionesEmpleoCommand => _seleccionarPlanPensionesEmpleoCommand ?? (_seleccionarPlanPensionesEmpleoCommand = new MvxAsyncCommand<PlanPensionesEmpleoItemCard>(async (plan) => await ExecuteSeleccionarPlanPensionesEmpleoCommand(plan)));
        private async Task ExecuteSeleccionarPlanPensionesEmpleoCommand(PlanPensionesEmpleoItemCard plan)
        {
            try
            {
                // Only the selection changes conditionally. Navigation below always runs, so
                // tapping the already selected card opens the plans screen again.
                if (PlanPensionesEmpleoSeleccionado != plan)
                {
                    PlanPensionesEmpleoSeleccionado = plan;
                }

                // The plans screen receives every plan of the selected account plus the tapped
                // plan's code. It also gets the account's operability, number, linked debit
                // account, holder and `_flat`, so analytics keeps the same process origin and
                // product name.
                var arg = new PlanesPensionesEmpleoViewModelArgs()
                {
                    Planes = CuentaCarruselSeleccionada.PlanesPensionesEmpleo,
                    CodigoPlan = plan.CodigoPlan,
                    EsOperable = CuentaCarruselSeleccionada.EsOperable,
                    Cuenta = CuentaCarruselSeleccionada.Numero,
                    CuentaCargo = CuentaCarruselSeleccionada.CuentaAsociada,
                    Titular=CuentaCarruselSeleccionada.Titular.Titular,
                    Flat = _flat
                };

                await _navigationService.Navigate<PlanesPensionesEmpleoViewModel, PlanesPensionesEmpleoViewModelArgs>(arg);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        private IMvxAsyncCommand _SeleccionarTabPlanesCommand;
        public IMvxAsyncCommand SeleccionarTabPlanesCommand => _SeleccionarTabPlanesCommand ?? (_SeleccionarTabPlanesCommand = new MvxAsyncCommand(async () => await ExecuteSeleccionarTabPlanesCommand(), () => CanExecuteSeleccionarTabPlanesCommand()));
        private async Task ExecuteSeleccionarTabPlanesCommand()
        {

            try
            {
                // The work is done by the setter: it clears the queries tab and tracks the plans
                // state.
                TabPlanesSeleccionado = true;
            }

            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }
        private bool CanExecuteSeleccionarTabPlanesCommand()
        {
            return true;
        }
        #endregion
        #region commands/properties - Consultas
        private IMvxAsyncCommand _seleccionarTabConsultasCommand;
        public IMvxAsyncCommand SeleccionarTabConsultasCommand => _seleccionarTabConsultasCommand ?? (_seleccionarTabConsultasCommand = new MvxAsyncCommand(async () => await ExecuteSeleccionarTabConsultasCommand(), () => CanExecuteSeleccionarTabConsultasCommand()));
        private async Task ExecuteSeleccionarTabConsultasCommand()
        {

            try
            {
                // Marks the queries tab, then runs the orders sub-tab logic directly rather than
                // through its command. Entering queries therefore always lands on orders, with the
                // 400 ms loader.
                TabConsultasSeleccionado = true;
                await ExecuteSeleccionarTabOrdenesCommand();
            }

            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }
        private bool CanExecuteSeleccionarTabConsultasCommand()
        {
            return true;
        }
        #endregion
        #region commands/properties - Tab ordenes
        private IMvxAsyncCommand _SeleccionarTabOrdenesCommand;
        public IMvxAsyncCommand SeleccionarTabOrdenesCommand => _SeleccionarTabOrdenesCommand ?? (_SeleccionarTabOrdenesCommand = new MvxAsyncCommand(async () => await ExecuteSeleccionarTabOrdenesCommand()));
        private async Task ExecuteSeleccionarTabOrdenesCommand()
        {
            try
            {
                // Shows the loader for 400 ms before switching to the orders sub-tab; `finally`
                // hides it again even if the switch throws.
                IsLoadingGeneral = true;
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
        #endregion
        #region commands/properties - Tab Movimientos
        private IMvxAsyncCommand _seleccionTabMovimientosCommand;
        public IMvxAsyncCommand SeleccionarTabMovimientosCommand => _seleccionTabMovimientosCommand ?? (_seleccionTabMovimientosCommand = new MvxAsyncCommand(async () => await ExecuteSeleccionarTabMovimientosCommand()));
        private async Task ExecuteSeleccionarTabMovimientosCommand()
        {
            try
            {
                // Same 400 ms loader pattern as the orders sub-tab; the setter clears orders and
                // tracks the movements state.
                IsLoadingGeneral = true;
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
        #endregion

        #region Tab properties

        private bool _TabPlanesSeleccionado;
        /// <summary>
        /// Setting true clears the queries tab and tracks the plans state; setting false has no
        /// side effect. The two setters call each other only with false, so there is no recursion.
        /// For example, true here sets the other tab to false, and that setter stops after storing
        /// the value.
        /// </summary>
        public bool TabPlanesSeleccionado
        {
            get => _TabPlanesSeleccionado;
            set
            {
                SetProperty(ref _TabPlanesSeleccionado, value);
                if (value)
                {
                    RegistrarPlanes();
                    TabConsultasSeleccionado = false;
                }
            }
        }
        private bool _TabConsultasSeleccionado;
        /// <summary>
        /// Setting true clears the plans tab. No analytics call happens here, because tracking is
        /// left to the orders or movements sub-tab that is opened next.
        /// </summary>
        public bool TabConsultasSeleccionado
        {
            get => _TabConsultasSeleccionado;
            set
            {
                SetProperty(ref _TabConsultasSeleccionado, value);
                if (value)
                {
                    TabPlanesSeleccionado = false;
                }
            }
        }
        private bool _TabOrdenesSeleccionada;
        /// <summary>
        /// Setting true clears the movements sub-tab and tracks the orders state. Unlike the plans
        /// tab, the clear comes before the tracking call.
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
                    RegistrarOrdenes();
                }
            }
        }
        private bool _TabMovimientosSeleccionado;
        /// <summary>
        /// Mirror of the orders sub-tab: setting true clears orders and then tracks the movements
        /// state.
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
                    RegistrarMovimientos();
                }
            }
        }
        #endregion

        #region commands/properties - Ordenes
        private ObservableCollection<ItemGroup<OrdenPlanPensionesEmpleoItemViewModel>> _ordenes;
        /// <summary>
        /// Orders grouped by a date key such as "03 MAR 24". It is null when the account has no
        /// orders. "See more" merges later pages into it instead of replacing it.
        /// </summary>
        public ObservableCollection<ItemGroup<OrdenPlanPensionesEmpleoItemViewModel>> Ordenes
        {
            get
            {
                return _ordenes;
            }
            private set
            {
                SetProperty(ref _ordenes, value);
            }
        }

        private IMvxAsyncCommand<OrdenPlanPensionesEmpleoItemViewModel> _mostrarMenuOrdenesCommand;
        public IMvxAsyncCommand<OrdenPlanPensionesEmpleoItemViewModel> MostrarMenuOrdenesCommand => _mostrarMenuOrdenesCommand ?? (_mostrarMenuOrdenesCommand = new MvxAsyncCommand<OrdenPlanPensionesEmpleoItemViewModel>(async (OrdenPlanPensionesEmpleoItemViewModel seleccion) => await ExecuteMostrarMenuOrdenesCommand(seleccion)));
        private async Task ExecuteMostrarMenuOrdenesCommand(OrdenPlanPensionesEmpleoItemViewModel seleccion)
        {
            try
            {
                // Same toggle-then-auto-hide behaviour as the account menu: the flag is forced
                // false 3000 ms after any tap.
                seleccion.MostrarMenuOrdenesVisible = !seleccion.MostrarMenuOrdenesVisible;
                await Task.Delay(3000);
                seleccion.MostrarMenuOrdenesVisible = false;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        private IMvxAsyncCommand<OrdenPlanPensionesEmpleoItemViewModel> _VerDetalleOrdenesCommand;
        public IMvxAsyncCommand<OrdenPlanPensionesEmpleoItemViewModel> VerDetalleOrdenesCommand => _VerDetalleOrdenesCommand ?? (_VerDetalleOrdenesCommand = new MvxAsyncCommand<OrdenPlanPensionesEmpleoItemViewModel>(async (OrdenPlanPensionesEmpleoItemViewModel orden) => await ExecuteVerDetalleOrdenesCommand(orden)));
        private async Task ExecuteVerDetalleOrdenesCommand(OrdenPlanPensionesEmpleoItemViewModel orden)
        {
            try
            {
                // Passes the order's own view model plus the selected account's number, linked
                // debit account and holder, so the detail screen needs no extra lookup for the
                // account.
                var arg = new DetalleOrdenPlanesPensionesEmpleoViewModelArgs()
                {
                    Orden = orden,
                    Cuenta = CuentaCarruselSeleccionada.Numero,
                    CuentaCargo = CuentaCarruselSeleccionada.CuentaAsociada,
                    Titular = CuentaCarruselSeleccionada.Titular.Titular
                };
                await _navigationService.Navigate<DetalleOrdenPlanesPensionesEmpleoViewModel, DetalleOrdenPlanesPensionesEmpleoViewModelArgs>(arg);

                // Tracking happens only after the navigation call completes. If navigation throws,
                // no detail state is recorded.
                RegistrarDetalleOrden();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }
        private bool CanExecuteVerDetalleCommand()
        {
            return true;
        }

        private IMvxAsyncCommand<OrdenPlanPensionesEmpleoItemViewModel> _AnularOrdenCommand;
        public IMvxAsyncCommand<OrdenPlanPensionesEmpleoItemViewModel> AnularOrdenCommand => _AnularOrdenCommand ?? (_AnularOrdenCommand = new MvxAsyncCommand<OrdenPlanPensionesEmpleoItemViewModel>(async (OrdenPlanPensionesEmpleoItemViewModel seleccion) => await ExecuteAnularOrdenCommand(seleccion)));
        private async Task ExecuteAnularOrdenCommand(OrdenPlanPensionesEmpleoItemViewModel seleccion)
        {
            try
            {
                // Annulment is identified by the operation id alone.
                var arg = new AnularAportacionExtraordinariaPlanPensionesEmpleoFirmaViewModelArgs()
                {
                    IdOperacion = seleccion.IdOperacion
                };

                await _navigationService.Navigate<AnularAportacionExtraordinariaPlanPensionesEmpleoFirmaViewModel, AnularAportacionExtraordinariaPlanPensionesEmpleoFirmaViewModelArgs>(arg);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        #endregion
        #region ver mas ordenes

        private bool verMas;
        /// <summary>
        /// The setter raises `CanExecuteChanged` on the "see more" command, whose predicate is this
        /// value. When the server reports no more pages, the command becomes disabled for bound
        /// controls.
        /// </summary>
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
        public IMvxAsyncCommand VerMasOrdenesCommand => _verMasOrdenesCommand ?? (_verMasOrdenesCommand = new MvxAsyncCommand(async () => await ExecuteVerMasOrdenesCommand(), () => CanExecuteVerMasOrdenesCommand()));
        private async Task ExecuteVerMasOrdenesCommand()
        {
            try
            {
                IsLoadingGeneral = true;
                var managerPlan = Mvx.IoCProvider.Resolve<IPlanesEmpleoAportacionManager>();
                // Asks for the page after the last one loaded, with 15 rows, matching the page
                // size used by `GetOrdenes`.
                var request = new ObtenerOrdenesPlanesEmpleoRequest()
                {
                    Cuenta = CuentaCarruselSeleccionada.Numero,
                    Pagina = pagina + 1,
                    RegistrosPagina = 15
                };
                var responseOrdenes = await managerPlan.ObtenerOrdenesPlanesEmpleo(request);
                // Incremented only after the request returns. If the request throws, `pagina` is
                // unchanged and the next tap asks for the same page.
                pagina++;
                VerMas = responseOrdenes.VerMas;
                // An empty page still updates `VerMas` above but leaves the grouped orders
                // untouched.
                if (responseOrdenes != null && responseOrdenes.Ordenes != null && responseOrdenes.Ordenes.Any())
                {
                    var ordenesAgrupadas = MappingOrdenes(responseOrdenes.Ordenes);

                    AddOrdenesToGroup(ordenesAgrupadas);
                    // Merging adds to existing groups instead of assigning the property, so this
                    // notification makes bindings re-read `Ordenes` as a whole.
                    await RaisePropertyChanged(nameof(Ordenes));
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
        /// Merges a new page into the grouped orders by date key. For each incoming group, if a
        /// group with that key exists and is non-empty, its items are appended to it; otherwise the
        /// incoming group is added at the end. Example: existing "03 MAR 24" with 2 orders, plus a
        /// page holding "03 MAR 24" (1 order) and "01 MAR 24" (3 orders), gives 3 orders under "03
        /// MAR 24" and a new "01 MAR 24" group last.
        /// </summary>
        private void AddOrdenesToGroup(ObservableCollection<ItemGroup<OrdenPlanPensionesEmpleoItemViewModel>> group)
        {
            // Covers an account whose first page had no orders, where `MappingOrdenes` returned
            // null.
            if (Ordenes == null)
            {
                Ordenes = new ObservableCollection<ItemGroup<OrdenPlanPensionesEmpleoItemViewModel>>();
            }

            foreach (var item in group)
            {
                var existingGroup = Ordenes.FirstOrDefault(x => x.Key == item.Key);
                // A group that exists but has no items is not reused, so an incoming group with
                // the same key is added alongside it.
                if (existingGroup != null && existingGroup.Any())
                {
                    foreach (var innerItem in item)
                    {
                        existingGroup.Add(innerItem);
                    }
                }
                else
                {
                    Ordenes.Add(item);
                }
            }
        }
        #endregion
        #region commands/properties - Movimientos
        private ObservableCollection<ItemGroup<MovimientosPlanPensionesEmpleoItemViewModel>> _movimientos;
        /// <summary>
        /// Grouped the same way as orders. It is null when the account has no movements or when
        /// mapping failed.
        /// </summary>
        public ObservableCollection<ItemGroup<MovimientosPlanPensionesEmpleoItemViewModel>> Movimientos
        {
            get
            {
                return _movimientos;
            }
            private set
            {
                SetProperty(ref _movimientos, value);
            }
        }

        private IMvxAsyncCommand<MovimientosPlanPensionesEmpleoItemViewModel> _mostrarMenuMovimientosCommand;
        public IMvxAsyncCommand<MovimientosPlanPensionesEmpleoItemViewModel> MostrarMenuMovimientosCommand => _mostrarMenuMovimientosCommand ?? (_mostrarMenuMovimientosCommand = new MvxAsyncCommand<MovimientosPlanPensionesEmpleoItemViewModel>(async (MovimientosPlanPensionesEmpleoItemViewModel seleccion) => await ExecuteMostrarMenuMovimientosCommand(seleccion)));
        private async Task ExecuteMostrarMenuMovimientosCommand(MovimientosPlanPensionesEmpleoItemViewModel seleccion)
        {
            try
            {
                // Same toggle-then-auto-hide pattern, applied to a movement row.
                seleccion.MostrarMenuMovimientosVisible = !seleccion.MostrarMenuMovimientosVisible;
                await Task.Delay(3000);
                seleccion.MostrarMenuMovimientosVisible = false;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }
        private bool CanExecuteMostrarMenuMovimientosCommand()
        {
            return true;
        }

        private IMvxAsyncCommand<MovimientosPlanPensionesEmpleoItemViewModel> _VerDetalleMovimientosCommand;
        public IMvxAsyncCommand<MovimientosPlanPensionesEmpleoItemViewModel> VerDetalleMovimientosCommand => _VerDetalleMovimientosCommand ?? (_VerDetalleMovimientosCommand = new MvxAsyncCommand<MovimientosPlanPensionesEmpleoItemViewModel>(async (MovimientosPlanPensionesEmpleoItemViewModel movimiento) => await ExecuteVerDetalleMovimientosCommand(movimiento)));
        private async Task ExecuteVerDetalleMovimientosCommand(MovimientosPlanPensionesEmpleoItemViewModel movimiento)
        {
            try
            {
                // Only the movement's own view model is passed; unlike order details, no account
                // fields are added.
                var arg = new DetalleMovimientoPlanesPensionesEmpleoViewModelArgs()
                {
                    Movimiento = movimiento,
                };

                await _navigationService.Navigate<DetalleMovimientoPlanesPensionesEmpleoViewModel, DetalleMovimientoPlanesPensionesEmpleoViewModelArgs>(arg);
                // Tracking runs after the navigation call returns, mirroring the order detail
                // flow.
                RegistrarDetalleMovimiento();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }
        #endregion

        #region commands/properties - Filtrar
        private IMvxAsyncCommand _filtrarCommand;
        public IMvxAsyncCommand FiltrarCommand => _filtrarCommand ?? (_filtrarCommand = new MvxAsyncCommand(async () => await ExecuteFiltrarCommand(), () => CanExecuteFiltrarCommand()));
        private async Task ExecuteFiltrarCommand()
        {
        }
        private bool CanExecuteFiltrarCommand()
        {
            return true;
        }
        #endregion

        #region properties/commangs - loading

        private bool _IsLoadingGeneral;
        /// <summary>
        /// One loader flag shared by account selection, both sub-tab commands and "see more". Each
        /// of them sets it true at its start and false in its `finally`.
        /// </summary>
        public bool IsLoadingGeneral
        {
            get { return _IsLoadingGeneral; }
            set { SetProperty(ref _IsLoadingGeneral, value); }
        }

        #endregion

        #region Commands
        public CuentasPlanPensionesEmpleoViewModel()
        {

        }
        #endregion
        public override async Task Initialize()
        {
            // Base initialization runs outside the try, so its exceptions do not reach this
            // method's handler.
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText(nameof(Title));
                // Without an incoming `Flat`, analytics starts a new property set whose only value
                // is the process origin "mis productos".
                _flat = InputParameter?.Flat ?? new PropiedadesFlat { ProcessOrigin = "mis productos" };

                await LoadDatos();
            }
            catch (Exception ex)
            {
                // Unlike the commands, initialization errors go through the handler's one-argument
                // form.
                await HandleTalvotixError(ex);
            }
            finally
            {
                IsBusy = false;
                // Both flags are cleared here because selecting the start-up account also raises
                // `IsLoadingGeneral`.
                IsLoadingGeneral = false;
            }
        }
        private async Task LoadDatos()
        {
            var managerPosicionGlobal = Mvx.IoCProvider.Resolve<IPosicionGlobalManager>();


            // Requests only products of the "Inversion_PLANES_EMPLEO" type; the cards built from
            // them are stamped with the same type string.
            var responsePosicionGlobal = await managerPosicionGlobal.ObtenerProductosPorTipo(new string[] { "Inversion_PLANES_EMPLEO" });

            if (responsePosicionGlobal != null && responsePosicionGlobal.Inversion != null && responsePosicionGlobal.Inversion.PlanesEmpleo != null && responsePosicionGlobal.Inversion.PlanesEmpleo.Any())
            {
                // Mapping makes one situation request per account, so start-up time grows with the
                // number of accounts.
                CuentasCarrusel = await MappingCuentasPlanesEmpleo(responsePosicionGlobal.Inversion.PlanesEmpleo.ToList());
            }

            // Preselection needs both an incoming account number and at least one loaded account.
            if (InputParameter?.Numero != null && CuentasCarrusel != null && CuentasCarrusel.Any())
            {
                // Takes the first card whose number equals the incoming one; with no match nothing
                // is selected and the tabs stay empty.
                var cuentaPorPestaña = CuentasCarrusel?.Where(p => p.Numero == InputParameter.Numero)?.FirstOrDefault();
                if (cuentaPorPestaña != null)
                {
                    // Runs the carousel command rather than setting the property, so start-up
                    // selection follows the same cancel-and-load path as a user tap.
                    await SeleccionarCuentasCarruselCommand.ExecuteAsync(cuentaPorPestaña);
                }
            }
            else
            {
                await _navigationService.ShowAlertDialogAsync("No dispone de cuentas", "", "Ok");
            }
        }
        /// <summary>
        /// Builds one carousel card per account. Each account's situation is awaited in turn, so N
        /// accounts mean N sequential requests. The situation supplies the linked account, balance,
        /// holder, maximum annual contribution and plan data. No exception is caught here, so one
        /// failed situation request aborts the whole mapping and leaves the carousel unassigned.
        /// The caller's handler then deals with the error.
        /// </summary>
        private async Task<List<CuentasPlanPensionesEmpleoItemViewModel>> MappingCuentasPlanesEmpleo(List<PosicionGlobalPlanEmpleoCuentaDto> responseCuentasPlanes)
        {
            List<CuentasPlanPensionesEmpleoItemViewModel> cuentasPlanEmpleo = new List<CuentasPlanPensionesEmpleoItemViewModel>();
            if (responseCuentasPlanes != null && responseCuentasPlanes.Any())
            {
                foreach (var item in responseCuentasPlanes)
                {
                    // The manager is resolved again on every iteration; the result for this
                    // account feeds every situation-based field below.
                    var plan = await Mvx.IoCProvider.Resolve<IPlanesEmpleoAportacionManager>().GetSituacionCuentaPlanesEmpleo(item.Numero);

                    var cuentaPlanEmpleo = new CuentasPlanPensionesEmpleoItemViewModel()
                    {
                        Nombre = item.Alias,
                        Alias = item.Alias,
                        EsOperable = item.EsOperable,
                        Numero = item.Numero,
                        CuentaAsociada = plan.SituacionCuenta.DatosCuenta.CuentaAsociada,
                        Saldo = new AmountViewModel(Convert.ToDouble(plan.SituacionCuenta.DatosCuenta.SaldoCuenta), "€"),
                        Titular = plan.SituacionCuenta.DatosCuenta.Titular,
                        MostrarMenuCuentaPlanPensionesEmpleoVisible = false,
                        MostrarMenuCuentaPlanPensionesEmpleoCommand = MostrarMenuCuentaPlanPensionesEmpleoCommand,
                        VerDetalleCuentaPlanPensionesEmpleoCommand = VerDetalleCuentaPlanPensionesEmpleoCommand,
                        MasInformacionCuentaPlanPensionesEmpleoCommand = MasInformacionCuentaPlanPensionesEmpleoCommand,
                        VerDetalle = GetLocalizedText("VerDetalle"),
                        MasInformacion = GetLocalizedText("MasInformacion"),
                        AportacionMaxText= GetLocalizedText("AportacionMaxText"),
                        AportacionMax = new AmountViewModel(Convert.ToDouble(plan.SituacionCuenta.DatosCuenta.AportacionMaximaAnual), "€"),
                        PlanesPensionesEmpleo = await MappingPlanesEmpleo(plan.SituacionCuenta.DatosPlanes.ToList(), item.Numero),
                        TipoProducto = "Inversion_PLANES_EMPLEO"
                    };
                    cuentasPlanEmpleo.Add(cuentaPlanEmpleo);
                }
            }
            return cuentasPlanEmpleo;
        }
        /// <summary>
        /// Returns null for null or empty plan data. The list is created before the loop, so if one
        /// conversion throws, the error is handled and the cards built up to that point are
        /// returned.
        /// </summary>
        private async Task<IList<PlanPensionesEmpleoItemCard>> MappingPlanesEmpleo(List<Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes.DatosPlanesDto> datosPlanes, string cuenta)
        {
            List<PlanPensionesEmpleoItemCard> listPlanesPensionesPSE = null;
            try
            {
                if (datosPlanes != null && datosPlanes.Any())
                {
                    listPlanesPensionesPSE = new List<PlanPensionesEmpleoItemCard>();

                    foreach (var item in datosPlanes)
                    {
                        var planEmpleo = new PlanPensionesEmpleoItemCard
                        {
                            Nombre = item.NombrePlan,
                            CodigoPlan = item.Plan,
                            FechaProvision = item.FechaProvision,
                            Activo = item.Activo,
                            AportacionesAnioActual = item.AportacionesAnioActual,
                            ContingenciaCubierta = item.ContingenciaCubierta,
                            DatosExtra = item.DatosExtra,
                            IndicadorAportacion = item.IndicadorAportacion,
                            IndicadorPrestacion = item.IndicadorPrestacion,
                            PrestacionAnioActual = item.PrestacionAnioActual,
                            ProvisionMatematica = item.ProvisionMatematica,
                            Saldo = new AmountViewModel(Convert.ToDouble(item.Saldo), "€"),
                            TieneAportacionPeriodica = item.TieneAportacionPeriodica,
                            AportacionesText = GetLocalizedText("AportacionesText"),
                            Aportaciones = new AmountViewModel(Convert.ToDouble(item.AportacionesAnioActual), "€"),
                            DerechosText = GetLocalizedText("DerechosText"),
                            Derechos = new AmountViewModel(Convert.ToDouble(item.Saldo), "€"),
                            SeleccionarPlanPensionesEmpleoCommand = SeleccionarPlanPensionesEmpleoCommand
                        };
                        listPlanesPensionesPSE.Add(planEmpleo);
                    }
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
            return listPlanesPensionesPSE;
        }
        /// <summary>
        /// Loads the first orders page (page 0, 15 rows) for an account. It sets `VerMas` as a side
        /// effect, and returns the grouped orders, or null when there are none.
        /// </summary>
        private async Task<ObservableCollection<ItemGroup<OrdenPlanPensionesEmpleoItemViewModel>>> GetOrdenes(string numero)
        {
            var managerPlan = Mvx.IoCProvider.Resolve<IPlanesEmpleoAportacionManager>();
            var request = new ObtenerOrdenesPlanesEmpleoRequest()
            {
                Cuenta = numero,
                Pagina = 0,
                RegistrosPagina = 15
            };
            var responseOrdenes = await managerPlan.ObtenerOrdenesPlanesEmpleo(request);
            this.VerMas = responseOrdenes.VerMas;
            return MappingOrdenes(responseOrdenes.Ordenes);
        }
        /// <summary>
        /// Turns order DTOs into item view models grouped by date. It returns null when there are
        /// no orders, so callers must handle a null collection.
        /// </summary>
        private ObservableCollection<ItemGroup<OrdenPlanPensionesEmpleoItemViewModel>> MappingOrdenes(IEnumerable<OrdenesPlanEmpleoDto> ordenes)
        {
            List<OrdenPlanPensionesEmpleoItemViewModel> ordenesPSE = null;
            ObservableCollection<ItemGroup<OrdenPlanPensionesEmpleoItemViewModel>> ordenesAgrupadas = null;
            if (ordenes != null && ordenes.Any())
            {
                ordenesPSE = new List<OrdenPlanPensionesEmpleoItemViewModel>();

                foreach (var ordenConsultada in ordenes)
                {
                    var orden = new OrdenPlanPensionesEmpleoItemViewModel
                    {
                        AnulacionFinalizada = ordenConsultada.AnulacionFinalizada,
                        Contrato = ordenConsultada.Contrato,
                        Estado = ordenConsultada.Estado,
                        FechaOperacion = ordenConsultada.FechaOperacion,
                        FechaOperacionStr = ordenConsultada.FechaOperacion.ToString("dd MMM").ToUpper().Replace(".", ""),
                        IdOperacion = ordenConsultada.IdOperacion,
                        IdPlanDestino = ordenConsultada.IdPlanDestino,
                        Importe = new AmountViewModel(Convert.ToDouble(ordenConsultada.Importe), "€"),
                        IsFirmaUsuarioPendiente = ordenConsultada.IsFirmaUsuarioPendiente,
                        NombrePlanDestino = ordenConsultada.NombrePlanDestino,
                        PermiteAnulacion = ordenConsultada.PermiteAnulacion && App.Usuario.TipoUsuario == TipoDeLogin.Particular,
                        TipoAportacionStr = (ordenConsultada.TipoAccion == TipoAccion.Alta ? GetLocalizedText("AportacionExtra") : (ordenConsultada.TipoAccion == TipoAccion.Anulacion ? "Anulación " + GetLocalizedText("AportacionExtra") : "")),
                        TipoAccion = ordenConsultada.TipoAccion,
                        TipoOperacion = ordenConsultada.TipoOperacion,
                        TipoOperacionFirma = ordenConsultada.TipoOperacionFirma,
                        CompletadaFinalizadaStr = (ordenConsultada.TipoAccion == TipoAccion.Alta ? GetLocalizedText("CompletadaFinalizadaStr") : (ordenConsultada.TipoAccion == TipoAccion.Anulacion ? "Anulación " + GetLocalizedText("CompletadaFinalizadaStr") : "")),
                        MostrarMenuOrdenesCommand = MostrarMenuOrdenesCommand,
                        VerDetalleCommand = VerDetalleOrdenesCommand,
                        VerDetalle = GetLocalizedText("VerDetalle")
                    };

                    if (orden.PermiteAnulacion)
                    {
                        orden.AnularCommand = AnularOrdenCommand;
                        orden.Anular = GetLocalizedText("Anular");
                    }

                    ordenesPSE.Add(orden);
                }

                var localizationService = Mvx.IoCProvider.Resolve<ILocalizationService>();
                var formatProvider = new CultureInfo(localizationService.GetCurrentCulture());
                // The group key is "dd MMM yy" in the localization culture, upper-cased with dots
                // removed. For example, 3 March 2024 in Spanish gives "03 mar. 24", then "03 MAR.
                // 24", then "03 MAR 24". LINQ `GroupBy` keeps the first-appearance order of keys
                // and of items within each group, so server order is preserved.
                var ordenesAgrupadasLinq = ordenesPSE?.GroupBy(m => m.FechaOperacion.ToString("dd MMM yy", formatProvider).ToUpper().Replace(".", ""));

                if (ordenesAgrupadasLinq != null && ordenesAgrupadasLinq.Any())
                {
                    // Each group is built from `default`, the date key and that date's orders; the
                    // key is what `AddOrdenesToGroup` matches on.
                    ordenesAgrupadas = new ObservableCollection<ItemGroup<OrdenPlanPensionesEmpleoItemViewModel>>(ordenesAgrupadasLinq?.Select(m => new ItemGroup<OrdenPlanPensionesEmpleoItemViewModel>(default, m.Key, m.AsEnumerable())));
                }
            }
            return ordenesAgrupadas;
        }
        /// <summary>
        /// Same mapping and grouping scheme as orders, for movements. The whole body is guarded, so
        /// any failure is handled and null is returned, because the grouped result is only assigned
        /// at the very end.
        /// </summary>
        private async Task<ObservableCollection<ItemGroup<MovimientosPlanPensionesEmpleoItemViewModel>>> MappingMovimientos(IEnumerable<Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes.MovimientoPlanDto> movimientos)
        {
            List<MovimientosPlanPensionesEmpleoItemViewModel> movimientosPsE = null;
            ObservableCollection<ItemGroup<MovimientosPlanPensionesEmpleoItemViewModel>> movimientosAgrupados = null;
            try
            {
                if (movimientos != null && movimientos.Any())
                {
                    movimientosPsE = new List<MovimientosPlanPensionesEmpleoItemViewModel>();

                    foreach (var movimientoConsultado in movimientos)
                    {
                        var movimiento = new MovimientosPlanPensionesEmpleoItemViewModel
                        {
                            NombrePlan = movimientoConsultado.NombrePlan,
                            SaldoParticipacionesMovimiento = movimientoConsultado.SaldoParticipacionesMovimiento,
                            ValorLiquidativoMovimiento = movimientoConsultado.ValorLiquidativoMovimiento,
                            CuentaAsociada = movimientoConsultado.CuentaAsociada,
                            NombreTitular = movimientoConsultado.NombreTitular,
                            SaldoParticipacionesPlan = movimientoConsultado.SaldoParticipacionesPlan,
                            ParticipacionesPlan31Diciembre2006 = movimientoConsultado.ParticipacionesPlan31Diciembre2006,
                            ValorLiquidativoPlan = movimientoConsultado.ValorLiquidativoPlan,
                            SaldoPlan = movimientoConsultado.SaldoPlan,
                            FechaOperacion = movimientoConsultado.FechaOperacionMovimiento,
                            FechaOperacionStr = movimientoConsultado.FechaOperacionMovimiento.ToString("dd MMM").ToUpper().Replace(".", ""),
                            TipoOperacionMovimiento = movimientoConsultado.TipoOperacionMovimiento,
                            Importe = new AmountViewModel(Convert.ToDouble(movimientoConsultado.ImporteMovimiento), "€"),
                            MostrarMenuMovimientosCommand = MostrarMenuMovimientosCommand,
                            VerDetalle = GetLocalizedText("VerDetalle"),
                            VerDetalleMovimientosCommand = VerDetalleMovimientosCommand
                        };
                        movimientosPsE.Add(movimiento);
                    }

                    var localizationService = Mvx.IoCProvider.Resolve<ILocalizationService>();
                    var formatProvider = new CultureInfo(localizationService.GetCurrentCulture());
                    // Same "dd MMM yy" group key as orders, so both lists show matching date
                    // headers under the same culture.
                    var movimientosAgrupadosLinq = movimientosPsE?.GroupBy(m => m.FechaOperacion.ToString("dd MMM yy", formatProvider).ToUpper().Replace(".", ""));

                    if (movimientosAgrupadosLinq != null && movimientosAgrupadosLinq.Any())
                    {
                        movimientosAgrupados = new ObservableCollection<ItemGroup<MovimientosPlanPensionesEmpleoItemViewModel>>(movimientosAgrupadosLinq?.Select(m => new ItemGroup<MovimientosPlanPensionesEmpleoItemViewModel>(default, m.Key, m.AsEnumerable())));
                    }
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
            return movimientosAgrupados;
        }
        #region Analytics

        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }

        #region AdobeTrackingTag

        /// <summary>
        /// Writes the selected account's name into the shared `_flat` before tracking. A null
        /// selection, as on the first load, stores a null name. The subsection path is "planes de
        /// empleo" / "planes", with empty strings filling the unused levels.
        /// </summary>
        private void RegistrarPlanes()
        {
            _flat.ProductName = CuentaCarruselSeleccionada?.Nombre;

            TrackState(new AdobeAnalyticsService.DataLayerBuilder()
                .WithSubsections("planes de empleo", "planes", "", "", "", "")
                .WithProductName(_flat?.ProductName)
                .WithProductType("planes de empleo")
                .WithTransactionID(_flat?.TransactionId)
                .WithProcessOrigin(_flat?.ProcessOrigin)
                .Build());

        }

        /// <summary>
        /// Tracks the orders sub-tab under "planes de empleo" / "consultas" / "ordenes", reusing
        /// the transaction id and process origin held in `_flat`.
        /// </summary>
        private void RegistrarOrdenes()
        {
            _flat.ProductName = CuentaCarruselSeleccionada?.Nombre;

            TrackState(new AdobeAnalyticsService.DataLayerBuilder()
                .WithSubsections("planes de empleo", "consultas", "ordenes", "", "", "")
                .WithProductName(_flat?.ProductName)
                .WithProductType("planes de empleo")
                .WithProcessOrigin(_flat?.ProcessOrigin)
                .WithTransactionID(_flat?.TransactionId)
                .Build());
        }

        /// <summary>
        /// Tracks the movements sub-tab under "planes de empleo" / "consultas" / "movimientos".
        /// </summary>
        private void RegistrarMovimientos()
        {
            _flat.ProductName = CuentaCarruselSeleccionada?.Nombre;

            TrackState(new AdobeAnalyticsService.DataLayerBuilder()
                .WithSubsections("planes de empleo", "consultas", "movimientos", "", "", "")
                .WithProductName(_flat?.ProductName)
                .WithProductType("planes de empleo")
                .WithProcessOrigin(_flat?.ProcessOrigin)
                .WithTransactionID(_flat?.TransactionId)
                .Build());
        }

        /// <summary>
        /// Adds a fourth level, "detalle de orden", below the orders path. It is called only after
        /// navigation to the order detail returns.
        /// </summary>
        private void RegistrarDetalleOrden()
        {
            _flat.ProductName = CuentaCarruselSeleccionada?.Nombre;

            TrackState(new AdobeAnalyticsService.DataLayerBuilder()
                .WithSubsections("planes de empleo", "consultas", "ordenes", "detalle de orden", "", "")
                .WithProductName(_flat?.ProductName)
                .WithProductType("planes de empleo")
                .WithProcessOrigin(_flat?.ProcessOrigin)
                .WithTransactionID(_flat?.TransactionId)
                .Build());
        }

        /// <summary>
        /// Adds "detalle de movimiento" below the movements path. It is called only after
        /// navigation to the movement detail returns.
        /// </summary>
        private void RegistrarDetalleMovimiento()
        {
            _flat.ProductName = CuentaCarruselSeleccionada?.Nombre;

            TrackState(new AdobeAnalyticsService.DataLayerBuilder()
                .WithSubsections("planes de empleo", "consultas", "movimientos", "detalle de movimiento", "", "")
                .WithProductName(_flat?.ProductName)
                .WithProductType("planes de empleo")
                .WithProcessOrigin(_flat?.ProcessOrigin)
                .WithTransactionID(_flat?.TransactionId)
                .Build());
        }
        #endregion
        #endregion
    }
}
