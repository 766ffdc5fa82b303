/*
 * Drives the failure screen of the phone top-up wizard. Initialize chooses the text to show: the
 * message passed in the arguments is shown only when the user logged in by card and the message is
 * non-empty, and the localized description is used otherwise. The cancel request, back navigation
 * and VolverAInicioCommand all run the same command, which resets navigation to the root
 * presentation instead of stepping back.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using TipoDeLogin = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario.TipoDeLogin;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Filled by the signature screen with the server's message. It may be null or empty, in which
    /// case the localized fallback is shown.
    /// </summary>
    public class RecargarTelefonoErrorViewModelArgs : BaseViewModelArgs
    {
        public string MensajeError { get; set; }
    }

    public class RecargarTelefonoErrorViewModel : BaseReturnableWizardViewModel<RecargarTelefonoErrorViewModelArgs>
    {
        private IMvxAsyncCommand _volverAInicioCommand;
        private string _MensajeError;

        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar => true;

        public override async System.Threading.Tasks.Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                // A card login with message "M" shows "M". Any other login type shows the
                // localized "Descripcion" text, even when a message was passed.
                if ((App.Usuario.TipoUsuario == TipoDeLogin.Tarjeta)
                    && (!string.IsNullOrEmpty(InputParameter.MensajeError)))
                    MensajeError = InputParameter.MensajeError;
                else
                    MensajeError = GetLocalizedText("Descripcion");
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
        /// Created once on first access and cached. Its can-execute always returns true, so the
        /// command is never disabled.
        /// </summary>
        public IMvxAsyncCommand VolverAInicioCommand => _volverAInicioCommand ??=
        new MvxAsyncCommand(async () => await ExecuteVolverAInicioCommand(),
        () => CanExecuteVolverAInicioCommand());

        private async System.Threading.Tasks.Task ExecuteVolverAInicioCommand()
        {
            try
            {
                await _navigationService.ChangePresentation(new RootViewPresentationHint(false));
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        private bool CanExecuteVolverAInicioCommand()
        {
            return true;
        }

        public string MensajeError
        {
            get { return _MensajeError; }
            set { SetProperty(ref _MensajeError, value); }
        }

        /// <summary>
        /// Cancel and back both go to the root through the command rather than returning to the
        /// previous wizard step. Cancel reports true once that navigation has finished.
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
    }
}
