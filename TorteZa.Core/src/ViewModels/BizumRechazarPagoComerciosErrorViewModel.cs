/*
 * Backs the error screen of the merchant payment rejection flow. Initialize shows either the
 * message passed in the arguments or a localized default. The command, cancel and back navigation
 * all reset to the root view without animation, so every exit from this screen leaves the flow.
 */
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// MensajeError may be left null; the screen then falls back to localized text.
    /// </summary>
    public class BizumRechazarPagoComerciosErrorViewModelArgs : BaseViewModelArgs
    {
        public string MensajeError { get; set; }
    }

    public class BizumRechazarPagoComerciosErrorViewModel : BaseReturnableWizardViewModel<BizumRechazarPagoComerciosErrorViewModelArgs>
    {
        protected override bool IsNonReturnableCheckpoint => true;
        public override bool UsarAspaParaCancelar => true;
        #region Fields
        private string _MensajeError;
        #endregion

        #region "Commands"     

        private IMvxAsyncCommand _irAInicioCommand;
        #endregion

        #region "constructors"


        public BizumRechazarPagoComerciosErrorViewModel() : base()
        {

        }
        #endregion





        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                // The ?? falls back to the localized Descripcion when either the arguments or
                // their message is null.
                MensajeError = InputParameter?.MensajeError ?? GetLocalizedText("Descripcion");
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, true, "Client Operation");
            }
            finally
            {
                IsBusy = false;

            }

        }
        public string MensajeError
        {
            get
            {
                return _MensajeError;
            }
            set
            {
                SetProperty(ref _MensajeError, value);
            }
        }





        public IMvxAsyncCommand IrAInicioCommand
        {
            get
            {

                return _irAInicioCommand ?? (_irAInicioCommand = new MvxAsyncCommand(async () => await ExecuteIrAInicioCommand(),
                    () => CanExecuteIrAInicioCommand()));
            }
        }

        async Task ExecuteIrAInicioCommand()
        {

            try
            {
                var hint = new Presenters.RootViewPresentationHint(animated: false);
                await _navigationService.ChangePresentation(hint);
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false, "Client Operation");
            }

        }
        private bool CanExecuteIrAInicioCommand()
        {
            return true;

        }

        /// <summary>
        /// Returns the bool from ChangePresentation as the cancel result, with no exception
        /// handling.
        /// </summary>
        public override async Task<bool> OnCancelRequested()
        {
            var hint = new Presenters.RootViewPresentationHint(animated: false);
            return await _navigationService.ChangePresentation(hint);
        }

        /// <summary>
        /// Returns the ChangePresentation task directly instead of running IrAInicioCommand, so
        /// exceptions here are not passed to HandleTalvotixError. The Task&lt;bool&gt; is exposed
        /// as a plain Task.
        /// </summary>
        public override Task OnBackNavigation()
        {
            var hint = new Presenters.RootViewPresentationHint(animated: false);
            return _navigationService.ChangePresentation(hint);
        }
    }
}
