/*
 * Backs a wizard screen that sets its localized title on Initialize and offers two ways out.
 * ContratarCommand copies DatosSeguroSalud and Flat from the input arguments into new arguments
 * and navigates to ContratacionSaludInformacionRelevanteViewModel. VolverAInicioCommand and the
 * back action both change presentation with a RootViewPresentationHint. Failures in either path go
 * to HandleTalvotixError instead of propagating.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    public class SimulacionSaludConfirmacionViewModel : BaseReturnableWizardViewModel<SimulacionSaludConfirmacionViewModelArgs>
    {
        private IMvxAsyncCommand _contratarCommand;
        private IMvxAsyncCommand _volverAInicioCommand;

        #region Contructor Methods
        public SimulacionSaludConfirmacionViewModel()
        {
        }
        #endregion

        #region Members Heredados
        /// <summary>
        /// Overridden to true, as on the error screen; what this flag changes is decided by the
        /// base class.
        /// </summary>
        protected override bool IsNonReturnableCheckpoint
        {
            get => true;
        }

        public override bool UsarAspaParaCancelar
        {
            get => true;
        }
        #endregion Members Heredados

        #region Overrides
        /// <summary>
        /// Base initialization is awaited outside the try, so its exceptions are not routed to
        /// HandleTalvotixError here. The finally block clears IsBusy even when loading the title
        /// fails.
        /// </summary>
        public async override Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");

            }
            catch (System.Exception ex)
            {
                await HandleTalvotixError(ex, true, "Client Operation");
            }
            finally
            {
                IsBusy = false;
            }
        }
        #endregion Overrides

        #region Commands
        /// <summary>
        /// Created on first access and cached, so every binding shares one instance; its CanExecute
        /// is always true.
        /// </summary>
        public IMvxAsyncCommand ContratarCommand
        {
            get
            {
                if (this._contratarCommand == null)
                {
                    this._contratarCommand = new MvxAsyncCommand(async () => await ExecuteContratarCommand(), () => CanExecuteContratarCommand());
                }

                return this._contratarCommand;
            }
        }

        private async Task ExecuteContratarCommand()
        {
            try
            {
                // The null-conditional reads leave both values null, rather than throwing, when no
                // input arguments were supplied.
                var parametros = new ContratacionSaludInformacionRelevanteViewModelArgs()
                {
                    DatosSeguroSalud = InputParameter?.DatosSeguroSalud,
                    Flat = InputParameter?.Flat
                };

                await _navigationService.Navigate<ContratacionSaludInformacionRelevanteViewModel, ContratacionSaludInformacionRelevanteViewModelArgs>(parametros);
            }
            catch (System.Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteContratarCommand()
        {
            return true;
        }

        public IMvxAsyncCommand VolverAInicioCommand
        {
            get
            {
                if (this._volverAInicioCommand == null)
                {
                    this._volverAInicioCommand = new MvxAsyncCommand(async () => await ExecuteVolverAInicioCommand(), () => CanExecuteVolverAInicioCommand());
                }

                return this._volverAInicioCommand;
            }
        }

        private async Task ExecuteVolverAInicioCommand()
        {
            try
            {
				await _navigationService.ChangePresentation(new Presenters.RootViewPresentationHint(false));
			}
            catch (System.Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteVolverAInicioCommand()
        {
            return true;
        }

        /// <summary>
        /// Back navigation reuses the return-to-start path, so the back action and
        /// VolverAInicioCommand behave the same.
        /// </summary>
        public override Task OnBackNavigation()
        {
            return ExecuteVolverAInicioCommand();
        }
        #endregion Commands

    }
}
