/*
 * Drives a map of dental centres: Initialize loads centres from the dental manager, wraps each in
 * a marker view model that shares the detail command, and preselects the first. Moving the map
 * runs ActualizarRegionCommand, which narrows the manager's region, reloads the centres and
 * rebuilds the markers while keeping the selected id. An optional address box uses the suggestion
 * service to fill PosicionSeleccionada, and BuscarCommand closes the screen with that value as the
 * result. Region refresh and suggestion search each keep a CancellationTokenSource field, so a
 * newer call cancels the pending one during its 250 ms delay.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Dental;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;
using Microsoft.Extensions.Logging;
using Microsoft.Maui.Devices.Sensors;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace TorteZa.Core.ViewModels;

/// <summary>
/// The second generic argument, MapaMarker, is the type handed back through
/// _navigationService.Close in ExecuteBuscarCommand.
/// </summary>
public class CuadroDentalMapaResultadoViewModel : BaseReturnableWizardViewModel<CuadroDentalMapaResultadoViewModelArgs, MapaMarker>
{
    private readonly ICuadroDentalManager _cuadroDentalManager;
    CancellationTokenSource ctsLocation;
    private CancellationTokenSource ctsActualizarRegion;
    /// <summary>
    /// Holds the centres last loaded; Initialize and every region refresh replace it, and the list
    /// screen receives whatever it holds at that moment.
    /// </summary>
    private IEnumerable<CentroDental> centrosMedicos;
    /// <summary>
    /// The last fix accepted by ExecuteMiPosicionCommand, used to reject a cached fix that is not
    /// newer than it.
    /// </summary>
    private Location lastLocation;

    protected override bool IsNonReturnableCheckpoint => false;

    public override bool UsarAspaParaCancelar => true;

    private readonly ILocationSuggestionService _locationSuggestionService;
    private CancellationTokenSource ctsSugerencias;


    /// <summary>
    /// Both services come from the MvvmCross IoC container, so they must be registered before this
    /// view model is built.
    /// </summary>
    public CuadroDentalMapaResultadoViewModel()
	{
        _cuadroDentalManager = Mvx.IoCProvider.Resolve<ICuadroDentalManager>();
        _locationSuggestionService = Mvx.IoCProvider.Resolve<ILocationSuggestionService>();
    }

    /// <summary>
    /// IsBusy is set here and reset in finally on every path, including the early close when no
    /// centres come back; errors go to HandleTalvotixError with true, the parameter later passed by
    /// name as navigateBack.
    /// </summary>
    public override async Task Initialize()
    {
        await base.Initialize();

        try
        {
            IsBusy = true;

            Title = GetLocalizedText("Title");

            // With no input parameter the address box stays hidden, so the later reads of
            // InputParameter happen only when it is non-null.
            IsCuadroDireccionVisible = InputParameter != null ? InputParameter.IsCuadroDireccionVisible : false;

            IEnumerable<CentroDental> centroDentals = await _cuadroDentalManager.ObtenerCentrosMedicos();
            if (centroDentals != null &&  centroDentals.Any())
            {
                centrosMedicos = centroDentals;

                Markers = centrosMedicos.Select(c => new CuadroMedicoMapaMarkerViewModel(c)).ToList();

                if (Markers != null && Markers.Any())
                {
                    foreach (var marker in Markers)
                    {
                        // Every marker gets the same command instance, so a tap on any marker
                        // opens the detail screen for that marker.
                        marker.VerDetalleMarkerCommand =  VerDetalleMarkerCommand;
                    }

                    // Only MarkerSeleccionado is set here; the first marker's Seleccionado flag
                    // keeps whatever value its constructor gave it.
                    MarkerSeleccionado = Markers.FirstOrDefault();
                }

                if (IsCuadroDireccionVisible)
                {
                    // A position passed in is reused as it is; otherwise the address text is
                    // geocoded and the first match becomes the selection.
                    if (InputParameter.PosicionSelecciona != null)
                    {
                        PosicionSeleccionada = InputParameter?.PosicionSelecciona;
                        Direccion = PosicionSeleccionada.Descripcion;
                    }
                    else
                    {
                        Direccion = InputParameter?.Direccion;
                        await InicializarPosicion();
                    }
                }
            }
            else
            {
                // The alert is awaited before the screen closes, and the return skips the address
                // setup while finally still clears IsBusy.
                await _navigationService.ShowAlertDialogAsync(GetLocalizedText("NoHayDatos"), GetLocalizedText("BusquedaPorProximida"), GetLocalizedSharedText("Aceptar"));
                await _navigationService.Close(this);

                return;
            }
        }
        catch (Exception ex)
        {

            await HandleTalvotixError(ex, true);
        }
        finally { IsBusy = false; }
    }

    /// <summary>
    /// Takes the first geocoding match through the same path as a user-chosen suggestion, so
    /// Direccion is overwritten with that match's description; no match leaves PosicionSeleccionada
    /// null and BuscarCommand disabled.
    /// </summary>
    private async Task InicializarPosicion()
    {
        List<LocationSearchResult> locations = await _locationSuggestionService.SearchAddress(Direccion);
        if (locations != null && locations.Any())
        {
            await SeleccionarSugerenciaExecute(locations.First());
        }
    }
    /// <summary>
    /// Stops a high-accuracy location request started by ExecuteMiPosicionCommand that may still be
    /// running when the view goes away.
    /// </summary>
    public override void ViewDisappearing()
    {
        if (ctsLocation != null)
        {
            if (!ctsLocation.IsCancellationRequested)
                ctsLocation.Cancel();
            else ctsLocation.Dispose();
        }

        base.ViewDisappearing();
    }

    public bool IsCuadroDireccionVisible { get; set; }

  
    #region Propiedades MVX

    private MapaPosicion _centroMapa;
    /// <summary>
    /// Set by the list-screen choice and by the my-position command; the view uses it to recentre
    /// the map.
    /// </summary>
    public MapaPosicion CentroMapa 
    { 
        get => _centroMapa; 
        set => SetProperty(ref _centroMapa, value); 
    }


    private IList<CuadroMedicoMapaMarkerViewModel> _markers;
    public IList<CuadroMedicoMapaMarkerViewModel> Markers
    {
        get => _markers;
        set
        {
            SetProperty(ref _markers, value);
            // Raised after every replacement so the list button is enabled only while markers
            // exist.
            IrAListaCommand.RaiseCanExecuteChanged();
        }
    }

    private CuadroMedicoMapaMarkerViewModel _markerSeleccionado;
    public CuadroMedicoMapaMarkerViewModel MarkerSeleccionado
    {
        get => _markerSeleccionado;
        set => SetProperty(ref _markerSeleccionado, value);
    }

    #endregion

    #region Commands

    private IMvxCommand<string> _seleccionarMarkerCommand;
    public IMvxCommand<string> SeleccionarMarkerCommand => _seleccionarMarkerCommand
        ?? (_seleccionarMarkerCommand = new MvxCommand<string>(id => { ExecuteSeleccionarMarkerCommand(id); }));

    /// <summary>
    /// Clears every Seleccionado flag, then sets the flag on the marker whose Id matches. An id
    /// that is not in the list, such as "7" with no marker "7", leaves all flags false and
    /// MarkerSeleccionado null; a null or empty id gives the same result. Markers must already be
    /// set.
    /// </summary>
    private void ExecuteSeleccionarMarkerCommand(string id)
    {
        foreach (var marker in Markers)
        {
            marker.Seleccionado = false;
        }

        if(!string.IsNullOrEmpty(id))
        {
            var marker = Markers.FirstOrDefault(m => m.Id == id);
            if(marker != null)
            {
                marker.Seleccionado = true;
            }
            MarkerSeleccionado = marker;
        }
        else
        {
            MarkerSeleccionado = null;
        }
    }

    private IMvxCommand<CuadroMedicoMapaMarkerViewModel> _seleccionarMarkeriOSCommand;

    public IMvxCommand<CuadroMedicoMapaMarkerViewModel> SeleccionarMarkeriOSCommand => _seleccionarMarkeriOSCommand
        ?? (_seleccionarMarkeriOSCommand = new MvxCommand<CuadroMedicoMapaMarkerViewModel>(marker => { ExecuteSeleccionarMarkeriOSCommand(marker); }));

    /// <summary>
    /// Works like ExecuteSeleccionarMarkerCommand but receives a marker and matches it by Id, so
    /// the instance passed in can differ from the one held in Markers.
    /// </summary>
    private void ExecuteSeleccionarMarkeriOSCommand(CuadroMedicoMapaMarkerViewModel marker)
    {
        foreach(var item in Markers)
        {
            item.Seleccionado = false;
        }

        if (marker != null && !string.IsNullOrEmpty(marker.Id))
        {
            var markerSeleccionado = Markers.FirstOrDefault(m => m.Id == marker.Id);
            if (markerSeleccionado != null)
            {
                markerSeleccionado.Seleccionado = true;
            }
            MarkerSeleccionado = markerSeleccionado;
        }else
        {
            MarkerSeleccionado = null;
        }

    }

    private IMvxAsyncCommand _irAListaCommand;
    public IMvxAsyncCommand IrAListaCommand => _irAListaCommand
        ?? (_irAListaCommand = new MvxAsyncCommand(async () => await ExecuteIrAListaCommand(), () => CanExecuteIrAListaCommand()));


    /// <summary>
    /// Opens the list screen with the current centres and awaits the CentroDental it returns. The
    /// centre's IdCentro is turned into a string to match the marker ids, and the map is centred
    /// with PuntoY as latitude and PuntoX as longitude. A missing coordinate makes .Value throw,
    /// and that is handled by HandleTalvotixError.
    /// </summary>
    private async Task ExecuteIrAListaCommand()
    {
        try
        {
            CentroDental seleccion = await _navigationService.Navigate<CuadroDentalListaResultadoViewModel, CuadroDentalListaResultadoViewModelArgs,CentroDental>(new()
            {
                CentroMedicos = centrosMedicos
            });

            if (seleccion != null)
            {
                SeleccionarMarkerCommand.Execute(seleccion.IdCentro.ToString());

                CentroMapa = new MapaPosicion()
                {
                    Latitud = seleccion.Domicilio.Direccion.Coordenadas.PuntoY.Value,
                    Longitud = seleccion.Domicilio.Direccion.Coordenadas.PuntoX.Value
                };
            }
        }
        catch (Exception ex)
        {

            await HandleTalvotixError(ex);
        }
    }

    private bool CanExecuteIrAListaCommand()
    {
        return Markers != null && Markers.Any();
    }

    private IMvxAsyncCommand _miPosicionCommand;
    public IMvxAsyncCommand MiPosicionCommand => _miPosicionCommand
        ?? (_miPosicionCommand = new MvxAsyncCommand(async () => await ExecuteMiPosicionCommand(), () => CanExecuteMiPosicionCommand()));


    /// <summary>
    /// Tries the cached fix first and asks for a fresh one when the cached fix is missing, no newer
    /// than lastLocation, more than three minutes old, or less accurate than 500. For example, a
    /// cached fix five minutes old triggers a new request. Failures, including a cancellation from
    /// ViewDisappearing, are only logged.
    /// </summary>
    private async Task ExecuteMiPosicionCommand()
    {
        try
        {
            var location = await Microsoft.Maui.Devices.Sensors.Geolocation.GetLastKnownLocationAsync();

            // Si no tuve suerte y no existe una localización cacheada
            // o la localización cacheada es anterior a la consultada anterior
            // o la precisión es mayor de 500 metros
            if (location == null 
                || (lastLocation != null && location.Timestamp <= lastLocation.Timestamp) 
                || DateTimeOffset.UtcNow - location.Timestamp > TimeSpan.FromMinutes(3) 
                || location.Accuracy > 500)
            {
                // High accuracy with a ten-second timeout.
                var request = new GeolocationRequest(GeolocationAccuracy.High, TimeSpan.FromSeconds(10));
                // Kept in the field so that ViewDisappearing can cancel this request.
                ctsLocation = new CancellationTokenSource();
                location = await Microsoft.Maui.Devices.Sensors.Geolocation.GetLocationAsync(request, ctsLocation.Token);
            }

            if (location != null)
            {
                // Remembered so that a later press rejects a cached fix stamped at or before this
                // one.
                lastLocation = location;

                CentroMapa = new MapaPosicion()
                {
                    Latitud = location.Latitude,
                    Longitud = location.Longitude
                };
            }
        }
        catch (Exception ex)
        {
            _log.LogDebug($"Error obteniendo localizacion :{ex.Message}");
        }
    }

    private bool CanExecuteMiPosicionCommand()
    {
        return true;
    }

    private IMvxAsyncCommand<CuadroTalleresRegion> _actualizarRegionCommand;
    /// <summary>
    /// The final true allows concurrent executions, so a new region can start while an earlier one
    /// is still in its delay and can cancel it.
    /// </summary>
    public IMvxAsyncCommand<CuadroTalleresRegion> ActualizarRegionCommand => _actualizarRegionCommand
        ?? (_actualizarRegionCommand = new MvxAsyncCommand<CuadroTalleresRegion>(ExecuteActualizarRegionCommand, (CuadroTalleresRegion region) => CanExecuteActualizarRegionCommand(region), true));

    /// <summary>
    /// Cancels the pending refresh, if there is one, then runs this refresh under a new source that
    /// it stores as the current one.
    /// </summary>
    async Task ExecuteActualizarRegionCommand(CuadroTalleresRegion region)
    {
        try
        {
            if (ctsActualizarRegion?.IsCancellationRequested == false)
            {
                try
                {
                    ctsActualizarRegion?.Cancel();
                }
                catch (Exception ex)
                {
                    _log.LogDebug($"{ex.Message}ignored");
                }
            }

            // The using disposes this call's source once the refresh ends, whether it completes or
            // is cancelled.
            using (var cancellationTokenSource = new CancellationTokenSource())
            {
                ctsActualizarRegion = cancellationTokenSource;
                try
                {
                    // A cancellation caused by a newer call reaches this point as
                    // OperationCanceledException and is only logged.
                    await ActualizarRegion(region, cancellationTokenSource.Token);
                }
                catch (OperationCanceledException ex)
                {
                    _log.LogDebug(ex.Message);
                }

                // Clearing the field marks that no refresh is pending. It is cleared only when no
                // newer call has replaced it, so the newer refresh can still be cancelled.
                if (ctsActualizarRegion == cancellationTokenSource)
                {
                    ctsActualizarRegion = null;
                }
            }
        }
        catch (Exception ex)
        {
            _log.LogDebug(ex.Message);
        }
    }

    /// <summary>
    /// The token is honoured only up to the end of the 250 ms delay. The manager calls that follow
    /// get no token, so once past the delay this refresh runs to the end.
    /// </summary>
    private async Task ActualizarRegion(CuadroTalleresRegion region, CancellationToken cancellationToken)
    {
        cancellationToken.ThrowIfCancellationRequested();

        await Task.Delay(250, cancellationToken); // simule debounce

        cancellationToken.ThrowIfCancellationRequested();

        // The region is handed to the manager before the centres are fetched again, so the fetch
        // comes after the new region is set.
        _cuadroDentalManager.SeleccionarRegion(region.Centro,[region.Distancia]);

        centrosMedicos = await _cuadroDentalManager.ObtenerCentrosMedicos();

        _log.LogDebug($"Region actualizada : {region}");

        // New markers get the same VerDetalleMarkerCommand as in Initialize. A previous selection
        // is kept only when its marker is still in the new list.
        var seleccionadoId = MarkerSeleccionado?.Id;
        var nuevosMarkers = centrosMedicos.Select(c => new CuadroMedicoMapaMarkerViewModel(c)).ToList();
        foreach (var marker in nuevosMarkers)
        {
            marker.VerDetalleMarkerCommand = VerDetalleMarkerCommand;
        }
        Markers = nuevosMarkers;
        // Example: if marker "12" was selected and the new list has it, "12" is selected again; if
        // not, every flag is cleared and MarkerSeleccionado becomes null.
        ExecuteSeleccionarMarkerCommand(seleccionadoId);
    }

    /// <summary>
    /// A null region disables the command.
    /// </summary>
    private bool CanExecuteActualizarRegionCommand(CuadroTalleresRegion region)
    {
        return region != null;
    }

    #endregion

    string _direccion;
    /// <summary>
    /// The setter acts only on a real change. An empty value clears the suggestions; the setter
    /// itself starts no search, that is done by BuscarTextoCommand.
    /// </summary>
    public string Direccion
    {
        get => _direccion;
        set
        {
            if (value != _direccion)
            {
                SetProperty(ref _direccion, value);

                if (String.IsNullOrEmpty(value))
                {
                    Sugerencias = null;
                }

                BuscarTextoCommand.RaiseCanExecuteChanged();
            }
        }
    }

    IList<LocationSearchResult> _sugerencias;
    public IList<LocationSearchResult> Sugerencias
    {
        get => _sugerencias;
        set
        {
            SetProperty(ref _sugerencias, value);
        }
    }

    bool _sugerenciasVisible;
    public bool SugerenciasVisible
    {
        get => _sugerenciasVisible;
        set => SetProperty(ref _sugerenciasVisible, value);
    }

    IMvxAsyncCommand _buscarTextoCommand;
    /// <summary>
    /// No can-execute check; concurrent runs are allowed so each new search can cancel the one
    /// before it.
    /// </summary>
    public IMvxAsyncCommand BuscarTextoCommand => _buscarTextoCommand ?? (_buscarTextoCommand = new MvxAsyncCommand(async () => await ExecuteBuscarTextoCommand(), null, true));

    /// <summary>
    /// Uses the same cancel-previous pattern as ExecuteActualizarRegionCommand, with ctsSugerencias
    /// as the shared field.
    /// </summary>
    async Task ExecuteBuscarTextoCommand()
    {
        try
        {
            if (ctsSugerencias?.IsCancellationRequested == false)
            {
                try
                {
                    ctsSugerencias?.Cancel();
                }
                catch { }
            }

            using (var newSrcToSearchcts = new CancellationTokenSource())
            {
                ctsSugerencias = newSrcToSearchcts;
                try
                {
                    await ActualizarSugerencias(newSrcToSearchcts.Token);
                }
                catch (OperationCanceledException)
                {

                }

                // Cleared only when no newer search has replaced it, so the newer search can still
                // be cancelled.
                if (ctsSugerencias == newSrcToSearchcts)
                {
                    ctsSugerencias = null;
                }
            }
        }
        catch (Exception ex)
        {
            _log.LogDebug(ex.Message);
        }
    }

    /// <summary>
    /// Text that is only whitespace clears the suggestions without a call; the list is shown only
    /// when the search returns at least one result.
    /// </summary>
    async Task ActualizarSugerencias(CancellationToken ct)
    {

        await Task.Delay(250, ct); // simule debounce

        ct.ThrowIfCancellationRequested();

        if (String.IsNullOrWhiteSpace(Direccion)) Sugerencias = null;
        else
        {
            Sugerencias = await _locationSuggestionService.SearchAddress(Direccion);
        }

        SugerenciasVisible = (Sugerencias != null && Sugerencias.Any());
    }

    IMvxCommand _seleccionarSugerenciaCommand;
    /// <summary>
    /// MvxCommand does not await the async lambda, so errors are handled inside
    /// SeleccionarSugerenciaExecute.
    /// </summary>
    public IMvxCommand SeleccionarSugerenciaCommand => _seleccionarSugerenciaCommand ?? (_seleccionarSugerenciaCommand = new MvxCommand<LocationSearchResult>(async loc => await SeleccionarSugerenciaExecute(loc)));

    /// <summary>
    /// Builds the selected position from the suggestion and closes the list. A null suggestion
    /// throws on loc.Latitude and is handled without navigating back.
    /// </summary>
    private async Task SeleccionarSugerenciaExecute(LocationSearchResult loc)
    {
        try
        {
            PosicionSeleccionada = new MapaMarker()
            {
                Latitud = loc.Latitude,
                Longitud = loc.Longitude,
                Descripcion = loc.Descripcion
            };

            // Setting Direccion here starts no new search; it only clears the suggestions when the
            // description is empty.
            Direccion = loc.Descripcion;

            Sugerencias = null;
            SugerenciasVisible = false;


        }
        catch (Exception ex)
        {

            await HandleTalvotixError(ex, navigateBack: false);
        }

    }

    MapaMarker _posicionSeleccionada;
    /// <summary>
    /// Every assignment re-evaluates BuscarCommand, which is enabled only while a position is set.
    /// </summary>
    public MapaMarker PosicionSeleccionada
    {
        get => _posicionSeleccionada;
        set
        {
            SetProperty(ref _posicionSeleccionada, value);
            BuscarCommand.RaiseCanExecuteChanged();
        }
    }

    IMvxAsyncCommand _buscarCommand;
    public IMvxAsyncCommand BuscarCommand => _buscarCommand ?? (_buscarCommand = new MvxAsyncCommand(async () => await ExecuteBuscarCommand(), () => CanExecuteBuscarCommand()));

    /// <summary>
    /// Closes this screen and hands PosicionSeleccionada back as the wizard result.
    /// </summary>
    private async Task ExecuteBuscarCommand()
    {
        try
        {
            await _navigationService.Close(this, PosicionSeleccionada);
        }
        catch (Exception ex)
        {

            await HandleTalvotixError(ex, navigateBack: false);
        }
    }

    private bool CanExecuteBuscarCommand()
    {
        return PosicionSeleccionada != null;
    }

    private IMvxAsyncCommand<CuadroMedicoMapaMarkerViewModel> _verDetalleMarkerCommand;
    public IMvxAsyncCommand<CuadroMedicoMapaMarkerViewModel> VerDetalleMarkerCommand => _verDetalleMarkerCommand
        ?? (_verDetalleMarkerCommand = new MvxAsyncCommand<CuadroMedicoMapaMarkerViewModel>(async (CuadroMedicoMapaMarkerViewModel seleccion) => await ExecuteVerDetalleMarkerCommand(seleccion), (CuadroMedicoMapaMarkerViewModel seleccion) => CanExecuteVerDetalleMarkerCommand()));


    /// <summary>
    /// Passes the tapped marker view model to the detail screen as it is.
    /// </summary>
    private async Task ExecuteVerDetalleMarkerCommand(CuadroMedicoMapaMarkerViewModel seleccion)
    {
        try
        {
            // Navegamos
            await _navigationService.Navigate<CuadroDentalDetalleViewModel, CuadroDentalDetalleViewModelArgs>(new()
            {
                MarkerSeleccionado = seleccion
            });
            
        }
        catch (Exception ex)
        {

            await HandleTalvotixError(ex);
        }
    }

    private bool CanExecuteVerDetalleMarkerCommand()
    {
        return true;
    }

    /// <summary>
    /// Analytics values: a fixed step "4" with completed status, and origin and transaction ID read
    /// from InputParameter.Flat, null when either is absent.
    /// </summary>
    public override Dictionary<string,string> GenerarDataLayer()
    {
        var dataLayerGenerator = new DataLayerBuilder()
                                    .WithSubsections("seguros","asistencia dental","4 operacion ok","","","")
                                    .WithProductType("seguros")
                                    .WithProcessStep("4")
                                    .WithProcessType("operativa cliente")
                                    .WithProcessStatus(Constants.Datalayer.VALUE_PROCESSSTATUS_COMPLETADO)
                                    .WithProcessName("asistencia dental")
                                    .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                                    .WithTransactionID(InputParameter?.Flat?.TransactionId)
                                    .Build();

        return dataLayerGenerator;
    }

}
