/*
 * Error screen of the card-data flow. Initialize only sets the localized title. Both the Volver
 * command and system back navigation send the user to HomeResumenViewModel, and any failure goes
 * to HandleTalvotixError.
 */
using MvvmCross.Commands;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels;

/// <summary>
/// No data is passed to this screen.
/// </summary>
public class ConsultarDatosErrorViewModelArgs
{

}
public class ConsultarDatosErrorViewModel : BaseReturnableWizardViewModel<ConsultarDatosErrorViewModelArgs>
{
	protected override bool IsNonReturnableCheckpoint => true;
    public override bool UsarAspaParaCancelar => true;
    public ConsultarDatosErrorViewModel()
	{
	}
	public override async Task Initialize()
	{
		await base.Initialize();

		try
		{
			IsBusy = true;
			Title = GetLocalizedText("Title");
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

	#region Commands

	private MvxAsyncCommand _VolverCommand;
	public IMvxAsyncCommand VolverCommand => _VolverCommand ??= new MvxAsyncCommand(async () =>
	{
		await ExecuteVolverCommand();
	},
		() => CanExecuteVolverCommand());

	private async Task ExecuteVolverCommand()
	{
		try
        {
			// Opens the home summary with a plain Navigate call, not a root presentation hint.
			await _navigationService.Navigate<HomeResumenViewModel>();
		}
        catch (Exception ex)
        {
			await HandleTalvotixError(ex);
        }
	}

	private bool CanExecuteVolverCommand()
	{
		return true;
	}

    public override Task OnBackNavigation()
    {
       // Back navigation is routed to the same handler as the Volver button, so both behave the
       // same way.
       return ExecuteVolverCommand();
    }
    #endregion Commands
}
