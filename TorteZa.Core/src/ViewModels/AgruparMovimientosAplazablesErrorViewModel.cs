/*
 * Error step of the movement-grouping wizard. Initialize only sets the localized title. Every exit
 * (the Volver command, a cancel request or back navigation) runs VolverCommand, which changes the
 * presentation with a RootViewPresentationHint instead of stepping back one screen.
 */
using TorteZa.Core.Presenters;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Carries no data; it exists only to supply the wizard base class's type parameter.
    /// </summary>
    public class AgruparMovimientosAplazablesErrorViewModelArgs
    {
        public AgruparMovimientosAplazablesErrorViewModelArgs()
        {

        }
    }

	public class AgruparMovimientosAplazablesErrorViewModel : BaseReturnableWizardViewModel<AgruparMovimientosAplazablesErrorViewModelArgs>
	{
		protected override bool IsNonReturnableCheckpoint => false;
		public override bool UsarAspaParaCancelar => true;

		public AgruparMovimientosAplazablesErrorViewModel()
		{
		}

		public override async Task Initialize()
		{
			await base.Initialize();

			try
			{
				IsBusy = true;

				Title =  GetLocalizedText("Title");


			}
			catch (Exception exc)
			{
				await HandleTalvotixError(exc, navigateBack: true, "Client Operation", "", -1, "https://www.bank.example/forms/informacion");
			}
			finally
			{
				IsBusy = false;
			}
		}

		#region Commands

		private IMvxAsyncCommand _VolverCommand;
		public IMvxAsyncCommand VolverCommand
		{
			get
			{
				return _VolverCommand
				?? (_VolverCommand = new MvvmCross.Commands.MvxAsyncCommand(() => ExecuteVolverCommand(),
									  () => CanExecuteVolverCommand(), false));
			}
		}

		private async Task ExecuteVolverCommand()
		{
			try
			{
                // Errors from the presentation change are reported without navigating back.
                await _navigationService.ChangePresentation(new RootViewPresentationHint(false));
            }
			catch (Exception exc)
			{
				await HandleTalvotixError(exc, navigateBack: false, "Client Operation", "", -1, "https://www.bank.example/forms/informacion");
			}
		}

		private bool CanExecuteVolverCommand()
		{
			return true;
		}


        /// <summary>
        /// Returns true once VolverCommand has run, whatever its outcome, because
        /// ExecuteVolverCommand catches and reports its own exceptions.
        /// </summary>
        public override async Task<bool> OnCancelRequested()
        {
            await VolverCommand.ExecuteAsync();
            return true;
        }

        public override async Task OnBackNavigation()
        {
            // Back navigation takes the same route as cancelling, instead of any behavior the base
            // class provides.
            await VolverCommand.ExecuteAsync();
        }
        #endregion
    }
}
