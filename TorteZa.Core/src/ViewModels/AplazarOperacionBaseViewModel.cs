/*
 * Runs a wizard step where the user picks how many months to defer an operation. Initialize loads
 * the original operation's data and the allowed term lengths from the injected manager, fills the
 * read-only display properties and selects the first term. The increment, decrement and set-index
 * commands all go through SeleccionaPlazo, which keeps the selected index and its label matched to
 * the term list, and the index setter re-evaluates both step commands. Confirm sends the month
 * count at the selected index to the manager, then calls an overridable hook for derived view
 * models.
 */
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross.Commands;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels;
/// <summary>
/// Empty base type for the generic constraint below, so any argument given to this view model must
/// derive from it.
/// </summary>
public class AplazarOperacionBaseViewModelArg
{
}

public class AplazarOperacionBaseViewModel<TViewModelArg> : BaseWizardViewModel<TViewModelArg>
    where TViewModelArg : AplazarOperacionBaseViewModelArg
{
    /// <summary>
    /// Protected so derived view models can use the same manager, for example from
    /// OnExecuteConfirmarCommandCompleted.
    /// </summary>
    protected readonly IAplazarOperacionManager _aplazarOperacionManager;

    /// <summary>
    /// Term options in months, in the order the manager returns them; the selected index points
    /// into this sequence, and it stays null until Initialize succeeds.
    /// </summary>
    private IEnumerable<int> _plazosMeses;
    private string _nombreCuenta;
    private string _numeroCuenta;
    private string _conceptoPrestamo;
    private string _fechaOperacion;
    private AmountViewModel _importePrestamo;
    private string _minimoMesesAplazamiento;
    private string _maximoMesesAplazamiento;
    private string _mesesAplazamientoSeleccionado;
    /// <summary>
    /// Position in _plazosMeses of the chosen term; SeleccionaPlazo also falls back to 0 when asked
    /// for a position outside the list.
    /// </summary>
    private int _indiceMesesAplazamientoSeleccionado;
    /// <summary>
    /// Count of term options, used as the upper bound by the increment command's CanExecute.
    /// </summary>
    private int _numeroMesesAplazamiento;

    private IMvxCommand _incrementarMesesAplazamientoCommand;
    private IMvxCommand _decrementarMesesAplazamientoCommand;
    private IMvxCommand<int> _cambiarIndiceMesesAplazamientoCommand;
    private IMvxAsyncCommand _confirmarCommand;

    public AplazarOperacionBaseViewModel(IAplazarOperacionManager aplazarOperacionManager)
    {
        _aplazarOperacionManager = aplazarOperacionManager;
    }

    public override async Task Initialize()
    {
        // The base initialization finishes before any data is requested.
        await base.Initialize();
        try
        {
            IsBusy = true;

            DatosOperacionOriginalAplazamiento data = await _aplazarOperacionManager.GetDatosOperacionOriginal();
            IEnumerable<int> opcionesPlazos = await _aplazarOperacionManager.GetOpcionesPlazos();

            // An empty term list makes First() throw inside InicializaPropiedades, so that case
            // ends up in the catch below.
            InicializaPropiedades(data, opcionesPlazos);
            // Starts on the first option in the list.
            SeleccionaPlazo(0);
        }
        catch (Exception e)
        {
            await HandleTalvotixError(e, true);
        }
        finally
        {
            // Cleared on both success and failure, so the busy state cannot stay on after a failed
            // load.
            IsBusy = false;
        }
    }
    public String NombreCuenta
    {
        get => _nombreCuenta;
        private set => SetProperty(ref _nombreCuenta, value);
    }

    public String NumeroCuenta
    {
        get => _numeroCuenta;
        private set => SetProperty(ref _numeroCuenta, value);
    }

    public String ConceptoPrestamo
    {
        get => _conceptoPrestamo;
        private set => SetProperty(ref _conceptoPrestamo, value);
    }

    public String FechaOperacion
    {
        get => _fechaOperacion;
        private set => SetProperty(ref _fechaOperacion, value);
    }

    public AmountViewModel ImportePrestamo
    {
        get => _importePrestamo;
        private set => SetProperty(ref _importePrestamo, value);
    }

    public String MinimoMesesAplazamiento
    {
        get => _minimoMesesAplazamiento;
        private set => SetProperty(ref _minimoMesesAplazamiento, value);
    }

    public String MaximoMesesAplazamiento
    {
        get => _maximoMesesAplazamiento;
        set => SetProperty(ref _maximoMesesAplazamiento, value);
    }

    public String MesesAplazamientoSeleccionado
    {
        get => _mesesAplazamientoSeleccionado;
        set => SetProperty(ref _mesesAplazamientoSeleccionado, value);
    }

    public int IndiceMesesAplazamientoSeleccionado
    {
        get => _indiceMesesAplazamientoSeleccionado;
        // Each index change raises CanExecuteChanged on both step commands so bound buttons
        // update; with three options, reaching index 2 disables increment and leaving index 0
        // enables decrement.
        private set
        {
            SetProperty(ref _indiceMesesAplazamientoSeleccionado, value);
            DecrementarMesesAplazamientoCommand.RaiseCanExecuteChanged();
            IncrementarMesesAplazamientoCommand.RaiseCanExecuteChanged();
        }
    }

    public int NumeroMesesAplazamiento
    {
        get => _numeroMesesAplazamiento;
        private set => SetProperty(ref _numeroMesesAplazamiento, value);
    }

    public IMvxCommand IncrementarMesesAplazamientoCommand => _incrementarMesesAplazamientoCommand ??
        (_incrementarMesesAplazamientoCommand = new MvxCommand(() => { ExecuteIncrementarMesesAplazamientoCommand(); }, () => { return CanExecuteIncrementarMesesAplazamientoCommand(); }));

    private void ExecuteIncrementarMesesAplazamientoCommand()
    {
        int newIndice = IndiceMesesAplazamientoSeleccionado + 1;
        SeleccionaPlazo(newIndice);
    }

    private bool CanExecuteIncrementarMesesAplazamientoCommand()
    {
        // With four options, NumeroMesesAplazamiento is 4, so increment is allowed only from
        // indices 0 to 2 and the index never passes 3.
        return IndiceMesesAplazamientoSeleccionado < NumeroMesesAplazamiento - 1;
    }

    public IMvxCommand DecrementarMesesAplazamientoCommand => _decrementarMesesAplazamientoCommand ??
        (_decrementarMesesAplazamientoCommand = new MvxCommand(() => { ExecuteDecrementarMesesAplazamientoCommand(); }, () => { return CanExecuteDecrementarMesesAplazamientoCommand(); }));

    private void ExecuteDecrementarMesesAplazamientoCommand()
    {
        int newIndice = IndiceMesesAplazamientoSeleccionado - 1;
        SeleccionaPlazo(newIndice);
    }

    private bool CanExecuteDecrementarMesesAplazamientoCommand()
    {
        return IndiceMesesAplazamientoSeleccionado > 0;
    }

    public IMvxCommand<int> CambiarIndiceMesesAplazamientoCommand => _cambiarIndiceMesesAplazamientoCommand ??
        (_cambiarIndiceMesesAplazamientoCommand = new MvxCommand<int>((int index) => { ExecuteCambiarIndiceMesesAplazamientoCommand(index); }, (int index) => { return CanExecuteCambiarIndiceMesesAplazamientoCommand(index); }));

    private void ExecuteCambiarIndiceMesesAplazamientoCommand(int index)
    {
        SeleccionaPlazo(index);
    }

    private bool CanExecuteCambiarIndiceMesesAplazamientoCommand(int index)
    {
        // Same range test as SeleccionaPlazo; it relies on Initialize having set _plazosMeses.
        return index >= 0 && index < _plazosMeses.Count();
    }

    public IMvxAsyncCommand ConfirmarCommand => _confirmarCommand ??
        (_confirmarCommand = new MvxAsyncCommand(async () => { await ExecuteConfirmarCommand(); }, () => { return CanExecuteConfirmarCommand(); }));

    private async Task ExecuteConfirmarCommand()
    {
        try
        {
            IsBusy = true;

            // Maps the index back to a month value; for options 6, 12 and 18, index 1 sends 12.
            int plazoMeses = _plazosMeses.ElementAt(IndiceMesesAplazamientoSeleccionado);
            await _aplazarOperacionManager.EstablecerSolicitudPrestamo(plazoMeses);
            // The hook runs only after the request succeeds; an exception from the hook goes to
            // the same handler.
            await OnExecuteConfirmarCommandCompleted();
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

    private bool CanExecuteConfirmarCommand()
    {
        return true;
    }

    /// <summary>
    /// Does nothing by default; override it to add a follow-up step after the request is sent. It
    /// is not called when the request fails.
    /// </summary>
    protected virtual async Task OnExecuteConfirmarCommandCompleted()
    {
    }

    private void InicializaPropiedades(DatosOperacionOriginalAplazamiento data, IEnumerable<int> opcionesPlazos)
    {
        NombreCuenta = data.NombreCuenta;
        NumeroCuenta = data.NumeroCuenta;
        ConceptoPrestamo = data.Concepto;
        // Formats the date as day, abbreviated month and four-digit year, using App.Culture for
        // the month name.
        FechaOperacion = data.FechaOperacion.ToString("dd-MMM-yyyy", App.Culture);
        ImportePrestamo = new AmountViewModel(data.Importe, data.Moneda);
        _plazosMeses = opcionesPlazos;
        // The labels come from the first and last elements as returned, not from a computed
        // minimum or maximum.
        MinimoMesesAplazamiento = $"{_plazosMeses.First()} meses";
        MaximoMesesAplazamiento = $"{_plazosMeses.Last()} meses";
        NumeroMesesAplazamiento = _plazosMeses.Count();
    }

    /// <summary>
    /// Out-of-range input resets the index to 0 and clears the label. For example, with three
    /// options, index 3 yields index 0 and a null label.
    /// </summary>
    private void SeleccionaPlazo(int index)
    {
        // Count() enumerates the sequence again on each call.
        bool isInRange = index >= 0 && index < _plazosMeses.Count();
        if (isInRange)
        {
            IndiceMesesAplazamientoSeleccionado = index;
            MesesAplazamientoSeleccionado = $"{_plazosMeses.ElementAt(index)} meses";
        }
        else
        {
            IndiceMesesAplazamientoSeleccionado = 0;
            MesesAplazamientoSeleccionado = null;
        }
    }
}
