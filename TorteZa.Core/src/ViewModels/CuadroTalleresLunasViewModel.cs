/*
 * Two wizard view models drive choosing a location for a talleres search, together with the
 * argument types passed between screens. CuadroTalleresLunasViewModel registers the TipoTaller
 * with ICuadroTalleresManager. It then gets a MapaMarker either from the Localizame screen or from
 * CuadroTalleresMapaEscribirViewModel, awaiting each as a navigation result. When a marker comes
 * back, CargarResultado pushes its region and a postal-code prefix into the same manager and
 * navigates to the result screen. Both view models share one pattern: typing into Direccion runs a
 * debounced SearchAddressNational, and picking an entry sets PosicionSeleccionada. The map screen
 * closes by returning PosicionSeleccionada as its result, or by returning nothing when it is
 * dismissed.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;
using Microsoft.Extensions.Logging;
using Microsoft.Maui.Devices.Sensors;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace TorteZa.Core.ViewModels
{
    using TorteZa.Core.Services.AdobeAnalyticsService;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Web;

    /// <summary>
    /// First wizard step. It holds the current address text and the last chosen marker across trips
    /// to the map screens, so a returning user sees the previous choice.
    /// </summary>
    public class CuadroTalleresLunasViewModel : BaseReturnableWizardViewModel<CuadroTalleresLunasViewModelArgs>
    {
        readonly ILocationSuggestionService _locationSuggestionService;
        private readonly ICuadroTalleresManager _cuadroTalleresManager;
        protected override bool IsNonReturnableCheckpoint => false;
        public override bool UsarAspaParaCancelar => true;
        /// <summary>
        /// Token source of the suggestion request in flight. Each BuscarTextoCommand run cancels it
        /// and replaces it with its own, so only the newest request can finish.
        /// </summary>
        private CancellationTokenSource? ctsSugerencias;


        public CuadroTalleresLunasViewModel()
        {
            // Both services come from the MvvmCross IoC container at construction, so they must be
            // registered before this view model is created.
            _cuadroTalleresManager = Mvx.IoCProvider.Resolve<ICuadroTalleresManager>();
            _locationSuggestionService = Mvx.IoCProvider.Resolve<ILocationSuggestionService>();

        }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {

                IsBusy = true;
                Title = InputParameter?.Title;
                await SetCabecera();
                // Keeps IsBusy true for one extra second after the header is set, before the
                // finally clears it.
                await Task.Delay(1000);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, true, "Client Operation", "", -1, "https://www.bank.example/forms/informacion");
            }
            finally
            {
                IsBusy = false;
            }
        }


        /// <summary>
        /// Sends the TipoTaller enum to the manager both as its integer value and as its name, so
        /// every later manager call in this flow runs with that type already selected.
        /// </summary>
        async Task SetCabecera()
        {
            // A null InputParameter throws here, and the catch in Initialize passes it to
            // HandleTalvotixError with true.
            _cuadroTalleresManager.SeleccionarTipoTaller((int)InputParameter?.TipoTaller!, InputParameter!.TipoTaller.ToString());

        }

        /// <summary>
        /// Shared by both commands once they get a non-null marker. It stores the marker and its
        /// description locally, sets the manager's region from marker.Posicion, and
        /// reverse-geocodes for a province. It then navigates to the result screen. Exceptions from
        /// geocoding or the manager reach the calling command's catch.
        /// </summary>
        async Task CargarResultado(MapaMarker marker)
        {
            Direccion = marker?.Descripcion;
            PosicionSeleccionada = marker;
            _cuadroTalleresManager.SeleccionarRegion(marker!.Posicion, null);
            // The arguments are built before geocoding, so the result screen gets the marker's own
            // description as Direccion, not a geocoded address.
            var args = new CuadroTalleresResultadoViewModelArgs
            {
                Posicion = marker.Posicion,
                TipoTaller = InputParameter!.TipoTaller,
                Direccion = Direccion,
                PosicionSelecciona = PosicionSeleccionada,
                Flat = InputParameter?.Flat
            };
            // Reverse geocoding uses the marker's Posicion. An empty or null placemark list just
            // skips the province step and does not stop navigation.
            var placemarks = await Geocoding.GetPlacemarksAsync(marker.Posicion.Latitud, marker.Posicion.Longitud);
            if (placemarks is not null && placemarks.Any())
            {
                // Filtrar los placemarks que tienen el código postal no nulo y tomar el primero
                var placemarkWithZipCode = placemarks
                                           .Where(p => p.PostalCode != null)  // Filtramos los que tienen el código postal
                                           .FirstOrDefault();  // Tomar el primero que cumpla la condición

                // The Where only drops null codes, so an empty code on the first match still
                // reaches this check and leaves the province unset.
                if (placemarkWithZipCode != null && !string.IsNullOrEmpty(placemarkWithZipCode.PostalCode))
                {
                    // Uses the first two characters of the postal code. For example, "28013" gives
                    // "28".
                    _cuadroTalleresManager.SeleccionarProvincia(placemarkWithZipCode.PostalCode.Substring(0, 2));

                }
            }

            // Waits two seconds before navigating. During the wait, IsBusy stays true from the
            // calling command.
            await Task.Delay(2000);
            await _navigationService.Navigate<CuadroTalleresResultadoViewModel, CuadroTalleresResultadoViewModelArgs>(args);
        }

        #region Command localizame
        IMvxAsyncCommand? _localizameCommand;
        /// <summary>
        /// The command is created lazily on first access and then cached. The Direccion and
        /// PosicionSeleccionada setters also touch BuscarCommand, which creates it early in the
        /// same way.
        /// </summary>
        public IMvxAsyncCommand LocalizameCommand => _localizameCommand ??
            (_localizameCommand = new MvvmCross.Commands.MvxAsyncCommand(async () => await ExecuteLocalizameCommand(), () => CanExecuteLocalizameCommand()));
        private async Task ExecuteLocalizameCommand()
        {
            try
            {
                IsBusy = true;
                var args = new CuadroTalleresLocalizameViewModelArgs
                {
                    TipoTaller = InputParameter!.TipoTaller,
                    Title = InputParameter.Title,
                    Flat = InputParameter?.Flat
                };
                // Awaits the Localizame screen as a navigation that returns a MapaMarker. A null
                // result means no location was chosen, and nothing else happens.
                var marker = await _navigationService.Navigate<CuadroTalleresLocalizameViewModel, CuadroTalleresLocalizameViewModelArgs, MapaMarker>(args);
                if (marker is not null)
                {
                    await CargarResultado(marker);
                }

            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.bank.example/forms/informacion");
            }
            finally
            {

                IsBusy = false;
            }

        }
        private bool CanExecuteLocalizameCommand()
        {
            return true;
        }
        #endregion

        #region Command buscar
        IMvxAsyncCommand? _buscarCommand;
        public IMvxAsyncCommand BuscarCommand => _buscarCommand ??
            (_buscarCommand = new MvvmCross.Commands.MvxAsyncCommand(async () => await ExecuteBuscarCommand(), () => CanExecuteBuscarCommand()));
        private async Task ExecuteBuscarCommand()
        {
            try
            {
                IsBusy = true;

                // Builds the arguments for the map-entry screen from the current text and, when it
                // still applies, the chosen marker.
                var args = new CuadroTalleresMapaEscribirViewModelArgs
                {
                    TipoTaller = InputParameter!.TipoTaller,
                    Flat = InputParameter?.Flat,
                    Direccion = Direccion,
                    PosicionSelecciona = Direccion == PosicionSeleccionada?.Descripcion? PosicionSeleccionada : null
                };
                var marker = await _navigationService.Navigate<CuadroTalleresMapaEscribirViewModel, CuadroTalleresMapaEscribirViewModelArgs, MapaMarker>(args);
                if (marker is not null)
                {
                    await CargarResultado(marker);
                }

            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.bank.example/forms/informacion");
            }
            finally
            {
                IsBusy = false;
            }
        }

        private bool CanExecuteBuscarCommand()
        {
            // Enables the search button only for text longer than three characters. "Sol" stays
            // disabled and "Sole" enables it. The Direccion setter re-evaluates this on every
            // change.
            return Direccion is not null && Direccion.Length > 3;
        }
        #endregion
        #region Command BuscarTextoCommand
        IMvxAsyncCommand? _buscarTextoCommand;
        /// <summary>
        /// Runs in the background and allows overlapping runs, so every keystroke can start a
        /// request. The cancellation logic below keeps only the latest one.
        /// </summary>
        public IMvxAsyncCommand BuscarTextoCommand => _buscarTextoCommand ??
            (_buscarTextoCommand = new MvvmCross.Commands.MvxAsyncCommand(async () => await ExecuteBuscarTextoCommand(), executeDoInBackground: true, allowConcurrentExecutions: true));

        /// <summary>
        /// Debounce driver. If "Cal" and then "Calle" are typed within 250 ms, the first run's
        /// delay is cancelled and its OperationCanceledException is ignored. Only the "Calle" run
        /// queries the service.
        /// </summary>
        private async Task ExecuteBuscarTextoCommand()
        {
            try
            {
                // Cancelar sugerencias anteriores
                if (ctsSugerencias?.IsCancellationRequested == false)
                {
                    // Any exception from cancelling the earlier source is swallowed, so a new
                    // search still starts.
                    try { ctsSugerencias?.Cancel(); } catch { }
                }

                using var cts = new CancellationTokenSource();
                ctsSugerencias = cts;
                try
                {
                    //peticion de sugerencias
                    await ActualizarSugerencias(cts.Token);
                }
                catch (OperationCanceledException) { /* ignorar */ }
                finally
                {
                    // Clears the shared field only if no newer run has replaced it. This way a
                    // finishing older run cannot erase a newer run's token source.
                    if (ctsSugerencias == cts) ctsSugerencias = null;
                }
            }
            catch (Exception e)
            {
                // Any other failure during suggestions is only logged at debug level, and the list
                // is left as it was.
                _log.LogDebug(e.Message);
            }
        }

        /// <summary>
        /// Waits 250 ms and checks for cancellation before calling the service, so a superseded
        /// request never reaches it. Blank text clears the list instead of searching.
        /// </summary>
        private async Task ActualizarSugerencias(CancellationToken ct)
        {
            // Debounce
            await Task.Delay(250, ct);

            ct.ThrowIfCancellationRequested();

            if (string.IsNullOrWhiteSpace(Direccion))
            {
                Sugerencias = null;
            }
            else
            {

                Sugerencias = await _locationSuggestionService.SearchAddressNational(Direccion);
            }

            // The list is shown only when it holds at least one result, so a null or empty result
            // hides it.
            SugerenciasVisible = Sugerencias is not null && Sugerencias.Any();
        }

        private IMvxCommand? _seleccionarSugerenciaCommand;
        public IMvxCommand SeleccionarSugerenciaCommand => _seleccionarSugerenciaCommand ??
            (_seleccionarSugerenciaCommand = new MvxCommand<LocationSearchResult>(async (loc) => await SeleccionarSugerenciaExecute(loc)));
        /// <summary>
        /// Turns a chosen suggestion into the selected marker and copies its description into the
        /// text. Because the two then match, BuscarCommand will pass this marker on to the map
        /// screen.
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
                Direccion = loc.Descripcion;
                // Clears and hides the suggestion list once a choice is made.
                Sugerencias = null!;
                SugerenciasVisible = false;

            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.bank.example/forms/informacion");
            }
        }
        public IList<LocationSearchResult>? Sugerencias
        {
            get => _sugerencias;
            set => SetProperty(ref _sugerencias, value);
        }
        IList<LocationSearchResult>? _sugerencias;
        /// <summary>
        /// Every change re-raises CanExecuteChanged on BuscarCommand, so the length rule is
        /// re-evaluated.
        /// </summary>
        public string? Direccion
        {
            get => _direccion;
            set
            {
                SetProperty(ref _direccion, value);
                BuscarCommand.RaiseCanExecuteChanged();
            }
        }
        string? _direccion;
        public bool SugerenciasVisible
        {
            get => _sugerenciasVisible;
            set => SetProperty(ref _sugerenciasVisible, value);
        }
        bool _sugerenciasVisible;

        public MapaMarker? PosicionSeleccionada
        {
            get => _posicionSeleccionada;
            set
            {
                SetProperty(ref _posicionSeleccionada, value);
                BuscarCommand.RaiseCanExecuteChanged();
            }
        }
        MapaMarker? _posicionSeleccionada;
        #endregion Command BuscarTextoCommand

        #region DATALAYER
        /// <summary>
        /// Analytics data for step 2 of the flow. The process term is the lowercased TipoTaller
        /// name. ProcessOrigin and TransactionID use null-conditionals, so a missing Flat passes
        /// null.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            var tipoTallerTermino = InputParameter.TipoTaller.ToString().ToLower();
            return new DataLayerBuilder()
                .WithSubsections("seguros", "talleres", "2 buscar taller", tipoTallerTermino, "", "")
                .WithProductType("seguros")
                .WithProcessStep("2")
                .WithProcessType("operativa cliente")
                .WithProcessStatus(Constants.Datalayer.VALUE_PROCESSSTATUS_ENCURSO)
                .WithProcessName("talleres auto")
                .WithProcessTerm(tipoTallerTermino)
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .WithTransactionID(this.InputParameter?.Flat?.TransactionId)
                .Build();
        }

        #endregion
    }
    /// <summary>
    /// Input to the map-entry screen: the typed text, the workshop type, and an optional marker
    /// that is already resolved.
    /// </summary>
    public class CuadroTalleresMapaEscribirViewModelArgs : BaseViewModelArgs
    {

        public string? Direccion { get; set; }
        public CuadroTalleresManager.TipoTaller TipoTaller { get; set; }
        public MapaMarker? PosicionSelecciona { get; set; }
    }

    /// <summary>
    /// Map screen that returns a MapaMarker result to its caller. It resolves the incoming text
    /// into a marker, offers suggestions and the device's location, and closes with the chosen
    /// marker.
    /// </summary>
    public class CuadroTalleresMapaEscribirViewModel : BaseReturnableWizardViewModel<CuadroTalleresMapaEscribirViewModelArgs, MapaMarker>
    {


        #region Fields

        readonly ILocationSuggestionService _locationSuggestionService;

        protected override bool IsNonReturnableCheckpoint => false;

        public override bool UsarAspaParaCancelar => true;

        /// <summary>
        /// Token source of the pending high-accuracy location request. ViewDisappearing cancels it
        /// when the screen goes away.
        /// </summary>
        private CancellationTokenSource? ctsLocation;
        private CancellationTokenSource? ctsSugerencias;
        /// <summary>
        /// The last fix used for MiPosicion. It lets a repeated press detect a stale cached fix and
        /// ask for a fresh one.
        /// </summary>
        private Microsoft.Maui.Devices.Sensors.Location? lastLocation;
        #endregion

        #region Constructor y Lifecycle
        public CuadroTalleresMapaEscribirViewModel()
        {

            _locationSuggestionService = Mvx.IoCProvider.Resolve<ILocationSuggestionService>();
        }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                // An incoming marker is reused as is. Otherwise the incoming text is searched, and
                // the first suggestion is selected automatically.
                if (InputParameter.PosicionSelecciona is not null) { 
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
                await HandleTalvotixError(ex, true, "Client Operation", "", -1, "https://www.bank.example/forms/informacion");
            }
            finally
            {
                IsBusy = false;
            }
        }

        public override void ViewDisappearing()
        {
            // Cancelling makes a pending GetLocationAsync throw. ExecuteMiPosicionCommand catches
            // that and logs it.
            if (ctsLocation is not null && !ctsLocation.IsCancellationRequested)
            {
                ctsLocation.Cancel();
            }
            base.ViewDisappearing();
        }

        #endregion


        /// <summary>
        /// Auto-selects the first suggestion for the incoming text, which also enables
        /// BuscarCommand. When nothing matches, the screen opens with no selection.
        /// </summary>
        private async Task InicializarPosicion()
        {
            var sugerencias = await _locationSuggestionService.SearchAddressNational(Direccion!);
            if (sugerencias is not null && sugerencias.Any()) { 
                await SeleccionarSugerenciaExecute(sugerencias.First());
            }
        }
        #region Command buscar
        IMvxAsyncCommand? _buscarCommand;
        public IMvxAsyncCommand BuscarCommand => _buscarCommand ??
            (_buscarCommand = new MvvmCross.Commands.MvxAsyncCommand(async () => await ExecuteBuscarCommand(), () => CanExecuteBuscarCommand()));

        private async Task ExecuteBuscarCommand()
        {
            try
            {

                // Closes and returns PosicionSeleccionada to the awaiting Navigate call in the
                // first step, which then runs CargarResultado.
                await _navigationService.Close(this, PosicionSeleccionada!);

            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.bank.example/forms/informacion");
            }
        }

        private bool CanExecuteBuscarCommand()
        {
            // Requires a selection. The PosicionSeleccionada setter re-raises this check.
            return PosicionSeleccionada is not null;

        }

        #endregion
        #region Command MiPosicion
        IMvxAsyncCommand? _miPosicionCommand;
        public IMvxAsyncCommand MiPosicionCommand => _miPosicionCommand ??
            (_miPosicionCommand = new MvvmCross.Commands.MvxAsyncCommand(async () => await ExecuteMiPosicionCommand(), () => CanExecuteMiPosicionCommand()));

        /// <summary>
        /// Fills MiPosicion from the device. It prefers the cached last-known fix and asks for a
        /// new high-accuracy fix, with a 10-second timeout, only when the cached one is unusable.
        /// </summary>
        private async Task ExecuteMiPosicionCommand()
        {
            try
            {
                SugerenciasVisible = false;
                Microsoft.Maui.Devices.Sensors.Location? location = await Geolocation.GetLastKnownLocationAsync();

                // A cached fix is rejected if it is missing, not newer than the fix used last
                // time, older than three minutes, or has accuracy worse than 500. For example, a
                // fix taken five minutes ago triggers a fresh request. A null Accuracy makes that
                // comparison false, so such a fix is kept if the other checks pass.
                if (location == null ||
                    (lastLocation != null && location.Timestamp <= lastLocation.Timestamp) ||
                    location.Timestamp < DateTimeOffset.UtcNow.AddMinutes(-3) ||
                    location.Accuracy > 500)
                {
                    // Si no hay ubicación previa, es muy antigua o la precisión es mala, consultar la posición actual
                    var request = new GeolocationRequest(GeolocationAccuracy.High, TimeSpan.FromSeconds(10));
                    // A new source is created for each fresh request and stored in the field, so
                    // ViewDisappearing can cancel this one.
                    ctsLocation = new CancellationTokenSource();
                    location = await Geolocation.GetLocationAsync(request, ctsLocation.Token);
                }

                if (location != null)
                {
                    // Remembered only when a fix was obtained, so a failed request keeps the
                    // earlier reference.
                    lastLocation = location;
                    MiPosicion = new MapaPosicion
                    {
                        Latitud = location.Latitude,
                        Longitud = location.Longitude
                    };

                }

            }
            catch (Exception e)
            {
                // Timeouts, cancellation and other location errors are only logged, and MiPosicion
                // is left unchanged.
                _log.LogDebug("Error obteniendo localizacion :" + e.Message);

            }
        }

        private bool CanExecuteMiPosicionCommand()
        {
            return true;
        }
        #endregion
        #region Command Cerrar
        IMvxAsyncCommand? _cerrarCommand;
        public IMvxAsyncCommand CerrarCommand => _cerrarCommand ??
            (_cerrarCommand = new MvvmCross.Commands.MvxAsyncCommand(async () => await ExecuteCerrarCommand()));

        private async Task ExecuteCerrarCommand()
        {
            try
            {
                // Closes without a result. The first step awaits a MapaMarker and only acts on a
                // non-null one.
                await _navigationService.Close(this);

            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.bank.example/forms/informacion");
            }
        }
        #endregion
        #region Command BuscarTextoCommand
        IMvxAsyncCommand? _buscarTextoCommand;
        public IMvxAsyncCommand BuscarTextoCommand => _buscarTextoCommand ??
            (_buscarTextoCommand = new MvvmCross.Commands.MvxAsyncCommand(async () => await ExecuteBuscarTextoCommand(), executeDoInBackground: true, allowConcurrentExecutions: true));
        /// <summary>
        /// Same debounce-and-cancel logic as in the first step, using this screen's own
        /// ctsSugerencias, so searches on the two screens do not cancel each other.
        /// </summary>
        private async Task ExecuteBuscarTextoCommand()
        {
            try
            {
                // Cancelar sugerencias anteriores
                if (ctsSugerencias?.IsCancellationRequested == false)
                {
                    try { ctsSugerencias?.Cancel(); } catch { }
                }

                using var cts = new CancellationTokenSource();
                ctsSugerencias = cts;
                try
                {
                    //peticion de sugerencias
                    await ActualizarSugerencias(cts.Token);
                }
                catch (OperationCanceledException) { /* ignorar */ }
                finally
                {
                    if (ctsSugerencias == cts) ctsSugerencias = null;
                }
            }
            catch (Exception e)
            {
                _log.LogDebug(e.Message);
            }
        }

        private async Task ActualizarSugerencias(CancellationToken ct)
        {
            // Debounce
            await Task.Delay(250, ct);

            ct.ThrowIfCancellationRequested();

            if (string.IsNullOrWhiteSpace(Direccion))
            {
                Sugerencias = null;
            }
            else
            {

                Sugerencias = await _locationSuggestionService.SearchAddressNational(Direccion);
            }

            SugerenciasVisible = Sugerencias is not null && Sugerencias.Any();
        }
        #endregion

        #region CommandSeleccionarSugerencia

        private IMvxCommand? _seleccionarSugerenciaCommand;
        public IMvxCommand SeleccionarSugerenciaCommand => _seleccionarSugerenciaCommand ??
            (_seleccionarSugerenciaCommand = new MvxCommand<LocationSearchResult>(async (loc) => await SeleccionarSugerenciaExecute(loc)));
        /// <summary>
        /// Selecting a suggestion sets the marker, which enables BuscarCommand, and shows its
        /// description as the text.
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
                Direccion = loc.Descripcion;
                Sugerencias = null!;
                SugerenciasVisible = false;


            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.bank.example/forms/informacion");
            }
        }
        public IList<LocationSearchResult>? Sugerencias
        {
            get => _sugerencias;
            set => SetProperty(ref _sugerencias, value);
        }
        IList<LocationSearchResult>? _sugerencias;
        #endregion
        #region Properties
        public MapaMarker? PosicionSeleccionada
        {
            get => _posicionSeleccionada;
            set
            {
                SetProperty(ref _posicionSeleccionada, value);
                BuscarCommand.RaiseCanExecuteChanged();
            }
        }
        MapaMarker? _posicionSeleccionada;
        public MapaPosicion? MiPosicion
        {
            get => _miPosicion;
            set => SetProperty(ref _miPosicion, value);
        }
        MapaPosicion? _miPosicion;


        public bool SugerenciasVisible
        {
            get => _sugerenciasVisible;
            set => SetProperty(ref _sugerenciasVisible, value);
        }
        bool _sugerenciasVisible;
        public string? Direccion
        {
            get => _direccion;
            set
            {
                // Ignores assignments of the same value. Clearing the text also clears the
                // suggestions right away, without waiting for the debounced search.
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
        string? _direccion;
        #endregion

        #region DATALAYER
        /// <summary>
        /// Analytics data for step 3 of the flow. It uses the same lowercased TipoTaller term and
        /// null-tolerant Flat fields as step 2.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            var tipoTallerTermino = InputParameter.TipoTaller.ToString().ToLower();
            return new DataLayerBuilder()
                .WithSubsections("seguros", "talleres", "3 seleccionar direccion", tipoTallerTermino, "", "")
                .WithProductType("seguros")
                .WithProcessStep("3")
                .WithProcessType("operativa cliente")
                .WithProcessStatus(Constants.Datalayer.VALUE_PROCESSSTATUS_ENCURSO)
                .WithProcessName("talleres auto")
                .WithProcessTerm(tipoTallerTermino)
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .WithTransactionID(this.InputParameter?.Flat?.TransactionId)
                .Build();
        }

        #endregion
    }
    /// <summary>
    /// Arguments for the result screen, built by CargarResultado from the chosen marker and the
    /// first step's input.
    /// </summary>
    public class CuadroTalleresResultadoViewModelArgs : BaseViewModelArgs
    {
        public MapaPosicion Posicion { get; set; }
        public CuadroTalleresManager.TipoTaller TipoTaller { get; set; }
        public string? Direccion { get; set; }
        public MapaMarker? PosicionSelecciona { get; set; }

    }

}
