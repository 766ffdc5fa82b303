/*
 * Backs a screen of the multiple-signature flow that offers two exits: going back to the
 * pending-signature operations list, or changing the presentation to the root view. The args type
 * carries no data, so the screen needs nothing from the previous step. Initialize only sets the
 * localized title while IsBusy is raised. Each command catches its own exceptions and hands them
 * to HandleTalvotixError.
 */
using TorteZa.Core;
using TorteZa.Core.Presenters;
using MvvmCross.Commands;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class MultiFirmaMultipleConfirmacionViewModelArgs
    {
    }
    public class MultiFirmaMultipleConfirmacionViewModel : BaseReturnableWizardViewModel<MultiFirmaMultipleConfirmacionViewModelArgs>
    {
        /// <summary>
        /// Both flags are true, the same values the error screen of this flow uses; the base wizard
        /// class decides what they change.
        /// </summary>
        protected override bool IsNonReturnableCheckpoint => true;
        public override bool UsarAspaParaCancelar => true;
        #region Comandos
        private IMvxAsyncCommand _VolverAOperacionesPendientesCommand;
        /// <summary>
        /// Created lazily on first read and cached, so repeated reads by bindings get the same
        /// command instance.
        /// </summary>
        public IMvxAsyncCommand VolverAOperacionesPendientesCommand => _VolverAOperacionesPendientesCommand ?? (_VolverAOperacionesPendientesCommand = new MvxAsyncCommand(
                       ExecuteVolverAOperacionesPendientesCommand
                       ));

        private async Task ExecuteVolverAOperacionesPendientesCommand()
        {
            try
            {
                await _navigationService.Navigate<MultiFirmaOperacionesPendientesFirmaViewModel>();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private IMvxAsyncCommand _cerrarCommand;
        public IMvxAsyncCommand CerrarCommand =>
            _cerrarCommand ?? (_cerrarCommand = new MvxAsyncCommand(
               async () =>
               {
                   await ExecuteCerrarCommand();
               }
               ));

        private async Task ExecuteCerrarCommand()
        {
            try
            {
                // Goes to the root view through a presentation change rather than a Navigate call,
                // with false as the hint's only argument.
                await _navigationService.ChangePresentation(new RootViewPresentationHint(false));
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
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
                // Initialization failures pass true to HandleTalvotixError, unlike the two command
                // handlers above.
                await HandleTalvotixError(ex, true);
            }
            finally
            {
                IsBusy = false;
            }
        }
        #endregion
    }
}
