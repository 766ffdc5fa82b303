/*
 * Shows the error screen that ends a failed card payment-mode change. It chooses between a
 * passed-in message and a localized default, and lets the user either go to the start or close the
 * wizard. The message is set once in Initialize. VolverCommand, cancel and back navigation all use
 * the close-wizard hint, while only CerrarCommand uses the root hint.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario;
using TorteZa.Core.Presenters;
using MvvmCross.Commands;
using MvvmCross.Localization;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class CambioModalidadTarjetaErrorViewModelArgs : BaseViewModelArgs
    {
        /// <summary>
        /// May be null or empty; the view model then falls back to its localized description.
        /// </summary>
        public string MensajeError { get; set; }
    }

    public class CambioModalidadTarjetaErrorViewModel : BaseReturnableWizardViewModel<CambioModalidadTarjetaErrorViewModelArgs>
    {
        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar => true;

        public CambioModalidadTarjetaErrorViewModel() { }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");

                // The passed message is shown only to users whose login type is SecondFactor, and
                // only when it is non-empty. An empty message or any other login type gets the
                // localized Descripcion text instead. InputParameter is read without ?., so a null
                // argument throws and the catch navigates back.
                if (TorteZa.Core.App.Usuario.TipoUsuario == TipoDeLogin.SecondFactor && !string.IsNullOrEmpty(InputParameter.MensajeError))
                {
                    MensajeError = InputParameter.MensajeError;
                }
                else
                {
                    MensajeError = GetLocalizedText("Descripcion");
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex: ex, navigateBack: true, nombreOperacion: "Client Operation");
            }
            finally
            {
                IsBusy = false;
            }
        }

        private IMvxAsyncCommand? _cerrarCommand;
        public IMvxAsyncCommand CerrarCommand => _cerrarCommand ?? (_cerrarCommand = new MvxAsyncCommand(async () =>
        {
            await ExecuteCerrarCommand();
        }));

        private async Task ExecuteCerrarCommand()
        {
            try
            {
                await _navigationService.ChangePresentation(new RootViewPresentationHint());
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex: ex, nombreOperacion: "Client Operation");
            }
        }

        private IMvxAsyncCommand? _volverCommand;
        public IMvxAsyncCommand VolverCommand => _volverCommand ?? (_volverCommand = new MvxAsyncCommand(async () =>
        {
            await ExecuteVolverCommand();
        }, () =>
        {
            return CanExecuteVolverCommand();
        }));

        private async Task ExecuteVolverCommand()
        {
            try
            {
                await _navigationService.ChangePresentation(new CloseWizardPresentationHint());
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex: ex, nombreOperacion: "Client Operation");
            }
        }

        /// <summary>
        /// Always true, so returning is never disabled.
        /// </summary>
        private bool CanExecuteVolverCommand()
        {
            return true;
        }

        private string? _MensajeError;
        public string? MensajeError
        {
            get => _MensajeError;
            set => SetProperty(ref _MensajeError, value);
        }

        /// <summary>
        /// Called by view layer when app requests to cancel 
        /// </summary>
        /// <returns>Task with true if app should be cancelled</returns>
        public override Task<bool> OnCancelRequested()
        {
            // Returns the navigation service's own result, so whether cancellation proceeds
            // depends on that presentation change rather than being fixed at true.
            return _navigationService.ChangePresentation(new CloseWizardPresentationHint());
        }

        /// <summary>
        /// Called to currVM when back button is pressed, push native UI back button
        /// </summary>
        /// <returns>Task result with command on back button</returns>
        public override Task OnBackNavigation()
        {
            // Calls the navigation service directly instead of going through VolverCommand, so an
            // exception here does not reach HandleTalvotixError.
            return _navigationService.ChangePresentation(new CloseWizardPresentationHint());
        }
    }
}
