/*
 * Drives a help screen that offers calls to a personally configured trusted contact and to a fixed
 * customer-service number, plus navigation to edit that contact. Initialize records an audit event
 * and builds the trusted-contact label from the user's profile. Each command lazily creates its
 * MvxAsyncCommand on first access and routes errors to HandleTalvotixError with navigateBack
 * false, so a failure keeps the screen open. The call commands record an audit event before
 * dialing through the resolved ILlamadaService.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Auditoria;
using TorteZa.Core.Services;
using TorteZa.Core.JaltatixManagers;
using MvvmCross;
using MvvmCross.Commands;
namespace TorteZa.Core.ViewModels;

public class BeltelinAyudaViewModel : BaseViewModel
{
	private readonly ILlamadaService _llamadaService;
	private IMvxAsyncCommand _llamarContactoPersonalCommand;
	private IMvxAsyncCommand _llamarAtencionClienteCommand;
	private IMvxAsyncCommand _editarContactoPersonalCommand;
	private IMvxAsyncCommand _cerrarCommand;

	private string _nombreContactoConfianza = string.Empty;

	public BeltelinAyudaViewModel()
	{
		// Resolved once here and reused by both call commands.
		_llamadaService = Mvx.IoCProvider.Resolve<ILlamadaService>();
	}

	public override async Task Initialize()
	{
		await base.Initialize();

		try
		{
			Title = GetLocalizedText(nameof(Title));
			IsBusy = true;
			await Mvx.IoCProvider.Resolve<IEventoManager>().RegistrarEvento(EventoAuditoriaEnum.ViewBeltelinAyuda).LogExceptions();

			// The label displays the name but appears only when a phone number exists; with
			// Beltelin null or Telefono empty the label becomes an empty string, so a contact
			// without a phone gets no label.
			if (App.Usuario.Perfil.Configuracion.Beltelin != null && !string.IsNullOrEmpty(App.Usuario.Perfil.Configuracion.Beltelin.Telefono))
			{
				NombreContactoConfianza = string.Format(GetLocalizedText("LlamaContacto"), App.Usuario.Perfil.Configuracion.Beltelin.Nombre);
			}
			else
			{
				NombreContactoConfianza = string.Empty;
			}
		}
		catch (Exception e)
		{
			// Errors during initialization use the handler's default navigation, unlike the
			// commands, which pass navigateBack false.
			await HandleTalvotixError(e);
		}
		finally
		{
			IsBusy = false;
		}
	}

	public string NombreContactoConfianza
	{
        get { return _nombreContactoConfianza; }
        set { SetProperty(ref _nombreContactoConfianza, value); }
	}

	public IMvxAsyncCommand LlamarContactoPersonalCommand
	{
		get
        {
			// Created on first read and cached, so every binding gets the same command instance.
			_llamarContactoPersonalCommand = _llamarContactoPersonalCommand ?? new MvxAsyncCommand(async () =>
			{
				await ExecuteLlamarContactoPersonalCommand();
			});
			return _llamarContactoPersonalCommand;
		}
	}

	private async Task ExecuteLlamarContactoPersonalCommand()
	{
		try
		{
			await Mvx.IoCProvider.Resolve<IEventoManager>().RegistrarEvento(EventoAuditoriaEnum.CallBeltelinContactoConfianza).LogExceptions();
			// Assumes Beltelin is configured; if it is null, the exception is handled without
			// closing the screen.
			_llamadaService.MarcarNumTelefono(App.Usuario.Perfil.Configuracion.Beltelin.Telefono);
		}
		catch (Exception e)
		{
			await HandleTalvotixError(e, navigateBack: false);
		}
	}

	public IMvxAsyncCommand LlamarAtencionClienteCommand
	{
		get
		{
			_llamarAtencionClienteCommand = _llamarAtencionClienteCommand ?? new MvxAsyncCommand(async () =>
			{
				await ExecuteLlamarAtencionClienteCommand();
			});
			return _llamarAtencionClienteCommand;
		}
	}

	private async Task ExecuteLlamarAtencionClienteCommand()
	{
		try
		{
			await Mvx.IoCProvider.Resolve<IEventoManager>().RegistrarEvento(EventoAuditoriaEnum.CallAtencionClienteBeltelin).LogExceptions();
			_llamadaService.MarcarNumTelefono("900000000");
		}
		catch (Exception e)
		{
			await HandleTalvotixError(e, navigateBack: false);
		}
	}

	public IMvxAsyncCommand EditarContactoPersonalCommand
	{
		get
		{
			_editarContactoPersonalCommand = _editarContactoPersonalCommand ?? new MvxAsyncCommand(async () =>
			{
				await ExecuteEditarContactoPersonalCommand();
			}, () =>
			{
				return CanExecuteEditarContactoPersonalCommand();
			});
			return _editarContactoPersonalCommand;
		}
	}

	private async Task ExecuteEditarContactoPersonalCommand()
	{
		try
		{
			// On iOS this screen is closed before the contact editor opens; on other platforms it
			// is left open.
			if (App.IsiOS())
			{
				await _navigationService.Close(this);
			}

			await _navigationService.Navigate<BeltelinContactoConfianzaViewModel>();
		}
		catch (Exception e)
		{
			await HandleTalvotixError(e, navigateBack: false);
		}
	}

	/// <summary>
	/// Always allows editing; it only serves as the command's can-execute hook.
	/// </summary>
	private bool CanExecuteEditarContactoPersonalCommand()
	{
		return true;
	}

	public IMvxAsyncCommand CerrarCommand
	{
		get
		{
			_cerrarCommand = _cerrarCommand ?? new MvxAsyncCommand(async () =>
			{
				await ExecuteCerrarCommand();
			});
			return _cerrarCommand;
		}
	}

	private async Task ExecuteCerrarCommand()
	{
		try
		{
			await _navigationService.Close(this);
		}
		catch (Exception e)
		{
			await HandleTalvotixError(e, navigateBack: false);
		}
	}
}
