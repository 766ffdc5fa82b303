/*
 * Shows the welcome screen for starting a decesos insurance simulation: it loads a header image
 * and lists the current user's saved simulations, newest first. Picking a saved simulation fetches
 * its full data, copies it into one view-model-level data object and opens the budget step with
 * it. Continuing instead starts a new simulation at the insured-persons step. Both paths pass the
 * same Flat, taken from the input or built with a default process origin.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Decesos;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Decesos.Contratacion;
using MvvmCross;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    public class SimulacionDecesosWelcomeViewModel : BaseReturnableWizardViewModel<SimulacionDecesosWelcomeViewModelArgs>
    {
        private PropiedadesFlat _flat;
        private bool _SimulacionVisible;
        private byte[] _rutaImagen;
        private List<SimulacionDecesosListItemViewModel> _Simulaciones;
        private IMvxAsyncCommand<SimulacionDecesosListItemViewModel> _seleccionarSimulacionGuardadaCommand;
        /// <summary>
        /// A single instance is filled by every saved-simulation selection, so choosing another
        /// simulation overwrites the previous values in the object that was already passed on.
        /// </summary>
        private readonly DatosSegurosDecesosItemViewModel datosSegurosDecesos = new DatosSegurosDecesosItemViewModel();
        private IMvxAsyncCommand _continuarCommand;

        protected override bool IsNonReturnableCheckpoint => false;

        public SimulacionDecesosWelcomeViewModel()
        {
        }

        /// <summary>
        /// Failures here pass true to the error handler, where the commands pass false.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                Title = base.GetLocalizedText("Title");
                RutaImagen = await ObtenerImagen("segurodecesoswelcome");
                await LoadSimulacionGuardada();

                // Without an incoming Flat a new one is created whose ProcessOrigin is "contratar
                // productos".
                _flat = InputParameter?.Flat ?? new PropiedadesFlat { ProcessOrigin = "contratar productos" };
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, true, "Client Operation");
            }
            finally
            {
                IsBusy = false;
            }

        }

        /// <summary>
        /// Builds the list of saved simulations belonging to the logged-in user and sets whether
        /// the list is shown.
        /// </summary>
        private async Task LoadSimulacionGuardada()
        {
            var simulacionGuardada = new List<SimulacionDecesosListItemViewModel>();

            var response = await Mvx.IoCProvider.Resolve<ISegurosDecesosManager>().ObtenerSimulacionesSeguroDecesos();

            // A null, rejected or empty response leaves the list empty and the list hidden.
            if (response != null && !response.Rejected && response.Simulaciones != null && response.Simulaciones.Any())
            {
                foreach (var seguroContratadoConSimulacion in response.Simulaciones)
                {
                    // Only simulations whose Dni equals the current user's NIF are kept; the
                    // others are dropped silently.
                    if (seguroContratadoConSimulacion.Dni == App.Usuario.NIF)
                    {
                        var simulacionDecesosListItem = new SimulacionDecesosListItemViewModel
                        {
                            Nombre = GetLocalizedText("SeguroDecesos"),
                            FechaSimulacion = seguroContratadoConSimulacion.FechaSimulacion,
                            FechaSimulacionStr = seguroContratadoConSimulacion.FechaSimulacion.ToString("dd/MMM/yyyy").Replace(".", ""),
                            IdOperacion = seguroContratadoConSimulacion.IdOperacion,
                            NIF = seguroContratadoConSimulacion.Dni
                        };

                        simulacionGuardada.Add(simulacionDecesosListItem);
                    }
                }
            }

            // Sorted by the DateTime value rather than the display string, so the newest
            // simulation comes first.
            Simulaciones = simulacionGuardada?.OrderByDescending(s => s.FechaSimulacion).ToList();
            // True only when at least one matching simulation was found.
            SimulacionVisible = Simulaciones.Any();
        }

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

        public List<SimulacionDecesosListItemViewModel> Simulaciones
        {
            get => _Simulaciones;
            set => SetProperty(ref _Simulaciones, value);
        }

        public IMvxAsyncCommand<SimulacionDecesosListItemViewModel> SeleccionarSimulacionGuardadaCommand
        {
            get
            {
                // The selected list item is passed as the command parameter; the CanExecute lambda
                // ignores it.
                _seleccionarSimulacionGuardadaCommand = _seleccionarSimulacionGuardadaCommand ?? new MvxAsyncCommand<SimulacionDecesosListItemViewModel>(async (SimulacionDecesosListItemViewModel simulacion) => await ExecuteSeleccionarSimulacionGuardadaCommand(simulacion), simulacion => CanExecuteSeleccionarSimulacionGuardadaCommand());
                return _seleccionarSimulacionGuardadaCommand;
            }
        }

        /// <summary>
        /// Loads the full saved simulation by its operation id, copies it into the shared data
        /// object and opens the budget step.
        /// </summary>
        private async Task ExecuteSeleccionarSimulacionGuardadaCommand(SimulacionDecesosListItemViewModel simulacion)
        {
            try
            {
                IsBusy = true;
                // Cargo los datos de la simulación
                GetSimulacionSeguroDecesosResponse simulacionGuardada =
                    await Mvx.IoCProvider.Resolve<ISegurosDecesosManager>().ObtenerSimulacion(simulacion.IdOperacion);

                // Only the holder, insured persons, payment method, effective date, premiums and
                // the saved operation id are copied; other fields of the shared object keep their
                // earlier values.
                datosSegurosDecesos.Tomador = simulacionGuardada.Tomador;
                datosSegurosDecesos.Asegurados = MappingAsegurados(simulacionGuardada.Asegurados);
                datosSegurosDecesos.FormaPagoSeleccionada = simulacionGuardada.FormaDePago;
                datosSegurosDecesos.FechaEfecto = simulacionGuardada.FechaEfecto;
                // Modalidad is dereferenced without a check; a missing value throws and is
                // reported through HandleTalvotixError instead of navigating.
                datosSegurosDecesos.TotalPoliza = simulacionGuardada.Modalidad.PrimaTotalSeguro;
                datosSegurosDecesos.PrimerRecibo = simulacionGuardada.Modalidad.PrimaTotalPorPago;
                // Records which saved simulation the data came from, using the id of the list
                // item.
                datosSegurosDecesos.IdOperacionSimulacionGuardada = simulacion.IdOperacion;

                var parametrosNavegacion = new SimulacionDecesosPresupuestoViewModelArgs()
                {
                    Flat = _flat,
                    DatosSeguroDecesos = datosSegurosDecesos
                };

                await _navigationService.Navigate<SimulacionDecesosPresupuestoViewModel, SimulacionDecesosPresupuestoViewModelArgs>(parametrosNavegacion);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation");
            }
            finally
            {
                IsBusy = false;
            }
        }

        private bool CanExecuteSeleccionarSimulacionGuardadaCommand()
        {
            return true;
        }

        /// <summary>
        /// Copies only each insured person's birth date and its "dd/MM/yyyy" text into new item
        /// view models; an empty input gives an empty collection.
        /// </summary>
        private System.Collections.ObjectModel.ObservableCollection<AseguradoDecesosItemViewModel> MappingAsegurados(IEnumerable<AseguradoDecesos> asegurados)
        {
            System.Collections.ObjectModel.ObservableCollection<AseguradoDecesosItemViewModel> aseguradosDecesos = new System.Collections.ObjectModel.ObservableCollection<AseguradoDecesosItemViewModel>();

            foreach (var a in asegurados)
            {
                var asegurado = new AseguradoDecesosItemViewModel
                {
                    FechaNacimiento = a.FechaNacimiento,
                    FechaNacimientoStr = a.FechaNacimiento.ToString("dd/MM/yyyy")
                };

                aseguradosDecesos.Add(asegurado);
            }

            return aseguradosDecesos;
        }

        public IMvxAsyncCommand ContinuarCommand
        {
            get
            {
                // Cached on first access, so bindings share a single instance.
                _continuarCommand = _continuarCommand ?? new MvxAsyncCommand(async () => await ExecuteContinuarCommand(), CanExecuteContinuarCommand);
                return _continuarCommand;
            }
        }

        /// <summary>
        /// Starts a new simulation: only Flat is passed, with no decesos data, unlike the
        /// saved-simulation path.
        /// </summary>
        private async Task ExecuteContinuarCommand()
        {
            try
            {
                //Navegamos al siguiente paso
                var parametrosDeNavegacion = new SimulacionDecesosAseguradosViewModelArgs()
                {
                    Flat = _flat
                };
                await _navigationService.Navigate<SimulacionDecesosAseguradosViewModel, SimulacionDecesosAseguradosViewModelArgs>(parametrosDeNavegacion);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation");
            }
        }

        private bool CanExecuteContinuarCommand()
        {
            return true;
        }

        /// <summary>
        /// Back navigation just closes this view model.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await _navigationService.Close(this);
        }
    }
}
