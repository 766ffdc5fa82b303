/*
 * Shows a single help dialog whose icon name, text and tutorial key arrive as navigation
 * arguments. Initialize rejects incomplete arguments, copies the icon and text into bindable
 * properties and marks the tutorial as read through IBeltelinManager. Its one command leads to the
 * screen that disables help.
 */
using TorteZa.Core.JaltatixManagers;
using MvvmCross;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels;

/// <summary>
/// Argument object for the dialog; all three properties must be non-empty or Initialize fails.
/// </summary>
public class BeltelinDialogoAyudaViewModelArgs
{
	public string NombreIcono { get; set; }
	public string TextoAyuda { get; set; }
	public string TutorialKey { get; set; }
}

public class BeltelinDialogoAyudaViewModel : BaseViewModel<BeltelinDialogoAyudaViewModelArgs>
{
	private readonly IBeltelinManager _beltelinManager;
	private IMvxAsyncCommand _deshabilitarAyudaCommand;
	private string _nombreIcono = string.Empty;
	private string _textoAyuda = string.Empty;

	public BeltelinDialogoAyudaViewModel()
	{
		_beltelinManager = Mvx.IoCProvider.Resolve<IBeltelinManager>();
	}

	public override async Task Initialize()
	{
		await base.Initialize();
		try
		{
			IsBusy = true;
			// A null argument or any empty field throws, which HandleTalvotixError handles with
			// default navigation; in that case the tutorial is not marked as read.
			if (InputParameter == null || string.IsNullOrEmpty(InputParameter.NombreIcono) || string.IsNullOrEmpty(InputParameter.TextoAyuda) || string.IsNullOrEmpty(InputParameter.TutorialKey))
			{
				throw new ArgumentNullException("Todos los parametros son obligatorios");
			}

			NombreIcono = InputParameter.NombreIcono;
			TextoAyuda = InputParameter.TextoAyuda;
			_beltelinManager.MarcarAyudaComoLeido(InputParameter.TutorialKey);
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

	public string NombreIcono
	{
		get { return _nombreIcono; }
		set { SetProperty(ref _nombreIcono, value); }
	}

	public string TextoAyuda
	{
		get { return _textoAyuda; }
		set { SetProperty(ref _textoAyuda, value); }
	}

	public IMvxAsyncCommand DeshabilitarAyudaCommand
	{
		get
		{
			_deshabilitarAyudaCommand = _deshabilitarAyudaCommand ?? new MvxAsyncCommand(async () =>
			{
				await ExecuteDeshabilitarAyudaCommand();
			});
			return _deshabilitarAyudaCommand;
		}
	}

	private async Task ExecuteDeshabilitarAyudaCommand()
	{
		try
		{
			// Outside Android the dialog closes before the disable-help prompt opens; on Android
			// it stays open.
			if (!App.IsAndroid())
            {
				await _navigationService.Close(this);
			}

			await _navigationService.Navigate<BeltelinDeshabilitarAyudaViewModel>();
		}
		catch (Exception e)
		{
			await HandleTalvotixError(e, navigateBack: false);
		}
	}
}
