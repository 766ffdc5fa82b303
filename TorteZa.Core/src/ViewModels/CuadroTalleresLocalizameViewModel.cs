/*
 * Lets the user pick a location, either from the device's position or from address suggestions,
 * and returns it as a MapaMarker when the page closes. Initialize checks for when-in-use location
 * permission and requests it if needed. If permission is refused, it shows an alert and closes
 * with no result. Otherwise it runs MiPosicionCommand to fill the marker and the address from the
 * current position. When run, BuscarTextoCommand cancels any earlier pending lookup, waits 250 ms,
 * and then queries the suggestion service. Choosing a suggestion replaces the marker and hides the
 * list. BuscarCommand is enabled only while a marker exists and closes the page with it.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;
using TorteZa.Core.ViewModels.Seguros.Servicios.Auto.Parcial;
using Microsoft.Extensions.Logging;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Devices.Sensors;
using MvvmCross;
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
    public class CuadroTalleresLocalizameViewModelArgs : BaseViewModelArgs
    {
        public string Title { get; set; }

        /// <summary>
        /// The workshop type is used only to build the analytics values in GenerarDataLayer.
        /// </summary>
        public CuadroTalleresManager.TipoTaller TipoTaller { get; set; }
    }

    public class CuadroTalleresLocalizameViewModel : BaseReturnableWizardViewModel<CuadroTalleresLocalizameViewModelArgs, MapaMarker>
    {
        /// <summary>
        /// Resolved from the IoC container in the constructor rather than passed in.
        /// </summary>
        private readonly ILocationSuggestionService _locationSuggestionService;
        /// <summary>
        /// Keeps the latest position request so that a new request can cancel one still in
        /// progress.
        /// </summary>
        private CancellationTokenSource ctsLocation;
        /// <summary>
        /// Points at the source of the most recent suggestion lookup, so that a newer run can
        /// cancel it.
        /// </summary>
        private CancellationTokenSource ctsSugerencias;
        private IMvxAsyncCommand _buscarCommand;
        private IMvxAsyncCommand _buscarTextoCommand;
        private IMvxAsyncCommand _miPosicionCommand;
        private IMvxAsyncCommand _cerrarCommand;
        private IMvxCommand _seleccionarSugerenciaCommand;
        private IList<LocationSearchResult> _sugerencias;
        private bool _sugerenciasVisible;
        private MapaMarker _miPosicionMarker;
        private string _direccion;

        protected override bool IsNonReturnableCheckpoint => false;

        public override bool UsarAspaParaCancelar => true;

        public CuadroTalleresLocalizameViewModel()
        {
            _locationSuggestionService = Mvx.IoCProvider.Resolve<ILocationSuggestionService>();
        }

        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText(nameof(Title));

                //Comprobamos el estado del permiso
                PermissionStatus locationStatus = await Permissions.CheckStatusAsync<Permissions.LocationWhenInUse>();

                //Si el permiso no serconcedido lo solicitamos directamente
                if (locationStatus != PermissionStatus.Granted)
                {
                    // Permission is requested only when it is not already granted. The check below
                    // runs again because the user can still deny it.
                    locationStatus = await Permissions.RequestAsync<Permissions.LocationWhenInUse>();
                }

                //Si aun asi, no se facilita el permiso cerramos la subida
                if (locationStatus != PermissionStatus.Granted)
                {
                    // On denial the page shows an alert and closes without a result. The return
                    // skips the initial position lookup.
                    await _navigationService.ShowAlertDialogAsync(GetLocalizedText("ErrorPermiso"), GetLocalizedSharedText("OK"), null);
                    await _navigationService.Close(this);
                    return;
                }

                // Uses the same command as the "my position" action, so the page opens with the
                // marker and the address filled in. Errors inside that command are logged, not
                // rethrown.
                await MiPosicionCommand.ExecuteAsync();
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

        private async Task<Microsoft.Maui.Devices.Sensors.Location> RequestLocation()
        {
            ctsLocation?.Cancel();

            // High accuracy, with a timeout of 10 seconds.
            var request = new GeolocationRequest(GeolocationAccuracy.High, TimeSpan.FromSeconds(10));

            ctsLocation = new CancellationTokenSource();

            return await Geolocation.GetLocationAsync(request, ctsLocation.Token);
        }

        public IMvxAsyncCommand BuscarCommand =>
            _buscarCommand ?? (_buscarCommand = new MvxAsyncCommand(
                async () => await ExecuteBuscarCommand(),
                () => CanExecuteBuscarCommand()));

        private async Task ExecuteBuscarCommand()
        {
            try
            {
                // The current marker becomes the page result. The can-execute check keeps it
                // non-null.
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

        /// <summary>
        /// The null can-execute means the command is always enabled. The true flag allows
        /// concurrent runs, so a new run can start while an earlier one is still waiting in its
        /// delay, and that earlier run is then cancelled.
        /// </summary>
        public IMvxAsyncCommand BuscarTextoCommand =>
            _buscarTextoCommand ?? (_buscarTextoCommand = new MvxAsyncCommand(
                async () => await ExecuteBuscarTextoCommand(),
                null,
                true));

        private async Task ExecuteBuscarTextoCommand()
        {
            try
            {
                // The earlier source is cancelled only if it exists and is not already cancelled.
                // Errors are swallowed because the earlier run's using may already have disposed
                // it, and Cancel on a disposed source throws.
                if (ctsSugerencias?.IsCancellationRequested == false)
                {
                    try { ctsSugerencias?.Cancel(); } catch { }
                }
                // The using disposes this source when this run ends, even though ctsSugerencias
                // may still refer to it.
                using var cts = new CancellationTokenSource();
                ctsSugerencias = cts;

                try
                {
                    // Cancellation caused by a newer run is expected and ends this run silently.
                    await ActualizarSugerencias(cts.Token);
                }
                catch (OperationCanceledException)
                {
                }
            }
            catch (Exception ex)
            {
                // Any other failure is only logged. The current suggestions are left unchanged.
                _log.LogDebug(ex.Message);
            }
        }

        private async Task ActualizarSugerencias(CancellationToken ct)
        {
            // Debounce para evitar múltiples llamadas en datos erroneos
            await Task.Delay(250, ct);
            // Task.Delay already throws if cancelled during the wait. This line also catches a
            // cancellation that arrives just as the delay completes.
            ct.ThrowIfCancellationRequested();

            // Si el texto es vacio o nulo desestimamos cualquier sugerencia
            if (string.IsNullOrWhiteSpace(Direccion))
            {
                // Blank text clears the suggestions without calling the service.
                Sugerencias = null;
            }
            else
            {
                Sugerencias = await _locationSuggestionService.SearchAddressNational(Direccion);
            }
            // The list is visible only when it is non-null and non-empty. For example, an empty
            // result gives false.
            SugerenciasVisible = Sugerencias != null && Sugerencias.Any();
        }

        public IMvxAsyncCommand MiPosicionCommand =>
            _miPosicionCommand ?? (_miPosicionCommand = new MvxAsyncCommand(
                async () => await ExecuteMiPosicionCommand(),
                () => CanExecuteMiPosicionCommand()));

        private async Task ExecuteMiPosicionCommand()
        {
            try
            {
                // Suggestions are hidden while the position is being found.
                SugerenciasVisible = false;

                var ubicacion = await RequestLocation();
                // A null location leaves the previous marker and address unchanged.
                if (ubicacion != null)
                {
                    MiPosicionMarker = new MapaMarker
                    {
                        Latitud = ubicacion.Latitude,
                        Longitud = ubicacion.Longitude
                    };

                    // Reverse lookup from the marker's position. The first result's description
                    // becomes the address, or null when there are no results.
                    var nuevaDireccion = await _locationSuggestionService.SearchAddressNational((MiPosicionMarker.Posicion));
                    Direccion = nuevaDireccion?.FirstOrDefault()?.Descripcion;
                    MiPosicionMarker.Descripcion = Direccion;
                }
            }
            catch (Exception ex)
            {
                // Failures, including a timeout or a cancelled request, are only logged. The
                // marker keeps whatever value it had already been given.
                _log.LogDebug("Error obteniendo localizacion :" + ex.Message);
            }
        }

        private bool CanExecuteMiPosicionCommand()
        {
            return true;
        }

        /// <summary>
        /// The false flag prevents a second close from starting while one is still running.
        /// </summary>
        public IMvxAsyncCommand CerrarCommand =>
            _cerrarCommand ?? (_cerrarCommand = new MvxAsyncCommand(
                async () => await ExecuteCerrarCommand(),
                null,
                false));

        private async Task ExecuteCerrarCommand()
        {
            try
            {
                await _navigationService.Close(this);
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false);
            }
        }

        /// <summary>
        /// A synchronous command wraps an async method here, so callers do not await it. Errors are
        /// therefore handled inside SeleccionarSugerenciaExecute.
        /// </summary>
        public IMvxCommand SeleccionarSugerenciaCommand =>
            _seleccionarSugerenciaCommand ?? (_seleccionarSugerenciaCommand = new MvxCommand<LocationSearchResult>(
                async (loc) => await SeleccionarSugerenciaExecute(loc)));

        private async Task SeleccionarSugerenciaExecute(LocationSearchResult loc)
        {
            try
            {
                // Replacing the marker runs its setter, which re-evaluates BuscarCommand so the
                // location can be confirmed.
                MiPosicionMarker = new MapaMarker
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
                // A null suggestion fails at loc.Latitude and is reported through the shared error
                // handler.
                await HandleTalvotixError(ex, false);
            }
        }

        //Properties

        public IList<LocationSearchResult> Sugerencias
        {
            get => _sugerencias;
            set
            {
                SetProperty(ref _sugerencias, value);
                // Notifies visibility bindings whenever the list changes. SugerenciasVisible
                // itself is set separately by its callers.
                RaisePropertyChanged(nameof(SugerenciasVisible));
            }
        }

        public bool SugerenciasVisible
        {
            get => _sugerenciasVisible;
            set
            {
                SetProperty(ref _sugerenciasVisible, value);
            }
        }

        public MapaMarker MiPosicionMarker
        {
            get => _miPosicionMarker;
            set
            {
                SetProperty(ref _miPosicionMarker, value);

                // BuscarCommand is enabled only while a marker exists, so its state must be
                // refreshed on every change.
                BuscarCommand.RaiseCanExecuteChanged();
            }
        }

        public string Direccion
        {
            get => _direccion;
            set
            {
                // Unchanged values return early, so suggestions are not cleared and notifications
                // are not raised again.
                if (value != _direccion)
                {
                    SetProperty(ref _direccion, value);

                    // Only null or empty text clears suggestions here. Whitespace-only text is
                    // cleared later, in ActualizarSugerencias.
                    if (string.IsNullOrEmpty(value))
                    {
                        Sugerencias = null;
                    }

                    // This only notifies bindings. It does not run the suggestion search.
                    BuscarTextoCommand.RaiseCanExecuteChanged();
                }
            }
        }

        public override Dictionary<string, string> GenerarDataLayer()
        {
            // The lowercased enum name fills both the fourth subsection and the process term.
            // Origin and transaction id come from Flat and may be null.
            var tipoTaller = InputParameter.TipoTaller.ToString().ToLower();

            return new DataLayerBuilder()
                .WithSubsections(sub1: "seguros", sub2: "talleres", sub3: "3 seleccionar direccion", sub4: $"{tipoTaller}")
                .WithProductType("seguros")
                .WithProcessStep("3")
                .WithProcessType("operativa cliente")
                .WithProcessStatus(Constants.Datalayer.VALUE_PROCESSSTATUS_ENCURSO)
                .WithProcessName("talleres auto")
                .WithProcessTerm(tipoTaller)
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .Build();
        }
    }

    /// <summary>
    /// An argument type with the same two properties as CuadroTalleresLocalizameViewModelArgs.
    /// </summary>
    public class CuadroTalleresLunasViewModelArgs : BaseViewModelArgs
    {
        public string Title { get; set; }

        public CuadroTalleresManager.TipoTaller TipoTaller { get; set; }
    }
}
