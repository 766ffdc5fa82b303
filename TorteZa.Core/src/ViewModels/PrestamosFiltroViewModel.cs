/*
 * Drives a loan filter screen in a wizard that lets the user pick either the current month, the
 * previous month or a from/to date range, then hands the result back to whoever opened it. On
 * start it copies an incoming filter object into the screen's state. The property setters keep the
 * month options and the date range mutually exclusive, and they refresh whether the apply and
 * clear commands are enabled. Applying writes the selection into the held filter, rebuilds its
 * list of applied-filter entries and closes the screen with it. Closing, cancelling or going back
 * returns the held filter without writing the current selection into it.
 */
using System.Collections.ObjectModel;
using TorteZa.Core.Models;
using TorteZa.Core.ViewModels.Prestamos.Parcial;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels;

public class PrestamosFiltroViewModel
    : BaseWizardViewModel<PrestamosFiltroViewModelArgs, PrestamosFiltroItemViewModel>
{
    /// <summary>
    /// The filter returned on every close path; it starts as the incoming filter or a new one, and
    /// only the clear command swaps it for a fresh instance.
    /// </summary>
    private PrestamosFiltroItemViewModel FiltrosLlegada;

    /// <summary>
    /// Always true for this screen.
    /// </summary>
    public override bool OcultarToolbarInferior
    {
        get
        {
            return true;
        }
    }


    public PrestamosFiltroViewModel()
    {
    }


    /// <summary>
    /// Keeps IsBusy set across the delay and the preload, and clears it in finally even when an
    /// error is handled.
    /// </summary>
    public override async Task Initialize()
    {
        await base.Initialize();

        try
        {
            IsBusy = true;

            await Task.Delay(500);//esperamos para que la transición vaya suave

            Title = GetLocalizedText("Title");



            PrecargaFiltros();
        }
        catch (Exception excep)
        {
            await HandleTalvotixError(excep, true);
        }
        finally
        {
            IsBusy = false;
        }
    }

    /// <summary>
    /// Rebuilds the selection only from the keys in FiltrosAplicados; the dates and month flags on
    /// the incoming filter are ignored when that list is null or empty.
    /// </summary>
    private void PrecargaFiltros()
    {

        // When no filter arrives, an empty one is used so later writes and closes never see null.
        FiltrosLlegada = InputParameter?.Filtro ?? new PrestamosFiltroItemViewModel();
        if (FiltrosLlegada != null && FiltrosLlegada.FiltrosAplicados != null && FiltrosLlegada.FiltrosAplicados.Count > 0)
        {
            foreach (var item in FiltrosLlegada.FiltrosAplicados)
            {
                if (item.Key == "Desde")
                {
                    // Keys are replayed in list order; because each setter clears the opposite
                    // kind of option, a later month key would wipe dates set by an earlier key.
                    FechaDesde = FiltrosLlegada.FechaDesde;
                }
                else if (item.Key == "Hasta")
                {
                    FechaHasta = FiltrosLlegada.FechaHasta;
                }
                else if (item.Key == "MesAnterior")
                {
                    MesAnteriorSeleccionado = true;

                }
                else
                {
                    // Any key other than Desde, Hasta or MesAnterior, including MesActual, turns
                    // on the current month.
                    MesActualSeleccionado = true;
                }
            }

        }

    }
    /// <summary>
    /// Comando para el botón.
    /// </summary>
    private IMvxCommand _CloseCommand;

    public IMvxCommand CloseCommand
    {
        get
        {
            return _CloseCommand ?? (_CloseCommand = new MvxCommand(CloseExecute));
        }
    }

    /// <summary>
    /// Closes with FiltrosLlegada as the result, so unapplied edits are not returned.
    /// </summary>
    private async void CloseExecute()
    {
        try
        {
            await _navigationService.Close(this, FiltrosLlegada);
        }
        catch (Exception excep)
        {
            await HandleTalvotixError(excep, false);
        }
    }
    private bool _mesAnteriorSeleccionado;

    /// <summary>
    /// Turning this on turns the current month off and clears both dates; turning it off changes
    /// nothing else.
    /// </summary>
    public bool MesAnteriorSeleccionado
    {
        get { return _mesAnteriorSeleccionado; }
        set
        {
            SetProperty(ref _mesAnteriorSeleccionado, value);
            // Only a true value clears the other options, so setting the other flag to false here
            // does not cascade back into this setter.
            if (value)
            {
                MesActualSeleccionado = false;
                FechaDesde = null;
                FechaHasta = null;

            }
            // Reading these command properties creates the commands on first use, so the enabled
            // state stays in sync even before the view binds them.
            FiltrarCommand.RaiseCanExecuteChanged();
            LimpiarSeleccionCommand.RaiseCanExecuteChanged();
        }
    }


    private IMvxCommand _seleccionarMesAnteriorCommand;
    public IMvxCommand SeleccionarMesAnteriorCommand
    {
        get
        {
            return _seleccionarMesAnteriorCommand ?? (_seleccionarMesAnteriorCommand = new MvxCommand(ExecuteSeleccionarMesAnteriorCommand));
        }
    }

    private void ExecuteSeleccionarMesAnteriorCommand()
    {
        MesAnteriorSeleccionado = true;

    }



    private bool _MesActualSeleccionado;

    public bool MesActualSeleccionado
    {
        get { return _MesActualSeleccionado; }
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
    public IMvxCommand SeleccionarMesActualCommand
    {
        get
        {
            return _seleccionarMesActualCommand ?? (_seleccionarMesActualCommand = new MvxCommand(ExecuteSeleccionarMesActualCommand));
        }
    }

    private void ExecuteSeleccionarMesActualCommand()
    {

        MesActualSeleccionado = true;
    }


    private DateTime? _FechaDesde;

    /// <summary>
    /// Setting a date clears both month flags, while clearing a date leaves them alone.
    /// </summary>
    public DateTime? FechaDesde
    {
        get { return _FechaDesde; }
        set
        {
            SetProperty(ref _FechaDesde, value);
            // The display text uses two-digit day and month and a four-digit year, and becomes
            // null when the date is cleared.
            FechaDesdeStr = value?.ToString("dd/MM/yyyy");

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
        get { return _FechaDesdeStr; }
        set { SetProperty(ref _FechaDesdeStr, value); }
    }
    private IMvxAsyncCommand _seleccionarFechaDesdeCommand;
    public IMvxAsyncCommand SeleccionarFechaDesdeCommand
    {
        get
        {
            // Passing false for allowConcurrentExecutions stops a second tap from opening another
            // picker while one is open.
            return _seleccionarFechaDesdeCommand ?? (_seleccionarFechaDesdeCommand = new MvxAsyncCommand(async () => await ExecuteSeleccionarFechaDesdeCommand(), null, false));
        }
    }

    private async Task ExecuteSeleccionarFechaDesdeCommand()
    {
        try
        {
            // The upper bound is the chosen end date, or the current time when there is none, so
            // the start date cannot be after the end date.
            DateTime? picker = await _dialogService.DatePickerAsync(new TorteZa.Core.Services.DatePickerDialogConfig()
            {
                MaximumDate = FechaHasta != null ? FechaHasta : DateTime.Now,
                SelectedDate = FechaDesde,
                CancelText = GetLocalizedSharedText("Cancelar"),
                OkText = GetLocalizedSharedText("Aceptar"),
                IsCancellable = true
            });

            // A null result from the picker is treated as cancel and keeps the previous date.
            if (picker != null)
                FechaDesde = picker;
        }
        catch
        {
            // Any picker failure leaves the start date empty rather than stale.
            FechaDesde = null;

        }
    }

    private DateTime? _FechaHasta;

    public DateTime? FechaHasta
    {
        get { return _FechaHasta; }
        set
        {
            SetProperty(ref _FechaHasta, value);
            FechaHastaStr = value?.ToString("dd/MM/yyyy");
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
        get { return _FechaHastaStr; }
        set { SetProperty(ref _FechaHastaStr, value); }
    }
    private IMvxAsyncCommand _seleccionarFechaHastaCommand;
    public IMvxAsyncCommand SeleccionarFechaHastaCommand
    {
        get
        {
            return _seleccionarFechaHastaCommand ?? (_seleccionarFechaHastaCommand = new MvxAsyncCommand(async () => await ExecuteSeleccionarFechaHastaCommand(), null, false));
        }
    }

    private async Task ExecuteSeleccionarFechaHastaCommand()
    {
        try
        {
            // The end date is bounded below by the start date and above by the current time.
            DateTime? picker = await _dialogService.DatePickerAsync(new TorteZa.Core.Services.DatePickerDialogConfig()
            {
                MaximumDate = DateTime.Now,
                MinimumDate = FechaDesde,
                SelectedDate = FechaHasta,
                CancelText = GetLocalizedSharedText("Cancelar"),
                OkText = GetLocalizedSharedText("Aceptar"),
                IsCancellable = true
            });

            if (picker != null)
                FechaHasta = picker;
        }
        catch
        {
            FechaHasta = null;

        }
    }

    private IMvxAsyncCommand _limpiarSeleccionCommand;
    public IMvxAsyncCommand LimpiarSeleccionCommand
    {
        get
        {
            return _limpiarSeleccionCommand ?? (_limpiarSeleccionCommand = new MvxAsyncCommand(async () => await ExecuteLimpiarSeleccionCommand(), () => CanExecuteLimpiarSeleccionCommand(), false));
        }
    }

    /// <summary>
    /// Resets the screen and the result but stays open, so a later close returns an empty filter.
    /// </summary>
    private async Task ExecuteLimpiarSeleccionCommand()
    {
        try
        {
            // A new instance is assigned instead of resetting fields on the existing filter
            // object.
            FiltrosLlegada = new PrestamosFiltroItemViewModel();

            MesAnteriorSeleccionado = false;
            MesActualSeleccionado = false;
            FechaDesde = null;
            FechaHasta = null;



        }
        catch (Exception excep)
        {
            await HandleTalvotixError(excep, false);
        }
    }

    /// <summary>
    /// Enabled only when a month flag or a date is set; a fresh screen with no filter starts with
    /// this disabled.
    /// </summary>
    private bool CanExecuteLimpiarSeleccionCommand()
    {
        return MesAnteriorSeleccionado || MesActualSeleccionado || FechaDesde != null || FechaHasta != null;
    }

    private IMvxAsyncCommand _filtrarCommand;
    public IMvxAsyncCommand FiltrarCommand
    {
        get
        {
            return _filtrarCommand ?? (_filtrarCommand = new MvxAsyncCommand(async () => await ExecuteFiltrarCommand(), () => CanExecuteFiltrarCommand(), false));
        }
    }

    /// <summary>
    /// Writes the current selection into FiltrosLlegada and closes with it; on error the screen
    /// stays open and IsBusy is cleared in finally.
    /// </summary>
    private async Task ExecuteFiltrarCommand()
    {
        try
        {
            IsBusy = true;
            // The list is replaced, not appended to, so entries from an earlier apply never
            // survive; for example, a from and a to date give exactly two entries, keyed Desde and
            // Hasta.
            FiltrosLlegada.FiltrosAplicados = new ObservableCollection<KeyValueString>();
            FiltrosLlegada.FechaDesde = FechaDesde;
            FiltrosLlegada.FechaHasta = FechaHasta;
            FiltrosLlegada.MesActualSeleccionado = MesActualSeleccionado;
            FiltrosLlegada.MesAnteriorSeleccionado = MesAnteriorSeleccionado;
            if (FechaDesde != null)
            {
                // The entry keys are the ones PrecargaFiltros looks for when the screen is opened
                // again with this filter.
                FiltrosLlegada.FiltrosAplicados.Add(new KeyValueString() { Key = "Desde", Value = $"Desde: {FechaDesdeStr}" });
            }
            if (FechaHasta != null)
            {
                FiltrosLlegada.FiltrosAplicados.Add(new KeyValueString() { Key = "Hasta", Value = $"Hasta: {FechaHastaStr}" });
            }

            if (MesActualSeleccionado)
            {
                FiltrosLlegada.FiltrosAplicados.Add(new KeyValueString() { Key = "MesActual", Value = "Mes Actual" });
            }

            if (MesAnteriorSeleccionado)
            {
                FiltrosLlegada.FiltrosAplicados.Add(new KeyValueString() { Key = "MesAnterior", Value = "Mes Anterior" });
            }
            await _navigationService.Close(this,FiltrosLlegada);
        }
        catch (Exception excep)
        {
            await HandleTalvotixError(excep, false);
        }
        finally
        {
            IsBusy = false;
        }
    }

    /// <summary>
    /// Same condition as the clear command, so applying an empty selection is never offered.
    /// </summary>
    private bool CanExecuteFiltrarCommand()
    {
        return MesAnteriorSeleccionado || MesActualSeleccionado || FechaDesde != null || FechaHasta != null;
    }


    /// <summary>
    /// Instead of stepping back, the screen closes and returns FiltrosLlegada, and the result of
    /// that close is returned as the answer to the cancel request.
    /// </summary>
    public override async Task<bool> OnCancelRequested()
    {
        //Esto se hace para que no vaya nunca hacia atrás en la navegación tanto física como visual.
        return await _navigationService.Close(this, FiltrosLlegada);
    }
    /// <summary>
    /// Back navigation closes the same way as cancel, returning the held filter.
    /// </summary>
    public override async Task OnBackNavigation()
    {

        await _navigationService.Close(this, FiltrosLlegada);
    }

}

/// <summary>
/// Navigation arguments carrying a single Numero string; the filter view model above does not use
/// them.
/// </summary>
public class PrestamosViewModelArgs : BaseViewModelArgs
{
    public string Numero { get; set; }

}
