/*
 * Entry screen of the health insurance simulation. It loads an illustration and lists the current
 * user's saved simulations, newest first, showing the list only when it has entries. Picking a
 * saved simulation fetches it, fills the screen's single datosSegurosSalud object and opens the
 * budget screen with the saved modality. Continue starts a new simulation at the previous-question
 * screen instead. Both paths pass the same _flat analytics data. _flat is assigned only after the
 * saved simulations finish loading, so if that load throws, _flat stays null.
 */
using System.Collections.ObjectModel;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Salud;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Salud.Contratacion;
using TorteZa.Core.JaltatixManagers.Seguros.Salud;

namespace TorteZa.Core.ViewModels
{
    public class SimulacionSaludWelcomeViewModelArgs : BaseViewModelArgs
    {

    }

    public class SimulacionSaludWelcomeViewModel : BaseReturnableWizardViewModel<SimulacionSaludWelcomeViewModelArgs>
    {
        PropiedadesFlat _flat = null;
        byte[] _rutaImagen;

        protected override bool IsNonReturnableCheckpoint => false;
        /// <summary>
        /// One instance serves the whole screen. Selecting another saved simulation overwrites the
        /// fields of the object already handed to the earlier navigation.
        /// </summary>
        private DatosSegurosSaludItemViewModel datosSegurosSalud = new DatosSegurosSaludItemViewModel();

        public SimulacionSaludWelcomeViewModel()
        {
        }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");

                RutaImagen = await ObtenerImagen("segurosaludwelcome");

                await LoadSimulacionGuardada();

                // When no Flat was passed in, a default one is created with ProcessOrigin
                // "contratar productos".
                _flat = InputParameter?.Flat ?? new PropiedadesFlat { ProcessOrigin = "contratar productos" };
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

        private async Task LoadSimulacionGuardada()
        {
            List<SimulacionSaludListItemViewModel> simulaciones = new();
            var simulacionesGuardadas = await Mvx.IoCProvider.Resolve<ISegurosSaludManager>().GetSimulacionesSalud();
            // A null or rejected response leaves the list empty instead of throwing, which hides
            // the saved-simulations section.
            if (simulacionesGuardadas != null && !simulacionesGuardadas.Rejected)
            {
                if (simulacionesGuardadas.Simulaciones != null && simulacionesGuardadas.Simulaciones.Any())
                {
                    foreach (var x in simulacionesGuardadas.Simulaciones)
                    {
                        // Only simulations whose Dni exactly matches the signed-in user's NIF are
                        // kept, using an ordinal, case-sensitive comparison.
                        if (x.Dni == App.Usuario.NIF)
                        {
                            var simulacion = new SimulacionSaludListItemViewModel()
                            {
                                Nombre = GetLocalizedText("SeguroSalud"),
                                FechaSimulacion = x.FechaSimulacion,
                                FechaSimulacionStr = x.FechaSimulacion.ToString("dd/MMM/yyyy").Replace(".", ""),
                                IdOperacion = x.IdOperacion,
                                NIF = x.Dni
                            };
                            simulaciones.Add(simulacion);
                        }
                    }
                }
            }

            // Sorting on the DateTime rather than on the display string keeps the newest
            // simulation first.
            Simulaciones = simulaciones?.OrderByDescending(s => s.FechaSimulacion).ToList();



            // The section is visible only when at least one simulation matched.
            SimulacionVisible = Simulaciones.Any();
        }

        bool _SimulacionVisible;
        public bool SimulacionVisible
        {
            get => _SimulacionVisible;
            set => SetProperty(ref _SimulacionVisible, value);
        }

        public byte[] RutaImagen
        {
            get => _rutaImagen;
            set => SetProperty(ref _rutaImagen, value);
        }

        List<SimulacionSaludListItemViewModel> _Simulaciones;
        public List<SimulacionSaludListItemViewModel> Simulaciones
        {
            get => _Simulaciones;
            set
            {
                SetProperty(ref _Simulaciones, value);
            }
        }

        #region Commands

        IMvxAsyncCommand<SimulacionSaludListItemViewModel> _seleccionarSimulacionGuardadaCommand;
        /// <summary>
        /// The CanExecute check ignores the selected item and always allows execution.
        /// </summary>
        public IMvxAsyncCommand<SimulacionSaludListItemViewModel> SeleccionarSimulacionGuardadaCommand => _seleccionarSimulacionGuardadaCommand ??= new MvxAsyncCommand<SimulacionSaludListItemViewModel>(ExecuteSeleccionarSimulacionGuardadaCommand, simulacion => CanExecuteSeleccionarSimulacionGuardadaCommand());
        private async Task ExecuteSeleccionarSimulacionGuardadaCommand(SimulacionSaludListItemViewModel simulacion)
        {
            try
            {
                IsBusy = true;
                var simulacionGuardada = await Mvx.IoCProvider.Resolve<ISegurosSaludManager>().GetSimulacion(simulacion.IdOperacion);

                datosSegurosSalud.Tomador = simulacionGuardada.Tomador;
                // The saved insured persons become item view models, each with its birth date
                // rendered as "dd/MM/yyyy".
                datosSegurosSalud.Asegurados = MappingAsegurados(simulacionGuardada.Asegurados);
                datosSegurosSalud.FormaPagoSeleccionada = simulacionGuardada.Modalidad.FormaPago;
                datosSegurosSalud.FechaEfecto = simulacionGuardada.FechaEfecto;
                // The saved simulation's id is kept so the budget screen can tell a resumed
                // simulation from a new one.
                datosSegurosSalud.IdOperacionSimulacionGuardada = simulacion.IdOperacion;

                var datos = new SimulacionSaludPresupuestoViewModelArgs()
                {
                    Flat = _flat,
                    DatosSeguroSalud = datosSegurosSalud,
                    ModalidadGuardada = simulacionGuardada.Modalidad
                };

                await _navigationService.Navigate<SimulacionSaludPresupuestoViewModel, SimulacionSaludPresupuestoViewModelArgs>(datos);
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
        private bool CanExecuteSeleccionarSimulacionGuardadaCommand() => true;

        private ObservableCollection<AseguradoSaludItemViewModel> MappingAsegurados(IEnumerable<AseguradoSeguroSalud> asegurados)
        {
            ObservableCollection<AseguradoSaludItemViewModel> listAsegurados = new ObservableCollection<AseguradoSaludItemViewModel>();
            foreach (var asegurado in asegurados)
            {
                AseguradoSaludItemViewModel aseguradoViewModel = new AseguradoSaludItemViewModel()
                {
                    FechaNacimiento = asegurado.FechaNacimiento,
                    FechaNacimientoStr = asegurado.FechaNacimiento.ToString("dd/MM/yyyy")
                };

                listAsegurados.Add(aseguradoViewModel);
            }

            return listAsegurados;
        }

        IMvxAsyncCommand _continuarCommand;
        public IMvxAsyncCommand ContinuarCommand => _continuarCommand ??= new MvxAsyncCommand(ExecuteContinuarCommand, CanExecuteContinuarCommand);
        private async Task ExecuteContinuarCommand()
        {
            try
            {
                // A new simulation receives only Flat and does not reuse datosSegurosSalud.
                var args = new SimulacionSaludPreguntaPreviaViewModelArgs()
                {
                    Flat = _flat
                };

                await _navigationService.Navigate<SimulacionSaludPreguntaPreviaViewModel, SimulacionSaludPreguntaPreviaViewModelArgs>(args);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }
        private bool CanExecuteContinuarCommand() => true;

        #endregion

        /// <summary>
        /// Going back closes this screen.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await _navigationService.Close(this);
        }
    }
}
