/*
 * Asks a yes/no preliminary question next to an image loaded at start-up and routes the wizard by
 * the answer. Initialize sets the title and fetches the image bytes into RutaImagen while IsBusy
 * is on, and clears it in finally. Each answer command builds new args that carry only the
 * incoming Flat and navigates to its screen. Failures in either command are passed to
 * HandleTalvotixError. Both commands are created on first read and are always enabled.
 */
using TorteZa.Core.Services;
using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Preliminary question screen: "yes" leads to the not-possible-in-app notice, "no" goes on to
    /// the insured persons.
    /// </summary>
    public class SimulacionSaludPreguntaPreviaViewModel : BaseReturnableWizardViewModel<SimulacionSaludPreguntaPreviaViewModelArgs>
    {
        /// <summary>
        /// Image bytes for the view. They stay null until ObtenerImagen returns, and stay null if
        /// it throws.
        /// </summary>
        private byte[]? _rutaImagen;
        private IMvxAsyncCommand _SiCommand;
        private IMvxAsyncCommand _NoCommand;

        #region Contructor Methods
        public SimulacionSaludPreguntaPreviaViewModel()
        {
        }
        #endregion

        #region Members Heredados
        /// <summary>
        /// Unlike the confirmation and error screens, this one is not a non-returnable checkpoint,
        /// so the wizard may keep it.
        /// </summary>
        protected override bool IsNonReturnableCheckpoint
        {
            get => false;
        }
        #endregion Members Heredados

        #region Overrides
        public async override Task Initialize()
        {
            // The base initialization runs outside the try, so its failures are not handled here
            // and IsBusy is not set yet.
            await base.Initialize();

            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");

                // Image bytes are loaded by name; a failure is handled like any other start-up
                // error and the image stays null.
                RutaImagen = await ObtenerImagen("segurosaludotroseguro");
            }
            catch (System.Exception ex)
            {
                await HandleTalvotixError(ex, true, "Client Operation");
            }
            finally
            {
                IsBusy = false;
            }
        }
        #endregion Overrides

        #region Commands
        public byte[]? RutaImagen
        {
            get => _rutaImagen;
            // SetProperty raises the change notification, so the bound image updates once the
            // bytes arrive after start-up.
            set => SetProperty(ref _rutaImagen, value);
        }

        public IMvxAsyncCommand SiCommand
        {
            get
            {
                // The command is built once on first access and cached, so every binding gets the
                // same instance.
                if (this._SiCommand == null)
                {
                    this._SiCommand = new MvxAsyncCommand(async () => await ExecuteSiCommand(), () => CanExecuteSiCommand());
                }

                return this._SiCommand;
            }
        }

        private async Task ExecuteSiCommand()
        {
            try
            {
                var parametros = new SimulacionSaludNoRealizableAppViewModelArgs()
                {
                    Flat = InputParameter?.Flat
                };

                // Only Flat is passed on; the notice needs no other data.
                await _navigationService.Navigate<SimulacionSaludNoRealizableAppViewModel, SimulacionSaludNoRealizableAppViewModelArgs>(parametros);
            }
            catch (System.Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteSiCommand()
        {
            return true;
        }

        public IMvxAsyncCommand NoCommand
        {
            get
            {
                if (this._NoCommand == null)
                {
                    this._NoCommand = new MvxAsyncCommand(async () => await ExecuteNoCommand(), () => CanExecuteNoCommand());
                }

                return this._NoCommand;
            }
        }

        private async Task ExecuteNoCommand()
        {
            try
            {
                // Earlier answers are not carried over. With no input parameter, Flat arrives as
                // null.
                var parametros = new SimulacionSaludAseguradosViewModelArgs()
                {
                    Flat = InputParameter?.Flat
                };

                await _navigationService.Navigate<SimulacionSaludAseguradosViewModel, SimulacionSaludAseguradosViewModelArgs>(parametros);
            }
            catch (System.Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteNoCommand()
        {
            return true;
        }

        /// <summary>
        /// Unlike the later screens, back only closes this screen instead of returning to the app's
        /// start.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            // This closes the view model itself through the navigation service, rather than
            // sending a root presentation hint.
            await _navigationService.Close(this);
        }

        #endregion Commands
    }
}
