/*
 * Lets the user pick a specialty and then search around a location: either their own position,
 * through a locate-me map, or an address typed with live suggestions. Initialize resets the shared
 * manager and loads only the specialty list. LocalizameCommand and BuscarCommand each navigate to
 * a map view that returns a MapaMarker. A non-null marker goes to CargarResultado, which writes
 * the specialty and region into the manager, waits two seconds and opens the results map. Typing
 * triggers BuscarTextoCommand, which waits 250 ms and cancels any earlier pending lookup.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;
using Microsoft.Extensions.Logging;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels;
/// <summary>
/// EsUrgencias is copied into every navigation argument built here and selects the analytics data
/// layer.
/// </summary>
public class CuadroMedicoPorProximidadViewModelArgs : BaseViewModelArgs
{
    public bool EsUrgencias { get; set; }
}
public class CuadroMedicoPorProximidadViewModel : BaseReturnableWizardViewModel<CuadroMedicoPorProximidadViewModelArgs>
{
    private readonly ICuadroMedicoManager _cuadroMedicoManager;
    /// <summary>
    /// Used only by ActualizarSugerencias to turn the typed address into suggestions.
    /// </summary>
    private readonly ILocationSuggestionService _locationSuggestionService;

    #region Constructors
    public CuadroMedicoPorProximidadViewModel(ICuadroMedicoManager cuadroMedicoManager,
                                              ILocationSuggestionService locationSuggestionService)
    {
        _cuadroMedicoManager = cuadroMedicoManager;
        _locationSuggestionService = locationSuggestionService;
    }
    #endregion

    #region ViewModel Lifecycle

    public override async Task Initialize()
    {
        // Awaited before the try block, so a failure in the base initialization is not routed to
        // HandleTalvotixError.
        await base.Initialize();
        try
        {
            IsBusy = true;

            Title = _cuadroMedicoManager.EsUrgencias ? GetLocalizedText("Urgencias") : _cuadroMedicoManager.Nombre;

            _cuadroMedicoManager.ResetBusqueada();

            // Only specialties are loaded up front. The location comes later, from one of the map
            // views.
            Especialidades = GenerarListadoConValorPorDefecto(await _cuadroMedicoManager.ObtenerEspecialidades(), GetLocalizedText("SeleccionaEspecialidad"));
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

    #endregion

    #region Properties

    protected override bool IsNonReturnableCheckpoint => false;
    public override bool UsarAspaParaCancelar { get { return true; } }

    #region Especialidades Properties

    private KeyValuePair<int, string> _especialidadSeleccionada;
    public KeyValuePair<int, string> EspecialidadSeleccionada
    {
        get { return _especialidadSeleccionada; }
        set
        {
            SetProperty(ref _especialidadSeleccionada, value);
            BuscarCommand.RaiseCanExecuteChanged();
            // Both search commands need a real specialty, so both are re-evaluated whenever it
            // changes.
            LocalizameCommand.RaiseCanExecuteChanged();
        }
    }

    private IDictionary<int, string> _especialidades;
    public IDictionary<int, string> Especialidades
    {
        get { return _especialidades; }
        set { SetProperty(ref _especialidades, value); }
    }


    private MvxCommand<KeyValuePair<int, string>> _seleccionarEspecialidadCommand;
    public IMvxCommand<KeyValuePair<int, string>> SeleccionarEspecialidadCommand
    {
        get
        {
            _seleccionarEspecialidadCommand = _seleccionarEspecialidadCommand ?? new MvxCommand<KeyValuePair<int, string>>(
                (especialidad) => ExecuteSeleccionarEspecialidadCommand(especialidad),
                (especialidad) => CanExecuteSeleccionarEspecialidadCommand(especialidad));
            return _seleccionarEspecialidadCommand;
        }
    }

    private void ExecuteSeleccionarEspecialidadCommand(KeyValuePair<int, string> especialidad)
    {
        EspecialidadSeleccionada = especialidad;
    }

    private bool CanExecuteSeleccionarEspecialidadCommand(KeyValuePair<int, string> especialidad)
    {
        // 0 is an unset pair and -1 is the Android placeholder, so both are rejected.
        return especialidad.Key != 0 && especialidad.Key != -1;
    }
    #endregion

    #endregion

    #region Busqueda por Localizame

    private MvxAsyncCommand _localizameCommand;
    public IMvxAsyncCommand LocalizameCommand
    {
        get
        {
            _localizameCommand = _localizameCommand ?? new MvxAsyncCommand(
                async () => await ExecuteLocalizameCommand(),
                () => CanExecuteLocalizameCommand(), allowConcurrentExecutions: false);
            return _localizameCommand;
        }
    }

    /// <summary>
    /// Opens the locate-me map and waits for the marker it returns. A null result ends the command
    /// with no search. IsBusy stays true through the navigation and through CargarResultado.
    /// </summary>
    private async Task ExecuteLocalizameCommand()
    {
        try
        {
            IsBusy = true;

            CuadroMedicoMapaLocalizameViewModelArgs parameters = new CuadroMedicoMapaLocalizameViewModelArgs
            {
                EsUrgencias = InputParameter.EsUrgencias,
                Flat = InputParameter?.Flat
            };

            MapaMarker marker = await _navigationService.Navigate<CuadroMedicoMapaLocalizameViewModel,
                CuadroMedicoMapaLocalizameViewModelArgs, MapaMarker>(parameters);

            if (marker != null)
            {
                await CargarResultado(marker);
            }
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

    private bool CanExecuteLocalizameCommand()
    {
        // Requires only a real specialty; no address text is needed for this path.
        return EspecialidadSeleccionada.Key != 0 && EspecialidadSeleccionada.Key != -1;
    }
    #endregion

    #region Busqueda por Direccion

    #region Direccion

    /// <summary>
    /// Holds the typed address text, which feeds both the suggestion lookup and the address search.
    /// Its setter re-checks BuscarCommand.
    /// </summary>
    private string _direccion;
    public string Direccion
    {
        get { return _direccion; }
        set
        {
            SetProperty(ref _direccion, value);
            BuscarCommand.RaiseCanExecuteChanged();
        }
    }
    #endregion


    #region Buscar

    private MvxAsyncCommand _buscarCommand;
    public IMvxAsyncCommand BuscarCommand
    {
        get
        {
            _buscarCommand = _buscarCommand ?? new MvxAsyncCommand(
                async () => await ExecuteBuscarCommand(),
                () => CanExecuteBuscarCommand(), allowConcurrentExecutions: false);
            return _buscarCommand;
        }
    }

    private async Task ExecuteBuscarCommand()
    {
        try
        {
            IsBusy = true;

            CuadroMedicoMapaEscribirViewModelArgs parameters = new CuadroMedicoMapaEscribirViewModelArgs
            {
                Direccion = Direccion,
                PosicionSelecciona = Direccion == PosicionSeleccionada?.Descripcion ? PosicionSeleccionada : null,
                EsUrgencias = InputParameter.EsUrgencias,
                Flat = InputParameter?.Flat
            };

            MapaMarker marker = await _navigationService.Navigate<CuadroMedicoMapaEscribirViewModel,
                CuadroMedicoMapaEscribirViewModelArgs, MapaMarker>(parameters);

            if (marker != null)
            {
                await CargarResultado(marker);
            }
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

    private bool CanExecuteBuscarCommand()
    {
        bool isReady = true;
        // The text needs more than three characters: "Gran" (4) passes, "Sol" (3) does not.
        isReady &= Direccion != null && Direccion.Length > 3;
        isReady &= EspecialidadSeleccionada.Key != 0 && EspecialidadSeleccionada.Key != -1;

        return isReady;
    }
    #endregion

    #region Sugerencias Direccion
    private IList<LocationSearchResult> _sugerencias;
    public IList<LocationSearchResult> Sugerencias
    {
        get => _sugerencias;
        set => SetProperty(ref _sugerencias, value);

    }
    private bool _sugerenciasVisible;
    public bool SugerenciasVisible
    {
        get => _sugerenciasVisible;
        set => SetProperty(ref _sugerenciasVisible, value);
    }
    /// <summary>
    /// Token source of the most recent suggestion lookup. Each new keystroke run replaces it.
    /// </summary>
    CancellationTokenSource ctsSugerencias;

    private MvxAsyncCommand _buscarTextoCommand;
    public IMvxAsyncCommand BuscarTextoCommand
    {
        get
        {
            _buscarTextoCommand = _buscarTextoCommand ?? new MvxAsyncCommand(
                async () => await ExecuteBuscarTextoCommand(), null, allowConcurrentExecutions: true);
            return _buscarTextoCommand;
        }
    }

    private async Task ExecuteBuscarTextoCommand()
    {
        try
        {
            // Cancelar la llamada anterior
            if (ctsSugerencias?.IsCancellationRequested == false)
            {
                // A finished run disposes its source but leaves it in the field, so Cancel can
                // throw ObjectDisposedException. The empty catch absorbs that.
                try
                {
                    ctsSugerencias?.Cancel();
                }
                catch { }
            }

            CancellationTokenSource cts = new CancellationTokenSource();
            // The new source is stored before awaiting, so the next keystroke can cancel this run.
            ctsSugerencias = cts;

            try
            {
                // Cancellation from the delay or the token check ends the run silently. Any other
                // exception skips Dispose and is only logged at debug level.
                await ActualizarSugerencias(cts.Token);
            }
            catch (OperationCanceledException)
            {
            }

            cts.Dispose();
        }
        catch (Exception ex)
        {
            _log.LogDebug(ex.Message);
        }
    }

    private async Task ActualizarSugerencias(CancellationToken ct)
    {
        // Debounce: if another keystroke arrives within 250 ms, this delay is cancelled and no
        // service call is made. For example, typing "Gran" quickly queries only once, after the
        // last letter.
        await Task.Delay(250, ct);

        // Catches a cancellation requested after the delay finished but before the lookup starts.
        ct.ThrowIfCancellationRequested();
        // Blank or whitespace-only text clears the suggestions without calling the service.
        if (string.IsNullOrWhiteSpace(Direccion))
        {
            Sugerencias = null;
        }
        else
        {
            Sugerencias = await _locationSuggestionService.SearchAddress(Direccion);
        }
        // The list is shown only when it is non-null and has at least one entry.
        SugerenciasVisible = Sugerencias != null && Sugerencias.Any();
    }
    #endregion


    #region SeleccionarSugerenciaCommand
    private IMvxCommand _seleccionarSugerenciaCommand;
    public IMvxCommand SeleccionarSugerenciaCommand
    {
        get
        {
            // The command wraps an async lambda, so exceptions are caught inside
            // SeleccionarSugerenciaExecute rather than surfacing from the command.
            _seleccionarSugerenciaCommand = _seleccionarSugerenciaCommand ?? new MvxCommand<LocationSearchResult>(
                async (loc) => await SeleccionarSugerenciaExecute(loc));
            return _seleccionarSugerenciaCommand;
        }
    }

    private async Task SeleccionarSugerenciaExecute(LocationSearchResult loc)
    {
        try
        {
            PosicionSeleccionada = new MapaMarker
            {
                Latitud = loc.Latitude,
                Longitud = loc.Longitude,
                Descripcion = loc.Descripcion
            };
            // Setting Direccion to the same description makes the equality test in
            // ExecuteBuscarCommand hold until the user edits the text.
            Direccion = loc.Descripcion;
            Sugerencias = null;
            // Hides the suggestion list once a suggestion has been picked.
            SugerenciasVisible = false;
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex);
        }
    }

    private MapaMarker _posicionSeleccionada;
    public MapaMarker PosicionSeleccionada
    {
        get { return _posicionSeleccionada; }
        set
        {
            SetProperty(ref _posicionSeleccionada, value);
            BuscarCommand.RaiseCanExecuteChanged();
        }
    }
    #endregion

    #endregion

    #region Creacion resultado

    /// <summary>
    /// Copies the marker into the form and writes the specialty and marker.Posicion into the
    /// manager. After a fixed pause it opens the results map with the address, the position and
    /// IsCuadroDireccionVisible set to true. Exceptions go to the calling command's catch.
    /// </summary>
    private async Task CargarResultado(MapaMarker marker)
    {
        Direccion = marker.Descripcion;
        PosicionSeleccionada = marker;

        _cuadroMedicoManager.SeleccionarEspecialidad(EspecialidadSeleccionada.Key,
                                                     EspecialidadSeleccionada.Value);
        _cuadroMedicoManager.SeleccionarRegion(marker.Posicion, null);

        // A fixed 2000 ms wait with no cancellation token, run on every result while the busy
        // state is still shown.
        await Task.Delay(2000);

        CuadroMedicoMapaResultadoViewModelArgs parameters = new CuadroMedicoMapaResultadoViewModelArgs
        {
            EsUrgencias = InputParameter.EsUrgencias,
            Direccion = Direccion,
            PosicionSelecciona = PosicionSeleccionada,
            Flat = InputParameter?.Flat,
            IsCuadroDireccionVisible = true
        };

        await _navigationService.Navigate<CuadroMedicoMapaResultadoViewModel, CuadroMedicoMapaResultadoViewModelArgs>(parameters);
    }
    #endregion

    #region Utils

    /// <summary>
    /// Copies the specialties and, on Android, puts a -1 placeholder entry first. A -1 key already
    /// in data would make Add throw.
    /// </summary>
    private Dictionary<int, string> GenerarListadoConValorPorDefecto(Dictionary<int, string> data, string defValue)
    {
        Dictionary<int, string> result = new Dictionary<int, string>();

        if (App.IsAndroid())
        {
            result.Add(-1, defValue);
        }

        foreach (var item in data)
        {
            result.Add(item.Key, item.Value);
        }
        return result;
    }

    #endregion

    #region AnalyticsDataLayer
    public override Dictionary<string, string> GenerarDataLayer()
    {
        // The branches differ only in the fourth subsection and the process term. A null Flat
        // yields null for the origin and the transaction id.
        if (InputParameter.EsUrgencias)
        {
            return new AdobeAnalyticsService.DataLayerBuilder()
                .WithSubsections("seguros", "asistencia sanitaria", "3 buscar centro", "urgencias", "", "")
                .WithProductType("seguros")
                .WithProcessStep("3")
                .WithProcessType("operativa cliente")
                .WithProcessStatus(Services.AdobeAnalyticsService.Constants.Datalayer
                        .VALUE_PROCESSSTATUS_ENCURSO)
                .WithProcessName("asistencia sanitaria")
                .WithProcessTerm("urgencias")
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .Build();
        }

        return new AdobeAnalyticsService.DataLayerBuilder()
            .WithSubsections("seguros", "asistencia sanitaria", "3 buscar centro", "medicos y centros", "", "")
            .WithProductType("seguros")
            .WithProcessStep("3")
            .WithProcessType("operativa cliente")
            .WithProcessStatus(Services.AdobeAnalyticsService.Constants.Datalayer.VALUE_PROCESSSTATUS_ENCURSO)
            .WithProcessName("asistencia sanitaria")
            .WithProcessTerm("medicos y centros")
            .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
            .WithTransactionID(InputParameter?.Flat?.TransactionId)
            .Build();
    }
    #endregion
}
