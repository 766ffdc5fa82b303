/*
 * Final error screen of the account certificate wizard: on load it only sets its title, and it
 * offers a single command that sends the user back to the root presentation. Cancel and back
 * navigation both run that same command, so the user leaves the wizard from here instead of
 * returning to the signature step.
 */
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using MvvmCross.Commands;
using Microsoft.Extensions.Logging;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class NuevoCertificadoCuentaErrorViewModel : BaseReturnableWizardViewModel<NuevoCertificadoCuentaErrorViewModelArgs>
    {

        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar => true;

        public NuevoCertificadoCuentaErrorViewModel()
        {
        }
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
            }
            catch (System.Exception ex)
            {
                // On a load failure the shared error handler is asked to navigate back, unlike the
                // command handler below, which leaves the user on this screen.
                await HandleTalvotixError(ex: ex, navigateBack: true, nombreOperacion: "Client Operation", descripcion: "", numero: -1, url: "https://www.banco.example/forms/informacion");
            }
            finally
            {
                IsBusy = false;
            }
        }

        private IMvxAsyncCommand _volverAInicioCommand;
        /// <summary>
        /// Created once on first access and reused. Concurrent execution is disabled, so a tap
        /// while the previous navigation is still running does not start a second one.
        /// </summary>
        public IMvxAsyncCommand VolverAInicioCommand => _volverAInicioCommand ?? (_volverAInicioCommand = new MvxAsyncCommand(async () => await ExecuteVolverAInicioCommand()
                , () => CanExecuteVolverAInicioCommand()
                , false));


        private async Task ExecuteVolverAInicioCommand()
        {
            try
            {
                // Navegar al root
                await _navigationService.ChangePresentation(new RootViewPresentationHint(false));
            }
            catch (System.Exception ex)
            {
                await HandleTalvotixError(ex: ex, navigateBack: false, nombreOperacion: "Client Operation", descripcion: "", numero: -1, url: "https://www.banco.example/forms/informacion");
            }
        }

        private bool CanExecuteVolverAInicioCommand()
        {
            return true;
        }

        #region Métodos Heredados

        /// <summary>
        /// Returns true only after the navigation has been awaited, telling the caller that the
        /// cancel request was handled here.
        /// </summary>
        public override async Task<bool> OnCancelRequested()
        {
            await VolverAInicioCommand.ExecuteAsync();

            return true;
        }

        public override async Task OnBackNavigation()
        {
            await VolverAInicioCommand.ExecuteAsync();
        }
        #endregion
    }
}
