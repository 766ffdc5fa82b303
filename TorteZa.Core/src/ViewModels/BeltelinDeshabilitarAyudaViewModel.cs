/*
 * Confirmation screen asking whether to turn off the help tutorials. Yes calls
 * IBeltelinManager.DeshabilitarTutoriales and then closes the screen, while No only closes it. On
 * Android neither command closes the screen here, so any dismissal there happens outside this
 * class. Errors keep the screen open because navigateBack is false.
 */
using TorteZa.Core.JaltatixManagers;
using MvvmCross;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels;

public class BeltelinDeshabilitarAyudaViewModel : BaseViewModel
{
	private readonly IBeltelinManager _beltelinManager;
	private IMvxAsyncCommand _respuestaSiCommand;
	private IMvxAsyncCommand _respuestaNoCommand;

	public BeltelinDeshabilitarAyudaViewModel()
	{
		_beltelinManager = Mvx.IoCProvider.Resolve<IBeltelinManager>();
	}

	public override async Task Initialize()
	{
		await base.Initialize();
		try
		{
			IsBusy = true;
			Title = GetLocalizedText(nameof(Title));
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

	public IMvxAsyncCommand RespuestaSiCommand
	{
		get
		{
			_respuestaSiCommand = _respuestaSiCommand ?? new MvxAsyncCommand(async () =>
			{
				await ExecuteRespuestaSiCommand();
			});
			return _respuestaSiCommand;
		}
	}

	private async Task ExecuteRespuestaSiCommand()
	{
		try
		{
			// Disabling runs before the close, so it takes effect even if closing fails; if
			// disabling throws, the close is skipped and the handler runs.
			_beltelinManager.DeshabilitarTutoriales();

			if (!App.IsAndroid())
            {
				await _navigationService.Close(this);
			}
		}
		catch (Exception e)
		{
			await HandleTalvotixError(e, navigateBack: false);
		}
	}

	public IMvxAsyncCommand RespuestaNoCommand
	{
		get
		{
			_respuestaNoCommand = _respuestaNoCommand ?? new MvxAsyncCommand(async () =>
			{
				await ExecuteRespuestaNoCommand();
			});
			return _respuestaNoCommand;
		}
	}

	private async Task ExecuteRespuestaNoCommand()
	{
		try
		{
            if (!App.IsAndroid())
            {
                await _navigationService.Close(this);
            }
		}
		catch (Exception e)
		{
			await HandleTalvotixError(e, navigateBack: false);
		}
    }
}
