/*
 * Shows the error screen for a Bizum QR request. Initialize sets the title and the message, using
 * the message passed in or a localized default. The go-home command, cancel and back navigation
 * all reset navigation to the root view through RootViewPresentationHint. None of these exits
 * leads back into the step that failed. The screen is a non-returnable checkpoint and uses the
 * close cross for cancel.
 */
using System;
using System.Threading.Tasks;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using MvvmCross.Commands;
using MvvmCross.Logging;
using MvvmCross.Plugin.Messenger;

namespace TorteZa.Core.ViewModels
{


    public class BizumQRSolicitudErrorViewModel : BaseReturnableWizardViewModel<BizumQRSolicitudErrorViewModelArgs>
    {

        #region Atributos

        string _MensajeError;

        #endregion

        #region Constructor

        protected override bool IsNonReturnableCheckpoint => true;
        public override bool UsarAspaParaCancelar => true;
        public BizumQRSolicitudErrorViewModel() : base()
        {

        }

        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {

                IsBusy = true;

                //inicializamos la pantalla 
                Title = GetLocalizedText("Title");

                // Falls back to the localized "Descripcion" text when either the argument or its
                // message is null. An empty string is not null, so it is kept and shown blank.
                MensajeError = InputParameter?.MensajeError ?? GetLocalizedText("Descripcion");



            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, navigateBack: true);
            }
            finally
            {
                IsBusy = false;
            }

        }
        #region Propiedades



        public string MensajeError
        {
            get { return _MensajeError; }
            set { SetProperty(ref _MensajeError, value); }

        }




        #endregion

        #region command


        private IMvxAsyncCommand _irAInicioCommand;
        /// <summary>
        /// Created on first access and cached, so every binding gets the same command instance. Its
        /// can-execute always returns true.
        /// </summary>
        public IMvxAsyncCommand IrAInicioCommand => _irAInicioCommand ?? (_irAInicioCommand = new MvxAsyncCommand(async () => await ExecuteIrAInicioCommand(), () => CanExecuteIrAInicioCommand()));
        private async Task ExecuteIrAInicioCommand()
        {
            //Navigate to the initial view
            try
            {
                // Failures of the presentation change are caught and passed to
                // HandleTalvotixError, so the command itself does not throw.
                await _navigationService.ChangePresentation(new RootViewPresentationHint());
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
        }
        private bool CanExecuteIrAInicioCommand()
        {
            return true;
        }


        #endregion

        public override async Task<bool> OnCancelRequested()
        {
            // Cancel returns the result of the root-view presentation change as its bool.
            return await _navigationService.ChangePresentation(new RootViewPresentationHint());


        }

        public override Task OnBackNavigation()
        {
            // Back navigation also goes to the root, so the user cannot step back into the
            // signature screen from here.
            return _navigationService.ChangePresentation(new RootViewPresentationHint());


        }
        #endregion
    }
}
