/*
 * Drives a search form where the user picks a specialty, a province and a town, then opens a
 * results map. Initialize resets the shared ICuadroMedicoManager and fills the specialty and
 * province lists, leaving the town list empty. Picking a province loads that province's towns and
 * clears any chosen town. Each selection setter re-checks BuscarCommand, which can run only when
 * all three choices hold real keys. On search, the choices are written into the manager before
 * navigating, because the navigation arguments carry only EsUrgencias, Flat and a visibility flag,
 * not the selection.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Services;

using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace TorteZa.Core.ViewModels
{
    public class CuadroMedicoPorLocalidadViewModel : BaseReturnableWizardViewModel<CuadroMedicoPorLocalidadViewModelArgs>
    {
        /// <summary>
        /// Shared search state. Initialize resets it, and ExecuteBuscarCommand writes the chosen
        /// specialty, province and town into it just before navigating.
        /// </summary>
        private readonly ICuadroMedicoManager _cuadroMedicoManager;

        #region Constructor
        public CuadroMedicoPorLocalidadViewModel(ICuadroMedicoManager cuadroMedicoManager)
        {
            _cuadroMedicoManager = cuadroMedicoManager;
        }
        #endregion

        #region ViewModel Lifecycle
        public override async Task Initialize()
        {
            // This call sits outside the try block, so an exception from the base initialization
            // propagates to the caller instead of reaching HandleTalvotixError.
            await base.Initialize();
            try
            {
                IsBusy = true;

                // The title follows the manager's EsUrgencias flag. Navigation arguments and
                // GenerarDataLayer read InputParameter.EsUrgencias instead.
                Title = _cuadroMedicoManager.EsUrgencias ? GetLocalizedText("Urgencias") : _cuadroMedicoManager.Nombre;

                _cuadroMedicoManager.ResetBusqueada();

                // Specialties and provinces are awaited one after the other. If either fails, the
                // rest is skipped and the error goes to HandleTalvotixError.
                Especialidades = GenerarListadoConValorPorDefecto(await _cuadroMedicoManager.ObtenerEspecialidades(), GetLocalizedText("SeleccionaEspecialidad"));
                Provincias = GenerarListadoConValorPorDefecto(await _cuadroMedicoManager.ObtenerProvincias(), GetLocalizedText("SeleccionaProvincia"));
                // The town list starts with only the Android placeholder, or empty on other
                // platforms, until a province is chosen.
                Poblaciones = GenerarListadoConValorPorDefecto(new Dictionary<string, string>(), GetLocalizedText("SeleccionaPoblacion"));
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, true);
            }
            finally
            {
                // Runs on success and on failure, so the busy indicator never stays on after
                // loading.
                IsBusy = false;
            }
        }
        #endregion

        #region Properties
        protected override bool IsNonReturnableCheckpoint => false;
        public override bool UsarAspaParaCancelar { get { return true; } }

        #region Especialidades Properties

        private KeyValuePair<int, string> _especialidadSeleccionada;
        public KeyValuePair<int, string> EspecialidadSeleccionada
        {
            get { return _especialidadSeleccionada; }
            set
            {
                SetProperty(ref _especialidadSeleccionada, value);
                // Any change to one of the three selections re-evaluates CanExecuteBuscarCommand,
                // so the search button enables or disables at once.
                BuscarCommand.RaiseCanExecuteChanged();
            }
        }

        private IDictionary<int, string> _especialidades;
        public IDictionary<int, string> Especialidades
        {
            get { return _especialidades; }
            set { SetProperty(ref _especialidades, value); }
        }


        private MvxCommand<KeyValuePair<int, string>> _seleccionarEspecialidadCommand;
        public IMvxCommand<KeyValuePair<int, string>> SeleccionarEspecialidadCommand
        {
            get
            {
                // Created lazily on first access and cached. The can-execute delegate filters out
                // entries that are not real specialties.
                _seleccionarEspecialidadCommand = _seleccionarEspecialidadCommand ?? new MvxCommand<KeyValuePair<int, string>>(
                    (especialidad) => ExecuteSeleccionarEspecialidadCommand(especialidad),
                    (especialidad) => CanExecuteSeleccionarEspecialidadCommand(especialidad));
                return _seleccionarEspecialidadCommand;
            }
        }

        private void ExecuteSeleccionarEspecialidadCommand(KeyValuePair<int, string> especialidad)
        {
            EspecialidadSeleccionada = especialidad;
        }

        private bool CanExecuteSeleccionarEspecialidadCommand(KeyValuePair<int, string> especialidad)
        {
            // Key 0 is what an unset KeyValuePair<int, string> holds, and -1 is the Android
            // placeholder added by GenerarListadoConValorPorDefecto. Neither counts as a chosen
            // specialty.
            return especialidad.Key != 0 && especialidad.Key != -1;
        }
        #endregion

        #region Provincias Properties

        private KeyValuePair<string, string> _provinciaSeleccionada;
        public KeyValuePair<string, string> ProvinciaSeleccionada
        {
            get { return _provinciaSeleccionada; }
            set
            {
                SetProperty(ref _provinciaSeleccionada, value);
                BuscarCommand.RaiseCanExecuteChanged();
            }
        }

        private IDictionary<string, string> _provincias;
        public IDictionary<string, string> Provincias
        {
            get { return _provincias; }
            set { SetProperty(ref _provincias, value); }
        }


        private MvxAsyncCommand<KeyValuePair<string, string>> _seleccionarProvinciaCommand;
        public IMvxAsyncCommand<KeyValuePair<string, string>> SeleccionarProvinciaCommand
        {
            get
            {
                // allowConcurrentExecutions is false, so a second province tap made while towns
                // are still loading does not start a parallel load.
                _seleccionarProvinciaCommand = _seleccionarProvinciaCommand ?? new MvxAsyncCommand<KeyValuePair<string, string>>(
                    async (provincia) => await ExecuteSeleccionarProvinciaCommand(provincia),
                    (provincia) => CanExecuteSeleccionarProvinciaCommand(provincia), allowConcurrentExecutions: false);
                return _seleccionarProvinciaCommand;
            }
        }

        private async Task ExecuteSeleccionarProvinciaCommand(KeyValuePair<string, string> provincia)
        {
            ProvinciaSeleccionada = provincia;
            // The town is reset to an empty pair, whose Key is null. BuscarCommand is therefore
            // disabled until a town from the new province is picked.
            PoblacionSeleccionada = new KeyValuePair<string, string>();
            try
            {
                IsBusy = true;

                // Towns are requested by the province key. On Android the result gets an empty-key
                // placeholder first.
                Poblaciones = GenerarListadoConValorPorDefecto(await _cuadroMedicoManager.ObtenerLocalidades(
                    provincia.Key), GetLocalizedText("SeleccionaPoblacion"));
                PoblacionesDisponible = true;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
                // After a failed load the list is null and PoblacionesDisponible is false, while
                // ProvinciaSeleccionada keeps the province that failed.
                Poblaciones = null;
                PoblacionesDisponible = false;
            }
            finally
            {
                IsBusy = false;
            }
        }

        private bool CanExecuteSeleccionarProvinciaCommand(KeyValuePair<string, string> provincia)
        {
            // Rejects both the default pair (null key) and the Android placeholder (empty key).
            return !string.IsNullOrEmpty(provincia.Key);
        }
        #endregion

        #region Poblaciones Properties

        private KeyValuePair<string, string> _poblacionSeleccionada;
        public KeyValuePair<string, string> PoblacionSeleccionada
        {
            get { return _poblacionSeleccionada; }
            set
            {
                SetProperty(ref _poblacionSeleccionada, value);
                BuscarCommand.RaiseCanExecuteChanged();
            }
        }

        private IDictionary<string, string> _poblaciones;
        public IDictionary<string, string> Poblaciones
        {
            get { return _poblaciones; }
            set { SetProperty(ref _poblaciones, value); }
        }

        private MvxCommand<KeyValuePair<string, string>> _seleccionarPoblacionCommand;
        public IMvxCommand<KeyValuePair<string, string>> SeleccionarPoblacionCommand
        {
            get
            {
                _seleccionarPoblacionCommand = _seleccionarPoblacionCommand ?? new MvxCommand<KeyValuePair<string, string>>(
                    (poblacion) => ExecuteSeleccionarPoblacionCommand(poblacion),
                    (poblacion) => CanExecuteSeleccionarPoblacionCommand(poblacion));
                return _seleccionarPoblacionCommand;
            }
        }

        private void ExecuteSeleccionarPoblacionCommand(KeyValuePair<string, string> poblacion)
        {
            PoblacionSeleccionada = poblacion;
        }

        private bool CanExecuteSeleccionarPoblacionCommand(KeyValuePair<string, string> poblacion)
        {
            // Uses the same test as the province: a null or empty key means no real town is
            // chosen.
            return !string.IsNullOrEmpty(poblacion.Key);
        }

        /// <summary>
        /// Starts false. It becomes true only after a town list loads successfully and goes back to
        /// false when a load fails.
        /// </summary>
        private bool _poblacionesDisponible;
        public bool PoblacionesDisponible
        {
            get { return _poblacionesDisponible; }
            set { SetProperty(ref _poblacionesDisponible, value); }
        }
        #endregion

        #region Buscar

        private MvxAsyncCommand _buscarCommand;
        public IMvxAsyncCommand BuscarCommand
        {
            get
            {
                _buscarCommand = _buscarCommand ?? new MvxAsyncCommand(
                    async () => await ExecuteBuscarCommand(),
                    () => CanExecuteBuscarCommand(), allowConcurrentExecutions: false);
                return _buscarCommand;
            }
        }

        private async Task ExecuteBuscarCommand()
        {
            try
            {
                IsBusy = true;


                // The specialty is passed as key and name and the province as its key, but the
                // town is passed by its Value, not its Key.
                _cuadroMedicoManager.SeleccionarEspecialidad(EspecialidadSeleccionada.Key, EspecialidadSeleccionada.Value);
                _cuadroMedicoManager.SeleccionarProvincia(ProvinciaSeleccionada.Key);
                _cuadroMedicoManager.SeleccionarPoblacion(PoblacionSeleccionada.Value);

                // IsCuadroDireccionVisible is false here, while the proximity flow passes true
                // along with an address and position.
                CuadroMedicoMapaResultadoViewModelArgs parameters = new CuadroMedicoMapaResultadoViewModelArgs
                {
                    EsUrgencias = InputParameter.EsUrgencias,
                    Flat = InputParameter?.Flat,
                    IsCuadroDireccionVisible = false
                };

                // Awaited inside the try block, so IsBusy stays true until Navigate returns.
                await _navigationService.Navigate<CuadroMedicoMapaResultadoViewModel, CuadroMedicoMapaResultadoViewModelArgs>(parameters);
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
            // All three choices must be real. For example, specialty key 5 with province key "A"
            // and town key "" (the Android placeholder) returns false.
            return EspecialidadSeleccionada.Key != 0 && EspecialidadSeleccionada.Key != -1
                && !string.IsNullOrEmpty(ProvinciaSeleccionada.Key)
                && !string.IsNullOrEmpty(PoblacionSeleccionada.Key);
        }
        #endregion

        #endregion

        #region Utils

        /// <summary>
        /// Copies data into a new dictionary. On Android an entry with key string.Empty and the
        /// prompt text goes first, so the picker shows the prompt; elsewhere the result is a plain
        /// copy. If data already holds an empty key on Android, Add throws ArgumentException.
        /// </summary>
        private Dictionary<string, string> GenerarListadoConValorPorDefecto(Dictionary<string, string> data, string defValue)
        {
            Dictionary<string, string> result = new Dictionary<string, string>();
            if (App.IsAndroid())
            {
                result.Add(string.Empty, defValue);
            }

            foreach (var item in data)
            {
                result.Add(item.Key, item.Value);
            }
            return result;
        }
        /// <summary>
        /// Integer-keyed overload for specialties. Its Android placeholder uses key -1, which the
        /// can-execute checks reject.
        /// </summary>
        private Dictionary<int, string> GenerarListadoConValorPorDefecto(Dictionary<int, string> data, string defValue)
        {
            Dictionary<int, string> result = new Dictionary<int, string>();

            if (App.IsAndroid())
            {
                result.Add(-1, defValue);
            }

            foreach (var item in data)
            {
                result.Add(item.Key, item.Value);
            }
            return result;
        }

        #endregion

        #region AnalyticsDataLayer

        /// <summary>
        /// The two branches differ only in the fourth subsection and the process term: "urgencias"
        /// versus "medicos y centros". A null Flat gives null for the origin and the transaction
        /// id.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            if (InputParameter.EsUrgencias)
            {
                return new AdobeAnalyticsService.DataLayerBuilder()
                    .WithSubsections("seguros", "asistencia sanitaria", "3 buscar centro", "urgencias", "", "")
                    .WithProductType("seguros")
                    .WithProcessStep("3")
                    .WithProcessType("operativa cliente")
                    .WithProcessStatus(Services.AdobeAnalyticsService.Constants.Datalayer
                            .VALUE_PROCESSSTATUS_ENCURSO)
                    .WithProcessName("asistencia sanitaria")
                    .WithProcessTerm("urgencias")
                    .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                    .WithTransactionID(InputParameter?.Flat?.TransactionId)
                    .Build();
            }

            return new AdobeAnalyticsService.DataLayerBuilder()
                .WithSubsections("seguros", "asistencia sanitaria", "3 buscar centro", "medicos y centros", "", "")
                .WithProductType("seguros")
                .WithProcessStep("3")
                .WithProcessType("operativa cliente")
                .WithProcessStatus(Services.AdobeAnalyticsService.Constants.Datalayer.VALUE_PROCESSSTATUS_ENCURSO)
                .WithProcessName("asistencia sanitaria")
                .WithProcessTerm("medicos y centros")
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .Build();
        }
        #endregion

    }
}
