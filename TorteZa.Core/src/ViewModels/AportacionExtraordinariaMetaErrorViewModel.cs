/*
 * Terminal error screen of the contribution flow. It only sets its title, and each of its three
 * exits sends the app to its root with a RootViewPresentationHint instead of returning to the
 * previous step: the VolverAInicioCommand button, the cancel request and back navigation.
 */
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using MvvmCross.Commands;
using MvvmCross.Plugin.Messenger;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Declares no members of its own; the signing step opens this screen without passing
    /// arguments.
    /// </summary>
    public class AportacionExtraordinariaMetaErrorViewModelArgs : BaseViewModelArgs
    {
    }

    public class AportacionExtraordinariaMetaErrorViewModel : BaseReturnableWizardViewModel<AportacionExtraordinariaMetaErrorViewModelArgs>
    {

        #region Propiedades

        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar => true;

        #endregion

        #region Constructores
        public AportacionExtraordinariaMetaErrorViewModel()
        {
        }
        #endregion

        #region Metodos
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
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
        #endregion

        #region Commands
        private IMvxAsyncCommand _volverAInicioCommand;
        public IMvxAsyncCommand VolverAInicioCommand
        {
            get => _volverAInicioCommand ??= new MvxAsyncCommand(async () => await ExecuteVolverAInicioCommand(), () => CanExecuteVolverAInicioCommand());
        }

        private async Task ExecuteVolverAInicioCommand()
        {
            try
            {
                // A navigation failure is caught here and passed to HandleTalvotixError.
                await _navigationService.ChangePresentation(new RootViewPresentationHint());
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteVolverAInicioCommand()
        {
            return true;
        }

        /// <summary>
        /// Replaces the normal cancel with the same jump to root and returns true once that has
        /// been awaited.
        /// </summary>
        public override async Task<bool> OnCancelRequested()
        {
            await VolverAInicioCommand.ExecuteAsync();
            return true;
        }

        /// <summary>
        /// Back also goes to root, so it does not lead into the signing screen that opened this
        /// one.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await VolverAInicioCommand.ExecuteAsync();
        }

        #endregion
    }
}
