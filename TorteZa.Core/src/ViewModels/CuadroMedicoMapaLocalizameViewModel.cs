/*
 * A map screen where the user picks a location, either from the device's GPS or by typing an
 * address and choosing one of the suggested matches. It hands that location back as a MapaMarker
 * when the screen closes. Initialize makes sure location permission is granted; if it is not, the
 * screen closes. Otherwise it runs MiPosicionCommand, which reads the GPS position and looks up
 * its address. Typed text is searched through BuscarTextoCommand, which waits briefly and cancels
 * the previous search, and picking a suggestion replaces the marker. BuscarCommand closes with the
 * marker and is enabled only while a marker exists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Salud.Contratacion;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using Microsoft.Extensions.Logging;
using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// A wizard step whose input is CuadroMedicoMapaLocalizameViewModelArgs and whose result,
    /// passed to Close, is the chosen MapaMarker.
    /// </summary>
    public class CuadroMedicoMapaLocalizameViewModel : BaseReturnableWizardViewModel<CuadroMedicoMapaLocalizameViewModelArgs, MapaMarker>
    {
        /// <summary>
        /// Used both ways: text to addresses in ActualizarSugerencias, and position to address in
        /// ExecuteMiPosicionCommand.
        /// </summary>
        private readonly ILocationSuggestionService _locationSuggestionService;
        /// <summary>
        /// Token source of the GPS request in flight; RequestLocation replaces it on each call, and
        /// ViewDisappearing cancels it.
        /// </summary>
        private CancellationTokenSource ctsLocation = null;
        /// <summary>
        /// Token source of the newest suggestion search; each new search cancels the one stored
        /// here, and a search clears it when it ends only if it is still the stored one.
        /// </summary>
        private CancellationTokenSource ctsSugerencias = null;

        private string _direccion;
        private IList<LocationSearchResult> _sugerencias;
        private bool _sugerenciasVisible;
        private IMvxAsyncCommand _buscarTextoCommand;
        private IMvxCommand _seleccionarSugerenciaCommand;
        private MapaMarker _miPosicionMarker;
        private IMvxAsyncCommand _miPosicionCommand;
        private IMvxAsyncCommand _buscarCommand;
        private IMvxAsyncCommand _cerrarCommand;
        protected override bool IsNonReturnableCheckpoint => false;
        public override bool UsarAspaParaCancelar => true;
        public CuadroMedicoMapaLocalizameViewModel(ILocationSuggestionService locationSuggestionService)
        {
            _locationSuggestionService = locationSuggestionService;
        }

        public async override Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");

                // Checks the permission first and shows the system prompt only when it is not
                // already granted.
                var locationStatus = await Microsoft.Maui.ApplicationModel.Permissions.CheckStatusAsync<Microsoft.Maui.ApplicationModel.Permissions.LocationWhenInUse>();
                if (locationStatus != Microsoft.Maui.ApplicationModel.PermissionStatus.Granted)
                {
                    locationStatus = await Microsoft.Maui.ApplicationModel.Permissions.RequestAsync<Microsoft.Maui.ApplicationModel.Permissions.LocationWhenInUse>();
                }

                // Checked again after the prompt; on denial the user sees an alert and the screen
                // closes with no result, and the finally block still resets IsBusy.
                if (locationStatus != Microsoft.Maui.ApplicationModel.PermissionStatus.Granted)
                {
                    await _navigationService.ShowAlertDialogAsync(GetLocalizedText("ErrorPermiso"), GetLocalizedSharedText("OK"));
                    await _navigationService.Close(this);
                    return;
                }

                // Awaited inside the busy state; ExecuteMiPosicionCommand catches and logs its own
                // errors, so GPS failures do not reach the catch below.
                await MiPosicionCommand.ExecuteAsync();

            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
            finally
            {
                IsBusy = false;
            }
        }

        public override void ViewDisappearing()
        {
            // Stops an outstanding GPS lookup once the view goes away; an already cancelled source
            // is left alone.
            if (ctsLocation != null && !ctsLocation.IsCancellationRequested)
            {
                ctsLocation.Cancel();
            }
            base.ViewDisappearing();
        }

        #region "Busqueda de ubicación"

        public string Direccion
        {
            get => _direccion;
            set
            {
                // The equality check skips redundant notifications; emptying the text also drops
                // the suggestion list.
                if (value != _direccion)
                {
                    SetProperty(ref _direccion, value);
                    if (string.IsNullOrEmpty(value))
                    {
                        Sugerencias = null;
                    }
                    BuscarTextoCommand?.RaiseCanExecuteChanged();
                }
            }
        }

        public IList<LocationSearchResult> Sugerencias
        {
            get => _sugerencias;
            set
            {
                SetProperty(ref _sugerencias, value);
                // SugerenciasVisible has its own backing field, so this only makes the view
                // re-read it; its value is set in ActualizarSugerencias and in the selection and
                // position commands.
                RaisePropertyChanged(nameof(SugerenciasVisible));
            }
        }

        public bool SugerenciasVisible
        {
            get => _sugerenciasVisible;
            set => SetProperty(ref _sugerenciasVisible, value);
        }

        public IMvxAsyncCommand BuscarTextoCommand
        {
            get
            {
                // Concurrent runs are allowed so a new search can start while an older one is
                // still waiting; the older one is stopped by hand through ctsSugerencias.
                _buscarTextoCommand = _buscarTextoCommand ?? new MvxAsyncCommand(async () => await ExecuteBuscarTextoCommand(), allowConcurrentExecutions: true);

                return _buscarTextoCommand;
            }
        }

        private async Task ExecuteBuscarTextoCommand()
        {
            try
            {
                // Cancelamos la búsqueda en curso
                if (ctsSugerencias?.IsCancellationRequested == false)
                {
                    // Any exception from Cancel, such as one thrown by a callback registered on
                    // the token, is ignored so the new search still starts.
                    try
                    {
                        ctsSugerencias?.Cancel();
                    }
                    catch { }
                }

                // Comenzamos la búsqueda
                using (var cts = new CancellationTokenSource())
                {
                    // Stored before the await so that the next call can find and cancel this
                    // search.
                    ctsSugerencias = cts;

                    try
                    {
                        await ActualizarSugerencias(cts.Token);
                    }
                    catch (OperationCanceledException)
                    {
                        // Cancelado
                    }
                    // Once the await ends, this search is finished or cancelled. The source is
                    // about to be disposed by the using block, so the field is cleared while it
                    // still holds this source; a newer search keeps its reference.
                    if (ctsSugerencias == cts)
                    {
                        ctsSugerencias = null;
                    }
                }
            }
            catch (Exception e)
            {
                // Other failures, for example from the suggestion service, are only logged, and
                // the current suggestions stay as they were.
                _log.LogDebug(e.Message);
            }
        }

        private async Task ActualizarSugerencias(CancellationToken ct)
        {
            // Debounce: if the user types "Cal" and then "Calle" within 250 ms, the first call is
            // cancelled here and only "Calle" reaches the service.
            await Task.Delay(250, ct);
            ct.ThrowIfCancellationRequested();

            // Past the delay the token is no longer observed, and SearchAddress gets no token, so
            // a search that gets this far still assigns its results.
            if (string.IsNullOrWhiteSpace(Direccion))
                Sugerencias = null;
            else
                Sugerencias = await _locationSuggestionService.SearchAddress(Direccion);

            // True only for a non-null, non-empty list; for example, zero matches gives false.
            SugerenciasVisible = Sugerencias?.Any() ?? false;
        }

        public IMvxCommand SeleccionarSugerenciaCommand
        {
            get
            {
                // The async lambda runs without being awaited by the command, so errors are
                // handled inside SeleccionarSugerenciaExecute.
                _seleccionarSugerenciaCommand = _seleccionarSugerenciaCommand ?? new MvxCommand<LocationSearchResult>(async (loc) => await SeleccionarSugerenciaExecute(loc));
                return _seleccionarSugerenciaCommand;
            }
        }

        private async Task SeleccionarSugerenciaExecute(LocationSearchResult loc)
        {
            try
            {
                // A null suggestion throws here and goes to the error handler; a new marker also
                // re-evaluates BuscarCommand.
                MiPosicionMarker = new MapaMarker()
                {
                    Latitud = loc.Latitude,
                    Longitud = loc.Longitude,
                    Descripcion = loc.Descripcion,
                };
                // Puts the chosen text in the box; the suggestions are then cleared and hidden so
                // the list closes.
                Direccion = loc.Descripcion;

                Sugerencias = null;
                SugerenciasVisible = false;
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false);
            }
        }

        #endregion
        public MapaMarker MiPosicionMarker
        {
            get => _miPosicionMarker;
            set
            {
                SetProperty(ref _miPosicionMarker, value);
                // BuscarCommand's enabled state depends on this marker being non-null, so every
                // assignment refreshes it.
                BuscarCommand?.RaiseCanExecuteChanged();
            }
        }

        public IMvxAsyncCommand MiPosicionCommand
        {
            get
            {
                // With concurrency disabled, a second tap cannot start another GPS lookup until
                // the current one finishes.
                _miPosicionCommand = _miPosicionCommand ?? new MvxAsyncCommand(async () => await ExecuteMiPosicionCommand(), () => CanExecuteMiPosicionCommand(), allowConcurrentExecutions: false);
                return _miPosicionCommand;
            }
        }

        private async Task ExecuteMiPosicionCommand()
        {
            try
            {
                // Hides the suggestion list before the lookup starts.
                SugerenciasVisible = false;


                var location = await RequestLocation();

                // A null location leaves the current marker and text unchanged.
                if (location is not null)
                {
                    // The marker is set before the address lookup, so BuscarCommand is enabled as
                    // soon as the coordinates are known.
                    MiPosicionMarker = new MapaMarker()
                    {
                        Latitud = location.Latitude,
                        Longitud = location.Longitude
                    };

                    var suggestionDirection = await _locationSuggestionService.SearchAddress(MiPosicionMarker.Posicion);
                    // Uses the first match's description; no match gives null, which also clears
                    // the suggestions through the Direccion setter.
                    Direccion = suggestionDirection?.FirstOrDefault()?.Descripcion;
                    // Changed on the existing marker object, so MiPosicionMarker raises no change
                    // notification for it.
                    MiPosicionMarker.Descripcion = Direccion;
                }
            }
            catch (Exception e)
            {
                // Timeouts, cancellations and service errors end here and are only logged; the
                // screen stays open.
                _log.LogDebug("Error obteniendo localizacion :" + e.Message);
            }
        }

        private bool CanExecuteMiPosicionCommand()
        {
            return true;
        }


        public IMvxAsyncCommand BuscarCommand
        {
            get
            {
                _buscarCommand = _buscarCommand ?? new MvxAsyncCommand(async () => await ExecuteBuscarCommand(), () => CanExecuteBuscarCommand(), allowConcurrentExecutions: false);
                return _buscarCommand;
            }
        }

        private async Task ExecuteBuscarCommand()
        {
            try
            {
                // Returns the current marker to whoever opened this screen.
                await _navigationService.Close(this, MiPosicionMarker);
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false);
            }
        }

        private bool CanExecuteBuscarCommand()
        {
            return MiPosicionMarker != null;
        }

        public IMvxAsyncCommand CerrarCommand
        {
            get
            {
                _cerrarCommand = _cerrarCommand ?? new MvxAsyncCommand(async () => await ExecuteCerrarCommand(), allowConcurrentExecutions: false);
                return _cerrarCommand;
            }
        }

        private async Task ExecuteCerrarCommand()
        {
            try
            {
                // Closes without a result.
                await _navigationService.Close(this);
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false);
            }
        }



        private async Task<Microsoft.Maui.Devices.Sensors.Location> RequestLocation()
        {
            // Cancels any previous request before starting a new one, so only the latest request
            // keeps a live token.
            if (ctsLocation != null && !ctsLocation.IsCancellationRequested)
            {
                ctsLocation.Cancel();
            }

            // Asks for high accuracy with a 10-second timeout.
            var request = new Microsoft.Maui.Devices.Sensors.GeolocationRequest(Microsoft.Maui.Devices.Sensors.GeolocationAccuracy.High, TimeSpan.FromSeconds(10));
            ctsLocation = new CancellationTokenSource();

            return await Microsoft.Maui.Devices.Sensors.Geolocation.Default.GetLocationAsync(request, ctsLocation.Token);
        }

        /// <summary>
        /// Analytics data: the dental flow reports step 3, and the other flow reports step 4 with
        /// its type as the fourth subsection.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        { 
            if (InputParameter.EsDental)
            {
                return new AdobeAnalyticsService.DataLayerBuilder()
                .WithSubsections("seguros", "asistencia dental", "3 seleccionar direccion", "", "", "")
                .WithProductType("seguros")
                .WithProcessStep("3")
                .WithProcessType("operativa cliente")
                .WithProcessStatus(AdobeAnalyticsService.Constants.Datalayer.VALUE_PROCESSSTATUS_ENCURSO)
                .WithProcessName("asistencia dental")
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .Build();
            }
            // Urgencias when EsUrgencias is set, otherwise "medicos y centros".
            var tipo = InputParameter.EsUrgencias ? "urgencias" : "medicos y centros";
            return new AdobeAnalyticsService.DataLayerBuilder()
                .WithSubsections("seguros", "asistencia sanitaria", "4 seleccionar direccion", tipo, "", "")
                .WithProductType("seguros")
                .WithProcessStep("4")
                .WithProcessType("operativa cliente")
                .WithProcessStatus(AdobeAnalyticsService.Constants.Datalayer.VALUE_PROCESSSTATUS_ENCURSO)
                .WithProcessName("asistencia sanitaria")
                .WithProcessTerm("tipo")
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .Build();
        }
    }

    /// <summary>
    /// A plain settable parameter set; EsUrgencias starts as false, and the other members keep
    /// their default values until they are assigned.
    /// </summary>
    public class CuadroMedicoMapaResultadoViewModelArgs : BaseViewModelArgs
    {
        public bool EsUrgencias { get; set; } = false;
        public IEnumerable<CentroMedico> CentroMedicos { get; set; }

        public string Direccion { get; set; }
        public MapaMarker PosicionSelecciona { get; set; }

        public bool IsCuadroDireccionVisible { get; set; }

    }
}
