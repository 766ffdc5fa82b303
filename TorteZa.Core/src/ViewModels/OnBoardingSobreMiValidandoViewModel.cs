/*
 * Shows the validating screen that the promotion question leads to. Initialize loads a promotional
 * video link from the onboarding manager into EnlaceVideo. MostrarCommand sets VideoVisible so the
 * view can show the video. CerrarCommand and back navigation both return to the public home
 * without a confirmation dialog and without cancelling the onboarding process.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Services;
using MvvmCross.Commands;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// OnBoardingSobreMiValidandoViewModel.
    /// </summary>
    public class OnBoardingSobreMiValidandoViewModel : BaseViewModel
    {
        private readonly IOnboardingManager _onboardingManager;
        private IMvxAsyncCommand _cerrarCommand;
        private bool _videoVisible;
        private IMvxAsyncCommand _mostrarCommand;
        /// <summary>
        /// Starts as an empty string rather than null, so MostrarCommand is enabled even before
        /// Initialize finishes.
        /// </summary>
        private string _enlaceVideo = string.Empty;

        /// <summary>
        /// Initializes a new instance of the <see cref="OnBoardingSobreMiValidandoViewModel"/> class.
        /// </summary>
        /// <param name="onboardingManager"></param>
        public OnBoardingSobreMiValidandoViewModel(IOnboardingManager onboardingManager)
        {
            _onboardingManager = onboardingManager;
        }

        /// <summary>
        /// Initialize viewmodel. Do eet only when is necesary
        /// </summary>
        /// <returns>Task.</returns>
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                // If the manager throws, EnlaceVideo keeps its initial value and the error handler
                // runs with true.
                EnlaceVideo = await _onboardingManager.VideoPromocionalNuevaApp();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, true, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
            finally
            {
                IsBusy = false;
            }
        }

        public string EnlaceVideo
        {
            get => _enlaceVideo;
            set => SetProperty(ref _enlaceVideo, value);
        }

        public IMvxAsyncCommand CerrarCommand
        {
            get => _cerrarCommand ?? (_cerrarCommand = new MvxAsyncCommand(async () => await ExecuteCerrarCommand(), CanExecuteCerrarCommand));
        }
        
        private async Task ExecuteCerrarCommand()
        {
            try
            {
                // A synchronous request, so the catch only sees exceptions thrown while the
                // navigation is requested.
                this.RequestNavigateToHomePublica(false);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
        }

        private bool CanExecuteCerrarCommand()
        {
            return true;
        }

        public bool VideoVisible
        {
            get => _videoVisible;
            set => SetProperty(ref _videoVisible, value);
        }

        public IMvxAsyncCommand MostrarCommand
        {
            get => _mostrarCommand ?? (_mostrarCommand = new MvxAsyncCommand(async () => await ExecuteMostrarVideoCommand(), CanExecuteMostrarVideoCommand));
        }
        
        private async Task ExecuteMostrarVideoCommand()
        {
            try
            {
                // Only flips the flag; showing the video is left to whatever binds VideoVisible.
                VideoVisible = true;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
        }

        private bool CanExecuteMostrarVideoCommand()
        {
            // Only a null link disables the command; any non-null string enables it.
            return EnlaceVideo != null;
        }

        public override async Task OnBackNavigation()
        {
            // Goes home directly, with no confirmation dialog.
            await ExecuteCerrarCommand();
        }
    }
}
