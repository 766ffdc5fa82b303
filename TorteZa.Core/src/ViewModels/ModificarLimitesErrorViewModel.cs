/*
 * Shows the final error screen of a card limit change. Initialize takes the message and title from
 * the arguments or falls back to localized texts. The close command, back navigation and cancel
 * all reset to the root view without asking for confirmation.
 */
using TorteZa.Core.Presenters;
using MvvmCross.Commands;

using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Both values are optional; null or empty strings make the screen use localized fallback
    /// texts.
    /// </summary>
    public class ModificarLimitesErrorViewModelArgs : BaseViewModelArgs
    {
        public string MensajeError { get; set; }

        public string Titulo { get; set; }
    }
    public class ModificarLimitesErrorViewModel : BaseReturnableWizardViewModel<ModificarLimitesErrorViewModelArgs>
    {
        public ModificarLimitesErrorViewModel()
        {

        }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");

                // The passed message is shown only when it is non-empty and the login type of
                // App.Usuario is CodigoDeRecuentoCompleto; any other login type gets the localized
                // Descripcion text even when a message was passed.
                if (InputParameter != null && !string.IsNullOrEmpty(InputParameter.MensajeError) && App.Usuario.TipoUsuario == Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario.TipoDeLogin.CodigoDeRecuentoCompleto)
                {
                    MensajeError = InputParameter.MensajeError;
                }
                else
                {
                    MensajeError = GetLocalizedText("Descripcion");
                }

                // Unlike the message, the title from the arguments is used whenever it is
                // non-empty, whatever the login type.
                if (InputParameter != null && !string.IsNullOrEmpty(InputParameter.Titulo))
                {
                    Titulo = InputParameter.Titulo;
                }
                else
                {
                    Titulo = GetLocalizedText("Titulo");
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
        private string _Titulo;
        /// <summary>
        /// Obtiene o establece el valor de la propiedad Titulo.
        /// </summary>
        public string Titulo
        {
            get { return _Titulo; }
            set
            {
                SetProperty(ref _Titulo, value, "Titulo");
            }
        }
        private string _MensajeError;
        /// <summary>
        /// Obtiene o establece el valor de la propiedad MensajeError.
        /// </summary>
        public string MensajeError
        {
            get { return _MensajeError; }
            set
            {
                SetProperty(ref _MensajeError, value, "MensajeError");
            }
        }
        private IMvxAsyncCommand _cerrarCommand;

        public IMvxAsyncCommand CerrarCommand
        {
            get
            {
                // Built once on first access and cached; its CanExecute is always true.
                return _cerrarCommand ?? (_cerrarCommand = new MvxAsyncCommand(async () => await ExecuteCerrarCommand(), () => CanExecuteCerrarCommand()));
            }
        }

        private async Task ExecuteCerrarCommand()
        {
            try
            {

                await _navigationService.ChangePresentation(new RootViewPresentationHint(animated: false));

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

        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar => true;

        public override async Task OnBackNavigation()
        {
            await _navigationService.ChangePresentation(new RootViewPresentationHint(animated: false));
        }

        public override async Task<bool> OnCancelRequested()
        {
            // Returns the result of ChangePresentation directly, so cancelling from this screen
            // never shows a confirmation dialog.
            return await _navigationService.ChangePresentation(new RootViewPresentationHint(animated: false));
        }
    }
}
