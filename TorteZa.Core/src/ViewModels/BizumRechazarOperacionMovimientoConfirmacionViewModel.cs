/*
 * Confirms that a Bizum movement was rejected. Initialize fills the description by formatting the
 * localized "Descripcion" template with the absolute amount and the beneficiary alias. Back
 * navigation runs the go-home command, and cancel resets to the root view directly. Every exit
 * therefore leads to the root, not back into the wizard.
 */
using System;
using System.Threading.Tasks;
using TorteZa.Core.Managers;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using MvvmCross.Logging;
using MvvmCross.Plugin.Messenger;

namespace TorteZa.Core.ViewModels
{


    public class BizumRechazarOperacionMovimientoConfirmacionViewModel : BaseReturnableWizardViewModel<BizumRechazarOperacionMovimientoConfirmacionViewModelArgs>
    {
        #region Constructor

        protected override bool IsNonReturnableCheckpoint => true;
        public override bool UsarAspaParaCancelar => true;
        public BizumRechazarOperacionMovimientoConfirmacionViewModel() : base()
        {

        }

        public override async Task Initialize()
        {
            await base.Initialize();
            // IsBusy is raised before the try, and the finally still clears it.
            IsBusy = true;

            try
            {
                //inicializamos la pantalla 
                Title = GetLocalizedText("Title");

                // {0} gets the amount and {1} the alias. Math.Abs drops the sign, so -25.50
                // becomes 25.50 before ToString. A missing Movimiento, Amount or value throws, and
                // HandleTalvotixError is then called without the navigateBack flag.
                Descripcion = String.Format(GetLocalizedText("Descripcion"), Math.Abs(InputParameter.Movimiento.Amount.Amount.Value).ToString(), InputParameter.Movimiento.AliasBeneficiario);
            }

            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
            finally
            {
                IsBusy = false;
            }


        }
        #region Propiedades
        string _nombreDestinatario;
        public string NombreDestinatario
        {
            get { return _nombreDestinatario; }
            set { SetProperty(ref _nombreDestinatario, value); }
        }

        string _descripcion;
        public string Descripcion
        {
            get { return _descripcion; }
            // The setter is private, so only this class sets the description, and it does so only
            // in Initialize.
            private set { SetProperty(ref _descripcion, value); }
        }


        #endregion

        #region command


        private IMvxAsyncCommand _irAInicioCommand;
        /// <summary>
        /// Created once on first access; its can-execute always returns true.
        /// </summary>
        public IMvxAsyncCommand IrAInicioCommand => _irAInicioCommand ?? (_irAInicioCommand = new MvxAsyncCommand(async () => await ExecuteIrAInicioCommand(), () => CanExecuteIrAInicioCommand()));
        private async Task ExecuteIrAInicioCommand()
        {
            //Navigate to the initial view
            try
            {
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

        
        public override Task OnBackNavigation()
        {

            // Back navigation reuses the go-home command, so it shares that command's root reset
            // and error handling.
            return IrAInicioCommand.ExecuteAsync();
        }

        public override async Task<bool> OnCancelRequested()
        {
             // Cancel resets to the root directly and returns the presentation result.
             return await _navigationService.ChangePresentation(new RootViewPresentationHint());
        }
        #endregion
    }
}
