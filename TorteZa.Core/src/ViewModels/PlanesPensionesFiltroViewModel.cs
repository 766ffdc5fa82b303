/*
 * Edits a filter for pension plan movements as a wizard screen. Either the current month, the
 * previous month or a from/to date range can be chosen. Initialize restores the choices from the
 * item passed in. The selection setters keep the month flags and the dates mutually exclusive and
 * refresh the enablement of the apply and clear commands. Applying writes the choices and a fresh
 * list of keyed tags onto the item. Applying, closing, cancelling and back navigation all close
 * the screen and return that item.
 */
using System;
using MvvmCross.Commands;
using System.Collections.Generic;
using System.Threading.Tasks;
using TorteZa.Core.Services;
using System.Collections.ObjectModel;
using TorteZa.Core.Models;
using TorteZa.Core.ViewModels.Pensiones.PlanesPensiones.Parcial;

namespace TorteZa.Core.ViewModels
{
    public class PlanesPensionesFiltroViewModel : BaseWizardViewModel<PlanesPensionesFiltroViewModelArgs, PlanesPensionesFiltroItemViewModel>
    {
        #region Properties
        /// <summary>
        /// Starts as the filter item from the input parameter, or null if none was passed. Clearing
        /// replaces it with a new empty item. It is the value returned on every close path.
        /// </summary>
        private PlanesPensionesFiltroItemViewModel FiltrosLlegada;

        public override bool OcultarToolbarInferior => true;
        #endregion

        #region Constructor

        public PlanesPensionesFiltroViewModel()
        {

        }
        #endregion

        #region Lifecycle
        /// <summary>
        /// The base initialization completes before anything here runs. IsBusy stays true across
        /// the half-second delay, the title and the preload. Because the reset is in the finally
        /// block, a failure still clears IsBusy after being handled.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                await Task.Delay(500);
                Title = GetLocalizedText("Title");
                PrecargaFiltros();
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, true, "Client Operation");
            }
            finally
            {
                IsBusy = false;
            }

        }

        /// <summary>
        /// Only the keys in FiltrosAplicados decide which choices come back; the dates themselves
        /// are read from the item's FechaDesde and FechaHasta. With a null item, a null list or an
        /// empty list, nothing is selected.
        /// </summary>
        private void PrecargaFiltros()
        {
            FiltrosLlegada = InputParameter?.Filtro;
            if (FiltrosLlegada != null && FiltrosLlegada.FiltrosAplicados != null && FiltrosLlegada.FiltrosAplicados.Count > 0)
            {
                foreach (var filtro in FiltrosLlegada.FiltrosAplicados)
                {
                    // Tags are applied in list order, and each setter clears what conflicts with
                    // it. A list holding both a date key and a month key ends with whichever came
                    // last. ApplyFilter never writes such a list.
                    if (filtro.Key == "Desde")
                    {
                        FechaDesde = FiltrosLlegada.FechaDesde;
                    }
                    else if (filtro.Key == "Hasta")
                    {
                        FechaHasta = FiltrosLlegada.FechaHasta;
                    }
                    else if (filtro.Key == "MesAnterior")
                    {
                        MesAnteriorSeleccionado = true;
                    }
                    else
                    {
                        MesActualSeleccionado = true;
                    }
                }
            }
        }
        #endregion

        #region Commands
        private IMvxCommand _CloseCommand;
        public IMvxCommand CloseCommand => _CloseCommand ?? (_CloseCommand = new MvxCommand(() => CloseExecute()));

        private async void CloseExecute()
        {
            try
            {
                // Returns FiltrosLlegada as it stands. After a clear, that is the new empty item,
                // even though filtering never ran.
                await _navigationService.Close(this, FiltrosLlegada);
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false, "Client Operation");
            }
        }

        private bool _mesAnteriorSeleccionado;
        public bool MesAnteriorSeleccionado
        {
            get => _mesAnteriorSeleccionado;
            // Selecting this month clears the other month and both dates. The nested setters
            // receive false or null, so they do not cascade back here. Setting false clears
            // nothing else.
            set
            {
                SetProperty(ref _mesAnteriorSeleccionado, value);
                if (value)
                {
                    MesActualSeleccionado = false;

                    FechaDesde = null;
                    FechaHasta = null;
                }
                // Both commands share the same enablement rule, so every selection setter
                // refreshes both.
                FiltrarCommand.RaiseCanExecuteChanged();
                LimpiarSeleccionCommand.RaiseCanExecuteChanged();
            }
        }

        private IMvxCommand _seleccionarMesAnteriorCommand;
        public IMvxCommand SeleccionarMesAnteriorCommand => _seleccionarMesAnteriorCommand ?? (_seleccionarMesAnteriorCommand = new MvxCommand(() => ExecuteSeleccionarMesAnteriorCommand()));

        private void ExecuteSeleccionarMesAnteriorCommand()
        {
            MesAnteriorSeleccionado = true;
        }

        private bool _MesActualSeleccionado;
        public bool MesActualSeleccionado
        {
            get => _MesActualSeleccionado;
            // Mirrors MesAnteriorSeleccionado: setting true turns the previous month off and
            // clears both dates.
            set
            {
                SetProperty(ref _MesActualSeleccionado, value);
                if (value)
                {
                    MesAnteriorSeleccionado = false;
   
                    FechaDesde = null;
                    FechaHasta = null;
                }
                FiltrarCommand.RaiseCanExecuteChanged();
                LimpiarSeleccionCommand.RaiseCanExecuteChanged();
            }
        }

        private IMvxCommand _seleccionarMesActualCommand;
        public IMvxCommand SeleccionarMesActualCommand => _seleccionarMesActualCommand ?? (_seleccionarMesActualCommand = new MvxCommand(() => ExecuteSeleccionarMesActualCommand()));

        private void ExecuteSeleccionarMesActualCommand()
        {
            MesActualSeleccionado = true;
        }

        private DateTime? _FechaDesde;
        public DateTime? FechaDesde
        {
            get => _FechaDesde;
            set
            {
                SetProperty(ref _FechaDesde, value);
                // The display text follows the value. Both date parts are two digits and the year
                // is four digits, and the separator comes from the current culture because "/" is
                // a date-separator specifier.
                FechaDesdeStr = value.HasValue ? value.Value.ToString("dd/MM/yyyy") : null;
                // Choosing a date drops either month selection, so a range and a month never
                // coexist.
                if (value != null)
                {
                    MesActualSeleccionado = false;
                    MesAnteriorSeleccionado = false;
                }
                FiltrarCommand.RaiseCanExecuteChanged();
                LimpiarSeleccionCommand.RaiseCanExecuteChanged();
            }
        }
        private string _FechaDesdeStr;
        public string FechaDesdeStr
        {
            get => _FechaDesdeStr;
            set => SetProperty(ref _FechaDesdeStr, value);
        }

        private IMvxAsyncCommand _seleccionarFechaDesdeCommand;
        public IMvxAsyncCommand SeleccionarFechaDesdeCommand => _seleccionarFechaDesdeCommand ?? (_seleccionarFechaDesdeCommand = new MvxAsyncCommand(async () => await ExecuteSeleccionarFechaDesdeCommand()));

        private async Task ExecuteSeleccionarFechaDesdeCommand()
        {
            try
            {
                // The upper bound is FechaHasta when one is set, otherwise now, so the start can
                // never be picked after the end.
                DateTime? selectedDate = await _dialogService.DatePickerAsync(new DatePickerDialogConfig()
                {
                    MaximumDate = FechaHasta != null ? FechaHasta : DateTime.Now,
                    SelectedDate = FechaDesde,
                    CancelText = GetLocalizedSharedText("Cancelar"),
                    OkText = GetLocalizedSharedText("Aceptar"),
                    IsCancellable = true
                });
                // A cancelled picker yields no value and leaves the current date untouched. An
                // exception from the picker clears the date instead.
                if (selectedDate.HasValue)
                    FechaDesde = selectedDate;
            }
            catch
            {
                FechaDesde = null;
            }
        }

        private DateTime? _FechaHasta;
        public DateTime? FechaHasta
        {
            get => _FechaHasta;
            set
            {
                SetProperty(ref _FechaHasta, value);
                FechaHastaStr = value.HasValue ? value.Value.ToString("dd/MM/yyyy") : null;
                if (value != null)
                {
                    MesActualSeleccionado = false;
                    MesAnteriorSeleccionado = false;
                }
                FiltrarCommand.RaiseCanExecuteChanged();
                LimpiarSeleccionCommand.RaiseCanExecuteChanged();
            }
        }
        private string _FechaHastaStr;
        public string FechaHastaStr
        {
            get => _FechaHastaStr;
            set => SetProperty(ref _FechaHastaStr, value);
        }

        private IMvxAsyncCommand _seleccionarFechaHastaCommand;
        public IMvxAsyncCommand SeleccionarFechaHastaCommand => _seleccionarFechaHastaCommand ?? (_seleccionarFechaHastaCommand = new MvxAsyncCommand(async () => await ExecuteSeleccionarFechaHastaCommand()));

        private async Task ExecuteSeleccionarFechaHastaCommand()
        {
            try
            {
                // The lower bound is FechaDesde, so the end can never be picked before the start.
                // The upper bound is always now.
                DateTime? selectedDate = await _dialogService.DatePickerAsync(new DatePickerDialogConfig()
                {
                    MaximumDate = DateTime.Now,
                    MinimumDate = FechaDesde,
                    SelectedDate = FechaHasta,
                    CancelText = GetLocalizedSharedText("Cancelar"),
                    OkText = GetLocalizedSharedText("Aceptar"),
                    IsCancellable = true
                });
                // Same handling as the start date: cancel keeps the old value, and an exception
                // clears it.
                if (selectedDate.HasValue)
                    FechaHasta = selectedDate;
            }
            catch
            {
                FechaHasta = null;
            }
        }

        private IMvxAsyncCommand _limpiarSeleccionCommand;
        public IMvxAsyncCommand LimpiarSeleccionCommand => _limpiarSeleccionCommand ?? (_limpiarSeleccionCommand = new MvxAsyncCommand(async () => await ExecuteLimpiarSeleccionCommand(), () => CanExecuteLimpiarSeleccionCommand()));
        /// <summary>
        /// Nothing is returned here. The screen stays open with everything unselected, which
        /// disables both commands.
        /// </summary>
        private async Task ExecuteLimpiarSeleccionCommand()
        {
            try
            {
                // Replacing the item means later closes return an empty filter instead of the one
                // that arrived.
                FiltrosLlegada = new PlanesPensionesFiltroItemViewModel();
                MesAnteriorSeleccionado = false;
                MesActualSeleccionado = false;
                FechaDesde = null;
                FechaHasta = null;
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false, "Client Operation");
            }
        }

        /// <summary>
        /// Enabled while at least one month flag or date is set.
        /// </summary>
        private bool CanExecuteLimpiarSeleccionCommand()
        {
            if (MesAnteriorSeleccionado ||
                MesActualSeleccionado ||
                FechaDesde != null ||
                FechaHasta != null)
                return true;
            return false;
        }

        private IMvxAsyncCommand _filtrarCommand;
        public IMvxAsyncCommand FiltrarCommand => _filtrarCommand ?? (_filtrarCommand = new MvxAsyncCommand(async () => await ExecuteFiltrarCommand(), () => CanExecuteFiltrarCommand()));
        /// <summary>
        /// Writes the current choices into FiltrosLlegada, adds one tag per active choice, then
        /// closes with that item. Because of the setter exclusivity, the tags are either one month
        /// or up to two dates.
        /// </summary>
        private async Task ExecuteFiltrarCommand()
        {
            try
            {
                // The tag list is rebuilt on each apply, so tags from earlier runs never pile up.
                // FechaDesde, FechaHasta and the flags on FiltrosLlegada are always written here,
                // so no earlier value is kept.
                FiltrosLlegada.FiltrosAplicados = new ObservableCollection<KeyValueString>();
                FiltrosLlegada.FechaDesde = FechaDesde;
                FiltrosLlegada.FechaHasta = FechaHasta;
                FiltrosLlegada.MesActualSeleccionado = MesActualSeleccionado;
                FiltrosLlegada.MesAnteriorSeleccionado = MesAnteriorSeleccionado;
                if (FechaDesde != null)
                {
                    // The tag key is what PrecargaFiltros matches on, and the value embeds the
                    // formatted date text.
                    FiltrosLlegada.FiltrosAplicados.Add(new KeyValueString
                    {
                        Key = "Desde",
                        Value = $"Desde: {FechaDesdeStr}"
                    });
                }
                if (FechaHasta != null)
                {
                    FiltrosLlegada.FiltrosAplicados.Add(new KeyValueString
                    {
                        Key = "Hasta",
                        Value = $"Hasta: {FechaHastaStr}"
                    });
                }
                if (MesActualSeleccionado)
                {
                    FiltrosLlegada.FiltrosAplicados.Add(new KeyValueString
                    {
                        Key = "MesActual",
                        Value = $"Mes Actual"
                    });
                }
                    if (MesAnteriorSeleccionado)
                {
                    FiltrosLlegada.FiltrosAplicados.Add(new KeyValueString
                    {
                        Key = "MesAnterior",
                        Value = $"Mes Anterior"
                    });
                }
                // Closing only happens after every field and tag has been written. If an exception
                // is handled, the screen stays open.
                await _navigationService.Close(this, FiltrosLlegada);
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false, "Client Operation");
            }
        }

        /// <summary>
        /// Applying requires at least one active choice, so an empty filter can only be returned
        /// through close, cancel or back navigation.
        /// </summary>
        private bool CanExecuteFiltrarCommand()
        {
            if (MesAnteriorSeleccionado ||
                MesActualSeleccionado ||
                FechaDesde != null ||
                FechaHasta != null)
                return true;
            return false;
        }

        /// <summary>
        /// Cancelling returns FiltrosLlegada without applying the on-screen choices.
        /// </summary>
        public override Task<bool> OnCancelRequested()
        {
            return _navigationService.Close(this, FiltrosLlegada);
        }

        /// <summary>
        /// Back navigation behaves like cancel and returns the item as last applied or cleared.
        /// </summary>
        public override Task OnBackNavigation()
        {
            return _navigationService.Close(this, FiltrosLlegada);
        }
        #endregion
    }

    /// <summary>
    /// Carries a plan code, the plan list, an account and an operable flag into a pension plans
    /// screen. Planes can only be set from inside this assembly.
    /// </summary>
    public class PlanesPensionesViewModelArgs : BaseViewModelArgs
    {
        public string CodigoPlan { get; set; }
        public IList<PlanPensionesItemViewModel> Planes { get; internal set; }
        public CuentasPlanPensionesItemViewModel Cuenta { get; set; }
        public bool EsOperable { get; set; }
    }
}
