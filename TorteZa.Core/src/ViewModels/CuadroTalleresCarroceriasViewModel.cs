/*
 * Drives a workshop-search step in which the user chooses at most one of three options (premium,
 * motorcycles only, nearby workshops), gives an address, and is sent on to a results screen.
 * Typing an address runs a throttled, cancellable suggestion lookup, and picking a suggestion
 * fixes the selected marker. The Localizame and Buscar commands each open a sub-screen that
 * returns a MapaMarker. CargarResultado records that marker in the shared ICuadroTalleresManager
 * (region, premium flag, province from reverse geocoding) before navigating. Command availability
 * depends on the option flags and on Direccion, so their setters and the option commands raise
 * CanExecuteChanged.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using Microsoft.Extensions.Logging;
using Microsoft.Maui.Devices.Sensors;
using MvvmCross;
using MvvmCross.Commands;
using System.Collections.Concurrent;
using static TorteZa.Core.JaltatixManagers.CuadroTalleresManager;
using TorteZa.Core.Services.AdobeAnalyticsService;

namespace TorteZa.Core.ViewModels
{
    public class CuadroTalleresCarroceriasViewModel : BaseReturnableWizardViewModel<CuadroTalleresCarroceriasViewModelArgs>
    {
        private readonly ILocationSuggestionService _locationSuggestionService;
        private readonly ICuadroTalleresManager _cuadroTalleresManager;
        /// <summary>
        /// Token source of the latest suggestion lookup; each new lookup cancels it so that
        /// earlier, slower lookups stop.
        /// </summary>
        private CancellationTokenSource ctsSugerencias;

        /// <summary>
        /// Both services come from the MvvmCross IoC container at construction, so they must be
        /// registered before this view model is created.
        /// </summary>
        public CuadroTalleresCarroceriasViewModel()
        {
            _cuadroTalleresManager = Mvx.IoCProvider.Resolve<ICuadroTalleresManager>();
            _locationSuggestionService = Mvx.IoCProvider.Resolve<ILocationSuggestionService>();
        }

        protected override bool IsNonReturnableCheckpoint => false;

        /// <summary>
        /// Sets the title and tells the manager the workshop type. Any failure goes to
        /// HandleTalvotixError with navigateBack, which leaves the screen, and IsBusy is cleared in
        /// finally even on error.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = InputParameter?.Title;
                await SetCabecera();
                // Keeps IsBusy true for an extra second before the finally block clears it.
                await Task.Delay(1000);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, navigateBack: true);
            }
            finally
            {
                IsBusy = false;
            }
        }
        private async Task SetCabecera()
        {
            // The manager gets both the numeric enum value and its name. If InputParameter is
            // null, the nullable cast throws, and Initialize handles that by navigating back.
            _cuadroTalleresManager.SeleccionarTipoTaller((int)InputParameter?.TipoTaller, InputParameter.TipoTaller.ToString());
        }
        /// <summary>
        /// Only called with a non-null marker; marker.Posicion is read directly. Callers set IsBusy
        /// around this method, so the busy state covers the geocoding, the delay and the
        /// navigation.
        /// </summary>
        private async Task CargarResultado(MapaMarker marker)
        {
            this.Direccion = marker?.Descripcion;
            this.PosicionSeleccionada = marker;
            _cuadroTalleresManager.SeleccionarRegion(marker.Posicion);
            var resultadoViewModelArgs = new CuadroTalleresResultadoViewModelArgs
            {
                Posicion = marker.Posicion,
                TipoTaller = this.InputParameter.TipoTaller,
                Direccion = this.Direccion,
                PosicionSelecciona = this.PosicionSeleccionada,
                Flat = this.InputParameter?.Flat
            };
            // Sends the current premium flag, so false is recorded when another option was chosen.
            _cuadroTalleresManager.SeleccionarCarroceriaPremium(this.PremiumSelected);
            // The motorcycles-only option overrides the workshop type passed on, whatever type
            // this screen was opened with.
            if (this.SoloMotosSelected)
            {
                resultadoViewModelArgs.TipoTaller = TipoTaller.Motos;
            }


            // Reverse-geocodes the marker with MAUI Geocoding and takes the first placemark that
            // has a postal code. Its first two characters are stored as the province, so postal
            // code "28001" gives "28".
            var placemarks = await Geocoding.GetPlacemarksAsync(marker.Posicion.Latitud, marker.Posicion.Longitud);
            if (placemarks != null && placemarks.Any())
            {
                var placemark = placemarks.Where(p => p.PostalCode != null).FirstOrDefault();
                if (placemark != null && !string.IsNullOrEmpty(placemark.PostalCode))
                {
                    _cuadroTalleresManager.SeleccionarProvincia(placemark.PostalCode.Substring(0, 2));
                }
            }

            await Task.Delay(2000);

            // Navigation happens only after the manager holds the type, region, premium flag and,
            // when found, the province.
            await _navigationService.Navigate<CuadroTalleresResultadoViewModel, CuadroTalleresResultadoViewModelArgs>(resultadoViewModelArgs);
        }


        #region Commands

        #region LocalizameCommand
        private IMvxAsyncCommand _localizameCommand;
        public IMvxAsyncCommand LocalizameCommand
        {
            get
            {
                // Created once on first access. Its can-execute reads LocalizameEnable, which is
                // re-checked only when the option commands call RaiseCanExecuteChanged.
                return _localizameCommand
                    ?? (_localizameCommand = new MvxAsyncCommand(
                          async () => await ExecuteLocalizameCommand(),
                            () => CanExecuteLocalizameCommand()));
            }
        }

        /// <summary>
        /// Opens the locate-me screen and awaits the marker it returns; a null result ends the
        /// command without loading results.
        /// </summary>
        private async Task ExecuteLocalizameCommand()
        {
            try
            {
                IsBusy = true;
                var args = new CuadroTalleresLocalizameViewModelArgs
                {
                    TipoTaller = this.InputParameter.TipoTaller,
                    Title = this.InputParameter.Title,
                    Flat = this.InputParameter?.Flat
                };
                var markerSeleccionado = await _navigationService.Navigate<CuadroTalleresLocalizameViewModel, CuadroTalleresLocalizameViewModelArgs, MapaMarker>(args);

                if (markerSeleccionado != null)
                {
                    await CargarResultado(markerSeleccionado);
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
            return this.LocalizameEnable;
        }
        #endregion
        #region BuscarCommand
        private IMvxAsyncCommand _buscarCommand;
        public IMvxAsyncCommand BuscarCommand
        {
            get
            {
                return _buscarCommand
                    ?? (_buscarCommand = new MvxAsyncCommand(
                          async () => await ExecuteBuscarCommand(),
                            () => CanExecuteBuscarCommand()));
            }
        }

        /// <summary>
        /// Opens the address-entry screen with the current text and continues to results only if it
        /// returns a marker.
        /// </summary>
        private async Task ExecuteBuscarCommand()
        {
            try
            {
                IsBusy = true;

                var args = new CuadroTalleresMapaEscribirViewModelArgs
                {
                    TipoTaller = this.InputParameter.TipoTaller,
                    Flat = this.InputParameter?.Flat,
                    Direccion = this.Direccion,
                    PosicionSelecciona = this.Direccion == this.PosicionSeleccionada?.Descripcion ? this.PosicionSeleccionada : null
                };
                var markerSeleccionado = await _navigationService.Navigate<CuadroTalleresMapaEscribirViewModel, CuadroTalleresMapaEscribirViewModelArgs, MapaMarker>(args);

                if (markerSeleccionado != null)
                {
                    await CargarResultado(markerSeleccionado);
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
            // Needs more than three characters and a chosen option. "Gran" (4) with premium
            // enabled passes; "Sol" (3) does not.
            return (this.Direccion != null && this.Direccion.Length > 3 && (this.PremiumSelected || this.SoloMotosSelected || this.TalleresCercanosSelected));
        }
        #endregion

        #region BuscarTextoCommand
        private IMvxAsyncCommand _buscarTextoCommand;
        public IMvxAsyncCommand BuscarTextoCommand
        {
            get
            {
                // It has no can-execute, and the third argument allows concurrent executions. Each
                // keystroke can therefore start a run while earlier ones are still pending, and
                // the new run cancels them.
                return _buscarTextoCommand
                    ?? (_buscarTextoCommand = new MvxAsyncCommand(
                          async () => await ExecuteBuscarTextoCommand(), null, true));
            }
        }
        private async Task ExecuteBuscarTextoCommand()
        {
            try
            {
                // The previous source may already be disposed by its own run (see below), and
                // Cancel then throws; the empty catch absorbs that.
                if (ctsSugerencias?.IsCancellationRequested == false)
                {
                    try
                    {
                        ctsSugerencias?.Cancel();
                    }
                    catch
                    {
                    }
                }
                var cts = new CancellationTokenSource();
                ctsSugerencias = cts;

                try
                {
                    // Cancellation is the expected way a superseded run ends, so it is swallowed.
                    // Any other exception reaches the outer catch and is only logged at debug
                    // level.
                    await ActualizarSugerencias(cts.Token);
                }
                catch (OperationCanceledException)
                {
                }

                // Disposes this run's source, while ctsSugerencias may still point to it until the
                // next keystroke replaces it.
                cts.Dispose();
            }
            catch (Exception ex) 
            {
                _log.LogDebug(ex.Message);    
            }
        }

        private async Task ActualizarSugerencias(CancellationToken ct)
        {
            // A keystroke within 250 ms cancels this delay, so typing "Madr" quickly sends only
            // the last text to the service. After the lookup starts, the token is not checked
            // again.
            await Task.Delay(250, ct); //Throttle simple
            ct.ThrowIfCancellationRequested();

            // Empty or whitespace text clears the list without calling the service.
            if (string.IsNullOrWhiteSpace(this.Direccion))
            {
                Sugerencias = null;
            }
            else
            {
                Sugerencias = await _locationSuggestionService.SearchAddressNational(this.Direccion);
            }

            // The list is shown only when it has at least one entry; a null or empty result hides
            // it.
            SugerenciasVisible = Sugerencias != null && Sugerencias.Any();
        }
        #endregion

        #region SeleccionarSugerenciaCommand
        private IMvxCommand _seleccionarSugerenciaCommand;
        public IMvxCommand SeleccionarSugerenciaCommand
        {
            get
            {
                return
                    _seleccionarSugerenciaCommand ??
                    (_seleccionarSugerenciaCommand = new MvxCommand<LocationSearchResult>(async (loc) => await SeleccionarSugerenciaExecute(loc)));
            }
        }

        /// <summary>
        /// The marker is set before Direccion so that both hold the same description.
        /// ExecuteBuscarCommand relies on that match to pass the marker on. Hiding the list
        /// afterwards closes the suggestions.
        /// </summary>
        private async Task SeleccionarSugerenciaExecute(LocationSearchResult loc)
        {
            try
            {
                PosicionSeleccionada = new MapaMarker(){
                    Latitud= loc.Latitude,
                    Longitud= loc.Longitude,
                    Descripcion= loc.Descripcion
                };
                Direccion = loc.Descripcion;
                Sugerencias = null;
                SugerenciasVisible = false;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }
        #endregion

        #region SeleccionarPremiumCommand
        private IMvxCommand seleccionarPremiumCommand;
        public IMvxCommand SeleccionarPremiumCommand
        {
            get
            {
                return seleccionarPremiumCommand ?? (seleccionarPremiumCommand = new MvxCommand(ExecuteSeleccionarPremiumCommand));
            }
        }

        /// <summary>
        /// The property setter clears the other two options. Both commands are then refreshed,
        /// because neither the flag setters nor LocalizameEnable raise CanExecuteChanged. The shown
        /// code only ever sets LocalizameEnable to true.
        /// </summary>
        private void ExecuteSeleccionarPremiumCommand()
        {
            this.PremiumSelected = true;
            this.LocalizameEnable = true;
            this.LocalizameCommand.RaiseCanExecuteChanged();
            this.BuscarCommand.RaiseCanExecuteChanged();
        }
        #endregion

        #region SeleccionarSoloMotosCommand
        private IMvxCommand seleccionarSoloMotosCommand;
        public IMvxCommand SeleccionarSoloMotosCommand
        {
            get
            {
                return seleccionarSoloMotosCommand ?? (seleccionarSoloMotosCommand = new MvxCommand(ExecuteSeleccionarSoloMotosCommand));
            }
        }

        private void ExecuteSeleccionarSoloMotosCommand()
        {
            this.SoloMotosSelected = true;
            this.LocalizameEnable = true;
            this.LocalizameCommand.RaiseCanExecuteChanged();
            this.BuscarCommand.RaiseCanExecuteChanged();
        }
        #endregion

        #region SeleccionarTalleresCercanosCommand
        private IMvxCommand seleccionarTalleresCercanosCommand;
        public IMvxCommand SeleccionarTalleresCercanosCommand
        {
            get
            {
                return seleccionarTalleresCercanosCommand ?? (seleccionarTalleresCercanosCommand = new MvxCommand(ExecuteSeleccionarTalleresCercanosCommand));
            }
        }

        private void ExecuteSeleccionarTalleresCercanosCommand()
        {
            this.TalleresCercanosSelected = true;
            this.LocalizameEnable = true;
            this.LocalizameCommand.RaiseCanExecuteChanged();
            this.BuscarCommand.RaiseCanExecuteChanged();
        }
        #endregion
        #endregion

        #region Properties
        private IList<LocationSearchResult> _sugerencias;
        public IList<LocationSearchResult> Sugerencias
        {
            get { return _sugerencias; }
            set
            {
                SetProperty(ref _sugerencias, value);
            }
        }

        private string _direccion;
        public string Direccion
        {
            get { return _direccion; }
            set
            {
                SetProperty(ref _direccion, value);
                // Re-evaluates Buscar's length rule on every text change.
                this.BuscarCommand.RaiseCanExecuteChanged();
            }
        }

        private bool _sugerenciasVisible;
        public bool SugerenciasVisible
        {
            get { return _sugerenciasVisible; }
            set
            {
                SetProperty(ref _sugerenciasVisible, value);
            }
        }

        private MapaMarker _posicionSeleccionada;
        public MapaMarker PosicionSeleccionada
        {
            get { return _posicionSeleccionada; }
            set
            {
                SetProperty(ref _posicionSeleccionada, value);
                this.BuscarCommand.RaiseCanExecuteChanged();
            }
        }

        private bool premiumSelected;
        public bool PremiumSelected
        {
            get { return premiumSelected; }
            set
            {
                SetProperty(ref premiumSelected, value);
                // Setting one option true sets the other two false. Setting false changes nothing
                // else, so the setters never loop into each other.
                if (value)
                {
                    this.TalleresCercanosSelected = this.SoloMotosSelected = false;
                }
            }
        }

        private bool soloMotosSelected;
        public bool SoloMotosSelected
        {
            get { return soloMotosSelected; }
            set
            {
                SetProperty(ref soloMotosSelected, value);
                if (value)
                {
                    this.TalleresCercanosSelected = this.PremiumSelected = false;
                }
            }
        }

        private bool talleresCercanosSelected;
        public bool TalleresCercanosSelected
        {
            get { return talleresCercanosSelected; }
            set
            {
                SetProperty(ref talleresCercanosSelected, value);
                if (value)
                {
                    this.PremiumSelected = this.SoloMotosSelected = false;
                }
            }
        }

        private bool localizameEnable;
        public bool LocalizameEnable
        {
            get { return localizameEnable; }
            set { SetProperty(ref localizameEnable, value); }
        }
        #endregion
        #region Generacion Datalayer
        /// <summary>
        /// Builds the analytics data layer. The lowercased workshop type name is used both as a
        /// subsection and as the process term, so TipoTaller.Motos gives "motos". InputParameter
        /// must be set, though Flat may be null.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            var talleres = InputParameter.TipoTaller.ToString().ToLower();

            return new DataLayerBuilder()
                   .WithSubsections("seguros", "talleres", "2 buscar taller", talleres, "", "")
                   .WithProductType("seguros")
                   .WithProcessStep("2")
                   .WithProcessType("operativa cliente")
                   .WithProcessStatus(Constants.Datalayer.VALUE_PROCESSSTATUS_ENCURSO)
                   .WithProcessName("talleres auto")
                   .WithProcessTerm(talleres)
                   .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                   .WithTransactionID(InputParameter?.Flat?.TransactionId)
                   .Build();
        }
        #endregion
        public override bool UsarAspaParaCancelar => true;
    }
}
