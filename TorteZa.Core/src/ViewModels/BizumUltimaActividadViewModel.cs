/*
 * Lists the user's recent Bizum operations in two tabs, split by each movement's IsC2ER flag:
 * sends and requests versus commerce purchases. Initialize picks the starting tab from the
 * argument and syncs the refresh button with a shared timer from ICacheRefreshTimerService. It
 * then calls LoadMovimientos, which fetches operations through IBizumComunManager and groups each
 * list by day. A manual refresh clears a cached file, restarts the shared timer, disables itself
 * until the timer's Elapsed event re-enables it, and reloads. Selecting an item opens a commerce
 * or Bizum detail screen, and ViewDestroy detaches the timer handler.
 */
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers.BizumComun;
using TorteZa.Core.Models;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using TorteZa.Core.Services.Session;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{

    public class BizumUltimaActividadViewModel : BaseReturnableWizardViewModel<BizumUltimaActividadViewModelArgs>
    {
        private bool refrescar = false;

        #region EnviosSolicitudes

        private ObservableCollection<ItemGroup<BizumMovimientoViewModel>> _enviosSolicitudes;
        /// <summary>
        /// Holds the grouped non-commerce movements. The setter also raises HayEnviosSolicitudes,
        /// because that property is computed and has no setter of its own to notify bindings.
        /// </summary>
        public ObservableCollection<ItemGroup<BizumMovimientoViewModel>> EnviosSolicitudes
        {
            get => _enviosSolicitudes;
            set
            {
                SetProperty(ref _enviosSolicitudes, value);
                RaisePropertyChanged("HayEnviosSolicitudes");
            }
        }

        /// <summary>
        /// True only when the collection is neither null nor empty; null is what the 7000 backend
        /// case in Initialize assigns.
        /// </summary>
        public bool HayEnviosSolicitudes =>
            EnviosSolicitudes.IsNotNullOrEmpty();

        private bool _tabEnviosSolicitudes;
        /// <summary>
        /// The two tab flags are kept mutually exclusive. Setting this one to true sets
        /// TabComprasComercios to false, and that setter then does nothing more because its value
        /// is false. Setting it to false leaves the other tab untouched, so both flags can be
        /// false.
        /// </summary>
        public bool TabEnviosSolicitudes
        {
            get => _tabEnviosSolicitudes;
            set
            {
                SetProperty(ref _tabEnviosSolicitudes, value);
                if (value)
                    TabComprasComercios = false;
            }
        }

        private IMvxAsyncCommand _seleccionarTabEnviosSolicitudesCommand;
        public IMvxAsyncCommand SeleccionarTabEnviosSolicitudesCommand => _seleccionarTabEnviosSolicitudesCommand ??
            (_seleccionarTabEnviosSolicitudesCommand = new MvxAsyncCommand(async () => await ExecuteSeleccionarTabEnviosSolicitudesCommand(), () => CanExecuteSeleccionarTabEnviosSolicitudesCommand()));

        /// <summary>
        /// A tap on the tab that is already selected changes nothing.
        /// </summary>
        private async Task ExecuteSeleccionarTabEnviosSolicitudesCommand()
        {
            try
            {
                if (!TabEnviosSolicitudes)
                    TabEnviosSolicitudes = true;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteSeleccionarTabEnviosSolicitudesCommand()
        {
            return true;
        }

        #endregion

        #region ComprasEnComercios

        private ObservableCollection<ItemGroup<BizumMovimientoViewModel>> _comprasEnComercios;
        /// <summary>
        /// Holds the grouped commerce (IsC2ER) movements. Like EnviosSolicitudes, the setter also
        /// notifies HayComprasEnComercios.
        /// </summary>
        public ObservableCollection<ItemGroup<BizumMovimientoViewModel>> ComprasEnComercios
        {
            get => _comprasEnComercios;
            set
            {
                SetProperty(ref _comprasEnComercios, value);
                RaisePropertyChanged("HayComprasEnComercios");
            }
        }

        public bool HayComprasEnComercios =>
            ComprasEnComercios.IsNotNullOrEmpty();

        private bool _tabComprasComercios;
        /// <summary>
        /// Mirrors TabEnviosSolicitudes: setting this one to true clears the other tab flag.
        /// </summary>
        public bool TabComprasComercios
        {
            get => _tabComprasComercios;
            set
            {
                SetProperty(ref _tabComprasComercios, value);
                if (value)
                    TabEnviosSolicitudes = false;
            }
        }

        private IMvxAsyncCommand _seleccionarTabComprasComerciosCommand;
        public IMvxAsyncCommand SeleccionarTabComprasComerciosCommand => _seleccionarTabComprasComerciosCommand ??
            (_seleccionarTabComprasComerciosCommand = new MvxAsyncCommand(async () => await ExecuteSeleccionarTabComprasComerciosCommand(), () => CanExecuteSeleccionarTabComprasComerciosCommand()));

        private async Task ExecuteSeleccionarTabComprasComerciosCommand()
        {
            try
            {
                if (!TabComprasComercios)
                    TabComprasComercios = true;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteSeleccionarTabComprasComerciosCommand()
        {
            return true;
        }

        #endregion
        #region RefreshMovimientosCommand

        private IMvxCommand _refreshMovimientosCommand;
        /// <summary>
        /// A non-async MvxCommand wraps the async refresh. Its CanExecute reads
        /// RefrescarMovimientosEnabled, so the button follows the shared timer.
        /// </summary>
        public IMvxCommand RefreshMovimientosCommand => _refreshMovimientosCommand ??
            (_refreshMovimientosCommand = new MvxCommand(async () => await RefreshMovimientosExecute(), () => CanRefreshMovimientosExecute()));
       
        private bool _RefrescarMovimientosEnabled;
        /// <summary>
        /// The setter raises CanExecuteChanged on the refresh command, so the bound control
        /// re-queries CanRefreshMovimientosExecute after each change.
        /// </summary>
        public bool RefrescarMovimientosEnabled
        {
            get => _RefrescarMovimientosEnabled;
            set
            {
                this.SetProperty(ref _RefrescarMovimientosEnabled, value);
                RefreshMovimientosCommand.RaiseCanExecuteChanged();
            }
        }
        /// <summary>
        /// Starts the shared timer and disables refresh; OnTimedEvent sets the flag back to true
        /// when the timer elapses.
        /// </summary>
        private void IniciarTimerRefrescarMovimientos()
        {
            // Cada vez que se refrescan los movimientos, se debe resetear el timer
            Mvx.IoCProvider.Resolve<ICacheRefreshTimerService>().StartTimerRefrescarMisProductos();
            RefrescarMovimientosEnabled = false;
        }

        /// <summary>
        /// Elapsed handler of the shared timer; it only re-enables refresh and does not reload
        /// anything itself.
        /// </summary>
        private void OnTimedEvent(Object source, System.Timers.ElapsedEventArgs e)
        {
            RefrescarMovimientosEnabled = true;
        }

        private void ActualizarRefreshTimer()
        {
            System.Timers.Timer sharedTimer = Mvx.IoCProvider.Resolve<ICacheRefreshTimerService>().ObtenerRefreshtimerRefrescarMisProductos();
            // If the shared timer is already running when the screen opens, refresh starts
            // disabled until the timer elapses; otherwise it starts enabled.
            RefrescarMovimientosEnabled = !sharedTimer.Enabled;
            // The handler is attached to the shared timer each time this method runs, and it is
            // detached in ViewDestroy when the view finishes.
            sharedTimer.Elapsed += OnTimedEvent;

        }

        private async Task RefreshMovimientosExecute()
        {
            IsBusy = true;
            try
            {
                // The order matters here. Because the cached entry is cleared and the timer
                // restarted before the reload, refresh is disabled while LoadMovimientos runs and
                // stays disabled even if loading fails. Failures here go to the handler without
                // the 7000 special case that Initialize applies.
                await Mvx.IoCProvider.Resolve<ICacheService>().ClearPrivateData("ultimos_movimientos_usuario.txt");
                IniciarTimerRefrescarMovimientos();
                await Task.WhenAll(
                    LoadMovimientos()        // método que carga movimientos
                );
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


        private bool CanRefreshMovimientosExecute()
        {
            return RefrescarMovimientosEnabled;
        }


        #endregion
        #region MovimientosSelectedCommand

        private IMvxAsyncCommand<BizumMovimientoViewModel> _MovimientosSelectedCommand;
        public IMvxAsyncCommand<BizumMovimientoViewModel> MovimientosSelectedCommand => _MovimientosSelectedCommand ??
            (_MovimientosSelectedCommand = new MvxAsyncCommand<BizumMovimientoViewModel>(async (movimiento) => await ExecuteMovimientosSelectedCommand(movimiento), (movimiento) => CanExecuteMovimientosSelectedCommand()));

        private async Task ExecuteMovimientosSelectedCommand(BizumMovimientoViewModel movimiento)
        {
            try
            {
                // IsC2ER chooses the detail screen: commerce movements open the commerce detail
                // view and all others open the Bizum detail view, each receiving the item as
                // MovimientoSelected. A null item throws inside the try and reaches
                // HandleTalvotixError.
                if (movimiento.IsC2ER)
                {
                    await _navigationService.Navigate<BizumUltimaActividadDetalleMovimientoComercioViewModel, BizumUltimaActividadDetalleMovimientoComercioViewModelArgs>(new BizumUltimaActividadDetalleMovimientoComercioViewModelArgs() { MovimientoSelected = movimiento });
                }
                else
                {
                    await _navigationService.Navigate<BizumUltimaActividadDetalleMovimientoBizumViewModel, BizumUltimaActividadDetalleMovimientoBizumViewModelArgs>(new BizumUltimaActividadDetalleMovimientoBizumViewModelArgs() { MovimientoSelected = movimiento });
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }


        private bool CanExecuteMovimientosSelectedCommand()
        {
            return true;
        }


        #endregion

        protected override bool IsNonReturnableCheckpoint => false;
        public override bool UsarAspaParaCancelar => false;
        public override bool EliminarAspaCancelar => true;

        public override bool UsarSoloFlechaAtras => true;

        public BizumUltimaActividadViewModel()
        {
        }

        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");

                // comprueba si hay que seleccionar inicialmente la pestaña de Compras en comercios
                if (InputParameter != null && InputParameter.TabComprasComercios)
                    TabComprasComercios = true;
                else
                    TabEnviosSolicitudes = true;

                // The timer state is read before loading, so the refresh button's state is set
                // even if LoadMovimientos throws.
                ActualizarRefreshTimer();
                await LoadMovimientos();
            }
            catch (Exception ex)
            {
                // An JaltatixBackendException whose FriendlyMessage contains "7000" shows both tabs
                // empty and no error. Any other exception goes to the error handler.
                if (typeof(JaltatixBackendException) == ex.GetType() && ((((JaltatixBackendException)ex).FriendlyMessage.Contains("7000"))))
                {
                    EnviosSolicitudes = null;
                    ComprasEnComercios = null;
                    return;
                }
                else
                {
                    await HandleTalvotixError(ex, true);
                }
            }
            finally
            {
                IsBusy = false;
            }
        }


        private async Task LoadMovimientos()
        {
            // A null result leaves both filtered lists null. Each collection is assigned only when
            // its filtered list has items; otherwise the property is not set and keeps whatever it
            // held before, including results from an earlier load.
            List<BizumMovimientoViewModel> movimientos = await Mvx.IoCProvider.Resolve<IBizumComunManager>().ConsultarOperacionesBizum();

            List<BizumMovimientoViewModel> enviosSolicitudes = movimientos?.Where(m => m.IsC2ER == false).ToList();
            if (enviosSolicitudes != null && enviosSolicitudes.Any())
                EnviosSolicitudes = MappingMovimientosUltimaActividad(enviosSolicitudes);
            List<BizumMovimientoViewModel> comprasComercios = movimientos?.Where(m => m.IsC2ER == true).ToList();
            if (comprasComercios != null && comprasComercios.Any())
                ComprasEnComercios = MappingMovimientosUltimaActividad(comprasComercios);
        }


        /// <summary>
        /// Movements are sorted newest first, then grouped by a day label built from FechaOperacion
        /// in the current localization culture. The label uses the dd MMM yyyy format, is
        /// uppercased and has dots removed, so an abbreviated month written with a trailing dot
        /// yields a label without it. GroupBy keeps the order in which keys first appear, so groups
        /// come out newest day first and items inside each group stay newest first. Every group
        /// gets orden 0.
        /// </summary>
        private ObservableCollection<ItemGroup<BizumMovimientoViewModel>> MappingMovimientosUltimaActividad(List<BizumMovimientoViewModel> movimientos)
        {
            ILocalizationService localizationService = Mvx.IoCProvider.Resolve<ILocalizationService>();
            IFormatProvider locale = new CultureInfo(localizationService.GetCurrentCulture());

            var groupedMovimientos = movimientos?
                                .OrderByDescending(m => m.FechaOperacion)
                                .GroupBy(m => m.FechaOperacion.ToString("dd MMM yyyy", locale).ToUpper().Replace(".", ""));

            var result = groupedMovimientos?.Select(group => new ItemGroup<BizumMovimientoViewModel>(
                                    orden: 0,
                                    key: group.Key,
                                    items: group.Select(me => new BizumMovimientoViewModel(me)
                                    {
                                        MovimientosSelectedCommand = MovimientosSelectedCommand
                                    }).AsEnumerable()));

            return new ObservableCollection<ItemGroup<BizumMovimientoViewModel>>(result);
        }

        /// <summary>
        /// Cancel closes only this view model rather than resetting the navigation stack.
        /// </summary>
        public override async Task<bool> OnCancelRequested()
        {
            return await _navigationService.Close(this);
        }

        public override void ViewDestroy(bool viewFinishing = true)
        {
            // The handler is removed only when the view is finishing; otherwise it stays attached
            // to the shared timer.
            if (viewFinishing)
                Mvx.IoCProvider.Resolve<ICacheRefreshTimerService>().ObtenerRefreshtimerRefrescarMisProductos().Elapsed -= OnTimedEvent;
            base.ViewDestroy(viewFinishing);
        }
    }
}
