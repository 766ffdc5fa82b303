/*
 * Lets the user pick an address for the map search, either by typing and choosing a suggestion or
 * by reading the device position. It closes with the chosen MapaMarker as its result. Initialize
 * either reuses an incoming marker or geocodes the incoming Direccion and selects the first match.
 * Each typing search cancels the previous one through ctsSugerencias and then waits 250 ms, so
 * only the last keystroke in a burst queries ILocationSuggestionService. Choosing a suggestion
 * sets PosicionSeleccionada, which enables BuscarCommand. MiPosicionCommand only updates
 * MiPosicion and records its fix in lastLocation.
 */
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;
using Microsoft.Extensions.Logging;
using Microsoft.Maui.Devices.Sensors;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// EsDental and EsUrgencias select the analytics values. A non-null PosicionSelecciona is
    /// reused as is; otherwise Direccion is sent to the suggestion service at start-up.
    /// </summary>
    public class CuadroMedicoMapaEscribirViewModelArgs : BaseViewModelArgs
    {
        public bool EsDental { get; set; }
        public bool EsUrgencias { get; set; }

        public string? Direccion { get; set; }
        public MapaMarker PosicionSelecciona { get; set; }
    }
    public class CuadroMedicoMapaEscribirViewModel : BaseReturnableWizardViewModel<CuadroMedicoMapaEscribirViewModelArgs, MapaMarker>
    {
        private readonly ILocationSuggestionService _locationSuggestionService;
        /// <summary>
        /// Source for the pending high-accuracy position request. It is replaced on each request
        /// and cancelled in ViewDisappearing.
        /// </summary>
        private CancellationTokenSource? ctsLocation;
        /// <summary>
        /// Token of the newest suggestion search. A new search cancels whatever this holds before
        /// replacing it.
        /// </summary>
        private CancellationTokenSource? ctsSugerencias;
        /// <summary>
        /// Last fix shown on the map. A last-known fix that is not newer than this one forces a
        /// fresh request.
        /// </summary>
        private Location? lastLocation;

        #region Propiedades
        private string direccion;
        private IList<LocationSearchResult>? _sugerencias;
        private bool _sugerenciasVisible;
        private IMvxAsyncCommand _buscarTextoCommand;
        private IMvxCommand _seleccionarSugerenciaCommand;

        private MapaMarker? _posicionSeleccionada;
        private MapaPosicion? _miPosicion;

        private IMvxAsyncCommand _buscarCommand;
        private IMvxAsyncCommand _miPosicionCommand;
        private IMvxAsyncCommand _cerrarCommand;
        
        protected override bool IsNonReturnableCheckpoint => false;
        public override bool UsarAspaParaCancelar => true;

        #endregion
        public CuadroMedicoMapaEscribirViewModel(ILocationSuggestionService locationSuggestionService)
        {
            _locationSuggestionService = locationSuggestionService;
        }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                try
                {
                    IsBusy = true;
                    Title = GetLocalizedText(nameof(Title));

                    // An incoming marker wins, and its Descripcion becomes the text without
                    // calling the suggestion service.
                    if (InputParameter.PosicionSelecciona != null)
                    {
                        PosicionSeleccionada = InputParameter.PosicionSelecciona;
                        Direccion = PosicionSeleccionada.Descripcion;
                    }
                    else
                    {
                        Direccion = InputParameter.Direccion;

                        await InicializarPosicion();
                    }
                }
                catch (Exception ex)
                {
                    await HandleTalvotixError(ex, true);
                }
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Cancels only a pending position request. Suggestion searches are stopped by their own
        /// token.
        /// </summary>
        public override void ViewDisappearing()
        {
            if ( ctsLocation != null  && !ctsLocation.IsCancellationRequested)
            {
                ctsLocation.Cancel();
            }

            base.ViewDisappearing();
        }

        /// <summary>
        /// The first result is selected as if the user had tapped it. No results leaves
        /// PosicionSeleccionada null, so BuscarCommand stays disabled.
        /// </summary>
        private async Task InicializarPosicion()
        {

            var resultados = await _locationSuggestionService.SearchAddress(this.Direccion);
            if (resultados != null && resultados.Any())
            {
                await SeleccionarSugerenciaExecute(resultados.First());
            }

        }

        public string Direccion
        {
            get { return direccion; }
            set
            {
                // The setter acts only on a real change. Clearing the text drops Sugerencias at
                // once instead of waiting for the debounce.
                if (value != this.direccion)
                {
                    SetProperty(ref direccion, value);

                    if (string.IsNullOrEmpty(value))
                    {
                        Sugerencias = null;
                    }

                    ((IMvxCommand)BuscarTextoCommand).RaiseCanExecuteChanged();
                }

            }
        }
        public IList<LocationSearchResult>? Sugerencias
        {
            get { return _sugerencias; }
            set
            {
                SetProperty(ref _sugerencias, value);
            }
        }
        public bool SugerenciasVisible
        {
            get { return _sugerenciasVisible; }
            set
            {
                SetProperty(ref _sugerenciasVisible, value);
            }
        }

        /// <summary>
        /// The third argument, true, allows concurrent executions, so a new keystroke can start a
        /// search while an earlier one is still waiting in its delay. The cancel at the start of
        /// each run stops that earlier one.
        /// </summary>
        public IMvxAsyncCommand BuscarTextoCommand =>
            _buscarTextoCommand ??= new MvxAsyncCommand(async () =>
            {
                await ExecuteBuscarTextoCommand();

            }, null, true);

        private async Task ExecuteBuscarTextoCommand()
        {
            // Cancelar petición anterior (si existe)
            try { ctsSugerencias?.Cancel(); } catch { /* no-op */ }

            // The local cts lets finally dispose this run's source even after a newer run has
            // replaced the field.
            var cts = new CancellationTokenSource();
            ctsSugerencias = cts;

            try
            {
                await ActualizarSugerencias(cts.Token);
            }
            catch (Exception ex)
            {
                // A superseded search ends up here with the cancellation thrown by Task.Delay or
                // ThrowIfCancellationRequested. It is only logged at debug level, and Sugerencias
                // keeps its previous value.
                _log.LogDebug(ex.Message);
            }
            finally
            {
                // The shared field is cleared only while it still holds this search's token, so a
                // newer search keeps its reference.
                if (ReferenceEquals(ctsSugerencias, cts))
                {
                    ctsSugerencias = null;
                }
                cts?.Dispose();
                cts = null;
            }

        }

        private async Task ActualizarSugerencias(CancellationToken ct)
        {
            // Debounce
            await Task.Delay(250, ct);

            // This also catches a cancel that arrives just as the delay completes.
            ct.ThrowIfCancellationRequested();

            if (string.IsNullOrWhiteSpace(this.Direccion))
            {
                Sugerencias = null;
            }
            else
            {
                // Direccion is read after the delay, so the query uses the latest text rather than
                // the text at the keystroke.
                Sugerencias = await _locationSuggestionService.SearchAddress(this.Direccion);
            }

            // The list is shown only when there is at least one suggestion; null and empty both
            // hide it.
            SugerenciasVisible = Sugerencias != null && Sugerencias.Any();
        }



        /// <summary>
        /// The tapped LocationSearchResult arrives as the command parameter.
        /// </summary>
        public IMvxCommand SeleccionarSugerenciaCommand =>
           _seleccionarSugerenciaCommand ??= new MvxCommand<LocationSearchResult>(async (loc) =>
           {
               await SeleccionarSugerenciaExecute(loc);
           });
        /// <summary>
        /// Builds the marker from the suggestion's coordinates and description, puts the
        /// description in the text box, then clears and hides the suggestion list.
        /// </summary>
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
                this.Direccion = loc.Descripcion;
                Sugerencias = null;
                SugerenciasVisible = false;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        public MapaMarker? PosicionSeleccionada
        {
            get { return _posicionSeleccionada; }
            set 
            { 
                // Notifying BuscarCommand enables it as soon as a marker exists, and disables it
                // if the marker is cleared.
                SetProperty(ref _posicionSeleccionada, value);
                ((IMvxCommand)BuscarCommand).RaiseCanExecuteChanged();
            }
        }

        public MapaPosicion? MiPosicion
        {
            get { return _miPosicion; }
            set
            {
                SetProperty(ref _miPosicion, value);
            }
        }
        /// <summary>
        /// Concurrent executions are disallowed, and the command is enabled only while
        /// PosicionSeleccionada is non-null.
        /// </summary>
        public IMvxAsyncCommand BuscarCommand =>
          _buscarCommand ??= new MvxAsyncCommand(
              async () => await ExecuteBuscarCommand(),
              () => CanExecuteBuscarCommand(),
              false);
        private async Task ExecuteBuscarCommand()
        {
            try
            {
                await _navigationService.Close(this, PosicionSeleccionada);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }
        private bool CanExecuteBuscarCommand()
        {
            return PosicionSeleccionada != null;
        }
        public IMvxAsyncCommand MiPosicionCommand =>
           _miPosicionCommand ??= new MvxAsyncCommand(
               async () => await ExecuteMiPosicionCommand(),
               () => CanExecuteMiPosicionCommand(),
               false);
        private async Task ExecuteMiPosicionCommand()
        {
            try
            {
                // Ocultar sugerencias mientras se obtiene posición
                SugerenciasVisible = false;

                var location = await Geolocation.GetLastKnownLocationAsync();

                // The null check comes first, so the Timestamp reads below never run on null. For
                // example, a fix 5 minutes old exceeds 3 minutes, and a fix with Accuracy 800
                // exceeds 500; either forces a fresh request. A null Accuracy fails "is > 500" and
                // does not force one on its own.
                var necesitaNueva =
                    location == null ||
                    // Lo último obtenido es más “vieja” que lo ya pintado
                    (lastLocation != null && location.Timestamp <= lastLocation.Timestamp) ||
                    // Demasiado antigua o muy imprecisa → pedimos una nueva
                    (DateTimeOffset.UtcNow - location.Timestamp) > TimeSpan.FromMinutes(3) ||
                    (location.Accuracy is > 500);

                if (necesitaNueva)
                {
                    // Asks for high accuracy with a 10-second timeout.
                    var request = new GeolocationRequest(GeolocationAccuracy.High, TimeSpan.FromSeconds(10));

                    // Kept in the field so ViewDisappearing can cancel the request if the user
                    // leaves.
                    ctsLocation = new CancellationTokenSource();
                    location = await Geolocation.GetLocationAsync(request, ctsLocation.Token);
                }

                // If no fix is obtained, MiPosicion and lastLocation keep their previous values.
                if (location is not null)
                {
                    this.lastLocation = location;

                    MiPosicion = new MapaPosicion
                    {
                        Latitud = location.Latitude,
                        Longitud = location.Longitude
                    };
                }
            }
            catch (Exception ex)
            {
                // Failures, including cancellation and timeout, are only logged at debug level; no
                // error is shown to the user.
                _log.LogDebug("Error obteniendo localizacion :" + ex.Message);
            }
        }
        private bool CanExecuteMiPosicionCommand()
        {
            return true;
        }

        public IMvxAsyncCommand CerrarCommand =>
          _cerrarCommand ??= new MvxAsyncCommand(async () => await ExecuteCerrarCommand());
        private async Task ExecuteCerrarCommand()
        {
            try
            {
                await _navigationService.Close(this);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        #region AA

        /// <summary>
        /// The dental branch reports step 3 under "asistencia dental". The other branch reports
        /// step 4 under "asistencia sanitaria", with its last subsection chosen by EsUrgencias.
        /// Origin and transaction id are read null-conditionally from Flat.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            if (InputParameter.EsDental)
            {
                return new DataLayerBuilder() 
                    .WithSubsections("seguros", "asistencia dental", "3 seleccionar direccion")
                    .WithProductType("seguros")
                    .WithProcessStep("3")
                    .WithProcessType("operativa cliente")
                    .WithProcessStatus(Constants.Datalayer.VALUE_PROCESSSTATUS_ENCURSO)
                    .WithProcessName("asistencia dental")
                    .WithProcessOrigin(this.InputParameter?.Flat?.ProcessOrigin)
                    .WithTransactionID(this.InputParameter?.Flat?.TransactionId)
                    .Build();
            }

            var processTerm = this.InputParameter.EsUrgencias ? "urgencias" : "medicos y centros";

            return new DataLayerBuilder()
                .WithSubsections("seguros", "asistencia sanitaria", "4 seleccionar direccion", processTerm)
                .WithProductType("seguros")
                .WithProcessStep("4")
                .WithProcessType("operativa cliente")
                .WithProcessStatus(Constants.Datalayer.VALUE_PROCESSSTATUS_ENCURSO)
                .WithProcessName("asistencia sanitaria")
                .WithProcessTerm("tipo")
                .WithProcessOrigin(this.InputParameter?.Flat?.ProcessOrigin)
                .WithTransactionID(this.InputParameter?.Flat?.TransactionId)
                .Build();
        }
        #endregion
    }
}
