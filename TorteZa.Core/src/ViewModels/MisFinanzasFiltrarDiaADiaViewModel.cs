/*
 * Backs the filter screen of the day-to-day finance feed. Initialize reads the filter currently
 * applied from the feed manager and replays it into the bindable properties. The user then edits a
 * search text, a period or a custom date range, amount bounds, a charge-or-credit choice and a
 * list of categories. The setters keep the four period flags and the two custom dates mutually
 * exclusive, and every editing setter re-evaluates whether the clear and filter commands can run.
 * FiltrarCommand builds a new FiltroFeedFinanzas from the properties, saves it and closes with
 * true only when it differs from the filter the screen opened with; in every other case the screen
 * closes with false.
 */
using TorteZa.Core.Helpers;
using TorteZa.Core.Managers;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using TorteZa.Core.Services.AdobeAnalyticsService;

namespace TorteZa.Core.ViewModels;

/// <summary>
/// The BoolViewModelResult handed back to the caller is true only when a changed filter was saved
/// through the feed manager, and false when nothing was saved.
/// </summary>
public class MisFinanzasFiltrarDiaADiaViewModel : BaseReturnableWizardViewModel<MisFinanzasFiltrarDiaADiaViewModelArgs, BoolViewModelResult>
{
    private readonly IPFMFinanzasManager _finanzasManager;
    private readonly IPFMFeedManager _feedManager;
    /// <summary>
    /// Snapshot of the filter that was applied when the screen opened. RequiereRefrescoMovimientos
    /// compares against it, and ExecuteFiltrarCommand copies ExcluidoDePresupuestoSeleccionado from
    /// it. It stays null until Initialize assigns it.
    /// </summary>
    private FiltroFeedFinanzas filtrosIniciales;
    protected override bool IsNonReturnableCheckpoint => false;
    public override bool UsarAspaParaCancelar => true;

    private string _filtroTexto = string.Empty;
    private bool _ultimos90DiasSeleccionado;
    private IMvxCommand _seleccionarUltimos90DiasCommand;
    private bool _mesAnteriorSeleccionado;
    private IMvxCommand _seleccionarMesAnteriorCommand;
    private bool _añoActualSeleccionado;
    private IMvxCommand _seleccionarAñoActualCommand;
    private DateTime? _FechaDesde;
    private IMvxAsyncCommand _seleccionarFechaDesdeCommand;
    private DateTime? _FechaHasta;
    private IMvxAsyncCommand _seleccionarFechaHastaCommand;
    private bool _mesActualSeleccionado;
    private IMvxCommand _seleccionarMesActualCommand;
    private string _importeDesde = string.Empty;
    private string _importeHasta = string.Empty;
    private bool _cargoSeleccionado;
    private bool _abonoSeleccionado;
    /// <summary>
    /// Starts as an empty list, and every assignment in this class supplies a list, so the Any and
    /// ToList calls on it have something to work on.
    /// </summary>
    private IEnumerable<PfmCategoriaItemViewModel> _categoriasSeleccionadas = new List<PfmCategoriaItemViewModel>();
    private IMvxAsyncCommand _añadirNuevaCatgoriaCommand;
    private IMvxCommand<PfmCategoriaItemViewModel> _borrarCategoriaFiltradoKeyCommand;
    private IMvxAsyncCommand _limpiarSeleccionCommand;
    private IMvxAsyncCommand _filtrarCommand;

    public MisFinanzasFiltrarDiaADiaViewModel()
    {
        _finanzasManager = Mvx.IoCProvider.Resolve<IPFMFinanzasManager>();
        _feedManager = Mvx.IoCProvider.Resolve<IPFMFeedManager>();
    }

    public override void Prepare(MisFinanzasFiltrarDiaADiaViewModelArgs parameter)
    {
        base.Prepare(parameter);
    }

    public override async Task Initialize()
    {
        await base.Initialize();
        try
        {
            // The finally block resets IsBusy even when loading the stored filter throws.
            IsBusy = true;

            Title = GetLocalizedText("Title");
            // Must run before PrecargarFiltrosIniciales, which reads every field of
            // filtrosIniciales.
            filtrosIniciales = _feedManager.GetFiltroAplicado();
            PrecargarFiltrosIniciales();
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

    private void PrecargarFiltrosIniciales()
    {
        FiltroTexto = filtrosIniciales.TextoBusqueda;

        // Only the first period flag that is set gets replayed. Each flag goes through its toggle
        // command, which clears both dates and flips the flag from its default false to true.
        if (filtrosIniciales.MesActualSeleccionado)
        {
            SeleccionarMesActualCommand.Execute();
        }
        else if (filtrosIniciales.MesAnteriorSeleccionado)
        {
            SeleccionarMesAnteriorCommand.Execute();
        }
        else if (filtrosIniciales.Ultimos90DiasSeleccionado)
        {
            SeleccionarUltimos90DiasCommand.Execute();
        }
        else if (filtrosIniciales.AñoActualSeleccionado)
        {
            SeleccionarAñoActualCommand.Execute();
        }
        else
        {
            // Custom dates are restored only when no period flag was stored, because a non-null
            // date would switch all period flags off again.
            FechaDesde = filtrosIniciales.FechaDesde;
            FechaHasta = filtrosIniciales.FechaHasta;
        }

        ImporteDesde = filtrosIniciales.ImporteDesde;
        ImporteHasta = filtrosIniciales.ImporteHasta;
        CargoSeleccionado = filtrosIniciales.CargoSeleccionado;
        AbonoSeleccionado = filtrosIniciales.AbonoSeleccionado;
        // A null stored list becomes an empty one, so the later .ToList() and .Any() calls on
        // CategoriasSeleccionadas are safe.
        CategoriasSeleccionadas = filtrosIniciales.CategoriasFiltrado ?? new List<PfmCategoriaItemViewModel>();
    }

    /// <summary>
    /// The setter is private, so inside this class only PrecargarFiltrosIniciales, the clear
    /// command and CrearFiltroFechas write the text.
    /// </summary>
    public string FiltroTexto
    {
        get => _filtroTexto;
        private set
        {
            SetProperty(ref _filtroTexto, value);
            LimpiarSeleccionCommand.RaiseCanExecuteChanged();
            FiltrarCommand.RaiseCanExecuteChanged();
        }
    }

    public bool Ultimos90DiasSeleccionado
    {
        get => _ultimos90DiasSeleccionado;
        set
        {
            SetProperty(ref _ultimos90DiasSeleccionado, value);

            // Choosing this period switches the other three off. Setting them to false does not
            // cascade back, because each period setter reacts only to true.
            if (value == true)
            {
                AñoActualSeleccionado = MesAnteriorSeleccionado = false;
                MesActualSeleccionado = false;
            }

            LimpiarSeleccionCommand.RaiseCanExecuteChanged();
            FiltrarCommand.RaiseCanExecuteChanged();
        }
    }
    public IMvxCommand SeleccionarUltimos90DiasCommand => _seleccionarUltimos90DiasCommand ??= new MvxCommand(() =>
    {
        ExecuteSeleccionarUltimos90DiasCommand();
    });
    private void ExecuteSeleccionarUltimos90DiasCommand()
    {
        FechaDesde = null;
        FechaHasta = null;
        // This is a toggle, so running the command twice deselects the period. The dates are
        // cleared so that only the period defines the range.
        Ultimos90DiasSeleccionado = !Ultimos90DiasSeleccionado;
    }

    public bool MesAnteriorSeleccionado
    {
        get => _mesAnteriorSeleccionado;
        set
        {
            SetProperty(ref _mesAnteriorSeleccionado, value);

            // Same exclusivity rule as Ultimos90DiasSeleccionado: turning previous month on turns
            // the other three periods off.
            if (value == true)
            {
                Ultimos90DiasSeleccionado = AñoActualSeleccionado = false;
                MesActualSeleccionado = false;
            }

            LimpiarSeleccionCommand.RaiseCanExecuteChanged();
            FiltrarCommand.RaiseCanExecuteChanged();
        }
    }
    public IMvxCommand SeleccionarMesAnteriorCommand => _seleccionarMesAnteriorCommand ??= new MvxCommand(() =>
    {
        ExecuteSeleccionarMesAnteriorCommand();
    });
    private void ExecuteSeleccionarMesAnteriorCommand()
    {
        FechaDesde = null;
        FechaHasta = null;
        // Toggles previous month on or off after the custom dates are cleared.
        MesAnteriorSeleccionado = !MesAnteriorSeleccionado;
    }

    public bool AñoActualSeleccionado
    {
        get => _añoActualSeleccionado;
        set
        {
            SetProperty(ref _añoActualSeleccionado, value);

            // Turning the current year on turns the other three periods off.
            if (value == true)
            {
                Ultimos90DiasSeleccionado = MesAnteriorSeleccionado = false;
                MesActualSeleccionado = false;
            }

            LimpiarSeleccionCommand.RaiseCanExecuteChanged();
            FiltrarCommand.RaiseCanExecuteChanged();
        }
    }
    public IMvxCommand SeleccionarAñoActualCommand => _seleccionarAñoActualCommand ??= new MvxCommand(() =>
    {
        ExecuteSeleccionarAñoActualCommand();
    });
    private void ExecuteSeleccionarAñoActualCommand()
    {
        FechaDesde = null;
        FechaHasta = null;
        // Toggles the current year on or off after the custom dates are cleared.
        AñoActualSeleccionado = !AñoActualSeleccionado;
    }

    public DateTime? FechaDesde
    {
        get => _FechaDesde;
        set
        {
            SetProperty(ref _FechaDesde, value);
            RaisePropertyChanged(nameof(FechaDesdeStr));
            // A concrete date takes over from any period. A null date leaves the period flags
            // untouched, which is what lets the period commands clear the dates without undoing
            // their own selection.
            if (value != null)
            {
                Ultimos90DiasSeleccionado = false;
                AñoActualSeleccionado = false;
                MesAnteriorSeleccionado = false;
                MesActualSeleccionado = false;
            }

            LimpiarSeleccionCommand.RaiseCanExecuteChanged();
            FiltrarCommand.RaiseCanExecuteChanged();
        }
    }

    /// <summary>
    /// Yields null when no start date is set, so the view gets no text for it.
    /// </summary>
    public string FechaDesdeStr => FechaDesde?.ToddMMMyyyySlashFormat();
    public IMvxAsyncCommand SeleccionarFechaDesdeCommand => _seleccionarFechaDesdeCommand ??= new MvxAsyncCommand(async () => await ExecuteSeleccionarFechaDesdeCommand());
    private async Task ExecuteSeleccionarFechaDesdeCommand()
    {
        try
        {
            // The picker's upper limit is FechaHasta when it is set and today otherwise, so the
            // start date cannot be picked later than the chosen end.
            DateTime? newDate = await _dialogService.DatePickerAsync(new DatePickerDialogConfig
            {
                MaximumDate = FechaHasta == null ? DateTime.Now : FechaHasta,
                SelectedDate = FechaDesde,
                CancelText = GetLocalizedSharedText("Cancelar"),
                OkText = GetLocalizedSharedText("Aceptar"),
                IsCancellable = true
            });

            // A null result from the picker leaves the previous start date in place.
            if (newDate != null)
            {
                FechaDesde = newDate;
            }
        }
        catch
        {
            // Any failure while showing the dialog clears the start date.
            FechaDesde = null;
        }
    }
    public DateTime? FechaHasta
    {
        get => _FechaHasta;
        set
        {
            SetProperty(ref _FechaHasta, value);
            // The formatted end-date text is derived from FechaHasta, so it is notified alongside
            // it.
            RaisePropertyChanged(nameof(FechaHastaStr));
            if (value != null)
            {
                Ultimos90DiasSeleccionado = false;
                AñoActualSeleccionado = false;
                MesAnteriorSeleccionado = false;
                MesActualSeleccionado = false;
            }

            LimpiarSeleccionCommand.RaiseCanExecuteChanged();
            FiltrarCommand.RaiseCanExecuteChanged();
        }
    }

    public string FechaHastaStr => FechaHasta?.ToddMMMyyyySlashFormat();
    public IMvxAsyncCommand SeleccionarFechaHastaCommand => _seleccionarFechaHastaCommand ??= new MvxAsyncCommand(async () => await ExecuteSeleccionarFechaHastaCommand());
    private async Task ExecuteSeleccionarFechaHastaCommand()
    {
        try
        {
            // MinimumDate is FechaDesde, so when a start date is set the end cannot be picked
            // before it. The end date can never be later than today.
            DateTime? newDate = await _dialogService.DatePickerAsync(new DatePickerDialogConfig
            {
                MaximumDate = DateTime.Now,
                MinimumDate = FechaDesde,
                SelectedDate = FechaHasta,
                CancelText = GetLocalizedSharedText("Cancelar"),
                OkText = GetLocalizedSharedText("Aceptar"),
                IsCancellable = true
            });

            // A null result leaves the end date as it was.
            if (newDate != null)
            {
                FechaHasta = newDate;
            }
        }
        catch
        {
            // Any failure while showing the dialog clears the end date.
            FechaHasta = null;
        }
    }

    public bool MesActualSeleccionado
    {
        get => _mesActualSeleccionado;
        set
        {
            SetProperty(ref _mesActualSeleccionado, value);

            // Turning the current month on turns the other three periods off.
            if (value == true)
            {
                Ultimos90DiasSeleccionado = AñoActualSeleccionado = false;
                MesAnteriorSeleccionado = false;
            }

            LimpiarSeleccionCommand.RaiseCanExecuteChanged();
            FiltrarCommand.RaiseCanExecuteChanged();
        }
    }
    public IMvxCommand SeleccionarMesActualCommand => _seleccionarMesActualCommand ??= new MvxCommand(() =>
    {
        ExecuteSeleccionarMesActualCommand();
    });
    private void ExecuteSeleccionarMesActualCommand()
    {
        FechaDesde = null;
        FechaHasta = null;
        // Toggles the current month on or off after both custom dates are cleared.
        MesActualSeleccionado = !MesActualSeleccionado;
    }
    public string ImporteDesde
    {
        get => _importeDesde;
        set
        {
            // Like the other editing setters, this one re-evaluates both commands, because an
            // amount change can enable clearing and can make the filter invalid.
            SetProperty(ref _importeDesde, value);

            LimpiarSeleccionCommand.RaiseCanExecuteChanged();
            FiltrarCommand.RaiseCanExecuteChanged();
        }
    }
    public string ImporteHasta
    {
        get => _importeHasta;
        set
        {
            SetProperty(ref _importeHasta, value);

            LimpiarSeleccionCommand.RaiseCanExecuteChanged();
            FiltrarCommand.RaiseCanExecuteChanged();
        }
    }
    public bool CargoSeleccionado
    {
        get => _cargoSeleccionado;
        private set
        {
            // Charge and credit are exclusive: turning one on turns the other off. Both may be off
            // at the same time.
            SetProperty(ref _cargoSeleccionado, value);

            if (CargoSeleccionado)
            {
                AbonoSeleccionado = false;
            }

            LimpiarSeleccionCommand.RaiseCanExecuteChanged();
            FiltrarCommand.RaiseCanExecuteChanged();
        }
    }

    public bool AbonoSeleccionado
    {
        get => _abonoSeleccionado;
        private set
        {
            SetProperty(ref _abonoSeleccionado, value);

            if (AbonoSeleccionado)
            {
                CargoSeleccionado = false;
            }

            LimpiarSeleccionCommand.RaiseCanExecuteChanged();
            FiltrarCommand.RaiseCanExecuteChanged();
        }
    }

    public IEnumerable<PfmCategoriaItemViewModel> CategoriasSeleccionadas
    {
        get => _categoriasSeleccionadas;
        private set
        {
            // This setter does not refresh the command states, so the add, remove and clear paths
            // raise CanExecuteChanged themselves.
            SetProperty(ref _categoriasSeleccionadas, value);
        }
    }
    public IMvxAsyncCommand AñadirNuevaCategoriaCommand => _añadirNuevaCatgoriaCommand ??= new MvxAsyncCommand(async () => await ExecuteAñadirNuevaCategoriaCommand(), CanExecuteAñadirNuevaCategoriaCommand);
    private async Task ExecuteAñadirNuevaCategoriaCommand()
    {
        try
        {
            // Passes the current selection as OmitirCategoriasRepetidas to the category picker
            // screen, which returns the chosen category.
            var args = new MisFinanzasFiltrarDiaADiaCategoriasViewModelArgs
            {
                OmitirCategoriasRepetidas = CategoriasSeleccionadas.ToList()
            };
            var categoriaSeleccionada = await _navigationService.Navigate<MisFinanzasFiltrarDiaADiaCategoriasViewModel, MisFinanzasFiltrarDiaADiaCategoriasViewModelArgs, PfmCategoriaItemViewModel>(args);
            // A null result means no category was picked, and the list stays as it is.
            if (categoriaSeleccionada != null)
            {
                // A new list replaces the old one, so SetProperty sees a different reference and
                // raises the change.
                List<PfmCategoriaItemViewModel> aux = CategoriasSeleccionadas.ToList();
                aux.Add(categoriaSeleccionada);
                CategoriasSeleccionadas = aux;
            }

            LimpiarSeleccionCommand.RaiseCanExecuteChanged();
            FiltrarCommand.RaiseCanExecuteChanged();
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false);
        }
    }

    private bool CanExecuteAñadirNuevaCategoriaCommand()
    {
        return true;
    }
    public IMvxCommand<PfmCategoriaItemViewModel> BorrarCategoriaFiltradoKeyCommand => _borrarCategoriaFiltradoKeyCommand ??= new MvxCommand<PfmCategoriaItemViewModel>(categoria => ExecuteBorrarCategoriaFiltradoKeyCommand(categoria), categoria => CanExecuteBorrarCategoriaFiltradoKeyCommand(categoria));
    private void ExecuteBorrarCategoriaFiltradoKeyCommand(PfmCategoriaItemViewModel categoria)
    {
        // The category is looked up by Id rather than by reference, and the instance actually held
        // in the list is removed. If no item has that Id, Remove is given null and removes
        // nothing.
        PfmCategoriaItemViewModel categoriaBorrada = CategoriasSeleccionadas.FirstOrDefault(x => x.Id == categoria.Id);

        List<PfmCategoriaItemViewModel> aux = CategoriasSeleccionadas.ToList();
        aux.Remove(categoriaBorrada);
        // Assigning a new list object is what lets bound views notice that the list changed.
        CategoriasSeleccionadas = aux;

        LimpiarSeleccionCommand.RaiseCanExecuteChanged();
        FiltrarCommand.RaiseCanExecuteChanged();
    }
    private bool CanExecuteBorrarCategoriaFiltradoKeyCommand(PfmCategoriaItemViewModel categoria)
    {
        // The command is disabled for a null item, which keeps categoria.Id from being read on
        // null.
        return categoria != null;
    }

    public IMvxAsyncCommand LimpiarSeleccionCommand => _limpiarSeleccionCommand ??= new MvxAsyncCommand(async () => await ExecuteLimpiarSeleccionCommand(), CanExecuteLimpiarSeleccionCommand);
    private async Task ExecuteLimpiarSeleccionCommand()
    {
        try
        {
            // Each setter below re-raises CanExecuteChanged, so once everything is reset the clear
            // command disables itself.
            FiltroTexto = string.Empty;
            MesActualSeleccionado = false;
            Ultimos90DiasSeleccionado = false;
            MesAnteriorSeleccionado = false;
            AñoActualSeleccionado = false;
            FechaDesde = null;
            FechaHasta = null;
            // Amounts are reset to null rather than empty. Every check on them uses IsNullOrEmpty,
            // so the two are treated the same.
            ImporteDesde = null;
            ImporteHasta = null;
            CargoSeleccionado = false;
            AbonoSeleccionado = false;
            CategoriasSeleccionadas = new List<PfmCategoriaItemViewModel>();
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false);
        }
    }
    /// <summary>
    /// The clear command is enabled as soon as any one field differs from its reset value. For
    /// example, a single selected category is enough.
    /// </summary>
    private bool CanExecuteLimpiarSeleccionCommand()
    {
        // Any() relies on CategoriasSeleccionadas never being null.
        return !(string.IsNullOrEmpty(FiltroTexto) &&
        !MesActualSeleccionado &&
        !Ultimos90DiasSeleccionado &&
        !MesAnteriorSeleccionado &&
        !AñoActualSeleccionado &&
        FechaDesde == null &&
        FechaHasta == null &&
        string.IsNullOrEmpty(ImporteDesde) &&
        string.IsNullOrEmpty(ImporteHasta) &&
        !CargoSeleccionado &&
        !AbonoSeleccionado &&
        !CategoriasSeleccionadas.Any());
    }

    public IMvxAsyncCommand FiltrarCommand => _filtrarCommand ??= new MvxAsyncCommand(async () => await ExecuteFiltrarCommand(), CanExecuteFiltrarCommand);
    private async Task ExecuteFiltrarCommand()
    {
        try
        {
            // Builds the candidate filter from the current properties. This also writes the
            // trimmed search text back to FiltroTexto.
            FiltroFeedFinanzas filtroFinal = CrearFiltroFechas();

            if (RequiereRefrescoMovimientos(filtroFinal))
            {
                // This screen never edits ExcluidoDePresupuestoSeleccionado, so the value is
                // carried over from the starting filter and is kept when the new filter is saved.
                filtroFinal.ExcluidoDePresupuestoSeleccionado = filtrosIniciales.ExcluidoDePresupuestoSeleccionado;
                _feedManager.GuardarFiltro(filtroFinal);
                await _navigationService.Close(this, new BoolViewModelResult(true));
                return;
            }

            // An unchanged filter closes the screen with false and saves nothing.
            await _navigationService.Close(this, new BoolViewModelResult(false));
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false);
        }
    }
    private bool CanExecuteFiltrarCommand()
    {
        // Starts as true and can only turn false. For example, ImporteDesde "50" with ImporteHasta
        // "20" fails the ordering check below, while empty amounts skip the amount checks
        // entirely.
        bool resultado = true;
        // The localization service is resolved again each time CanExecute is evaluated.
        ILocalizationService localizationService = Mvx.IoCProvider.Resolve<ILocalizationService>();

        if (!string.IsNullOrEmpty(ImporteDesde))
        {
            resultado = resultado && localizationService.ValidarImporte(ImporteDesde);
        }
        if (!string.IsNullOrEmpty(ImporteHasta))
        {
            resultado = resultado && localizationService.ValidarImporte(ImporteHasta);
        }
        if (!string.IsNullOrEmpty(ImporteDesde) && !string.IsNullOrEmpty(ImporteHasta))
        {
            // Equal bounds pass this check; only a lower bound strictly greater than the upper
            // bound disables filtering.
            if (ImporteDesde.ToDouble() > ImporteHasta.ToDouble())
            {
                resultado = false;
            }
        }
        if (FechaDesde != null && FechaHasta != null)
        {
            // An end date earlier than the start date disables filtering. Equal dates are allowed.
            if (FechaHasta.Value < FechaDesde.Value)
            {
                resultado = false;
            }
        }
        return resultado;
    }


    /// <summary>
    /// Compares the candidate with filtrosIniciales field by field and returns true at the first
    /// difference. Period flags are never compared directly, so a change of period only counts
    /// through the dates CrearFiltroFechas computes from it.
    /// </summary>
    private bool RequiereRefrescoMovimientos(FiltroFeedFinanzas filtroFinal)
    {
        // Filtro textual
        if (filtrosIniciales.TextoBusqueda != filtroFinal.TextoBusqueda)
        {
            return true;
        }
        // Filtros de fechas
        if (filtrosIniciales.FechaDesde.HasValue != filtroFinal.FechaDesde.HasValue ||
            filtrosIniciales.FechaHasta.HasValue != filtroFinal.FechaHasta.HasValue)
        {
            return true;
        }
        else
        {
            // This branch is reached only when both filters agree on whether a start date exists,
            // so only a pair of present values needs comparing.
            if (filtrosIniciales.FechaDesde.HasValue)
            {
                if (filtroFinal.FechaDesde.HasValue)
                {
                    // Dates are compared as exact DateTime values, including the time part.
                    if (filtrosIniciales.FechaDesde.Value != filtroFinal.FechaDesde.Value)
                    {
                        return true;
                    }
                }
            }
        }
        // The same exact comparison is applied to the end dates. Whether one is present and the
        // other is not was already checked above.
        if (filtrosIniciales.FechaHasta.HasValue)
        {
            if (filtroFinal.FechaHasta.HasValue)
            {
                if (filtrosIniciales.FechaHasta.Value != filtroFinal.FechaHasta.Value)
                {
                    return true;
                }
            }
        }
        // Filtros de importes
        if (filtrosIniciales.ImporteDesde != filtroFinal.ImporteDesde ||
            filtrosIniciales.ImporteHasta != filtroFinal.ImporteHasta)
        {
            // Amounts are compared as strings, so "10" and "10,00" count as a change even if they
            // parse to the same number.
            return true;
        }
        if (filtrosIniciales.CargoSeleccionado != filtroFinal.CargoSeleccionado ||
            filtrosIniciales.AbonoSeleccionado != filtroFinal.AbonoSeleccionado)
        {
            return true;
        }
        // Filtros de categorias
        bool comprobarCategorias = ComprobarCambiosListadoCategorias(filtroFinal);
        // The category lists are compared last, and their order does not matter.
        if (comprobarCategorias)
        {
            return true;
        }

        return false;
    }

    /// <summary>True when the filter picks other categories than the filter the screen opened with, whatever their order.</summary>
    private bool ComprobarCambiosListadoCategorias(FiltroFeedFinanzas filtroFinal)
    {
        // Compares only Ids after sorting them, and a null list counts as empty. For example,
        // initial Ids {3, 1} and final Ids {1, 3} both become 1, 3, so no change is reported. A
        // duplicated Id does count as a difference.
        var iniciales = filtrosIniciales.CategoriasFiltrado?.Select(c => c.Id).OrderBy(id => id) ?? Enumerable.Empty<int>();
        var finales = filtroFinal.CategoriasFiltrado?.Select(c => c.Id).OrderBy(id => id) ?? Enumerable.Empty<int>();
        return !iniciales.SequenceEqual(finales);
    }

    private FiltroFeedFinanzas CrearFiltroFechas()
    {
        FiltroFeedFinanzas filtroFinal = new();
        filtroFinal.Ultimos90DiasSeleccionado = Ultimos90DiasSeleccionado;
        filtroFinal.MesAnteriorSeleccionado = MesAnteriorSeleccionado;
        filtroFinal.AñoActualSeleccionado = AñoActualSeleccionado;
        filtroFinal.MesActualSeleccionado = MesActualSeleccionado;
        // Trims the text and writes it back to the property. Whitespace-only input becomes empty
        // and is stored as a null TextoBusqueda.
        FiltroTexto = FiltroTexto?.Trim();
        if (string.IsNullOrEmpty(FiltroTexto))
        {
            filtroFinal.TextoBusqueda = null;
        }
        else
        {
            filtroFinal.TextoBusqueda = FiltroTexto;
        }
        // A selected period is turned into concrete dates computed from today at the moment of
        // filtering. The order of the checks matches PrecargarFiltrosIniciales only in that the
        // setters allow at most one period flag to be true.
        if (Ultimos90DiasSeleccionado)
        {
            filtroFinal.FechaDesde = DateTime.Today.GetLast90DaysBegin();
            filtroFinal.FechaHasta = DateTime.Today;
        }
        else if (MesAnteriorSeleccionado)
        {
            filtroFinal.FechaDesde = DateTime.Today.GetLastMonthBegin();
            filtroFinal.FechaHasta = DateTime.Today.GetLastMonthEnd();
        }
        else if (AñoActualSeleccionado)
        {
            filtroFinal.FechaDesde = DateTime.Today.GetActualYearBegin();
            filtroFinal.FechaHasta = DateTime.Today;
        }
        else if (MesActualSeleccionado)
        {
            filtroFinal.FechaDesde = DateTime.Today.GetActualMonthBegin();
            filtroFinal.FechaHasta = DateTime.Today;
        }
        else
        {
            // Custom dates are copied only when set, so a range may be open on either side.
            if (FechaDesde != null)
            {
                filtroFinal.FechaDesde = FechaDesde;
            }
            if (FechaHasta != null)
            {
                filtroFinal.FechaHasta = FechaHasta;
            }
        }
        ILocalizationService localizationService = Mvx.IoCProvider.Resolve<ILocalizationService>();
        // Empty or invalid amounts are left unset in the filter rather than stored as typed.
        if (!string.IsNullOrEmpty(ImporteDesde) && localizationService.ValidarImporte(ImporteDesde))
        {
            filtroFinal.ImporteDesde = ImporteDesde;
        }
        if (!string.IsNullOrEmpty(ImporteHasta) && localizationService.ValidarImporte(ImporteHasta))
        {
            filtroFinal.ImporteHasta = ImporteHasta;
        }
        filtroFinal.CargoSeleccionado = CargoSeleccionado;
        filtroFinal.AbonoSeleccionado = AbonoSeleccionado;
        // Falls back to an empty list so the saved filter never holds a null category list.
        filtroFinal.CategoriasFiltrado = CategoriasSeleccionadas ?? new List<PfmCategoriaItemViewModel>();
        return filtroFinal;
    }

    private IMvxAsyncCommand _closeCommand;
    /// <summary>
    /// Closes the screen with false and never saves, however much was edited.
    /// </summary>
    public IMvxAsyncCommand CloseCommand => _closeCommand ??= new MvxAsyncCommand(async () => await CloseExecute());

    private async Task CloseExecute()
    {
        try
        {
            await _navigationService.Close(this, new BoolViewModelResult(false));
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false);
        }
    }

    /// <summary>
    /// Analytics data layer that tags this screen with three subsection names.
    /// </summary>
    public override Dictionary<string?, string?> GenerarDataLayer() => new DataLayerBuilder()
                                                                              .WithSubsections("mis finanzas",
                                                                                               "pantalla principal",
                                                                                               "filtrar")
                                                                              .Build();
}
