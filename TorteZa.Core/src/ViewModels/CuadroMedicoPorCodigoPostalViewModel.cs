/*
 * Drives a search screen where the user picks a specialty from a list and types a postal code,
 * then opens the map results screen. Initialize sets the title, calls ResetBusqueada and loads the
 * specialties. Both selection setters re-evaluate BuscarCommand, so the search button follows the
 * input. On search, both values go to the shared ICuadroMedicoManager before navigating, and
 * GenerarDataLayer picks analytics tags by the urgent-care flag.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Services;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    public class CuadroMedicoPorCodigoPostalViewModel : BaseReturnableWizardViewModel<CuadroMedicoPorCodigoPostalViewModelArgs>
    {
        private readonly ICuadroMedicoManager _cuadroMedicoManager;
        public CuadroMedicoPorCodigoPostalViewModel(ICuadroMedicoManager cuadroMedicoManager)
        {
            _cuadroMedicoManager = cuadroMedicoManager;
        }

        /// <summary>
        /// Base initialization runs first. IsBusy is cleared in finally, so a failed load still
        /// ends the busy state. Errors are passed to HandleTalvotixError with true, whereas the
        /// search passes false.
        /// </summary>
        public async override Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;

                // The title follows the manager's EsUrgencias, while the analytics and the results
                // arguments read EsUrgencias from InputParameter.
                Title = _cuadroMedicoManager.EsUrgencias ? GetLocalizedText("Urgencias") : _cuadroMedicoManager.Nombre;

                _cuadroMedicoManager.ResetBusqueada();

                // On Android the list starts with a placeholder entry, keyed -1, that holds the
                // localized prompt text.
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
        /// Each change re-raises BuscarCommand's CanExecute, so the search button updates as soon
        /// as a specialty is picked.
        /// </summary>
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
        /// The command is created on first access and then cached. It rejects key 0, the default of
        /// an unselected KeyValuePair, and key -1, the Android placeholder.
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

        public string CodigoPostal
        {
            get => _codigoPostal;
            set
            {
                SetProperty(ref _codigoPostal, value);
                BuscarCommand.RaiseCanExecuteChanged();
            }
        }
        private string _codigoPostal;

        public IMvxAsyncCommand BuscarCommand => _buscarCommand ?? (_buscarCommand = new MvxAsyncCommand(async () => await ExecuteBuscarCommand(), () => CanExecuteBuscarCommand()));

        private IMvxAsyncCommand _buscarCommand;

        /// <summary>
        /// The specialty and then the postal code are recorded on the manager before navigating.
        /// The results screen receives only the urgent flag, the Flat value and
        /// IsCuadroDireccionVisible set to false.
        /// </summary>
        private async Task ExecuteBuscarCommand()
        {
            try
            {
                IsBusy = true;
                

                _cuadroMedicoManager.SeleccionarEspecialidad(EspecialidadSeleccionada.Key, EspecialidadSeleccionada.Value);
                _cuadroMedicoManager.SeleccionarCodigoPostal(CodigoPostal);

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
        /// Search needs a real specialty (key neither 0 nor -1) and a five-character postal code
        /// that parses as an int. For example, "28001" passes, "2800" fails on length and "28A01"
        /// fails the parse. The null check comes first, so Length is never read on null.
        /// </summary>
        private bool CanExecuteBuscarCommand()
        {

            return
                EspecialidadSeleccionada.Key != 0 && EspecialidadSeleccionada.Key != -1 &&
                !string.IsNullOrEmpty(CodigoPostal) &&
                CodigoPostal.Length == 5 && int.TryParse(CodigoPostal, out _);
        }

        /// <summary>
        /// Copies data into a new dictionary and, on Android only, puts the -1 prompt entry first.
        /// On Android, {7: "A"} becomes {-1: prompt, 7: "A"}; elsewhere it stays {7: "A"}.
        /// Dictionary.Add throws if data already holds key -1.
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
        /// Both branches build the same step-3 tags. Only the last subsection and the process term
        /// differ, "urgencias" or "medicos y centros", picked by InputParameter.EsUrgencias.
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
    /// Navigation argument; EsUrgencias selects the analytics branch and is copied into the results
    /// arguments.
    /// </summary>
    public class CuadroMedicoPorCodigoPostalViewModelArgs : BaseViewModelArgs
    {
        public bool EsUrgencias { get; set; }
    }
}
