/*
 * Shows a map of Taller items of the requested type and lets the user pick an address that is
 * returned to the caller as a MapaMarker. Initialize loads the items through
 * ICuadroTalleresManager, wraps each one in a marker view model and resolves a starting position,
 * either from the input or by geocoding the input address. Map moves, address typing and the
 * device-location button each run async commands; the first two are debounced by cancelling the
 * previous CancellationTokenSource, waiting 250 ms and querying only if not cancelled. The
 * talleres field and the Markers list are replaced together on each region update, and the
 * selection is carried over by Id. BuscarCommand closes the screen with PosicionSeleccionada, so
 * it stays disabled until a position exists.
 */
using TorteZa.Core.Models;
using TorteZa.Core.ViewModels.Seguros.Servicios.Auto.Parcial;
using TorteZa.Core.Services;
using TorteZa.Core.JaltatixManagers;
using Newtonsoft.Json;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Auto;
using MvvmCross.Commands;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Threading;
using Microsoft.Extensions.Logging;
using System.Collections;
using MvvmCross;
using MvvmCross.ViewModels;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Wizard step that receives CuadroTalleresResultadoViewModelArgs and returns a MapaMarker; the
    /// result is produced only in ExecuteBuscarCommand through Close.
    /// </summary>
    public class CuadroTalleresResultadoViewModel : BaseReturnableWizardViewModel<CuadroTalleresResultadoViewModelArgs, MapaMarker>
    {
        protected override bool IsNonReturnableCheckpoint => false;
        public override bool UsarAspaParaCancelar => true;

        private readonly ILocationSuggestionService _locationSuggestionService;

        /// <summary>
        /// Both services come from the MvvmCross IoC container, so they must be registered before
        /// this view model is constructed or Resolve throws.
        /// </summary>
        public CuadroTalleresResultadoViewModel()
        {
            _cuadroTalleresManager = Mvx.IoCProvider.Resolve<ICuadroTalleresManager>();
            _locationSuggestionService = Mvx.IoCProvider.Resolve<ILocationSuggestionService>();
        }

        /// <summary>
        /// Source of the latest address-suggestion search; each new search cancels the previous one
        /// and replaces this reference.
        /// </summary>
        private CancellationTokenSource ctsSugerencias;
        private readonly ICuadroTalleresManager _cuadroTalleresManager;
        /// <summary>
        /// Assigned only when a fresh GPS fix is requested, so ViewDisappearing can cancel a
        /// location request that is still running.
        /// </summary>
        private CancellationTokenSource ctsLocation;
        /// <summary>
        /// Source of the latest pending region update; each map move cancels the previous one so
        /// only the last move reaches the manager.
        /// </summary>
        private CancellationTokenSource ctsActualizarRegion;
        /// <summary>
        /// Last list returned by the manager, handed unchanged to the list screen in
        /// ExecuteIrAListaCommand and replaced on every region update.
        /// </summary>
        private IEnumerable<Taller> talleres;
        /// <summary>
        /// Last fix that was actually used; a cached fix with the same or an older timestamp is
        /// rejected in favour of a new request.
        /// </summary>
        private Microsoft.Maui.Devices.Sensors.Location lastLocation;
        /// <summary>
        /// IsBusy stays true for the whole load; any exception goes to HandleTalvotixError with
        /// true, and the finally block clears IsBusy even after a failure.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                this.Title = base.GetLocalizedText("Title");

                await InicializarDatos();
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

        /// <summary>
        /// Null or empty results show an alert and close the screen, so the map never opens without
        /// markers; otherwise markers, the first selection and the starting position are set up in
        /// this order.
        /// </summary>
        private async Task InicializarDatos()
        {
            var talleres = await _cuadroTalleresManager.ObtenerTalleres(InputParameter.TipoTaller);

            if (talleres != null && talleres.Any())
            {
                this.talleres = talleres;

                // Each marker gets this view model's VerDetalleMarkerCommand, so a detail tap on
                // any marker navigates through ExecuteVerDetalleMarkerCommand.
                this.Markers = talleres.Select(c => new CuadroTalleresMapaMarkerViewModel(c)).ToList();

                if (this.Markers != null && this.Markers.Any())
                {
                    foreach (var marker in Markers)
                    {
                        marker.VerDetalleMarkerCommand = this.VerDetalleMarkerCommand;
                    }

                    this.MarkerSeleccionado = this.Markers.FirstOrDefault();
                }

                // A position passed in is used as is, together with its description; without one,
                // the input address is geocoded and the first match becomes the position.
                if (this.InputParameter.PosicionSelecciona != null)
                {
                    this.PosicionSeleccionada = this.InputParameter.PosicionSelecciona;
                    this.Direccion = PosicionSeleccionada.Descripcion;
                }
                else
                {
                    this.Direccion = this.InputParameter.Direccion;

                      await InicializarPosicion();
                }
            }
            else
            {
                await this._navigationService.ShowAlertDialogAsync(base.GetLocalizedText("NoHayDatos"), base.GetLocalizedText("Title"), base.GetLocalizedSharedText("Aceptar"));
                await this._navigationService.Close(this);
            }
        }

        /// <summary>
        /// Takes only the first suggestion; with no results, PosicionSeleccionada stays null and
        /// BuscarCommand remains disabled.
        /// </summary>
        private async Task InicializarPosicion()
        {
            var sugerencias = await _locationSuggestionService.SearchAddress(Direccion);

            if (sugerencias != null && sugerencias.Any())
            {
                await SeleccionarSugerenciaExecute(sugerencias.First());
            }
        }
        /// <summary>
        /// A running location request is cancelled; a source that was already cancelled is disposed
        /// instead, so a second disappearance releases it.
        /// </summary>
        public override void ViewDisappearing()
        {
            if(ctsLocation != null)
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

        #region Commands

        #region SeleccionarMarkerCommand

        private IMvxCommand<string> _seleccionarMarkerCommand;

        public IMvxCommand<string> SeleccionarMarkerCommand
        {
            get
            {
                return _seleccionarMarkerCommand ?? (_seleccionarMarkerCommand = new MvxCommand<string>(id => ExecuteSeleccionarMarkerCommand(id)));
            }
        }

        /// <summary>
        /// Clears every marker's flag and then flags only the one whose Id matches. For example, an
        /// id "7" that is not in the list leaves no marker flagged and MarkerSeleccionado null.
        /// Markers must already be set, because the foreach runs before any check.
        /// </summary>
        private void ExecuteSeleccionarMarkerCommand(string id)
        {
            foreach (var item in Markers)
            {
                item.Seleccionado = false;
            }

            if (!string.IsNullOrEmpty(id))
            {
                var marker = Markers.FirstOrDefault(m => m.Id == id);

                if (marker != null)
                {
                    marker.Seleccionado = true;
                }

                this.MarkerSeleccionado = marker;
            }
            else
            {
                this.MarkerSeleccionado = null;
            }
        }

        #endregion

        #region SeleccionarMarkeriOSCommand

        private IMvxCommand<CuadroTalleresMapaMarkerViewModel> _seleccionarMarkeriOSCommand;

        public IMvxCommand<CuadroTalleresMapaMarkerViewModel> SeleccionarMarkeriOSCommand
        {
            get
            {
                return _seleccionarMarkeriOSCommand ?? (_seleccionarMarkeriOSCommand = new MvxCommand<CuadroTalleresMapaMarkerViewModel>(marker => ExecuteSeleccionarMarkeriOSCommand(marker)));
            }
        }

        /// <summary>
        /// Matches by Id rather than by reference, so a marker instance from an earlier Markers
        /// list still selects its counterpart in the current one.
        /// </summary>
        private void ExecuteSeleccionarMarkeriOSCommand(CuadroTalleresMapaMarkerViewModel marker)
        {
            foreach (var item in Markers)
            {
                item.Seleccionado = false;
            }

            if (marker != null && !string.IsNullOrEmpty(marker.Id))
            {
                var markerSel = Markers.FirstOrDefault(m => m.Id == marker.Id);

                if (markerSel != null)
                {
                    markerSel.Seleccionado = true;
                }

                this.MarkerSeleccionado = markerSel;
            }
            else
            {
                this.MarkerSeleccionado = null;
            }
        }

        #endregion

        #region IrAListaCommand

        private IMvxAsyncCommand _irAListaCommand;

        public IMvxAsyncCommand IrAListaCommand
        {
            get
            {
                return _irAListaCommand ?? (_irAListaCommand = new MvxAsyncCommand(async () => await ExecuteIrAListaCommand(), () => CanExecuteIrAListaCommand()));
            }
        }

        /// <summary>
        /// Sends the current talleres to the list screen and waits for a Taller result; a null
        /// result, for example when the user backs out, changes nothing.
        /// </summary>
        private async Task ExecuteIrAListaCommand()
        {
            try
            {
                var inputParameters = new CuadroTalleresListaResultadoViewModelArgs() { Talleres = talleres, TipoTaller = InputParameter.TipoTaller };

                var tallerSeleccionado = await _navigationService.Navigate<CuadroTalleresListaResultadoViewModel, CuadroTalleresListaResultadoViewModelArgs, Taller>(inputParameters);

                if (tallerSeleccionado != null)
                {
                    // The Id is converted to a string to match the marker Id, and the map is then
                    // centred with PuntoY as latitude and PuntoX as longitude. If either value is
                    // null, reading Value throws and the catch below handles it.
                    SeleccionarMarkerCommand.Execute(tallerSeleccionado.Id.ToString());
                    CentroMapa = new MapaPosicion() { Latitud = tallerSeleccionado.PuntoY.Value, Longitud = tallerSeleccionado.PuntoX.Value};
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
              
            }
        }

        /// <summary>
        /// Enabled only while markers exist; the Markers setter raises CanExecuteChanged so the
        /// button follows each reload.
        /// </summary>
        private bool CanExecuteIrAListaCommand()
        {
            return Markers != null && Markers.Any();
        }

        #endregion

        #region MiPosicionCommand

        private IMvxAsyncCommand _miPosicionCommand;

        public IMvxAsyncCommand MiPosicionCommand
        {
            get
            {
                return _miPosicionCommand ?? (_miPosicionCommand = new MvxAsyncCommand(async () => await ExecuteMiPosicionCommand(), () => CanExecuteMiPosicionCommand()));
            }
        }

        private async Task ExecuteMiPosicionCommand()
        {
            try
            {
                var location = await Microsoft.Maui.Devices.Sensors.Geolocation.GetLastKnownLocationAsync();

                // Falls back to a fresh fix when there is no cached location, when the cached one
                // is not newer than the last one used, when it is older than 3
                // minutes, or when accuracy is worse than 500 (for example 800 triggers a new
                // request).
                if (location == null ||
                    (lastLocation is not null && location.Timestamp <= lastLocation.Timestamp) ||
                     DateTimeOffset.UtcNow - location.Timestamp > TimeSpan.FromMinutes(3) ||
                     location.Accuracy > 500)
                {
                    // High accuracy with a 10-second timeout; the token comes from ctsLocation so
                    // ViewDisappearing can stop the request.
                    var request = new Microsoft.Maui.Devices.Sensors.GeolocationRequest(Microsoft.Maui.Devices.Sensors.GeolocationAccuracy.High, TimeSpan.FromSeconds(10));
                    ctsLocation = new CancellationTokenSource();
                    location = await Microsoft.Maui.Devices.Sensors.Geolocation.GetLocationAsync(request, ctsLocation.Token);
                }

                // A null fix leaves both lastLocation and the map centre unchanged.
                if (location != null)
                {
                    this.lastLocation = location;
                    this.CentroMapa = new MapaPosicion() { Latitud = location.Latitude, Longitud = location.Longitude};
                }
            }
            catch (Exception ex)
            {
                // Every failure, including timeout and cancellation, is only logged, so the button
                // silently does nothing.
                this._log.LogDebug($"Error obteniendo localizacion :" + ex.Message);
            }
        }

        private bool CanExecuteMiPosicionCommand()
        {
            return true; 
        }

        #endregion

        #region ActualizarRegionCommand
        private IMvxAsyncCommand<CuadroTalleresRegion> _actualizarRegionCommand;

        public IMvxAsyncCommand<CuadroTalleresRegion> ActualizarRegionCommand
        {
            get
            {
                // Concurrent execution is allowed, so a new region change starts while the
                // previous one is still waiting and can cancel it.
                return _actualizarRegionCommand ?? (_actualizarRegionCommand = new MvxAsyncCommand<CuadroTalleresRegion>(ExecuteActualizarRegionCommand, region => CanExecuteActualizarRegionCommand(region), true));
            }
        }
        /// <summary>
        /// Debounces map moves. For example, three moves within 250 ms cancel the first two during
        /// their delay, and only the third calls the manager. A cancellation is logged and not
        /// treated as an error.
        /// </summary>
        private async Task ExecuteActualizarRegionCommand(CuadroTalleresRegion region)
        {
            try
            {
                if (ctsActualizarRegion?.IsCancellationRequested == false)
                {
                    // Cancel is wrapped because the previous source may already have been disposed
                    // at the end of its own run; a failure here is only logged.
                    try
                    {
                        ctsActualizarRegion?.Cancel();
                    }
                    catch (Exception ex)
                    {
                        this._log.LogDebug(ex.Message + "ignored");
                    }
                }

                var cts = new CancellationTokenSource();
                ctsActualizarRegion = cts;

                try
                {
                    await ActualizarRegion(region, cts.Token);
                }
                catch (OperationCanceledException oce)
                {
                     this._log.LogDebug(oce.Message);
                }
                // Disposed once its run ends, whether it finished or was cancelled;
                // ctsActualizarRegion may still point at it until the next call replaces it.
                cts.Dispose();
                cts = null;
            }
            catch (Exception ex)
            {
                this._log.LogDebug(ex.Message);
            }
        }

        /// <summary>
        /// Checks the token before and after the 250 ms delay, so a cancelled update never reaches
        /// the manager. It then sets the region, with the distance as a one-element collection, and
        /// reloads talleres for the same TipoTaller.
        /// </summary>
        private async Task ActualizarRegion(CuadroTalleresRegion region, CancellationToken cancellationToken)
        {
            cancellationToken.ThrowIfCancellationRequested();

            await Task.Delay(TimeSpan.FromMilliseconds(250), cancellationToken);

            cancellationToken.ThrowIfCancellationRequested();

            _cuadroTalleresManager.SeleccionarRegion(region.Centro, [region.Distancia]);

            this.talleres = await _cuadroTalleresManager.ObtenerTalleres(InputParameter.TipoTaller);

            this._log.LogDebug($"Region actualizada : {region}");
            
            // New markers get VerDetalleMarkerCommand as in the initial load, and the selection
            // moves to the new instance with the same Id, if any.
            var markers = talleres.Select(c => new CuadroTalleresMapaMarkerViewModel(c)).ToList();
            foreach (var marker in markers)
            {
                marker.VerDetalleMarkerCommand = this.VerDetalleMarkerCommand;
            }
            this.Markers = markers;
            // Reapplies the previous selection to the new markers by Id; if that item is no longer
            // returned, or nothing was selected, MarkerSeleccionado becomes null.
            ExecuteSeleccionarMarkerCommand(MarkerSeleccionado?.Id);
        }

        /// <summary>
        /// A null region disables the command, so ExecuteActualizarRegionCommand can read
        /// region.Centro without a check.
        /// </summary>
        private bool CanExecuteActualizarRegionCommand(CuadroTalleresRegion region)
        {
            return region != null;
        }
        #endregion

        #region VerDetalleMarkerCommand

        private IMvxAsyncCommand<CuadroTalleresMapaMarkerViewModel> _verDetalleMarkerCommand;
        public IMvxAsyncCommand<CuadroTalleresMapaMarkerViewModel> VerDetalleMarkerCommand
        {
            get
            {
                return _verDetalleMarkerCommand ?? (_verDetalleMarkerCommand = new MvxAsyncCommand<CuadroTalleresMapaMarkerViewModel>(async seleccion => await ExecuteVerDetalleMarkerCommand(seleccion), (seleccion) => CanExecuteVerDetalleMarkerCommand()));
            }
        }

        /// <summary>
        /// Passes the marker view model itself to the detail screen and waits for no result;
        /// navigation errors go to HandleTalvotixError without closing this screen.
        /// </summary>
        private async Task ExecuteVerDetalleMarkerCommand(CuadroTalleresMapaMarkerViewModel seleccion)
        {
            try
            {
                var parametro = new CuadroTalleresDetalleViewModelArgs() { MarkerSeleccionado = seleccion};

                await _navigationService.Navigate<CuadroTalleresDetalleViewModel, CuadroTalleresDetalleViewModelArgs>(parametro);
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

        #endregion


        #endregion

        #region Properties
        /// <summary>
        /// Every replacement, including the one from each region update, re-evaluates
        /// IrAListaCommand so the list button tracks whether markers exist.
        /// </summary>
        public IList<CuadroTalleresMapaMarkerViewModel> Markers
        {
            get => _markers;
            set
            {
                SetProperty(ref _markers, value);
                IrAListaCommand.RaiseCanExecuteChanged();
            }
        }
        private IList<CuadroTalleresMapaMarkerViewModel> _markers;


        public MapaPosicion CentroMapa
        {
            get => _centroMapa;
            set => SetProperty(ref _centroMapa, value);
        }
        private MapaPosicion _centroMapa;

        public CuadroTalleresMapaMarkerViewModel MarkerSeleccionado
        {
            get => _markerSeleccionado;
            set => SetProperty(ref _markerSeleccionado, value);
        }
        private CuadroTalleresMapaMarkerViewModel _markerSeleccionado;


        /// <summary>
        /// Runs only on an actual change. Clearing the text drops the suggestions but leaves
        /// SugerenciasVisible as it was; the next search or a selection updates it.
        /// </summary>
        public string Direccion
        {
            get => _direccion;
            set
            {
                if (value != _direccion)
                {
                    SetProperty(ref _direccion, value);
                    if (string.IsNullOrEmpty(value))
                    {
                        Sugerencias = null;
                    }
                    BuscarTextoCommand.RaiseCanExecuteChanged();
                }
            }
        }
        private string _direccion;


        public IList<LocationSearchResult> Sugerencias
        {
            get => _sugerencias;
            set => SetProperty(ref _sugerencias, value);
        }
        private IList<LocationSearchResult> _sugerencias;


        /// <summary>
        /// Set true only when the latest search returned at least one suggestion, and set false
        /// when a suggestion is chosen.
        /// </summary>
        public bool SugerenciasVisible
        {
            get => _sugerenciasVisible;
            set => SetProperty(ref _sugerenciasVisible, value);
        }

        private bool _sugerenciasVisible;

        #endregion


        #region BuscarTextoCommand

        private IMvxAsyncCommand _buscarTextoCommand;
        /// <summary>
        /// Built with no CanExecute predicate and with concurrent execution allowed, so each
        /// keystroke can start a run that cancels the previous one.
        /// </summary>
        public IMvxAsyncCommand BuscarTextoCommand =>
            _buscarTextoCommand ?? (_buscarTextoCommand = new MvxAsyncCommand(async () => await ExecuteBuscarTextoCommand(), null, true));

        /// <summary>
        /// Same cancel-and-replace debounce as ExecuteActualizarRegionCommand; cancellation is
        /// swallowed and other errors are only logged.
        /// </summary>
        private async Task ExecuteBuscarTextoCommand()
        {
            try
            {
                if (ctsSugerencias?.IsCancellationRequested == false)
                {
                    try
                    {
                        ctsSugerencias?.Cancel();
                    }
                    catch
                    {
                        // Ignore
                    }
                }

                var cts = new CancellationTokenSource();
                ctsSugerencias = cts;

                try
                {
                    await ActualizarSugerencias(cts.Token);
                }
                catch(OperationCanceledException)
                {

                }
                cts.Dispose();
                cts = null;
            }
            catch (Exception ex)
            {
                this._log.LogDebug(ex.Message);
            }
        }

        /// <summary>
        /// Reads Direccion after the delay, so it queries the latest text. For example, "   " gives
        /// null suggestions and hides the list without calling the service.
        /// </summary>
        private async Task ActualizarSugerencias(CancellationToken ct)
        {
            await Task.Delay(TimeSpan.FromMilliseconds(250), ct);

            ct.ThrowIfCancellationRequested();

            if (string.IsNullOrWhiteSpace(Direccion))
                Sugerencias = null;
            else
            {
                Sugerencias = await _locationSuggestionService.SearchAddress(Direccion);
            }

            SugerenciasVisible = Sugerencias != null && Sugerencias.Any();
        }

        #endregion


        #region SeleccionarSugerenciaCommand

        private IMvxCommand _seleccionarSugerenciaCommand;

        public IMvxCommand SeleccionarSugerenciaCommand
        {
            get
            {
                // The property is typed as a plain IMvxCommand but holds an
                // MvxCommand<LocationSearchResult>, and the async lambda is not awaited by the
                // caller; errors are handled inside SeleccionarSugerenciaExecute.
                return _seleccionarSugerenciaCommand ?? (_seleccionarSugerenciaCommand = new MvxCommand<LocationSearchResult>(async loc => await SeleccionarSugerenciaExecute(loc)));
            }
        }

        /// <summary>
        /// A null loc throws when its coordinates are read and is passed to HandleTalvotixError.
        /// Otherwise the position is set first, which enables BuscarCommand, and the suggestion
        /// list is then cleared and hidden.
        /// </summary>
        private async Task SeleccionarSugerenciaExecute(LocationSearchResult loc)
        {
            try
            {
                PosicionSeleccionada = new MapaMarker() { Latitud = loc.Latitude, Longitud = loc.Longitude, Descripcion = loc.Descripcion };
                Direccion = loc.Descripcion;
                Sugerencias = null;
                SugerenciasVisible = false;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);

            }
        }
        #endregion

        #region PosicionSeleccionada

        /// <summary>
        /// Every assignment re-evaluates BuscarCommand, which is enabled exactly when this is not
        /// null.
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

        private MapaMarker _posicionSeleccionada;

        #endregion


        #region BuscarCommand

        private IMvxAsyncCommand _buscarCommand;

        public IMvxAsyncCommand BuscarCommand
        {
            get
            {
                return _buscarCommand ?? (_buscarCommand = new MvxAsyncCommand(async () => await ExecuteBuscarCommand(), () => CanExecuteBuscarCommand()));
            }
        }

        private async Task ExecuteBuscarCommand()
        {
            try
            {
                // Closes this step and returns PosicionSeleccionada as the wizard result to the
                // caller that navigated here.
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

        #endregion
        /// <summary>
        /// Builds the analytics data layer for the completed step; the Taller type is lower-cased
        /// and used as both a subsection and the process term. Origin and transaction id are passed
        /// as null when Flat is missing.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            string tipoTaller = InputParameter.TipoTaller.ToString().ToLower();

            var datalayer = new AdobeAnalyticsService.DataLayerBuilder()
                                                        .WithSubsections(
                                                        "seguros",
                                                        "talleres",
                                                        "4 operacion ok",
                                                         tipoTaller,
                                                         "",
                                                         "")
                                                        .WithProductType("seguros")
                                                        .WithProcessStep("4")
                                                        .WithProcessType("operativa cliente")
                                                        .WithProcessStatus(AdobeAnalyticsService.Constants.Datalayer.VALUE_PROCESSSTATUS_COMPLETADO)
                                                        .WithProcessName("talleres auto")
                                                        .WithProcessTerm(tipoTaller)
                                                        .WithProcessOrigin(this.InputParameter?.Flat?.ProcessOrigin)
                                                        .WithTransactionID(this.InputParameter?.Flat?.TransactionId)
                                                        .Build();

            return datalayer;

        }
    }
}
