/*
 * Shows the last screen of a cash-withdrawal cancellation. Initialize sets the title and picks one
 * of two localized messages from the incoming argument. Two commands then leave the flow: one goes
 * to the operations list and the other to the application root. Errors raised by the commands
 * reach HandleTalvotixError with false, while an error during initialization uses that handler's
 * default.
 */
using MvvmCross.Commands;
using System;
using System.Threading.Tasks;
using TorteZa.Core.ViewModels;
using TorteZa.Core.Presenters;
using TorteZa.Core.JaltatixManagers;
using MvvmCross;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// ViewModel arguments for the confirmation of cancellation of withdrawal of cash
    /// </summary>
    public class CorreosCashCancelarSacarEfectivoConfirmacionViewModelArgs : BaseViewModelArgs
    {
        /// <summary>
        /// Chooses the text that Initialize shows: true selects MensajeDomicilio and false selects
        /// MensajeCorreos.
        /// </summary>
        public bool EsEnvioDomicilio { get; set; }
    }

    public class CorreosCashCancelarSacarEfectivoConfirmacionViewModel : BaseReturnableWizardViewModel<CorreosCashCancelarSacarEfectivoConfirmacionViewModelArgs>
    {
        #region private fields
        private string _mensaje;
        private IMvxAsyncCommand _VolverAMisOperacionesCommand;
        private IMvxAsyncCommand _volverAInicioCommand;
        #endregion

        #region constructor
        public CorreosCashCancelarSacarEfectivoConfirmacionViewModel() : base()
        { }

        /// <summary>
        /// Returns true, unlike the detail screen, which returns false for the same override.
        /// </summary>
        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar => true;

        #endregion

        #region public properties
        public async override Task Initialize()
        {
            await base.Initialize();

            try
            {
                // IsBusy is cleared in the finally block, so it resets even when localization or
                // reading the argument throws.
                IsBusy = true;
                Title = GetLocalizedText("Title");

                // InputParameter is dereferenced without a null check; a missing argument is
                // reported through HandleTalvotixError.
                if (InputParameter.EsEnvioDomicilio)
                {
                    Mensaje = GetLocalizedText("MensajeDomicilio");
                }
                else
                {
                    Mensaje = GetLocalizedText("MensajeCorreos");
                }

                return;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Bound text that is set once during Initialize; SetProperty raises change notification
        /// only when the new value differs.
        /// </summary>
        public string Mensaje
        {
            get => _mensaje;
            set => SetProperty(ref _mensaje, value);
        }
        #endregion

        #region commands
        /// <summary>
        /// The command is created on first access and the same instance is reused afterwards.
        /// </summary>
        public IMvxAsyncCommand VolverAMisOperacionesCommand =>
            _VolverAMisOperacionesCommand ?? (_VolverAMisOperacionesCommand =
            new MvxAsyncCommand(ExecuteVolverAMisOperacionesCommand));

        private async Task ExecuteVolverAMisOperacionesCommand()
        {
            try
            {
                await _navigationService.Navigate<CorreosCashMisOperacionesViewModel>();
            }
            catch (Exception ex)
            {
                // Passes false to the error handler for navigation failures, unlike Initialize,
                // which relies on the default argument.
                await HandleTalvotixError(ex, false);
            }
        }

        /// <summary>
        /// Command releated to the action of click on the button which takes to the application root
        /// </summary>
        public IMvxAsyncCommand VolverAInicioCommand =>
           _volverAInicioCommand ?? (_volverAInicioCommand =
           new MvxAsyncCommand(async () =>
           {
               await ExecuteVolverAInicioCommand();
           }, CanExecuteVolverAInicioCommand));

        /// <summary>
        /// Allows to navigate to the application root
        /// </summary>
        /// <returns></returns>
        private async Task ExecuteVolverAInicioCommand()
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

        /// <summary>
        /// Always returns true, so the command is never disabled.
        /// </summary>
        private bool CanExecuteVolverAInicioCommand()
        {
            return true;
        }

        #endregion
    }
}
