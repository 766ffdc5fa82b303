/*
 * Shows medical centres as map markers and lets the user pick a position to return to the calling
 * screen. Initialize loads centres from the manager and builds one marker view model per centre,
 * each wired to the shared detail command. When the address box is shown, it also seeds the chosen
 * position, either from the input or from the first suggestion for the given address. Panning the
 * map feeds ActualizarRegionCommand and typing an address feeds BuscarTextoCommand; each run
 * cancels the previous one, waits 250 ms, and clears its cancellation field only if no newer run
 * has replaced it. BuscarCommand closes with PosicionSeleccionada as the result, and the list
 * screen can hand back a centre that is then selected and centred on the map.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Salud.Contratacion;
using Microsoft.Extensions.Logging;
using Microsoft.Maui.Devices.Sensors;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// The second type argument is the result handed back on close: BuscarCommand closes with
    /// PosicionSeleccionada, while the no-data path in Initialize closes with default.
    /// </summary>
    public class CuadroMedicoMapaResultadoViewModel : BaseReturnableWizardViewModel<CuadroMedicoMapaResultadoViewModelArgs, MapaMarker>
    {
        private readonly ICuadroMedicoManager _cuadroMedicoManager;
        /// <summary>
        /// Source for the high-accuracy location request made by ExecuteMiPosicionCommand;
        /// ViewDisappearing cancels it if it is still live, or disposes it if it was already
        /// cancelled.
        /// </summary>
        private CancellationTokenSource ctsLocation;
        /// <summary>
        /// Source owned by the newest region update run; it is null when no run is pending, so a
        /// new run only cancels a predecessor that is still live.
        /// </summary>
        private CancellationTokenSource ctsActualizarRegion;
        /// <summary>
        /// Latest centres returned by the manager; each completed region update replaces them, and
        /// they are passed as-is to the list screen.
        /// </summary>
        private IEnumerable<CentroMedico> centrosMedicos;
        /// <summary>
        /// Last fix accepted by ExecuteMiPosicionCommand; a cached fix that is no newer than this
        /// one forces a fresh location request.
        /// </summary>
        private Location lastLocation;
        public override bool UsarAspaParaCancelar => true;
        protected override bool IsNonReturnableCheckpoint => false;

        private readonly ILocationSuggestionService _locationSuggestionService;

        /// <summary>
        /// CancellationTokenSource para el proceso que busca la dirección.
        /// </summary>
        private CancellationTokenSource ctsSugerencias;

        public CuadroMedicoMapaResultadoViewModel(ICuadroMedicoManager cuadroMedicoManager, ILocationSuggestionService locationSuggestionService)
        {
            _cuadroMedicoManager = cuadroMedicoManager;
            _locationSuggestionService = locationSuggestionService;
        }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                // With no input, the address box stays hidden, so the address branch below reads
                // InputParameter only when it exists.
                IsCuadroDireccionVisible = InputParameter != null ? InputParameter.IsCuadroDireccionVisible : false;


                var centrosMedicosCercanos = await _cuadroMedicoManager.ObtenerCentrosMedicos();

                // A null or empty result shows an alert and closes the screen instead of
                // displaying an empty map.
                if (centrosMedicosCercanos != null && centrosMedicosCercanos.Any())
                {
                    centrosMedicos = centrosMedicosCercanos;

                    // Every marker shares this screen's detail command; markers rebuilt in
                    // ActualizarRegion get it assigned as well.
                    Markers = centrosMedicos.Select(c => new CuadroMedicoMapaMarkerViewModel(c)).ToList();
                    if (Markers != null && Markers.Any())
                    {
                        foreach (var marker in Markers)
                        {
                            marker.VerDetalleMarkerCommand = VerDetalleMarkerCommand;
                        }
                        // The first marker becomes MarkerSeleccionado without its Seleccionado
                        // flag being set.
                        MarkerSeleccionado = Markers.FirstOrDefault();
                    }

                    if (IsCuadroDireccionVisible)
                    {
                        // A position passed in takes precedence over the address text; otherwise
                        // the address is geocoded and its first suggestion becomes the selected
                        // position.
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
                    await _navigationService.ShowAlertDialogAsync(GetLocalizedText("NoHayDatos"), GetLocalizedText("BusquedaPorProximida"), GetLocalizedSharedText("Aceptar"));
                    // Closes with the default result, so the caller receives no position.
                    await _navigationService.Close(this, default);
                }
            }
            catch (Exception ex)
            {
                // Errors from loading or geocoding go to the shared error handler, and the finally
                // block still clears IsBusy.
                await HandleTalvotixError(ex);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Geocodes the current Direccion and selects the first match through the same path a
        /// tapped suggestion uses, which sets PosicionSeleccionada and so enables BuscarCommand; no
        /// match leaves the position unset.
        /// </summary>
        private async Task InicializarPosicion()
        {
            var suggestions = await _locationSuggestionService.SearchAddress(Direccion);
            if (suggestions != null && suggestions.Any())
            {
                await SeleccionarSugerenciaExecute(suggestions.First());
            }
        }

        /// <summary>
        /// Only ctsLocation is handled here, because the region and suggestion sources are disposed
        /// by their own runs; a live source is cancelled, while one already cancelled is disposed.
        /// </summary>
        public override void ViewDisappearing()
        {
            if (ctsLocation != null)
            {
                if (!ctsLocation.IsCancellationRequested)
                {
                    ctsLocation.Cancel();
                }
                else
                {
                    ctsLocation.Dispose();
                }
            }

            base.ViewDisappearing();
        }

        private bool _isCuadroDireccionVisible;
        /// <summary>
        /// The setter raises no property change notification; the value is assigned in Initialize.
        /// </summary>
        public bool IsCuadroDireccionVisible
        {
            get { return _isCuadroDireccionVisible; }
            set
            {
                _isCuadroDireccionVisible = value;
            }
        }

        private MapaPosicion _centroMapa;
        public MapaPosicion CentroMapa
        {
            get { return _centroMapa; }
            set
            {
                SetProperty(ref _centroMapa, value);
            }
        }

        private IList<CuadroMedicoMapaMarkerViewModel> _markers;
        public IList<CuadroMedicoMapaMarkerViewModel> Markers
        {
            get { return _markers; }
            set
            {
                // IrAListaCommand is re-evaluated because it is available only while the list
                // holds at least one marker.
                SetProperty(ref _markers, value);
                IrAListaCommand.RaiseCanExecuteChanged();
            }
        }

        private CuadroMedicoMapaMarkerViewModel _markerSeleccionado;
        public CuadroMedicoMapaMarkerViewModel MarkerSeleccionado
        {
            get { return _markerSeleccionado; }
            set
            {
                SetProperty(ref _markerSeleccionado, value);
            }
        }

        private IMvxCommand<string> _seleccionarMarkerCommand;

        public IMvxCommand<string> SeleccionarMarkerCommand
        {
            get { return _seleccionarMarkerCommand ?? (_seleccionarMarkerCommand = new MvxCommand<string>((id) => ExecuteSeleccionarMarkerCommand(id))); }
        }

        /// <summary>
        /// Clears every marker's flag, then flags the one whose Id matches. For example, id "12"
        /// with markers 7 and 12 leaves only marker 12 flagged and selected. An unknown id sets
        /// MarkerSeleccionado to null, and so does a null or empty id. Markers must be set before
        /// this runs, since the loop does not check for null.
        /// </summary>
        void ExecuteSeleccionarMarkerCommand(string id)
        {
            foreach (var marker in Markers)
            {
                marker.Seleccionado = false;
            }

            if (!string.IsNullOrEmpty(id))
            {
                var marker = Markers.FirstOrDefault(m => m.Id == id);
                if (marker != null)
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
        public IMvxCommand<CuadroMedicoMapaMarkerViewModel> SeleccionarMarkeriOSCommand
        {
            get { return _seleccionarMarkeriOSCommand ?? (_seleccionarMarkeriOSCommand = new MvxCommand<CuadroMedicoMapaMarkerViewModel>(marker => ExecuteSeleccionarMarkeriOSCommand(marker))); }
        }

        /// <summary>
        /// Works like the string variant but takes a marker object and resolves it by Id against
        /// the current list, so the flag and the selection land on the current list's instance with
        /// that Id.
        /// </summary>
        void ExecuteSeleccionarMarkeriOSCommand(CuadroMedicoMapaMarkerViewModel marker)
        {
            foreach (var marker2 in Markers)
            {
                marker2.Seleccionado = false;
            }

            if (marker != null && !string.IsNullOrEmpty(marker.Id))
            {
                var marker2 = Markers.FirstOrDefault(m => m.Id == marker.Id);
                if (marker2 != null)
                {
                    marker2.Seleccionado = true;
                }

                MarkerSeleccionado = marker2;

            }
            else
            {
                MarkerSeleccionado = null;
            }
        }

        private IMvxAsyncCommand _irAListaCommand;

        public IMvxAsyncCommand IrAListaCommand
        {
            get { return _irAListaCommand ?? (_irAListaCommand = new MvxAsyncCommand(ExecuteIrAListaCommand, CanExecuteIrAListaCommand)); }
        }

        /// <summary>
        /// Sends the current centres and the urgent-care flag to the list screen and waits for the
        /// user's choice; a returned centre is selected by IdCentro and the map is centred on it.
        /// </summary>
        async Task ExecuteIrAListaCommand()
        {
            try
            {
                CuadroMedicoListaResultadoViewModelArgs args = new CuadroMedicoListaResultadoViewModelArgs
                {
                    CentroMedicos = centrosMedicos,
                    EsUrgencias = InputParameter.EsUrgencias
                };

                CentroMedico result = await _navigationService.Navigate<CuadroMedicoListaResultadoViewModel, CuadroMedicoListaResultadoViewModelArgs, CentroMedico>(args);

                if (result != null)
                {

                    SeleccionarMarkerCommand.Execute(result.IdCentro.ToString());

                    // PuntoY is used as latitude and PuntoX as longitude; if either coordinate has
                    // no value, Value throws and the catch hands the error to the handler.
                    CentroMapa = new MapaPosicion
                    {
                        Latitud = result.Domicilio.Direccion.Coordenadas.PuntoY.Value,
                        Longitud = result.Domicilio.Direccion.Coordenadas.PuntoX.Value,
                    };
                }

            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);

            }
        }

        private bool CanExecuteIrAListaCommand()
        {
            return Markers != null && Markers.Any();
        }

        private IMvxAsyncCommand _miPosicionCommand;

        public IMvxAsyncCommand MiPosicionCommand
        {
            get { return _miPosicionCommand ?? (_miPosicionCommand = new MvxAsyncCommand(ExecuteMiPosicionCommand, CanExecuteMiPosicionCommand)); }
        }

        async Task ExecuteMiPosicionCommand()
        {
            try
            {
                var location = await Geolocation.GetLastKnownLocationAsync();

                // The cached fix is kept only if it exists, is newer than the last accepted fix,
                // is at most three minutes old and is no worse than 500 in accuracy. For example,
                // a cached fix from five minutes ago fails the age check and triggers a
                // high-accuracy request with a 10-second timeout. A null accuracy passes the
                // accuracy check.
                if (location == null ||
                    (lastLocation != null && location.Timestamp <= lastLocation.Timestamp) ||
                    location.Timestamp < DateTimeOffset.UtcNow.AddMinutes(-3) ||
                    (location.Accuracy > 500))
                {
                    var request = new GeolocationRequest(GeolocationAccuracy.High, TimeSpan.FromSeconds(10));

                    // Storing the new source in the field lets ViewDisappearing cancel this
                    // request if the user leaves the screen.
                    ctsLocation = new CancellationTokenSource();
                    location = await Geolocation.GetLocationAsync(request, ctsLocation.Token);
                }

                if (location != null)
                {
                    lastLocation = location;

                    // Moving the map centre pans the view but leaves the markers alone; new
                    // markers come only through region updates.
                    CentroMapa = new MapaPosicion { Latitud = location.Latitude, Longitud = location.Longitude };
                }
            }
            catch (Exception ex)
            {
                // Failures, including cancellation on leaving the view, are only logged, so the
                // map keeps its current centre.
                _log.LogDebug("Error obteniendo localizacion :" + ex.Message);
            }
        }

        private bool CanExecuteMiPosicionCommand()
        {
            return true;
        }

        IMvxAsyncCommand<CuadroTalleresRegion> _actualizarRegionCommand;

        /// <summary>
        /// Notificación de cambio de region seleccionada
        /// </summary>
        /// <remarks>Se usa un comando asíncrono para poder cancelar los comandos previos cuando sigue habiendo cambios</remarks>
        public IMvxAsyncCommand<CuadroTalleresRegion> ActualizarRegionCommand
        {
            // Concurrent executions are allowed so that a newer region can start while an older
            // run is still waiting, and cancel it.
            get { return _actualizarRegionCommand ?? (_actualizarRegionCommand = new MvxAsyncCommand<CuadroTalleresRegion>(ExecuteActualizarRegionCommand, CanExecuteActualizarRegionCommand, allowConcurrentExecutions: true)); }

        }

        private async Task ExecuteActualizarRegionCommand(CuadroTalleresRegion region)
        {
            try
            {
                // Cancelamos el cálculo de la actualización anterior, si existe
                if (ctsActualizarRegion?.IsCancellationRequested == false /* hay un calculo anterior en proceso */)
                {
                    // ...lo cancelamos
                    try
                    {
                        ctsActualizarRegion?.Cancel();
                    }
                    catch (Exception cex)
                    {
                        _log.LogDebug($"{cex.Message}ignored");
                    }
                }

                var cts = new CancellationTokenSource();        // creo un nuevo cts que le servirá al cálculo de la actualización
                ctsActualizarRegion = cts;

                try
                {
                    // A newer region cancels this run by design, so the cancellation is only
                    // logged.
                    await ActualizarRegion(region, cts.Token);
                }
                catch (OperationCanceledException ocex)
                {
                    _log.LogDebug($"{ocex.Message}");

                }
                finally
                {
                    // The field is cleared only when no newer run has replaced it, so the newer
                    // source can still be cancelled.
                    if (ctsActualizarRegion == cts)
                    {
                        ctsActualizarRegion = null;
                    }
                    cts.Dispose();
                    cts = null;
                }

            }
            catch (Exception ex)
            {
                _log.LogDebug($"{ex.Message}");
            }
        }

        /// <summary>
        /// Waits 250 ms, sends the new centre and radius to the manager, reloads the centres and
        /// rebuilds the markers. For example, with three regions arriving within 250 ms, the first
        /// two are cancelled during the delay and only the third reaches the manager. The manager
        /// is updated before the reload, so a run cancelled during the reload has still changed the
        /// manager's region; the next run overwrites it.
        /// </summary>
        private async Task ActualizarRegion(CuadroTalleresRegion region, CancellationToken cancellationToken)
        {
            cancellationToken.ThrowIfCancellationRequested();

            //Aplicamos un retardo para evitar la búsqueda constante. 
            //El retardo lo evitamos mediante el cancellationToken si un nuevo valor ha llegado antes de terminado el retardo
            await Task.Delay(250, cancellationToken);
            cancellationToken.ThrowIfCancellationRequested();

            //Realimentamos el manager con los nuevos datos
            _cuadroMedicoManager.SeleccionarRegion(region.Centro, new[] { region.Distancia });

            //Recuperamos el nuevo datasource
            var centros = await _cuadroMedicoManager.ObtenerCentrosMedicos();
            // Checked before any state is assigned, so a superseded run never replaces the
            // markers.
            cancellationToken.ThrowIfCancellationRequested();
            centrosMedicos = centros;

            //depuracion
            _log.LogDebug($"Region actualizada : {region}");

            // New markers get the detail command directly; MarkerSeleccionado and the selection
            // flags are not carried over to the rebuilt list.
            Markers = centrosMedicos.Select(c => new CuadroMedicoMapaMarkerViewModel(c) { VerDetalleMarkerCommand = VerDetalleMarkerCommand }).ToList();
        }

        /// <summary>
        /// A null region makes the command unavailable.
        /// </summary>
        private bool CanExecuteActualizarRegionCommand(CuadroTalleresRegion region)
        {
            return region != null;
        }

        private string _direccion;

        public string Direccion
        {
            get { return _direccion; }
            set
            {
                // An unchanged value returns early, so suggestions and the search command stay
                // untouched.
                if (value == _direccion)
                {
                    return;
                }

                SetProperty(ref _direccion, value);

                if (string.IsNullOrEmpty(value))
                {
                    Sugerencias = null;
                }

                // BuscarTextoCommand has no can-execute predicate, so this only notifies
                // listeners.
                BuscarTextoCommand.RaiseCanExecuteChanged();
            }
        }

        private IList<LocationSearchResult> _sugerencias;
        public IList<LocationSearchResult> Sugerencias
        {
            get { return _sugerencias; }
            set
            {
                SetProperty(ref _sugerencias, value);
            }
        }

        private bool _sugerenciasVisible;

        public bool SugerenciasVisible
        {
            get { return _sugerenciasVisible; }
            set { SetProperty(ref _sugerenciasVisible, value); }
        }

        IMvxAsyncCommand _buscarTextoCommand;
        public IMvxAsyncCommand BuscarTextoCommand
        {
            // No can-execute predicate is set, and concurrent runs are allowed so each new search
            // can cancel the previous one.
            get { return _buscarTextoCommand ?? (_buscarTextoCommand = new MvxAsyncCommand(ExecuteBuscarTextoCommand, null, allowConcurrentExecutions: true)); }
        }

        /// <summary>
        /// Each run cancels the previous search and owns a fresh source; cancellations are
        /// swallowed and other errors are only logged.
        /// </summary>
        async Task ExecuteBuscarTextoCommand()
        {
            try
            {
                // Cancelamos el cálculo de la búsqueda anterior
                if (ctsSugerencias?.IsCancellationRequested == false /* hay una calculo anterior en proceso */)
                {
                    // ...lo cancelamos
                    try
                    {
                        ctsSugerencias?.Cancel();
                    }
                    catch { }
                }

                var cts = new CancellationTokenSource();        // creo un nuevo cts que le servirá al cálculo de la búsqueda
                ctsSugerencias = cts;

                try
                {
                    await ActualizarSugerencias(cts.Token);
                }
                catch (OperationCanceledException)
                {

                }
                finally
                {
                    // The field is cleared only when no newer search has replaced it, so the newer
                    // search stays cancellable.
                    if (ctsSugerencias == cts)
                    {
                        ctsSugerencias = null;
                    }
                    cts.Dispose();
                    cts = null;
                }
            }
            catch (Exception ex)
            {
                _log.LogDebug(ex.Message);
            }
        }

        /// <summary>
        /// Waits 250 ms, then queries suggestions for the current Direccion. The service call does
        /// not receive the token, so a cancelled search still completes but its result is dropped,
        /// which stops older text from overwriting newer suggestions. The list is shown only when
        /// it has at least one entry.
        /// </summary>
        private async Task ActualizarSugerencias(CancellationToken ct)
        {
            //Aplicamos un ligero retardo para evitar la búsqueda constante
            await Task.Delay(250, ct);
            ct.ThrowIfCancellationRequested();


            if (string.IsNullOrWhiteSpace(Direccion))
            {
                Sugerencias = null;
            }
            else
            {
                var resultados = await _locationSuggestionService.SearchAddress(Direccion);
                ct.ThrowIfCancellationRequested();
                Sugerencias = resultados;
            }

            SugerenciasVisible = Sugerencias != null && Sugerencias.Any();
        }

        private IMvxCommand _seleccionarSugerenciaCommand;
        public IMvxCommand SeleccionarSugerenciaCommand
        {
            get { return _seleccionarSugerenciaCommand ?? (_seleccionarSugerenciaCommand = new MvxCommand<LocationSearchResult>(async (LocationSearchResult loc) => await SeleccionarSugerenciaExecute(loc))); }
        }

        /// <summary>
        /// Turns the suggestion into the position to return, shows its description as the address
        /// and hides the suggestion list. Setting Direccion here leaves Sugerencias alone unless
        /// the description is empty; the explicit clear that follows handles both cases.
        /// </summary>
        async Task SeleccionarSugerenciaExecute(LocationSearchResult loc)
        {
            try
            {
                PosicionSeleccionada = new MapaMarker
                {
                    Latitud = loc.Latitude,
                    Longitud = loc.Longitude,
                    Descripcion = loc.Descripcion
                };

                Direccion = loc.Descripcion;
                Sugerencias = null;
                SugerenciasVisible = false;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);

            }
        }

        private MapaMarker _posicionSeleccionada;

        public MapaMarker PosicionSeleccionada
        {
            get { return _posicionSeleccionada; }
            set
            {
                // BuscarCommand is re-evaluated because it requires a position.
                SetProperty(ref _posicionSeleccionada, value);
                BuscarCommand.RaiseCanExecuteChanged();
            }
        }

        private IMvxAsyncCommand _buscarCommand;

        public IMvxAsyncCommand BuscarCommand
        {
            get { return _buscarCommand ?? (_buscarCommand = new MvxAsyncCommand(ExecuteBuscarCommand, CanExecuteBuscarCommand)); }
        }

        /// <summary>
        /// Closes the screen with the selected position as the result for the caller.
        /// </summary>
        async Task ExecuteBuscarCommand()
        {
            try
            {
                await _navigationService.Close(this, PosicionSeleccionada);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);

            }
        }

        private bool CanExecuteBuscarCommand()
        {
            return PosicionSeleccionada != null;
        }

        private IMvxAsyncCommand<CuadroMedicoMapaMarkerViewModel> _verDetalleMarkerCommand;

        public IMvxAsyncCommand<CuadroMedicoMapaMarkerViewModel> VerDetalleMarkerCommand
        {
            get { return _verDetalleMarkerCommand ?? (_verDetalleMarkerCommand = new MvxAsyncCommand<CuadroMedicoMapaMarkerViewModel>(async (CuadroMedicoMapaMarkerViewModel seleccion) => await ExecuteVerDetalleMarkerCommand(seleccion), (CuadroMedicoMapaMarkerViewModel seleccion) => CanExecuteVerDetalleMarkerCommand())); }
        }

        /// <summary>
        /// Opens the detail screen for the given marker; any result from it is discarded.
        /// </summary>
        async Task ExecuteVerDetalleMarkerCommand(CuadroMedicoMapaMarkerViewModel seleccion)
        {

            try
            {
                var args = new CuadroMedicoDetalleViewModelArgs();
                args.MarkerSeleccionado = seleccion;
                _ = await _navigationService.Navigate<CuadroMedicoDetalleViewModel, CuadroMedicoDetalleViewModelArgs>(args);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);

            }
        }

        private bool CanExecuteVerDetalleMarkerCommand()
        {
            return true;
        }

        /// <summary>
        /// Gestiona el tagging personalizado en el análisis de Datalayer
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {

            // Sends fixed analytics values for this step; the process origin and transaction id
            // come from the input's Flat data, and the null-conditional chain passes null when
            // either the input or Flat is missing.
            return new AdobeAnalyticsService.DataLayerBuilder()
                .WithSubsections("seguros", "asistencia dental", "4 operacion ok")
                .WithProductType("seguros")
                .WithProcessStep("4")
                .WithProcessType("operativa cliente")
                .WithProcessStatus(AdobeAnalyticsService.Constants.Datalayer.VALUE_PROCESSSTATUS_COMPLETADO)
                .WithProcessName("asistencia dental")
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .Build();
        }
    }

}
