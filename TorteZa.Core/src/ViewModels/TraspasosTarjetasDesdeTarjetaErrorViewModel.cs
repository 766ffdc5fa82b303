/*
 * Shows the closing screen of a failed card transfer. Initialize fills the title and error message
 * from the arguments, falling back to localized texts, and the message also depends on the
 * signed-in user's login type. Close, cancel and back all go straight to the root view through a
 * RootViewPresentationHint, with no confirmation dialog.
 */
using Usuario = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario;
using System;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using TorteZa.Core.Converters;
using TorteZa.Core.Models;
using TorteZa.Core.Presenters;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Both values are optional: a null argument object, or a null or empty string, makes
    /// Initialize use the localized "Titulo" or "Descripcion" text.
    /// </summary>
    public class TraspasosTarjetasDesdeTarjetaErrorViewModelArgs : BaseViewModelArgs
    {
        public string MensajeError { get; set; }
        public string Titulo { get; set; }
    }

    /// <summary>
    /// Final screen for a failed transfer; both close and back return to the root.
    /// </summary>
    public class TraspasosTarjetasDesdeTarjetaErrorViewModel : BaseReturnableWizardViewModel<TraspasosTarjetasDesdeTarjetaErrorViewModelArgs>
    {
        private string _Titulo;
        public string Titulo
        {
            get { return _Titulo; }
            set { SetProperty(ref _Titulo, value); }
        }
        private string _MensajeError;
        public string MensajeError
        {
            get { return _MensajeError; }
            set { SetProperty(ref _MensajeError, value); }
        }

        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar => true;

        private IMvxAsyncCommand _cerrarCommand;
        public IMvxAsyncCommand CerrarCommand
        {
            get
            {
                // The command is built on first access and reused after that; its can-execute
                // check always returns true, so close is always enabled.
                return _cerrarCommand ?? (_cerrarCommand = new MvxAsyncCommand(async () => await ExecuteCerrarCommand(), () => CanExecuteCerrarCommand()));
            }
        }
        private async Task ExecuteCerrarCommand()
        {
            try
            {
                // Errors raised while navigating to the root are handed to HandleTalvotixError
                // without the extra true flag that Initialize passes.
                await _navigationService.ChangePresentation(new RootViewPresentationHint());
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }
        private bool CanExecuteCerrarCommand()
        {
            return true;
        }

        public TraspasosTarjetasDesdeTarjetaErrorViewModel()
        {

        }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                // IsBusy is set inside the try and cleared in the finally, so the busy state ends
                // even when reading App.Usuario or the localized texts throws.
                IsBusy = true;
                Title = GetLocalizedText("Title");

                // The message from the caller is shown only to users who signed in as
                // SuplenteTarjetas; everyone else sees the generic localized description, even
                // when a message was passed.
                if (InputParameter != null && !string.IsNullOrEmpty(InputParameter.MensajeError) && App.Usuario.TipoUsuario == Usuario.TipoDeLogin.SuplenteTarjetas)
                {
                    this.MensajeError = InputParameter.MensajeError;
                }
                else
                {
                    this.MensajeError = GetLocalizedText("Descripcion");
                }

                // A caller title, when not empty, replaces the localized default for every user
                // type.
                if (InputParameter != null && !string.IsNullOrEmpty(InputParameter.Titulo))
                {
                    this.Titulo = InputParameter.Titulo;
                }
                else
                {
                    this.Titulo = GetLocalizedText("Titulo");
                }
                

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

        public override async Task OnBackNavigation()
        {
            
                // Back runs the same root navigation directly instead of going through
                // OnCancelRequested, and the boolean result of ChangePresentation is discarded.
                await _navigationService.ChangePresentation(new RootViewPresentationHint());
        }

        public override async Task<bool> OnCancelRequested()
        {
            // Unlike cancelling from the review step, no dialog is shown; the result is whatever
            // ChangePresentation reports.
            return await _navigationService.ChangePresentation(new RootViewPresentationHint());
        }
    }
}
