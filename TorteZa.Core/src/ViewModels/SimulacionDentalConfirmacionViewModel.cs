/*
 * Final step of the dental simulation, offering two ways out. Contracting forwards the simulation
 * data and Flat received from the previous step to the relevant-information screen of the
 * contracting flow. Returning to the start resets navigation to the root view. Back navigation is
 * redirected to that same reset instead of the previous wizard step.
 */
using MvvmCross.Commands;
using TorteZa.Core.Presenters;
using MvvmCross.Localization;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class SimulacionDentalConfirmacionViewModelArgs : BaseViewModelArgs
    {
        public DatosSegurosDentalItemViewModel DatosSeguroDental { get; set; }
    }
    public class SimulacionDentalConfirmacionViewModel : BaseReturnableWizardViewModel<SimulacionDentalConfirmacionViewModelArgs>
    {
        #region ContratarCommand
        IMvxAsyncCommand _contratarCommand;
        public IMvxAsyncCommand ContratarCommand => _contratarCommand ?? (_contratarCommand = new MvxAsyncCommand(async () => { await ExecuteContratarCommand(); }, () => CanExecuteContratarCommand()));
        private async Task ExecuteContratarCommand()
        {
            try
            {
                // DatosSeguroDental and Flat are forwarded as received. With no input parameter,
                // both are null.
                var simulacionDentalContratacionInformacionRelevanteViewModelArgs = new ContratacionDentalInformacionRelevanteViewModelArgs { DatosSeguroDental = InputParameter?.DatosSeguroDental, Flat = InputParameter?.Flat };
                await _navigationService.Navigate<ContratacionDentalInformacionRelevanteViewModel, ContratacionDentalInformacionRelevanteViewModelArgs>(simulacionDentalContratacionInformacionRelevanteViewModelArgs);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation");
            }
        }
        private bool CanExecuteContratarCommand()
        {
            // Always enabled; nothing on this screen gates contracting.
            return true;
        }
        #endregion


        #region VolverAInicioCommand

        IMvxAsyncCommand _volverAInicioCommand;
        public IMvxAsyncCommand VolverAInicioCommand => _volverAInicioCommand ?? (_volverAInicioCommand = new MvxAsyncCommand(async () => { await ExecuteVolverAInicioCommand(); }, () => CanExecuteVolverAInicioCommand()));
        private async Task ExecuteVolverAInicioCommand()
        {
            try
            {
                // Passes a RootViewPresentationHint to the navigation service as a presentation
                // change, instead of closing just this screen.
                await _navigationService.ChangePresentation(new RootViewPresentationHint());
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation");
            }

        }
        private bool CanExecuteVolverAInicioCommand()
        {
            return true;
        }
        /// <summary>
        /// Back follows the same path as VolverAInicioCommand, not a return to the previous step.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await ExecuteVolverAInicioCommand();
        }
        #endregion

        #region Métodos
        protected override bool IsNonReturnableCheckpoint => true;
        public override bool UsarAspaParaCancelar => true;
        #endregion

        #region Constructor
        public override async Task Initialize()
        {
            //Inicialización del ViewModel
            await base.Initialize();
            try
            {
                // Only the localized title is set, with no data loading. The busy flag is cleared
                // in finally even if that throws.
                IsBusy = true;
                Title = GetLocalizedText("Title");
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, true, "Client Operation");
            }
            finally
            { IsBusy = false; }
        }
        #endregion
    }
}
