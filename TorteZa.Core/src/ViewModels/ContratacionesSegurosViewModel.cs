/*
 * Builds a menu of insurance products and sends the user to the product they pick. Initialize
 * first runs the base setup, then sets the title, fetches a welcome image and loads the product
 * list from the segurosManager, with IsBusy raised for the whole load. Each loaded item is given
 * the one lazily created selection command. When that command runs, it matches the item's target
 * type by name and navigates to that welcome screen with a fresh Flat, or navigates to the bare
 * type when the name is not one of the listed cases. Errors in loading and in navigation are both
 * passed to HandleTalvotixError, with true and false respectively.
 */
using TorteZa.Core.Helpers;
using TorteZa.Core.Managers;
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Menu of insurance products that can be taken out; each item opens the start screen of its
    /// product's wizard.
    /// </summary>
    public class ContratacionesSegurosViewModel : BaseWizardViewModel
    {
        #region Constructors

        /// <summary>
        /// Set once in the constructor and used only to fetch the product list in
        /// LoadSegurosDisponibles.
        /// </summary>
        private readonly ISegurosManager _segurosManager;

        #endregion

        #region Backing Fields
        /// <summary>
        /// Holds the bytes returned by ObtenerImagen and stays null until Initialize reaches that
        /// fetch.
        /// </summary>
        private byte[] _rutaImagen;


        /// <summary>
        /// Stays null if Initialize fails before or inside LoadSegurosDisponibles, so bindings must
        /// tolerate an empty source.
        /// </summary>
        private IEnumerable<SeguroTipoSeleccionMenuViewModel> _segurosDisponibles;
        #endregion

        public ContratacionesSegurosViewModel()
        {
            // The manager is resolved from the IoC container at construction, so it must be
            // registered before this view model is created.
            _segurosManager = Mvx.IoCProvider.Resolve<ISegurosManager>();
        }

        #region Lifecycle


        public override async Task Initialize()
        {
            // Awaited outside the try, so a failure in the base setup is not routed through
            // HandleTalvotixError and leaves IsBusy untouched.
            await base.Initialize();
            try
            {
                // Raised before any fetch and cleared in the finally block, so the busy state ends
                // even when a fetch throws.
                IsBusy = true;
                Title = GetLocalizedText("Title");

                // The image is fetched before the list inside the same try, so a failure here
                // means the product list is never loaded.
                RutaImagen = await ObtenerImagen("contratarsegurowelcome");

                await LoadSegurosDisponibles();

            }
            catch (Exception e)
            {
                // Load errors pass true, while selection errors below pass false.
                await HandleTalvotixError(e, true);
            }
            finally
            {
                IsBusy = false;
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Every item gets the same shared selection command, so a tap on any item runs
        /// ExecuteSeleccionarSeguroCommand with that item.
        /// </summary>
        private async Task LoadSegurosDisponibles()
        {
            var segurosDisponible = await _segurosManager.ListadoSegurosContratacion();
            // ForEach needs the manager to return a List; a null result throws and the error is
            // handled in Initialize.
            segurosDisponible.ForEach(x => x.OpcionSeleccionadaCommand = SeleccionarSeguroCommand);
            // Assigned only after every item has its command, so the view never receives items
            // that cannot be tapped; SetProperty raises the change notification for the binding.
            SegurosDisponibles = segurosDisponible;
        }

        #endregion

        #region Bindable Properties
        public byte[] RutaImagen
        {
            get { return _rutaImagen; }
            // SetProperty skips the notification when the new value equals the stored one, which
            // for a byte array means the same array reference.
            set { SetProperty(ref _rutaImagen, value); }
        }

        public IEnumerable<SeguroTipoSeleccionMenuViewModel> SegurosDisponibles
        {
            get { return _segurosDisponibles; }
            set { SetProperty(ref _segurosDisponibles, value); }
        }

       


        /// <summary>
        /// Created on first access and then reused, so every menu item and every later get share
        /// this single instance.
        /// </summary>
        private IMvxAsyncCommand<SeguroTipoSeleccionMenuViewModel> _seleccionarSeguroCommand;


        /// <summary>
        /// Gets the SeleccionarSeguroCommand command.
        /// </summary>
        public IMvxAsyncCommand<SeguroTipoSeleccionMenuViewModel> SeleccionarSeguroCommand
        {
            get
            {
                // The can-execute delegate rejects null items, and the execute delegate awaits the
                // navigation so MvxAsyncCommand can track it while it runs.
                return _seleccionarSeguroCommand ?? (_seleccionarSeguroCommand = new MvxAsyncCommand<SeguroTipoSeleccionMenuViewModel>(async (SeguroTipoSeleccionMenuViewModel seleccion) => await ExecuteSeleccionarSeguroCommand(seleccion), (SeguroTipoSeleccionMenuViewModel seleccion) => CanExecuteSeleccionarSeguroCommand(seleccion)));
            }
        }

        /// <summary>
        /// Known products are matched by type name and each gets a new Flat with the "todas las
        /// operativas" origin. Any other target opens with no arguments.
        /// </summary>
        private async Task ExecuteSeleccionarSeguroCommand(SeguroTipoSeleccionMenuViewModel seleccion)
        {
            try
            {
                // A null selection yields a null target, which the next check turns into a no-op
                // instead of a NullReferenceException.
                var targetViewModel = seleccion?.TargetViewModel;
                if (targetViewModel != default)
                {
                    // Name is the simple type name, and nameof also produces a simple name. For
                    // example, a target of SimulacionAutoWelcomeViewModel has the Name
                    // "SimulacionAutoWelcomeViewModel" and takes that case.
                    switch (targetViewModel.Name)
                    {
                        case nameof(SimulacionDentalWelcomeViewModel):
                            // Each case builds a new args object and Flat, so no state carries
                            // over from one selection to the next.
                            var dentalArgs = new SimulacionDentalWelcomeViewModelArgs
                            {
                                Flat = new PropiedadesFlat()
                                {
                                    ProcessOrigin = "todas las operativas"
                                }
                            };
                            await _navigationService.Navigate<SimulacionDentalWelcomeViewModel, SimulacionDentalWelcomeViewModelArgs>(dentalArgs);
                            break;
                        case nameof(ContratacionSegurosVidaAppWelcomeViewModel):
                            var segurovidaArgs = new ContratacionSegurosVidaAppWelcomeViewModelArgs
                            {
                                Flat = new PropiedadesFlat()
                                {
                                    ProcessOrigin = "todas las operativas"
                                }
                            };
                            await _navigationService.Navigate<ContratacionSegurosVidaAppWelcomeViewModel, ContratacionSegurosVidaAppWelcomeViewModelArgs>(segurovidaArgs);
                            break;
                        case nameof(SimulacionAutoWelcomeViewModel):
                            var autoArgs = new SimulacionAutoWelcomeViewModelArgs
                            {
                                Flat = new PropiedadesFlat()
                                {
                                    ProcessOrigin = "todas las operativas"
                                }
                            };
                            await _navigationService.Navigate<SimulacionAutoWelcomeViewModel, SimulacionAutoWelcomeViewModelArgs>(autoArgs);
                            break;
                        case nameof(SimulacionHogarWelcomeViewModel):
                            var hogarArgs = new SimulacionHogarWelcomeViewModelArgs
                            {
                                Flat = new PropiedadesFlat()
                                {
                                    ProcessOrigin = "todas las operativas"
                                }
                            };
                            await _navigationService.Navigate<SimulacionHogarWelcomeViewModel, SimulacionHogarWelcomeViewModelArgs>(hogarArgs);
                            break;
                        case nameof(SimulacionSaludWelcomeViewModel):
                            var saludArgs = new SimulacionSaludWelcomeViewModelArgs
                            {
                                Flat = new PropiedadesFlat()
                                {
                                    ProcessOrigin = "todas las operativas"
                                }
                            };
                            await _navigationService.Navigate<SimulacionSaludWelcomeViewModel, SimulacionSaludWelcomeViewModelArgs>(saludArgs);
                            break;
                        case nameof(SimulacionDecesosWelcomeViewModel):
                            var decesosArgs = new SimulacionDecesosWelcomeViewModelArgs
                            {
                                Flat = new PropiedadesFlat()
                                {
                                    ProcessOrigin = "todas las operativas"
                                }
                            };
                            await _navigationService.Navigate<SimulacionDecesosWelcomeViewModel, SimulacionDecesosWelcomeViewModelArgs>(decesosArgs);
                            break;
                        default:
                            // Targets not matched above are opened by type alone, so their view
                            // models get no args and no Flat origin.
                            await _navigationService.Navigate(targetViewModel);
                            break;

                    }
                }
            }
            catch (Exception e)
            {
                // Navigation failures are caught here so the exception does not escape the async
                // command into the view.
                await HandleTalvotixError(e, false);
            }
        }

        /// <summary>
        /// Null items cannot run the command, so the null check in Execute is a second guard.
        /// </summary>
        private bool CanExecuteSeleccionarSeguroCommand(SeguroTipoSeleccionMenuViewModel seleccion)
        {
            // Only null is rejected, so any non-null item can run the command, even one whose
            // target is null.
            return seleccion != null;
        }
        #endregion
    }
}
