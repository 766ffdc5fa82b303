/*
 * Drives a search screen where the user picks a province and a specialty and types a doctor or
 * centre name, then opens the map results screen. Initialize sets the title, calls ResetBusqueada
 * and loads both lists. Every input setter re-evaluates BuscarCommand, so the search button
 * follows the input. On search, the three values go to the shared ICuadroMedicoManager before
 * navigating, and GenerarDataLayer picks analytics tags by the urgent-care flag.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Services;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    public class CuadroMedicoPorEspecialistaViewModel : BaseReturnableWizardViewModel<CuadroMedicoPorEspecialistaViewModelArgs>
    {
        private readonly ICuadroMedicoManager _cuadroMedicoManager;
        public CuadroMedicoPorEspecialistaViewModel(ICuadroMedicoManager cuadroMedicoManager)
        {
            _cuadroMedicoManager = cuadroMedicoManager;
        }

        /// <summary>
        /// Base initialization runs first, and IsBusy is cleared in finally so a failed load still
        /// ends the busy state. Provinces load before specialties, so a failure while loading
        /// provinces skips the specialties. Errors go to HandleTalvotixError with true.
        /// </summary>
        public async override Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;

                // The title uses the manager's EsUrgencias, whereas the analytics and the results
                // arguments use InputParameter.EsUrgencias.
                Title = _cuadroMedicoManager.EsUrgencias ? GetLocalizedText("Urgencias") : _cuadroMedicoManager.Nombre;

                _cuadroMedicoManager.ResetBusqueada();

                // On Android each list starts with a placeholder: an empty-string key for
                // provinces and -1 for specialties. The overload that matches the key type picks
                // the placeholder.
                Provincias = GenerarListadoConValorPorDefecto(await _cuadroMedicoManager.ObtenerProvincias(), GetLocalizedText("SeleccionaProvincia"));

                Especialidades = GenerarListadoConValorPorDefecto(await _cuadroMedicoManager.ObtenerEspecialidades(), GetLocalizedText("SeleccionaEspecialidad"));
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

        protected override bool IsNonReturnableCheckpoint => false; 

        public override bool UsarAspaParaCancelar => true;

        /// <summary>
        /// Changing the province re-raises BuscarCommand's CanExecute.
        /// </summary>
        public KeyValuePair<string, string> ProvinciaSeleccionada
        {
            get => _provinciaSeleccionada;
            set
            {
                SetProperty(ref _provinciaSeleccionada, value);
                BuscarCommand.RaiseCanExecuteChanged();
            }
        }
        private KeyValuePair<string, string> _provinciaSeleccionada;

        public IDictionary<string, string> Provincias
        {
            get => _provincias;
            set => SetProperty(ref _provincias, value);
        }
        private IDictionary<string, string> _provincias;

        /// <summary>
        /// The command is cached on first access. It rejects a null or empty key, which covers both
        /// the default KeyValuePair (null key) and the Android placeholder (empty key).
        /// </summary>
        public IMvxCommand<KeyValuePair<string, string>> SeleccionarProvinciaCommand => _seleccionarProvinciaCommand ?? (_seleccionarProvinciaCommand = new MvxCommand<KeyValuePair<string, string>>((provincia) => ExecuteSeleccionarProvinciaCommand(provincia), (provincia) => CanExecuteSeleccionarProvinciaCommand(provincia)));
        private IMvxCommand<KeyValuePair<string, string>> _seleccionarProvinciaCommand;

        private void ExecuteSeleccionarProvinciaCommand(KeyValuePair<string, string> provincia)
        {
            ProvinciaSeleccionada = provincia;
        }

        private bool CanExecuteSeleccionarProvinciaCommand(KeyValuePair<string, string> provincia)
        {
            return !string.IsNullOrEmpty(provincia.Key);
        }

        public KeyValuePair<int, string> EspecialidadSeleccionada
        {
            get => _especialidadSeleccionada;
            set
            {
                SetProperty(ref _especialidadSeleccionada, value);
                BuscarCommand.RaiseCanExecuteChanged();
            }
        }
        private KeyValuePair<int, string> _especialidadSeleccionada;


        public IDictionary<int, string> Especialidades
        {
            get => _especialidades;
            set => SetProperty(ref _especialidades, value);
        }
        private IDictionary<int, string> _especialidades;

        /// <summary>
        /// Rejects key 0, the default of an unselected KeyValuePair, and key -1, the Android
        /// placeholder.
        /// </summary>
        public IMvxCommand<KeyValuePair<int, string>> SeleccionarEspecialidadCommand => _seleccionarEspecialidadCommand ?? (_seleccionarEspecialidadCommand = new MvxCommand<KeyValuePair<int, string>>((especialidad) => ExecuteSeleccionarEspecialidadCommand(especialidad), (especialidad) => CanExecuteSeleccionarEspecialidadCommand(especialidad)));
        private IMvxCommand<KeyValuePair<int, string>> _seleccionarEspecialidadCommand;

        private void ExecuteSeleccionarEspecialidadCommand(KeyValuePair<int, string> especialidad)
        {
            EspecialidadSeleccionada = especialidad;
        }

        private bool CanExecuteSeleccionarEspecialidadCommand(KeyValuePair<int, string> especialidad)
        {
            return especialidad.Key != 0 && especialidad.Key != -1;
        }


        /// <summary>
        /// Free text that is sent to SeleccionarDenominacionCentro. Any non-empty value satisfies
        /// the search check, with no format check.
        /// </summary>
        public string Medico
        {
            get => _medico; 
            set
            {
                SetProperty(ref _medico, value);
                BuscarCommand.RaiseCanExecuteChanged();
            }
        }
        private string _medico;

        public IMvxAsyncCommand BuscarCommand => _buscarCommand ?? (_buscarCommand = new MvxAsyncCommand(async () => await ExecuteBuscarCommand(), () => CanExecuteBuscarCommand()));

        private IMvxAsyncCommand _buscarCommand;

        /// <summary>
        /// Writes the province key, the specialty key and value, and then the typed name to the
        /// manager before navigating. The results screen receives the urgent flag, the Flat value
        /// and IsCuadroDireccionVisible set to false. Failures pass false to HandleTalvotixError.
        /// </summary>
        private async Task ExecuteBuscarCommand()
        {
            try
            {
                IsBusy = true;

                _cuadroMedicoManager.SeleccionarProvincia(ProvinciaSeleccionada.Key);
                _cuadroMedicoManager.SeleccionarEspecialidad(EspecialidadSeleccionada.Key, EspecialidadSeleccionada.Value);
                _cuadroMedicoManager.SeleccionarDenominacionCentro(Medico);

                var parameter = new CuadroMedicoMapaResultadoViewModelArgs()
                {
                    EsUrgencias = InputParameter.EsUrgencias,
                    Flat = InputParameter?.Flat,
                    IsCuadroDireccionVisible = false
                };

                await _navigationService.Navigate<CuadroMedicoMapaResultadoViewModel, CuadroMedicoMapaResultadoViewModelArgs>(parameter);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// All three inputs are required: a non-empty province key, a non-empty name and a
        /// specialty key other than 0 and -1. For example, province key "X", specialty 5 and name
        /// "A" enable search. Leaving either Android placeholder selected keeps it disabled.
        /// </summary>
        private bool CanExecuteBuscarCommand()
        {

            return 
                !string.IsNullOrEmpty(ProvinciaSeleccionada.Key) && 
                !string.IsNullOrEmpty(Medico) && 
                EspecialidadSeleccionada.Key != 0 && EspecialidadSeleccionada.Key != -1;
        }

        /// <summary>
        /// Copies data into a new dictionary and, on Android only, puts the string.Empty prompt
        /// entry first. Add throws if data already has an empty key.
        /// </summary>
        private Dictionary<string, string> GenerarListadoConValorPorDefecto(Dictionary<string, string> data, string defValue)
        {
            var retVal = new Dictionary<string, string>();
            if (App.IsAndroid())
                retVal.Add(string.Empty, defValue);

            foreach (var item in data)
                retVal.Add(item.Key, item.Value);
            return retVal;
        }
        /// <summary>
        /// Works like the string overload but uses -1 as the placeholder key: on Android, {5: "A"}
        /// becomes {-1: prompt, 5: "A"}.
        /// </summary>
        private Dictionary<int, string> GenerarListadoConValorPorDefecto(Dictionary<int, string> data, string defValue)
        {
            var retVal = new Dictionary<int, string>();
            if (App.IsAndroid())
                retVal.Add(-1, defValue);

            foreach (var item in data)
                retVal.Add(item.Key, item.Value);
            return retVal;
        }
        /// <summary>
        /// Only the last subsection and the process term differ between the branches, "urgencias"
        /// or "medicos y centros", picked by InputParameter.EsUrgencias. Origin and transaction id
        /// come from Flat through null propagation.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            if (InputParameter.EsUrgencias)
            {
                return new AdobeAnalyticsService.DataLayerBuilder().WithSubsections("seguros",
                                                                                    "asistencia sanitaria",
                                                                                    "3 buscar centro", "urgencias").WithProductType("seguros").WithProcessStep("3").WithProcessType("operativa cliente").WithProcessStatus(AdobeAnalyticsService.Constants.Datalayer.VALUE_PROCESSSTATUS_ENCURSO).WithProcessName("asistencia sanitaria").WithProcessTerm("urgencias").WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin).WithTransactionID(InputParameter?.Flat?.TransactionId).Build();
            }
            return new AdobeAnalyticsService.DataLayerBuilder().WithSubsections("seguros",
                                                                                "asistencia sanitaria",
                                                                                "3 buscar centro", "medicos y centros").WithProductType("seguros").WithProcessStep("3").WithProcessType("operativa cliente").WithProcessStatus(AdobeAnalyticsService.Constants.Datalayer.VALUE_PROCESSSTATUS_ENCURSO).WithProcessName("asistencia sanitaria").WithProcessTerm("medicos y centros").WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin).WithTransactionID(InputParameter?.Flat?.TransactionId).Build();
        }

    }
    /// <summary>
    /// Navigation argument; EsUrgencias drives the analytics branch and is copied into the results
    /// arguments.
    /// </summary>
    public class CuadroMedicoPorEspecialistaViewModelArgs : BaseViewModelArgs
    {
        public bool EsUrgencias { get; set; }
    }
}
