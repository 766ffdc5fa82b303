/*
 * Shows pending Bizum authorizations grouped by day. On Initialize it uses the authorizations
 * passed in by the caller if there are any, and otherwise fetches them from the Bizum manager;
 * both paths go through the same mapping into date-keyed groups. The refresh command is gated by a
 * timer obtained from the cache refresh service: refreshing clears a cached file, starts the timer
 * and disables the command, and the timer's Elapsed event enables it again. Selecting a movement
 * opens a merchant or person detail screen depending on IsC2ER. A backend error whose friendly
 * message contains "7000" or the 8001 text clears the list instead of reporting an error.
 */
using System.Collections.ObjectModel;
using TorteZa.Core.Models;
using MvvmCross;
using MvvmCross.Commands;
using TorteZa.Core.JaltatixManagers.BizumComun;
using TorteZa.Core.Services.Session;
using System.Runtime.CompilerServices;
using System.Globalization;
using TorteZa.Core.Helpers;
using Microsoft.Extensions.Logging;
using System.Threading.Tasks;
using System;
using System.Linq;
using TorteZa.Core.Services;
using System.Collections.Generic;

namespace TorteZa.Core.ViewModels
{
    public class BizumOperacionesBizumPendientesViewModel : BaseReturnableWizardViewModel<BizumOperacionesBizumPendientesViewModelArgs>
    {
        bool refrescar = false;
        private ObservableCollection<ItemGroup<BizumMovimientoViewModel>> _operacionesPendientes;
        protected override bool IsNonReturnableCheckpoint => false;
        public override bool UsarAspaParaCancelar => false;
        public override bool EliminarAspaCancelar => true;
        public override bool UsarSoloFlechaAtras => true;
        public BizumOperacionesBizumPendientesViewModel()
        {
        }

        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");

                // Runs before loading, so the refresh button reflects the timer state even when
                // loading throws.
                ActualizarRefreshTimer();

                // A non-empty list from the caller avoids a backend call; an empty list falls
                // through to loading.
                if (InputParameter?.AutorizacionesPendientes != null && InputParameter.AutorizacionesPendientes.Any())
                {
                    OperacionesPendientes = MappingMovimientosUltimaActividad(InputParameter?.AutorizacionesPendientes!);
                }
                else
                {
                    await LoadMovimientos();
                }
            }
            catch (Exception ex)
            {
                // Exact type match, so subclasses of JaltatixBackendException go straight to the
                // generic error handler.
                if (typeof(JaltatixBackendException) == ex.GetType())
                {
                    JaltatixBackendException iEx = (JaltatixBackendException)ex;
                    // These two messages are treated as "nothing pending": the list is set to
                    // null, so HayOperacionesPendientes reads false, and no error is shown.
                    if (!String.IsNullOrEmpty(iEx?.FriendlyMessage)
                        && (iEx.FriendlyMessage.Contains("7000") || iEx!.FriendlyMessage.Contains("8001 - No se han obtenido")))
                    {
                        OperacionesPendientes = null;
                        // Returning from inside the catch still runs the finally block, so IsBusy
                        // is reset.
                        return;
                    }
                    await HandleTalvotixError(ex);
                }
                else
                {
                    await HandleTalvotixError(ex);
                }
            }
            finally
            {
                IsBusy = false;
            }

        }

        private async Task LoadMovimientos()
        {
            var autorizacionesPendientes = await Mvx.IoCProvider!.Resolve<IBizumComunManager>().ConsultarAutorizacionesPendientesBizum();
            // A null or empty result leaves OperacionesPendientes as it was, so after a refresh
            // the previous list stays on screen.
            if(autorizacionesPendientes != null && autorizacionesPendientes.Any())
            {
                OperacionesPendientes = MappingMovimientosUltimaActividad(autorizacionesPendientes!);
            }
        }


        /// <summary>
        /// Sorts newest first and then groups by the formatted day. GroupBy keeps the order in
        /// which keys first appear, so the groups come out newest day first and the items inside
        /// each group stay in descending order. Each item is wrapped in a new row view model that
        /// is given this screen's selection command.
        /// </summary>
        private ObservableCollection<ItemGroup<BizumMovimientoViewModel>> MappingMovimientosUltimaActividad(List<BizumMovimientoViewModel> movimientos)
        {
            var localizationService = Mvx.IoCProvider!.Resolve<ILocalizationService>();
            // The culture comes from the localization service, not the thread, so month
            // abbreviations follow the app language. Upper-casing and removing dots makes a month
            // abbreviated with a trailing dot give a key without the dot.
            IFormatProvider culture = new CultureInfo(localizationService.GetCurrentCulture());

            return new ObservableCollection<ItemGroup<BizumMovimientoViewModel>>(movimientos?
                .OrderByDescending(m => m.FechaOperacion)
                .GroupBy(m => m.FechaOperacion.ToString("dd MMM yyyy", culture).ToUpper().Replace(".", ""))  // Agrupar por fecha
                .Select(group => new ItemGroup<BizumMovimientoViewModel>(0, group.Key, group.Select(me => new BizumMovimientoViewModel(me)
                {
                    MovimientosSelectedCommand = MovimientosSelectedCommand
                }).AsEnumerable())));
        }

        public ObservableCollection<ItemGroup<BizumMovimientoViewModel>> OperacionesPendientes
        {
            get => _operacionesPendientes;
            set
            {
                SetProperty(ref _operacionesPendientes, value);
                // HayOperacionesPendientes has no backing field, so it must be raised by hand
                // whenever the list is replaced.
                RaisePropertyChanged(nameof(HayOperacionesPendientes));
            }
        }

        public bool HayOperacionesPendientes => OperacionesPendientes.IsNotNullOrEmpty();

        private IMvxCommand _refreshMovimientosCommand;
        /// <summary>
        /// Created lazily on first access. Whether it can run depends only on
        /// RefrescarMovimientosEnabled.
        /// </summary>
        public IMvxCommand RefreshMovimientosCommand => _refreshMovimientosCommand ?? (_refreshMovimientosCommand =
            new MvxCommand(async () => await RefreshMovimientosExecute(), CanRefreshMovimientosExecute));

        private bool _RefrescarMovimientosEnabled;
        public bool RefrescarMovimientosEnabled
        {
            get => _RefrescarMovimientosEnabled;
            set
            {
                SetProperty(ref _RefrescarMovimientosEnabled, value);
                // Lets bound controls re-query CanExecute whenever the flag flips.
                RefreshMovimientosCommand.RaiseCanExecuteChanged();
            }
        }

        private void IniciarTimerRefrescarMovimientos()
        {
            Mvx.IoCProvider!.Resolve<ICacheRefreshTimerService>().StartTimerRefrescarMisProductos();
            // Disabled right after the timer starts; OnTimedEvent turns it back on.
            RefrescarMovimientosEnabled = false;
        }

        private void OnTimedEvent(object sender, System.Timers.ElapsedEventArgs e)
        {
            RefrescarMovimientosEnabled = true;
        }

        private void ActualizarRefreshTimer()
        {
            var refreshTimer = Mvx.IoCProvider!.Resolve<ICacheRefreshTimerService>().ObtenerRefreshtimerRefrescarMisProductos();
            // A timer that is not running means no cooldown is active, so refresh is allowed.
            RefrescarMovimientosEnabled = refreshTimer.Enabled == false;
            refreshTimer.Elapsed += OnTimedEvent;
        }

        private async Task RefreshMovimientosExecute()
        {
            IsBusy = true;
            try
            {
                await Mvx.IoCProvider!.Resolve<ICacheService>().ClearPrivateData("ultimos_movimientos_usuario.txt");
                // The timer starts and the command is disabled before loading. If the load throws,
                // refresh stays disabled until the timer elapses.
                IniciarTimerRefrescarMovimientos();
                await LoadMovimientos();
            }
            catch (Exception ex)
            {
                if (typeof(JaltatixBackendException) == ex.GetType())
                {
                    JaltatixBackendException iEx = (JaltatixBackendException)ex;
                    if (!String.IsNullOrEmpty(iEx.FriendlyMessage)
                        && (iEx.FriendlyMessage.Contains("7000") || iEx.FriendlyMessage.Contains("8001 - No se han obtenido")))
                    {
                        OperacionesPendientes = null;
                        return;
                    }
                    // false is passed here, unlike in Initialize; what it changes in
                    // HandleTalvotixError is not shown.
                    await HandleTalvotixError(ex, false);
                }
                else
                {
                    await HandleTalvotixError(ex, false);
                }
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

        private IMvxAsyncCommand<BizumMovimientoViewModel> _MovimientosSelectedCommand;
        /// <summary>
        /// The final false disallows concurrent executions, so further taps are ignored while a
        /// navigation is still running.
        /// </summary>
        public IMvxAsyncCommand<BizumMovimientoViewModel> MovimientosSelectedCommand => _MovimientosSelectedCommand ?? (_MovimientosSelectedCommand
            = new MvxAsyncCommand<BizumMovimientoViewModel>(async (movimiento) =>
                 await ExecuteMovimientosSelectedCommand(movimiento), (movimiento) => CanExecuteMovimientosSelectedCommand(), false));

        private async Task ExecuteMovimientosSelectedCommand(BizumMovimientoViewModel movimiento)
        {
            try
            {
                // C2ER movements open the merchant detail screen and all others open the Bizum
                // detail screen; both receive the same movement.
                if (movimiento.IsC2ER)
                    await _navigationService.Navigate<BizumUltimaActividadDetalleMovimientoComercioViewModel, BizumUltimaActividadDetalleMovimientoComercioViewModelArgs>(new BizumUltimaActividadDetalleMovimientoComercioViewModelArgs() { MovimientoSelected = movimiento });
                else
                    await _navigationService.Navigate<BizumUltimaActividadDetalleMovimientoBizumViewModel, BizumUltimaActividadDetalleMovimientoBizumViewModelArgs>(new BizumUltimaActividadDetalleMovimientoBizumViewModelArgs() { MovimientoSelected = movimiento });


            }
            catch (Exception ex)
            {
                // Navigation failures use the same false argument as a failed refresh.
                await HandleTalvotixError(ex, false);
            }
        }
        private bool CanExecuteMovimientosSelectedCommand()
        {
            // Always true; the only gate on selection is the command's no-concurrency setting.
            return true;
        }
    }

}
