/*
 * Loads the customer's accounts, picks the one asked for, and lists its movements grouped by day.
 * Each pick or drop of a movement rebuilds one grouped movement from all picked ones and hands it
 * to the deferral manager, which returns the month range on offer. Continuar stays disabled until
 * a month count above zero is set. It then fixes the loan request on the same manager and opens
 * the detail step. The manager keeps the deferral between calls, so the order of calls matters.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using MvvmCross;
using MvvmCross.Commands;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using TorteZa.Core.Services;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// First screen of the deferral of grouped movements, opened from the operations with the
    /// account chosen on the accounts screen, or with none (then the first account). The user picks
    /// movements of the account, whose sum is deferred as one loan, and the months of the deferral
    /// between the least and the most the loan allows.
    /// </summary>
    public class AgruparMovimientosAplazablesViewModel : BaseReturnableWizardViewModel<AgruparMovimientosAplazablesViewModelArgs>
    {
        /// <summary>
        /// Resolved once in the constructor and shared by both commands. Later calls pass no
        /// amount, so the order is kept: InicializacionAplazamiento first, then
        /// GetCondicionesPrestamo and GetOpcionesPlazos, and EstablecerSolicitudPrestamo only from
        /// Continuar.
        /// </summary>
        private readonly IAplazarOperacionManager _aplazarOperacionManager;
        /// <summary>
        /// Set only in Initialize; its Alias and Iban start the deferral, and its Numero chose the
        /// movements.
        /// </summary>
        private CuentaManagerModel _cuenta;
        /// <summary>
        /// Only the account's alias travels to the detail step, wrapped in a list item.
        /// </summary>
        private AgruparMovimientoCuentaListItem _cuentaSeleccionada;

        protected override bool IsNonReturnableCheckpoint => false;

        public override bool UsarAspaParaCancelar => true;

        public AgruparMovimientosAplazablesViewModel()
        {
            _aplazarOperacionManager = Mvx.IoCProvider.Resolve<IAplazarOperacionManager>();
        }

        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");

                var cuentas = await Mvx.IoCProvider.Resolve<ICuentasManager>().GetMisCuentas();
                // With no input, or an IBAN matching no account, the first account is used. An
                // empty account list makes First throw, which lands in the catch and in
                // HandleTalvotixError with true as its second argument.
                _cuenta = cuentas.FirstOrDefault(c => c.Iban == InputParameter?.CuentaSeleccionada) ?? cuentas.First();
                _cuentaSeleccionada = new AgruparMovimientoCuentaListItem { Alias = _cuenta.Alias };

                var movimientos = await Mvx.IoCProvider.Resolve<IAplazarOperacionAgrupadosManager>().GetMovimientos(_cuenta.Numero, null);
                // The group labels use the app's current culture. Dots are stripped from the
                // formatted date and the result is upper-cased, so a month abbreviation like
                // "mar." reads "MAR". Movements on the same day share one label and so one group.
                var culture = new CultureInfo(Mvx.IoCProvider.Resolve<ILocalizationService>().GetCurrentCulture());
                // One group per day, newest first, as the manager sorts them.
                Movimientos = new ObservableCollection<ItemGroup<AgruparMovimientoListItemViewModel>>(movimientos
                    .GroupBy(m => m.FechaOperacion.ToString("dd MMM yy", culture).Replace(".", "").ToUpper())
                    .Select(g => new ItemGroup<AgruparMovimientoListItemViewModel>(0, g.Key, g.Select(m => new AgruparMovimientoListItemViewModel { Movimiento = m }))));
                // Only the movements section opens after loading; the account and deferral
                // sections stay collapsed.
                MovimientosExpanded = true;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private ObservableCollection<ItemGroup<AgruparMovimientoListItemViewModel>> _movimientos;
        public ObservableCollection<ItemGroup<AgruparMovimientoListItemViewModel>> Movimientos
        {
            get => _movimientos;
            set => SetProperty(ref _movimientos, value);
        }

        /// <summary>
        /// Recomputed on every read by flattening all groups. It is empty, not null, while
        /// Movimientos is null, as before loading or after a failed load.
        /// </summary>
        private List<AgruparMovimientoListItemViewModel> MovimientosSeleccionados => Movimientos?.SelectMany(g => g).Where(m => m.Seleccionado).ToList() ?? new List<AgruparMovimientoListItemViewModel>();

        private bool _cuentasExpanded;
        public bool CuentasExpanded
        {
            get => _cuentasExpanded;
            set => SetProperty(ref _cuentasExpanded, value);
        }

        private bool _movimientosExpanded;
        public bool MovimientosExpanded
        {
            get => _movimientosExpanded;
            set => SetProperty(ref _movimientosExpanded, value);
        }

        private bool _aplazamientoExpanded;
        public bool AplazamientoExpanded
        {
            get => _aplazamientoExpanded;
            set => SetProperty(ref _aplazamientoExpanded, value);
        }

        private int _minimoMesesAplazamiento;
        public int MinimoMesesAplazamiento
        {
            get => _minimoMesesAplazamiento;
            set => SetProperty(ref _minimoMesesAplazamiento, value);
        }

        private int _maximoMesesAplazamiento;
        public int MaximoMesesAplazamiento
        {
            get => _maximoMesesAplazamiento;
            set => SetProperty(ref _maximoMesesAplazamiento, value);
        }

        private int _mesesAplazamiento;
        public int MesesAplazamiento
        {
            get => _mesesAplazamiento;
            set
            {
                SetProperty(ref _mesesAplazamiento, value);
                // Raised on every change so Continuar re-checks its rule of months above zero.
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        private IMvxAsyncCommand<AgruparMovimientoListItemViewModel> _seleccionarMovimientoCommand;
        public IMvxAsyncCommand<AgruparMovimientoListItemViewModel> SeleccionarMovimientoCommand => _seleccionarMovimientoCommand ??= new MvxAsyncCommand<AgruparMovimientoListItemViewModel>(ExecuteSeleccionarMovimientoCommand);

        /// <summary>
        /// Picking or dropping a movement starts the deferral again over the sum of those picked:
        /// the loan's months are those offered for that amount, and the chosen months start at the
        /// least. With nothing picked, or no offer for the amount, there is nothing to defer.
        /// </summary>
        private async Task ExecuteSeleccionarMovimientoCommand(AgruparMovimientoListItemViewModel movimiento)
        {
            try
            {
                IsBusy = true;
                // Flipped before reading the selection, so the movement just tapped is counted in
                // its new state.
                movimiento.Seleccionado = !movimiento.Seleccionado;
                var seleccionados = MovimientosSeleccionados;
                IEnumerable<int> plazos = null;
                if (seleccionados.Any())
                {
                    // Picks with concepts "A" and "B" and amounts 30.00 and 45.50 give one
                    // movement with concept "A, B" and amount 75.50, in the currency of the first
                    // one picked.
                    var agrupado = new Movimiento
                    {
                        Concepto = string.Join(", ", seleccionados.Select(m => m.Movimiento.Concepto)),
                        Importe = seleccionados.Sum(m => m.Movimiento.Importe),
                        Moneda = seleccionados.First().Movimiento.Moneda
                    };
                    _aplazarOperacionManager.InicializacionAplazamiento(agrupado, _cuenta.Alias, _cuenta.Iban);
                    // No loan conditions means no offer, so plazos stays null and the deferral is
                    // closed below.
                    if (await _aplazarOperacionManager.GetCondicionesPrestamo() != null)
                    {
                        plazos = await _aplazarOperacionManager.GetOpcionesPlazos();
                    }
                }

                // Offered months {3, 6, 12} give a minimum of 3, a maximum of 12, a chosen 3 and
                // an open panel. Nothing picked, or no offer, gives 0 for all three, a closed
                // panel and a disabled Continuar.
                MinimoMesesAplazamiento = plazos?.Min() ?? 0;
                MaximoMesesAplazamiento = plazos?.Max() ?? 0;
                MesesAplazamiento = MinimoMesesAplazamiento;
                AplazamientoExpanded = plazos != null;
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

        private IMvxAsyncCommand _continuarCommand;
        public IMvxAsyncCommand ContinuarCommand => _continuarCommand ??= new MvxAsyncCommand(ExecuteContinuarCommand, () => MesesAplazamiento > 0);

        /// <summary>
        /// Simulates the loan for the chosen months and moves on to its terms.
        /// </summary>
        private async Task ExecuteContinuarCommand()
        {
            try
            {
                IsBusy = true;
                // The loan request for the chosen months is set before navigating, so the detail
                // step finds it already simulated on the shared manager.
                await _aplazarOperacionManager.EstablecerSolicitudPrestamo(MesesAplazamiento);
                var args = new AgruparMovimientosAplazablesDetalleViewModelArgs
                {
                    CuentaSeleccionada = _cuentaSeleccionada,
                    MovimientosAplazados = MovimientosSeleccionados.Cast<AgruparMovimientoItemViewModel>().ToList()
                };
                await _navigationService.Navigate<AgruparMovimientosAplazablesDetalleViewModel, AgruparMovimientosAplazablesDetalleViewModelArgs>(args);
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
    }
}
