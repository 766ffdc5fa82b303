/*
 * Shows the failure screen of card activation and sends the user back to the home summary. The
 * message comes from the arguments only for prepaid users with a non-empty MensajeError; everyone
 * else sees the localized "Descripcion" text. The back action, the cancel action and VolverCommand
 * all navigate to HomeResumenViewModel.
 */
using TorteZa.Core.Helpers;
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross.Commands;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class ActivarTarjetaErrorViewModelArgs : BaseViewModelArgs
    {
        public string MensajeError { get; set; }
    }

    public class ActivarTarjetaErrorViewModel : BaseReturnableWizardViewModel<ActivarTarjetaErrorViewModelArgs>
    {
        private IMvxAsyncCommand _VolverCommand;

        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar => true;

        public ActivarTarjetaErrorViewModel()
        {
        }

        public async override Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText(nameof(Title));

                // Example: a Prepago user with MensajeError "X" sees "X", while the same user with
                // an empty message, or any other login type, gets the localized description. The
                // early return still runs the finally block, so IsBusy is cleared.
                if (App.Usuario.TipoUsuario == Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario.TipoDeLogin.Prepago
                    && !string.IsNullOrEmpty(InputParameter.MensajeError))
                {
                    MensajeError = InputParameter.MensajeError;
                    return;
                }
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
        public IMvxAsyncCommand VolverCommand
        {
            get
            {
                return _VolverCommand ?? (_VolverCommand = new MvxAsyncCommand(async () => await ExecuteVolverCommand(),
                    CanExecuteVolverCommand));
            }
        }

        private async Task ExecuteVolverCommand()
        {
            try
            {
                await _navigationService.Navigate<HomeResumenViewModel>();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteVolverCommand()
        {
            return true;
        }

        private string _MensajeError;

        public string MensajeError
        {
            get { return _MensajeError; }
            set { SetProperty(ref _MensajeError, value); }
        }


        /// <summary>
        /// Cancel goes to the home summary and reports the Navigate result as the cancel outcome.
        /// </summary>
        public override Task<bool> OnCancelRequested()
        {
            return _navigationService.Navigate<HomeResumenViewModel>();
        }

        public override Task OnBackNavigation()
        {
            // Back navigation reuses VolverCommand's logic, so its error handling applies here
            // too.
            return ExecuteVolverCommand();
        }
    }
}
