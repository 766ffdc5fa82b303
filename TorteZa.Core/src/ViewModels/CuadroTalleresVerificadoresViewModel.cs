/*
 * Lets the user choose a location for a workshop search of the TipoTaller given in the input
 * arguments. A location can come from three places: the "localízame" screen, the typed-address
 * screen, or a picked suggestion from the debounced address lookup fed by Direccion. The first two
 * screens return a MapaMarker, which CargarResultado uses. CargarResultado records the region and
 * a two-digit province prefix in the shared ICuadroTalleresManager and then opens the results
 * screen. Initialize must run first, because it tells the manager which workshop type is active.
 * ctsSugerencias is the state shared between overlapping suggestion lookups, so a newer lookup can
 * cancel an older one.
 */
using TorteZa.Core.Managers;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;
using TorteZa.Core.JaltatixManagers;
using Microsoft.Extensions.Logging;
using Microsoft.Maui.Devices.Sensors;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System.Collections.Generic;
using System.Linq;
using static TorteZa.Core.JaltatixManagers.CuadroTalleresManager;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Title becomes the screen title. TipoTaller is sent to the manager and copied into every
    /// argument object this screen builds for the next screen.
    /// </summary>
    public class CuadroTalleresVerificadoresViewModelArgs : BaseViewModelArgs
    {
        public string Title { get; set; }
        public TipoTaller TipoTaller { get; set; }
    }
    public class CuadroTalleresVerificadoresViewModel : BaseReturnableWizardViewModel<CuadroTalleresVerificadoresViewModelArgs>
    {
        private readonly ILocationSuggestionService _locationSuggestionService;
        private readonly ICuadroTalleresManager _cuadroTalleresManager;
        /// <summary>
        /// Points at the token source of the most recent suggestion lookup. It is replaced on every
        /// run of BuscarTextoCommand and may already be disposed when the next run reads it.
        /// </summary>
        private System.Threading.CancellationTokenSource? ctsSugerencias;
        protected override bool IsNonReturnableCheckpoint => false;
        public override bool UsarAspaParaCancelar => true;
        /// <summary>
        /// Both dependencies are taken from the MvvmCross IoC container at construction time, so
        /// they must be registered before this view model is created.
        /// </summary>
        public CuadroTalleresVerificadoresViewModel()
        {
            _cuadroTalleresManager = MvvmCross.Mvx.IoCProvider.Resolve<ICuadroTalleresManager>();
            _locationSuggestionService = MvvmCross.Mvx.IoCProvider.Resolve<ILocationSuggestionService>();
        }

        /// <summary>
        /// Runs the base initialization before reading InputParameter. The one-second delay keeps
        /// IsBusy true for at least that long, even when SetCabecera returns at once.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = InputParameter?.Title;
                await SetCabecera();
                await Task.Delay(1000);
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
        /// Passes the same enum value twice, once as its integer and once as its name. For
        /// TipoTaller.Verificadores that is its numeric value and "Verificadores". The method
        /// contains no await, so it completes synchronously.
        /// </summary>
        private async Task SetCabecera()
        {
            this._cuadroTalleresManager.SeleccionarTipoTaller((int)InputParameter?.TipoTaller, InputParameter.TipoTaller.ToString());
        }

        /// <summary>
        /// The marker's description becomes the address text and the marker becomes the selected
        /// position before navigating. The result args are built before geocoding, so the province
        /// found below reaches the results screen only through the manager's state, not through
        /// args.
        /// </summary>
        private async Task CargarResultado(MapaMarker marker)
        {
            this.Direccion = marker?.Descripcion;
            this.PosicionSeleccionada = marker;
            this._cuadroTalleresManager.SeleccionarRegion(marker.Posicion);
            var args = new CuadroTalleresResultadoViewModelArgs
            {
                Posicion = marker.Posicion,
                TipoTaller = InputParameter.TipoTaller,
                Direccion = Direccion,
                PosicionSelecciona = PosicionSeleccionada,
                Flat = InputParameter?.Flat
            };
            
            // Reverse-geocodes the marker's coordinates to obtain a postal code.
            var placemarks = await Geocoding.GetPlacemarksAsync(marker.Posicion.Latitud, marker.Posicion.Longitud);
            
            if (placemarks != null && placemarks.Any())
            {
                // Takes the first placemark that has a postal code. An empty code is filtered out
                // by the check that follows.
                var result = placemarks.Where(s=>s.PostalCode!=null).FirstOrDefault();
                if (result!=null && !String.IsNullOrEmpty(result.PostalCode))
                {
                    // The province is the first two characters of the postal code: "28013" gives
                    // "28".
                    this._cuadroTalleresManager.SeleccionarProvincia(result.PostalCode.Substring(0,2));
                }
            }
            // The two-second pause happens after geocoding, just before the results screen opens.
            await Task.Delay(2000);
            await _navigationService.Navigate<CuadroTalleresResultadoViewModel, CuadroTalleresResultadoViewModelArgs>(args);
            
        }


        private IMvxAsyncCommand _localizameCommand;
        /// <summary>
        /// The command is created on first access and reused after that. Its can-execute check
        /// always returns true.
        /// </summary>
        public IMvxAsyncCommand LocalizameCommand => _localizameCommand ?? (_localizameCommand = new MvxAsyncCommand(async () => await ExecuteLocalizameCommand(), () => CanExecuteLocalizameCommand()));
        private async Task ExecuteLocalizameCommand()
        {
            try
            {
                IsBusy = true;
                var args = new CuadroTalleresLocalizameViewModelArgs
                {
                    TipoTaller = InputParameter.TipoTaller,
                    Title = InputParameter.Title,
                    Flat = InputParameter?.Flat
                };
                // This navigation returns the chosen MapaMarker. A null result, when the user
                // leaves without choosing, ends the command without loading results.
                var res= await _navigationService.Navigate<CuadroTalleresLocalizameViewModel, CuadroTalleresLocalizameViewModelArgs,MapaMarker>(args);
                if (res != null)
                {
                    await CargarResultado(res);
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
            return true;
        }




        private IMvxAsyncCommand _buscarCommand;
        /// <summary>
        /// Enabled only while Direccion has more than three characters: "Cal" disables it and
        /// "Call" enables it. The setters of Direccion and PosicionSeleccionada refresh this state.
        /// </summary>
        public IMvxAsyncCommand BuscarCommand => _buscarCommand ?? (_buscarCommand = new MvxAsyncCommand(async () => await ExecuteBuscarCommand(), () => CanExecuteBuscarCommand()));
        private async Task ExecuteBuscarCommand()
        {
            try
            {
                IsBusy = true;

                // The selected position is forwarded only while the text still equals that
                // marker's description. If the user edits the text after choosing a suggestion,
                // null is sent instead of the old position.
                var args = new CuadroTalleresMapaEscribirViewModelArgs
                {
                    TipoTaller = InputParameter.TipoTaller,
                    Flat = InputParameter?.Flat,
                    Direccion = Direccion,
                    PosicionSelecciona = this.Direccion == this.PosicionSeleccionada?.Descripcion ? this.PosicionSeleccionada : null
                };

               var res= await _navigationService.Navigate<CuadroTalleresMapaEscribirViewModel, CuadroTalleresMapaEscribirViewModelArgs, MapaMarker>(args);
                if (res != null)
                {
                    await CargarResultado(res);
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

        /// <summary>
        /// A null or short address keeps the typed-address search disabled.
        /// </summary>
        private bool CanExecuteBuscarCommand()
        {
            return Direccion != null && Direccion.Length > 3;
        }



        private IMvxAsyncCommand _buscarTextoCommand;
        /// <summary>
        /// There is no can-execute predicate, and concurrent executions are allowed. Each keystroke
        /// can therefore start a new run while earlier runs are still waiting in their debounce
        /// delay.
        /// </summary>
        public IMvxAsyncCommand BuscarTextoCommand => _buscarTextoCommand  ?? (_buscarTextoCommand = new MvxAsyncCommand(async () => await ExecuteBuscarTextoCommand(), null, true));
        private async Task ExecuteBuscarTextoCommand()
        {
            try
            {
                // Cancelar cualquier búsqueda anterior
                if (ctsSugerencias?.IsCancellationRequested == false)
                {
                    // Any exception from Cancel is swallowed, because the stored source may
                    // already have been disposed by an earlier run.
                    try { ctsSugerencias?.Cancel(); } catch { }
                }

                // The new source is stored before awaiting, so the next run can cancel this one.
                var cts = new System.Threading.CancellationTokenSource();
                ctsSugerencias = cts;
                var ct = cts.Token;

                try
                {
                    await ActualizarSugerencias(ct);
                }
                catch (OperationCanceledException) { }

                // Disposes only this run's own source. The field may still point to it afterwards.
                cts.Dispose();
            }
            catch (Exception ex)
            {
                // Other failures are only logged at debug level and show nothing to the user.
                _log.LogDebug(ex.Message);
            }
        }


        /// <summary>
        /// Waits 250 ms and checks the token again. When keystrokes arrive faster than that, only
        /// the last run reaches the service. The token is not passed to the service call, so
        /// cancellation takes effect only during the delay and at the check.
        /// </summary>
        private async Task ActualizarSugerencias(System.Threading.CancellationToken ct)
        {
            // Debounce
            await Task.Delay(250, ct);
            ct.ThrowIfCancellationRequested();

            // Blank text clears the list without calling the service.
            if (string.IsNullOrWhiteSpace(Direccion))
            {
                Sugerencias = null;
            }
            else
            {
                Sugerencias = await this._locationSuggestionService.SearchAddressNational(Direccion);
            }
            // The list is shown only when it has at least one entry, so an empty result hides it
            // as well.
            SugerenciasVisible = Sugerencias != null && Sugerencias.Any();
        }

        private IMvxCommand _seleccionarSugerenciaCommand;
        /// <summary>
        /// Wraps an async method in a synchronous MvxCommand&lt;T&gt;, so Execute returns before
        /// SeleccionarSugerenciaExecute finishes.
        /// </summary>
        public IMvxCommand SeleccionarSugerenciaCommand => _seleccionarSugerenciaCommand ?? (_seleccionarSugerenciaCommand = new MvxCommand<LocationSearchResult>(async (loc) => await SeleccionarSugerenciaExecute(loc)));
        private async Task SeleccionarSugerenciaExecute(LocationSearchResult loc)
        {
            try
            {
                // Builds a marker from the suggestion's coordinates and description, then sets
                // Direccion to that same description. This makes the text-equality check in
                // ExecuteBuscarCommand forward the position.
                PosicionSeleccionada = new MapaMarker { Latitud = loc.Latitude, Longitud = loc.Longitude, Descripcion = loc.Descripcion };
                Direccion = loc.Descripcion;
                Sugerencias = null;
                SugerenciasVisible = false;                
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }







        private IList<LocationSearchResult> _sugerencias;
        public IList<LocationSearchResult> Sugerencias
        {
            get => _sugerencias;
            set => SetProperty(ref _sugerencias, value);
        }

        private string _direccion;
        /// <summary>
        /// The setter raises CanExecuteChanged because CanExecuteBuscarCommand depends on this
        /// text.
        /// </summary>
        public string Direccion
        {
            get => _direccion;
            set
            {
                SetProperty(ref _direccion, value);
                BuscarCommand.RaiseCanExecuteChanged();
            }
        }

        private bool _sugerenciasVisible;
        public bool SugerenciasVisible
        {
            get => _sugerenciasVisible;
            set => SetProperty(ref _sugerenciasVisible, value);
        }
        private MapaMarker _posicionSeleccionada;
        /// <summary>
        /// The setter also refreshes BuscarCommand's enabled state.
        /// </summary>
        public MapaMarker PosicionSeleccionada
        {
            get => _posicionSeleccionada;
            set
            {
                SetProperty(ref _posicionSeleccionada, value);
                this.BuscarCommand.RaiseCanExecuteChanged();
            }
        }



        /// <summary>
        /// Builds step 2 of the analytics data layer with an in-progress status. The workshop type
        /// is lowercased, so Verificadores becomes "verificadores", and it serves as both the
        /// fourth subsection and the process term. Origin and transaction ID come from Flat and are
        /// null when Flat is absent.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            var tipoTaller=InputParameter.TipoTaller.ToString().ToLower(); 
            return new DataLayerBuilder()
           .WithSubsections("seguros","talleres", "2 buscar taller", tipoTaller, "", "")
           .WithProductType("seguros")
           .WithProcessStep("2")
           .WithProcessType("operativa cliente")
           .WithProcessStatus(Constants.Datalayer.VALUE_PROCESSSTATUS_ENCURSO)
           .WithProcessName("talleres auto")
           .WithProcessTerm(tipoTaller)
            .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
            .WithTransactionID(InputParameter?.Flat?.TransactionId)
           .Build();
        }

    }
}
