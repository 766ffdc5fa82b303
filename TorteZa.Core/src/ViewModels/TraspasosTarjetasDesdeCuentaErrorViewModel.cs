/*
 * Shows the error step of a card-transfer-from-account wizard. Initialize fills Titulo and
 * MensajeError from the input arguments or from localized text. The close command, back navigation
 * and cancel request each send the same RootViewPresentationHint(false) to the navigation service.
 * The view model also overrides IsNonReturnableCheckpoint and UsarAspaParaCancelar to true.
 */
using TorteZa.Core.Presenters;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    public class TraspasosTarjetasDesdeCuentaErrorViewModel : BaseReturnableWizardViewModel<TraspasosTarjetasDesdeCuentaErrorViewModelArgs>
    {
        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar => true;

        string _Titulo;
        string _MensajeError;

        IMvxAsyncCommand _cerrarCommand;

        /// <summary>
        /// Constructor
        /// </summary>
        public TraspasosTarjetasDesdeCuentaErrorViewModel() : base()
        {
            // Nothing to do here
        }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                // Busy is raised before the texts are filled, and the finally block clears it even
                // when HandleTalvotixError has handled a failure.
                IsBusy = true;

                Title = GetLocalizedText("Title");

                // The error text passed in the arguments is shown only when it is non-empty and
                // the user logged in as TeleColaborador; any other user, or a missing message,
                // gets the localized "Descripcion" text instead.
                if (InputParameter != null && !string.IsNullOrEmpty(InputParameter.MensajeError) && App.Usuario.TipoUsuario == Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario.TipoDeLogin.TeleColaborador)
                {
                    MensajeError = InputParameter.MensajeError;
                }
                else
                {
                    MensajeError = GetLocalizedText("Descripcion");
                }

                // An empty or null Titulo in the arguments falls back to the localized "Titulo".
                if (InputParameter != null && !string.IsNullOrEmpty(InputParameter.Titulo)) Titulo = InputParameter.Titulo;
                else Titulo = GetLocalizedText("Titulo");
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
            finally { IsBusy = false; }

        }

        public string Titulo
        {
            get { return _Titulo; }
            set
            {
                SetProperty(ref _Titulo, value);
            }
        }

        public string MensajeError
        {
            get { return _MensajeError; }
            set
            {
                SetProperty(ref _MensajeError, value);
            }
        }

        public IMvxAsyncCommand CerrarCommand
        {
            get
            {
                // The command is created on first read and cached in _cerrarCommand, so every
                // binding gets the same instance; its CanExecute always returns true.
                return _cerrarCommand ?? (_cerrarCommand =
                    new MvxAsyncCommand(async () => await ExecuteCerrarCommand(), CanExecuteCerrarCommand));
            }
        }

        private async Task ExecuteCerrarCommand()
        {
            try
            {
                // The close button takes the same path as OnBackNavigation and OnCancelRequested.
                await this._navigationService.ChangePresentation(
                  new RootViewPresentationHint(false)
                );
            }
            catch (System.Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }

        }

        private bool CanExecuteCerrarCommand()
        {
            return true;
        }

        public override async Task OnBackNavigation()
        {
            await this._navigationService.ChangePresentation(
            new RootViewPresentationHint(false));
        }

        public override async Task<bool> OnCancelRequested()
        {
            return await this._navigationService.ChangePresentation(
           new RootViewPresentationHint(false));
        }
    }
}
