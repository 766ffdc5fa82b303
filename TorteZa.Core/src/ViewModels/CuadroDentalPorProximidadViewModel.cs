/*
 * Drives the dental-provider search screen. The user first picks a specialty, then either locates
 * themselves on a map or types an address, and the chosen point is handed to a results map.
 * Initialize resets the dental manager's search and loads specialties. EspecialidadSeleccionada
 * and Direccion feed the can-execute checks of the two map commands. Typing runs through
 * BuscarTextoCommand, which debounces address suggestions with a replaceable cancellation source,
 * and choosing a suggestion fills the address and position. Both map commands end in
 * CargarResultado, which stores the specialty and region in the manager and then navigates to the
 * results screen.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using MvvmCross.Commands;
using Microsoft.Extensions.Logging;
using MvvmCross.ViewModels;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Salud.Contratacion;
using TorteZa.Core.ViewModels.Seguros;
using System.Threading.Tasks;
using System.Linq;
using TorteZa.Core.Services.AdobeAnalyticsService;
using System.Threading;

namespace TorteZa.Core.ViewModels
{
    public class CuadroDentalPorProximidadViewModel : BaseReturnableWizardViewModel<CuadroDentalPorProximidadViewModelArgs>
    {
        #region Managers
        private readonly ICuadroDentalManager _cuadroDentalManager;
        private readonly ILocationSuggestionService _locationSuggestionService;
        #endregion
        #region Campos Privados
        /// <summary>
        /// Source for the newest suggestion lookup. Each BuscarTextoCommand run cancels the source
        /// stored here and replaces it, and the stored source may already be disposed when the next
        /// run reaches it.
        /// </summary>
        private CancellationTokenSource ctsSugerencias;
        /// <summary>
        /// Starts as default(KeyValuePair&lt;int, string&gt;), so Key is 0 until a specialty is
        /// chosen. This is why every check rejects 0 as well as the -1 placeholder.
        /// </summary>
        private KeyValuePair<int, string> _especialidadSeleccionada;
        private IDictionary<int, string> _especialidades;
        private IMvxCommand<KeyValuePair<int, string>> _seleccionarEspecialidadCommand;
        private string _direccion;
        private IMvxAsyncCommand _localizameCommand;
        private IMvxAsyncCommand _buscarCommand;
        private IList<LocationSearchResult> _sugerencias;
        private bool _sugerenciasVisible;
        private IMvxAsyncCommand _buscarTextoCommand;
        private IMvxCommand _seleccionarSugerenciaCommand;
        /// <summary>
        /// Point from the last chosen suggestion or from a returned map marker.
        /// ExecuteBuscarCommand passes it on only while Direccion still equals its Descripcion.
        /// </summary>
        private MapaMarker _posicionSeleccionada;
        #endregion

        #region Propiedades Protected
        protected override bool IsNonReturnableCheckpoint => false;
        #endregion

        public override bool UsarAspaParaCancelar => true;

        public CuadroDentalPorProximidadViewModel() : base()
        {
            // Both dependencies are resolved from the MvvmCross container at construction, so they
            // must be registered before this view model is created.
            _cuadroDentalManager = MvvmCross.Mvx.IoCProvider.Resolve<ICuadroDentalManager>();
            _locationSuggestionService = MvvmCross.Mvx.IoCProvider.Resolve<ILocationSuggestionService>();
        }

        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText(nameof(Title));

                // Called before the specialties load, ahead of the SeleccionarEspecialidad and
                // SeleccionarRegion calls that CargarResultado later makes on the same manager.
                _cuadroDentalManager.ResetBusqueada();

                var especialidades = await _cuadroDentalManager.ObtenerEspecialidades();
                // On Android the list gets a -1 entry carrying the localized prompt; other
                // platforms get only the manager's specialties.
                Especialidades = GenerarListadoConValorPorDefecto(especialidades, GetLocalizedText("SeleccionaEspecialidad"));
            }
            catch (Exception e)
            {
                // Load failures go to HandleTalvotixError with true, while the command handlers
                // pass false. The finally clears IsBusy either way.
                await HandleTalvotixError(e, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        #region Propiedades
        /// <summary>
        /// Changing the specialty re-evaluates both map commands, because each one requires a key
        /// other than 0 and -1.
        /// </summary>
        public KeyValuePair<int, string> EspecialidadSeleccionada { get => _especialidadSeleccionada; set { SetProperty(ref _especialidadSeleccionada, value); BuscarCommand.RaiseCanExecuteChanged(); LocalizameCommand.RaiseCanExecuteChanged(); } }

        public IDictionary<int, string> Especialidades { get => _especialidades; set => SetProperty(ref _especialidades, value); }
        public IMvxCommand<KeyValuePair<int, string>> SeleccionarEspecialidadCommand =>
            _seleccionarEspecialidadCommand ??= new MvxCommand<KeyValuePair<int, string>>
            (
                (especialidad =>
                {
                    ExecuteSeleccionarEspecialidadCommand(especialidad);
                }),
                (especialidad =>
                {
                    return CanExecuteSeleccionarEspecialidadCommand(especialidad);
                })
            );

        private void ExecuteSeleccionarEspecialidadCommand(KeyValuePair<int, string> especialidad)
        {
            EspecialidadSeleccionada = especialidad;
        }
        private bool CanExecuteSeleccionarEspecialidadCommand(KeyValuePair<int, string> especialidad)
        {
            // Rejects 0 (no selection, the default pair) and -1 (the Android prompt row), so the
            // prompt never counts as a chosen specialty.
            return especialidad.Key != 0 && especialidad.Key != -1;
        }

        /// <summary>
        /// Editing the address re-evaluates only BuscarCommand; LocalizameCommand does not read
        /// Direccion.
        /// </summary>
        public string Direccion { get => _direccion; set { SetProperty(ref _direccion, value); BuscarCommand.RaiseCanExecuteChanged(); } }
        public IMvxAsyncCommand LocalizameCommand =>
            _localizameCommand ??= new MvxAsyncCommand
            (
                (async () =>
                {
                    await ExecuteLocalizameCommand();
                }),
                (() =>
                {
                    return CanExecuteLocalizameCommand();
                })
            );

        private async Task ExecuteLocalizameCommand()
        {
            try
            {
                IsBusy = true;

                // The locate screen gets no address, only the dental flag and the incoming Flat,
                // which may be null.
                var modal = new CuadroMedicoMapaLocalizameViewModelArgs
                {
                    EsDental = true,
                    Flat = InputParameter?.Flat
                };

                var markerSeleccionado = await _navigationService.Navigate<CuadroMedicoMapaLocalizameViewModel, CuadroMedicoMapaLocalizameViewModelArgs, MapaMarker>(modal);
                // A null marker means the map screen returned without a point, and nothing more
                // happens.
                if (markerSeleccionado != null)
                {
                    await CargarResultado(markerSeleccionado);
                }
            }
            catch (Exception e)
            {
                // Errors from navigation or from CargarResultado end here. IsBusy stays true until
                // the finally, which includes the two-second pause inside CargarResultado.
                await HandleTalvotixError(e, false);
            }
            finally
            {
                IsBusy = false;
            }

        }
        private bool CanExecuteLocalizameCommand()
        {
            return EspecialidadSeleccionada.Key != 0 && EspecialidadSeleccionada.Key != -1;
        }
        
        public IMvxAsyncCommand BuscarCommand =>
            _buscarCommand ??= new MvxAsyncCommand(async () =>
                    {
                        await ExecuteBuscarCommand();
                    },
                    () =>
                    {
                        return CanExecuteBuscarCommand();
                    }
            );

        private async Task ExecuteBuscarCommand()
        {
            try
            {
                IsBusy = true;

                // PosicionSelecciona is sent only while the text still matches the last chosen
                // point's description. If the address was edited after picking a suggestion, the
                // map screen gets only the text. With no point chosen, null?.Descripcion is null
                // and never equals a non-null Direccion.
                var modal = new CuadroMedicoMapaEscribirViewModelArgs
                {
                    Direccion = Direccion,
                    PosicionSelecciona = (Direccion == PosicionSeleccionada?.Descripcion) ? PosicionSeleccionada : null,
                    EsDental = true,
                    Flat = InputParameter?.Flat
                };

                var markerSeleccionado = await _navigationService.Navigate<CuadroMedicoMapaEscribirViewModel, CuadroMedicoMapaEscribirViewModelArgs, MapaMarker>(modal);
                if (markerSeleccionado != null)
                {
                    await CargarResultado(markerSeleccionado);
                }
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private bool CanExecuteBuscarCommand()
        {
            // Needs at least four characters and a real specialty: "Gran" with key 5 enables
            // search, "Sol" does not. The null check comes first, so Length is never read on null.
            return Direccion != null && Direccion.Length > 3 && EspecialidadSeleccionada.Key != 0 && EspecialidadSeleccionada.Key != -1;
        }

        #endregion

        public IList<LocationSearchResult> Sugerencias { get => _sugerencias; set => SetProperty(ref _sugerencias, value); }
        public bool SugerenciasVisible { get => _sugerenciasVisible; set => SetProperty(ref _sugerenciasVisible, value); }
        /// <summary>
        /// Has no can-execute and allows concurrent executions, so a new run can start while an
        /// earlier one is still waiting; the earlier run is cancelled rather than blocking the new
        /// one.
        /// </summary>
        public IMvxAsyncCommand BuscarTextoCommand =>
            _buscarTextoCommand ??= new MvxAsyncCommand(async () =>
                    {
                        await ExecuteBuscarTextoCommand();
                    },
                    null,
                    true
            );

        private async Task ExecuteBuscarTextoCommand()
        {
            try
            {
                // With no previous source, the null-conditional yields null, !null is null, and
                // null == true is false, so nothing is cancelled. Otherwise an uncancelled source
                // is cancelled, and any exception from Cancel, such as on an already disposed
                // source, is ignored.
                if (!ctsSugerencias?.IsCancellationRequested == true) 
                {
                    try
                    {
                        ctsSugerencias?.Cancel();
                    }
                    catch { }
                }
                // The new source is stored before awaiting, so the next run cancels this one. It
                // is disposed after the run, but the field may still point at it.
                var ct = new CancellationTokenSource();
                ctsSugerencias = ct;
                // A cancelled wait throws an OperationCanceledException-derived exception, which
                // is swallowed so a superseded run ends quietly.
                try
                {
                    await ActualizarSugerencias(ct.Token);
                }
                catch (OperationCanceledException) { }
                ct.Dispose();
            }
            catch (Exception ex)
            {
                // Anything else, including errors from the suggestion service, is only logged at
                // debug level; Sugerencias and SugerenciasVisible keep their previous values.
                _log.LogDebug(ex.Message);
            }
        }

        private async Task ActualizarSugerencias(CancellationToken ct)
        {
            // Debounce: each run waits 250 ms, and a newer run within that window cancels the
            // wait. If the command runs once per keystroke, typing "Gran" quickly gives one lookup
            // for the whole text rather than four. The token reaches only this delay and the check
            // after it, not SearchAddress.
            await Task.Delay(250, ct);
            ct.ThrowIfCancellationRequested();
            if (string.IsNullOrWhiteSpace(Direccion))
            {
                Sugerencias = null;
            }
            else 
            {
                Sugerencias = await _locationSuggestionService.SearchAddress(Direccion);
            }
            // Visible only when the service returned a non-null list with at least one item; a
            // blank address or an empty result hides it.
            SugerenciasVisible = Sugerencias != null && Sugerencias.Any();
        }

        public IMvxCommand SeleccionarSugerenciaCommand =>
            _seleccionarSugerenciaCommand ??= new MvxCommand<LocationSearchResult>
            (
                (async loc =>
                {
                    await SeleccionarSugerenciaExecute(loc);
                }), null
            );

        private async Task SeleccionarSugerenciaExecute(LocationSearchResult loc)
        {
            try
            {
                // The position is set before Direccion so that both describe the same place, which
                // lets ExecuteBuscarCommand reuse this point while the text is unchanged. A null
                // loc throws here and goes to HandleTalvotixError.
                PosicionSeleccionada = new MapaMarker { Latitud = loc.Latitude, Longitud = loc.Longitude, Descripcion = loc.Descripcion };
                Direccion = loc.Descripcion;
                Sugerencias = null;
                SugerenciasVisible = false;

            }
                catch (Exception e)
            {
                await HandleTalvotixError(e, false);
            }
        }

        public MapaMarker PosicionSeleccionada
        {
            get => _posicionSeleccionada;
            set
            {
                SetProperty(ref _posicionSeleccionada, value);
                BuscarCommand.RaiseCanExecuteChanged();
            }
        }
        private async Task CargarResultado(MapaMarker marker)
        {
            // Copies the marker's description and position back onto the screen, so a later search
            // starts from this point.
            Direccion = marker.Descripcion;
            PosicionSeleccionada = marker;
            // Stores the selected specialty and the marker's position in the manager before the
            // fixed two-second pause and the navigation to the results map.
            _cuadroDentalManager.SeleccionarEspecialidad(EspecialidadSeleccionada.Key, EspecialidadSeleccionada.Value);
            _cuadroDentalManager.SeleccionarRegion(marker.Posicion);
            await Task.Delay(2000);

            var modal = new CuadroDentalMapaResultadoViewModelArgs
            {
                Direccion = Direccion,
                PosicionSelecciona = PosicionSeleccionada,
                Flat = InputParameter?.Flat,
                IsCuadroDireccionVisible = true
            };

            // Nothing is read back from the results screen, and exceptions propagate to the
            // calling command's catch.
            await _navigationService.Navigate<CuadroDentalMapaResultadoViewModel, CuadroDentalMapaResultadoViewModelArgs>(modal);
        }

        /// <summary>
        /// Builds a new dictionary and leaves data unchanged. On Android it first adds key -1
        /// mapped to defValue, so a -1 already in data makes Add throw ArgumentException, and a
        /// null data throws in the foreach. Example: {3: X} gives {-1: defValue, 3: X} on Android
        /// and {3: X} elsewhere.
        /// </summary>
        private Dictionary<int, string> GenerarListadoConValorPorDefecto(Dictionary<int, string> data, string defValue)
        {
            Dictionary<int, string> dataConValorPorDefecto = new();
            if (App.IsAndroid())
            {
                dataConValorPorDefecto.Add(-1, defValue);
            }
            foreach (var keyValue in data)
            {
                dataConValorPorDefecto.Add(keyValue.Key, keyValue.Value);
            }
            return dataConValorPorDefecto;
        }

        public override Dictionary<string, string> GenerarDataLayer()
        {
            // Flat can be null, in which case the process origin and transaction ID are passed as
            // null.
            var identificadorFlat = InputParameter?.Flat;

            // Reports this screen as step 2, in progress, of the dental assistance process in the
            // insurance section, with an empty fourth subsection.
            return new DataLayerBuilder()
                .WithSubsections(
                    sub1: "seguros",
                    sub2: "asistencia dental",
                    sub3: "2 buscar centro",
                    sub4: "")
                .WithProductType("seguros")
                .WithProcessStep("2")
                .WithProcessType("operativa cliente")
                .WithProcessStatus(Constants.Datalayer.VALUE_PROCESSSTATUS_ENCURSO)
                .WithProcessName("asistencia dental")
                .WithProcessOrigin(identificadorFlat?.ProcessOrigin)
                .WithTransactionID(identificadorFlat?.TransactionId)
                .Build();
        }
    }
}
