/*
 * Entry screen of the car loan contracting flow. Initialization loads the localized title and the
 * image bytes for the "contratacionprestamocochewelcome" key into RutaImagen for the view.
 * Failures go to HandleTalvotixError, and IsBusy is cleared either way. Continuing opens the
 * information step without arguments, while both the close command and back navigation close only
 * this screen.
 */
using System;
using System.Threading.Tasks;
using TorteZa.Core.Managers;
using TorteZa.Core.Models;
using TorteZa.Core.Presenters;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Carries no values beyond those of BaseViewModelArgs.
    /// </summary>
    public class ContratacionPrestamoCocheWelcomeViewModelArgs : BaseViewModelArgs
    {
    }

    public class ContratacionPrestamoCocheWelcomeViewModel : BaseReturnableWizardViewModel<ContratacionPrestamoCocheWelcomeViewModelArgs>
    {
        protected override bool IsNonReturnableCheckpoint => false;

        public ContratacionPrestamoCocheWelcomeViewModel() : base()
        {
        }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText(nameof(Title));
                RutaImagen = await ObtenerImagen("contratacionprestamocochewelcome");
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
        /// Holds the image bytes returned by ObtenerImagen, not a path. It stays null until
        /// Initialize sets it, and remains so if loading throws.
        /// </summary>
        private byte[] _rutaImagen;
        public byte[] RutaImagen
        {
            get => _rutaImagen;
            set => SetProperty(ref _rutaImagen, value);
        }

        private IMvxAsyncCommand _continuarCommand;
        public IMvxAsyncCommand ContinuarCommand
        {
            get
            {
                return _continuarCommand ?? (_continuarCommand =
                    new MvxAsyncCommand(async () =>
                    {
                        await ExecuteContinuarCommand();
                    }, () =>
                    {
                        return CanExecuteContinuarCommand();
                    }));
            }
        }
        /// <summary>
        /// Opens the information step without passing arguments; navigation errors go to
        /// HandleTalvotixError.
        /// </summary>
        private async Task ExecuteContinuarCommand()
        {
            try
            {
                await _navigationService.Navigate<ContratacionPrestamoCocheInformacionViewModel>();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }
        /// <summary>
        /// Always true, so this check never disables the continue command.
        /// </summary>
        private bool CanExecuteContinuarCommand()
        {
            return true;
        }

        private IMvxAsyncCommand _cerrarCommand;
        public IMvxAsyncCommand CerrarCommand
        {
            get
            {
                return _cerrarCommand ?? (_cerrarCommand =
                    new MvxAsyncCommand(async () =>
                    {
                        await ExecuteCerrarCommand();
                    }));
            }
        }
        /// <summary>
        /// Closes only this view model, whereas the information step resets to the root
        /// presentation.
        /// </summary>
        private async Task ExecuteCerrarCommand()
        {
            try
            {
                await _navigationService.Close(this);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        /// <summary>
        /// Performs the same close as CerrarCommand but without its try/catch, so errors propagate
        /// to the caller.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await _navigationService.Close(this);
        }
    }
}
