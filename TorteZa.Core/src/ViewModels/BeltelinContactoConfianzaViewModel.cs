/*
 * Edits the trusted contact stored in the user's profile configuration. Initialize copies the
 * current name and phone into bindable properties, or empties them when no contact exists. Every
 * change to either property re-evaluates GuardarCommand, so saving is enabled only while both
 * fields are non-empty. Saving validates the phone, writes both values into the profile, persists
 * it through IPerfilUsuarioManager and then changes the presentation.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Auditoria;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.Usuario;
using TorteZa.Core.Services;
using TorteZa.Core.Managers;
using TorteZa.Core.Presenters;
using MvvmCross;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels;

public class BeltelinContactoConfianzaViewModel : BaseViewModel
{
	private readonly IValidatorService _validatorService;
	private readonly IUserManager _userManager;
	private IMvxAsyncCommand _guardarCommand;

	private string _nombre = string.Empty;
	private string _telefono = string.Empty;
	private string _telefonoError = string.Empty;

	public BeltelinContactoConfianzaViewModel()
	{
		_validatorService = Mvx.IoCProvider.Resolve<IValidatorService>();
		_userManager = Mvx.IoCProvider.Resolve<IUserManager>();
	}

	public override async Task Initialize()
	{
		await base.Initialize();

		try
		{
			IsBusy = true;
			Title = GetLocalizedText(nameof(Title));

			if (App.Usuario.Perfil.Configuracion.Beltelin != null)
			{
				Nombre = App.Usuario.Perfil.Configuracion.Beltelin.Nombre;
				Telefono = App.Usuario.Perfil.Configuracion.Beltelin.Telefono;
			}
			else
			{
				Nombre = string.Empty;
				Telefono = string.Empty;
			}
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

	public string Nombre
	{
        get { return _nombre; }
		set
        {
			SetProperty(ref _nombre, value);
			// Reading GuardarCommand here creates the command if needed, so setting Nombre or
			// Telefono during Initialize works before any view binds.
			GuardarCommand.RaiseCanExecuteChanged();
		}
	}

	public string Telefono
	{
		get { return _telefono; }
		set
		{
			SetProperty(ref _telefono, value);
			GuardarCommand.RaiseCanExecuteChanged();
		}
	}

	public string TelefonoError
	{
        get { return _telefonoError; }
        set { SetProperty(ref _telefonoError, value); }
	}

	public IMvxAsyncCommand GuardarCommand
	{
		get
		{
			_guardarCommand = _guardarCommand ?? new MvxAsyncCommand(async () =>
			{
				await ExecuteGuardarCommand();
			}, () =>
			{
				return CanExecuteGuardarCommand();
			});
			return _guardarCommand;
		}
	}

	private async Task ExecuteGuardarCommand()
	{
		try
		{
			IsBusy = true;
			Mvx.IoCProvider.Resolve<IEventoManager>().RegistrarEvento(EventoAuditoriaEnum.SetBeltelinContactoConfianza).LogExceptions();

			// A phone that fails validation sets the localized error and returns before any
			// profile change, so nothing is saved; IsBusy is still reset by finally.
			if (!_validatorService.ValidarTelefono(Telefono))
			{
				TelefonoError = GetLocalizedText(nameof(TelefonoError));
				return;
			}

			// Clears an earlier error once the number passes validation.
			TelefonoError = string.Empty;

			// Writes into the Beltelin object, creating it first when none is configured yet.
			App.Usuario.Perfil.Configuracion.Beltelin ??= new();
			App.Usuario.Perfil.Configuracion.Beltelin.Nombre = Nombre;
			App.Usuario.Perfil.Configuracion.Beltelin.Telefono = Telefono;
			// The profile is changed in memory before this call, so if persisting throws, the
			// in-memory profile already holds the new values.
			await Mvx.IoCProvider.Resolve<IPerfilUsuarioManager>().GuardarPerfilConfiguracion();

			// After a successful save, navigation returns to the Beltelin root.
			_navigationService.ChangePresentation(new BeltelinRootViewPresentationHint(false));
		}
		catch (Exception e)
		{
			await HandleTalvotixError(e, navigateBack: false);
		}
		finally
		{
			IsBusy = false;
		}
	}

	/// <summary>
	/// Checks only that both fields are present; the phone format is checked when the command runs.
	/// </summary>
	private bool CanExecuteGuardarCommand()
	{
		return !string.IsNullOrEmpty(Telefono) && !string.IsNullOrEmpty(Nombre);
	}
}
