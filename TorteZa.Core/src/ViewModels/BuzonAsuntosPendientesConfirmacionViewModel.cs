/*
 * Shows a confirmation screen with the lower toolbar hidden, marked as a non-returnable
 * checkpoint. Initialize only sets the localized title. Both the close command and back navigation
 * reset to the root view, so the flow can only be left from here by going home.
 */
using System;
using System.Threading.Tasks;
using TorteZa.Core.Models;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    public class BuzonAsuntosPendientesConfirmacionViewModel : BaseReturnableWizardViewModel<BuzonAsuntosPendientesConfirmacionViewModelArgs>
    {
        #region Attributes and props       

        private IMvxAsyncCommand cerrarCommand;
        string filepath;
       
        #endregion

       
        #region Constructor

        public override bool OcultarToolbarInferior => true;
        protected override bool IsNonReturnableCheckpoint => true;
        
        public BuzonAsuntosPendientesConfirmacionViewModel()
                : base()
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
                
            }

            catch (Exception e)
            {
                // Initialization failures navigate back rather than leaving an empty confirmation.
                await HandleTalvotixError(e, navigateBack: true);
            }
            finally
            {
                IsBusy = false;
            }

        }

        public override Task OnBackNavigation()
        {
            // Back navigation runs the close command, so both end in the same root reset.
            return CerrarCommand.ExecuteAsync();
        }
        #endregion

        #region coomand y metodos del boton cerrar

        /// <summary>
        /// Has no can-execute check and no try/catch, so a failing presentation change propagates
        /// to the caller.
        /// </summary>
        public IMvxAsyncCommand CerrarCommand => cerrarCommand ?? (cerrarCommand = new MvxAsyncCommand(async () => await ExecuteCerrarCommand()));
        private async Task ExecuteCerrarCommand()
        {
            //Navigate to the Initial view
            await _navigationService.ChangePresentation(new RootViewPresentationHint());
        }

        #endregion
        public string Filepath
        {
            get { return filepath; }
            // Setting the path raises change notification through SetProperty.
            set { SetProperty(ref filepath, value); }
        }
    }
}
