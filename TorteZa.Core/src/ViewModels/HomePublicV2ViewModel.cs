/*
 * Backs the public home screen shown before sign-in: it greets a remembered device user, starts
 * the identity sign-in flows (plain, with the remembered user's keys, or by biometrics), and links
 * to onboarding, offices, help, tickets, demo mode and shortcuts. Initialize loads the splash
 * image and checks app availability. Unless BloqueoLogin is then set, it resets session managers,
 * checks for updates and permissions, and reacts to a pay-app launch or a force-touch shortcut.
 * Each successful sign-in runs CompletarIniciarSesion and then OnIdentidadLoginSuccessTask, which
 * first settles biometric access for the next launch and then routes to terms, belteLin or the
 * summary home. App.RememberUser is the shared state read by the greeting, forget and biometric
 * paths, and a hidden tap counter opens a code prompt that switches backend environments.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using TorteZa.Core.Managers.Notificaciones;
using TorteZa.Core.Messages;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using TorteZa.Core.Services.Permissions;
using Microsoft.Maui.ApplicationModel;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Plugin.Messenger;
using MvvmCross.Presenters.Hints;
using MvvmCross.ViewModels;
using Timer = System.Timers.Timer;

namespace TorteZa.Core.ViewModels;

public class HomePublicV2ViewModel : BaseViewModel
{
	readonly IDeepLinkService _deepLinkingService;
	readonly IUserManager _userManager;
	private readonly IOnboardingManager _onboardingManager;
	private readonly IDevicePushNotificationService _devicePushNotificationService;
	private readonly IEntornoManager _entornoManager;
	private readonly IConfiguracionManager _configuracionManager;
	private readonly ISplashscreenManager _splashscreenManager;
	private readonly IPermissionsService _permissionsService;
	/// <summary>
	/// Created afresh by the two onboarding commands before they await the pending-process check.
	/// The offices, help, tickets, demo and links commands cancel it, so an onboarding screen is
	/// not pushed after the user has already chosen another destination.
	/// </summary>
	private CancellationTokenSource ctHazteCliente;

	/// <summary>
	/// Card for the remembered device user, built by RellenarUsuarioRecordado and set to null
	/// whenever the user is forgotten or absent. The keys sign-in reads its IdentificadorUsuario,
	/// so that command expects the card to be filled.
	/// </summary>
	private UsuarioRecordadoDispositivoViewModel _usuarioRecordado;
	public UsuarioRecordadoDispositivoViewModel UsuarioRecordado
	{
		get { return _usuarioRecordado; }
		set { SetProperty(ref _usuarioRecordado, value); }
	}

	/// <summary>
	/// True only when the remembered user's TouchIdStatus is Touchidfiles, the same test that makes
	/// the biometric command raise AccesoBiometricoRequerido.
	/// </summary>
	private bool _usuarioRecordadoConBiometria;
	public bool UsuarioRecordadoConBiometria
	{
		get { return _usuarioRecordadoConBiometria; }
		set { SetProperty(ref _usuarioRecordadoConBiometria, value); }
	}

	private IMvxAsyncCommand _olvidarUsuarioCommand;
	public IMvxAsyncCommand OlvidarUsuarioCommand
	{
		get
		{
			// Every command here uses this lazy pattern: the first get creates the command and
			// later gets return the cached instance. This matters because the BloqueoLogin setter
			// raises CanExecuteChanged on these exact instances, and the card receives this same
			// instance.
			return (_olvidarUsuarioCommand = _olvidarUsuarioCommand
				?? new MvxAsyncCommand(async () =>
					{
						await ExecuteActivarNoSoyEsteUsuarioCommand();
					}, () =>
					{
						return CanExecuteActivarNoSoyEsteUsuarioCommand();
					}));
		}
	}

	/// <summary>
	/// The card is cleared first so the screen drops it, then the stored data is removed, and only
	/// then may a farewell notice appear; any error goes to HandleTalvotixError.
	/// </summary>
	private async Task ExecuteActivarNoSoyEsteUsuarioCommand()
	{
		try
		{
			UsuarioRecordado = null;
			EliminarInformacionUsuarioRecordado();
			await MostrarHastaLuegoNotificaciones();
		}
		catch (Exception e)
		{
			await HandleTalvotixError(e);
		}
	}

	private bool CanExecuteActivarNoSoyEsteUsuarioCommand()
	{
		// Enabled only while a remembered user exists; BloqueoLogin plays no part here, and the
		// BloqueoLogin setter does not refresh this command.
		return App.RememberUser != null;
	}

	/// <summary>
	/// The secure-storage entry keyed by UserName is deleted only for users whose status is
	/// Touchidfiles, the status that enables biometric sign-in; ForgetUser runs in every case.
	/// </summary>
	private void EliminarInformacionUsuarioRecordado()
	{
		if (App.RememberUser != null && App.RememberUser.TouchIdStatus == TouchIdSelectedAccess.Touchidfiles)
		{
			Mvx.IoCProvider.Resolve<ISecureStorageService>().DeleteUser(App.RememberUser.UserName);
		}
		_userManager.ForgetUser();
	}

	/// <summary>
	/// A notice appears only when DebeMostrarAvisoBajaDispositivo is true, and the screen differs
	/// by platform; on any other platform nothing is shown.
	/// </summary>
	private async Task MostrarHastaLuegoNotificaciones()
	{
		if (DebeMostrarAvisoBajaDispositivo())
		{
			if (App.IsiOS())
			{
				await _navigationService.Navigate<NotificacionesHomeBajaDispositivoViewModel>();
			}
			else if (App.IsAndroid())
			{
				await _navigationService.Navigate<NotificacionesHastaLuegoDispositivoViewModel>();
			}
		}
	}

	/// <summary>
	/// True only when the local notification settings file exists and its NICIRecordado is not -1;
	/// the short-circuit &amp;&amp; means the file is read only after the existence check passes.
	/// </summary>
	private bool DebeMostrarAvisoBajaDispositivo()
	{
		IFileService _fileService = Mvx.IoCProvider.Resolve<IFileService>();
		return _fileService.Exists("notificaciones_habilitadas_dispositivo_v4.txt") && _fileService.ReadTextFile<NotificacionesConfiguracionLocalDispositivo>("notificaciones_habilitadas_dispositivo_v4.txt").NICIRecordado != -1;
	}

	private void RellenarUsuarioRecordado()
	{
		// The short name is the first space-separated word of FullName: "Nombre Apellido" gives
		// "Nombre" and the greeting "¡Hola Nombre!". A null FullName gives null, which
		// interpolates as empty, so the greeting becomes "¡Hola !".
		string nombreCorto = App.RememberUser.FullName?.Split(' ')?.FirstOrDefault();
		string nombre = $"¡Hola {nombreCorto}!";

		// The profile flags are tested in a fixed order: consultation-only, then business, then
		// family, else private. A user with several flags gets the first match, and the keys
		// sign-in uses the same precedence for its type label.
		string texto;
		if (App.RememberUser.IsSoloConsultas)
		{
			texto = string.Format(GetLocalizedText("UsuarioConsultas"), nombre);
		}
		else if (App.RememberUser.IsEmpresa)
		{
			texto = string.Format(GetLocalizedText("UsuarioNegocios"), nombre);
		}
		else if (App.RememberUser.IsFamilia)
		{
			texto = string.Format(GetLocalizedText("UsuarioFamilias"), nombre);
		}
		else
		{
			texto = string.Format(GetLocalizedText("UsuarioParticulares"), nombre);
		}

		UsuarioRecordado = new UsuarioRecordadoDispositivoViewModel()
		{
			Avatar = App.RememberUser.UserAvatar,
			TituloNombre = texto,
			IdentificadorUsuario = App.RememberUser.UserName,
			TextoNoSoyEsteUsuario = string.Format(GetLocalizedText("NoSoyUsuario"), nombreCorto),
			OlvidarUsuarioCommand = this.OlvidarUsuarioCommand
		};

		UsuarioRecordadoConBiometria = App.RememberUser.TouchIdStatus == TouchIdSelectedAccess.Touchidfiles;
	}

	private IMvxAsyncCommand _accederLoginUsuarioIdentidadCommand;
	public IMvxAsyncCommand AccederLoginUsuarioIdentidadCommand
	{
		get
		{
			return (_accederLoginUsuarioIdentidadCommand = _accederLoginUsuarioIdentidadCommand
				?? new MvxAsyncCommand(async () =>
					{
						await AccederLoginUsuarioIdentidadCommandExecute();
					}, () =>
					{
						return CanExecuteAccederLoginUsuarioIdentidadCommand();
					}));
		}
	}

	/// <summary>
	/// Plain identity sign-in with no user hint. On Exito it raises the second busy state,
	/// completes the session and routes through OnIdentidadLoginSuccessTask. On
	/// ErrorAccederIdentidad it shows the login error after a delay, and any other result just ends
	/// with both busy flags cleared.
	/// </summary>
	private async Task AccederLoginUsuarioIdentidadCommandExecute()
	{
		try
		{
			IsBusy = true;

			var _identidadManager = Mvx.IoCProvider.Resolve<IIdentidadManager>();
			var resultadoSimple = await _identidadManager.IniciarSesion();
			if (resultadoSimple == RespuestaInciarSesionIdentidad.Exito)
			{
				IsBusyVamos = true;
				CargandoStr = GetLocalizedText("IniciandoSesion");
				await _identidadManager.CompletarIniciarSesion();
				await OnIdentidadLoginSuccessTask();
			}
			else if (resultadoSimple == RespuestaInciarSesionIdentidad.ErrorAccederIdentidad)
			{
				await Task.Delay(1500);
				await _navigationService.ShowAlertDialogAsync(GetLocalizedText("ErrorLogin"), "Error", GetLocalizedSharedText("OK"));
			}
		}
		catch (Exception e)
		{
			// Exceptions here are reported together with the sign-in help page address.
			await HandleTalvotixError(e, url: "https://www.banco.example/forms/informacionProducto/app/ayuda-login/");
		}
		finally
		{
            // The chained assignment clears IsBusy and then IsBusyVamos on every exit: success, a
            // handled result or an exception.
            IsBusyVamos = IsBusy = false;
        }
	}

	private bool CanExecuteAccederLoginUsuarioIdentidadCommand()
	{
		return !BloqueoLogin;
	}

	private IMvxAsyncCommand _accederLoginUsuarioIdentidadConClavesCommand;
	public IMvxAsyncCommand AccederLoginUsuarioIdentidadConClavesCommand
	{
		get
		{
			return (_accederLoginUsuarioIdentidadConClavesCommand = _accederLoginUsuarioIdentidadConClavesCommand
				?? new MvxAsyncCommand(async () =>
					{
						await AccederLoginUsuarioIdentidadConClavesCommandExecute();
					}, () =>
					{
						return CanExecuteAccederLoginUsuarioIdentidadConClavesCommand();
					}));
		}
	}

	/// <summary>
	/// Sign-in for the remembered user, passing the card's user identifier, the consultation flag,
	/// the first word of FullName and a type label. It needs App.RememberUser and UsuarioRecordado
	/// to be set; if either is null the member access throws and the catch reports it.
	/// </summary>
	private async Task AccederLoginUsuarioIdentidadConClavesCommandExecute()
	{
		try
		{
			IsBusy = true;

			var _identidadManager = Mvx.IoCProvider.Resolve<IIdentidadManager>();

			// Defaults to "Particulares". For example, a remembered user with both IsEmpresa and
			// IsFamilia true gets "Negocios", because the business test comes first.
			var tipoUsuario = "Particulares";
			if (App.RememberUser.IsSoloConsultas)
			{
				tipoUsuario = "Consultas";
			}
			else if (App.RememberUser.IsEmpresa)
			{
				tipoUsuario = "Negocios";
			}
			else if (App.RememberUser.IsFamilia)
			{
				tipoUsuario = "Familias";
			}

			var resultadoConUsuario = await _identidadManager.IniciarSesion(
				UsuarioRecordado.IdentificadorUsuario,
				App.RememberUser.IsSoloConsultas,
				App.RememberUser.FullName?.Split(' ')?.FirstOrDefault(),
				tipoUsuario);

			if (resultadoConUsuario == RespuestaInciarSesionIdentidad.Exito)
			{
				IsBusyVamos = true;
				CargandoStr = GetLocalizedText("IniciandoSesion");
				await _identidadManager.CompletarIniciarSesion();
				await OnIdentidadLoginSuccessTask();
			}
			else if (resultadoConUsuario == RespuestaInciarSesionIdentidad.ErrorAccederIdentidad)
			{
				await Task.Delay(1500);
				await _navigationService.ShowAlertDialogAsync(GetLocalizedText("ErrorLogin"), "Error", GetLocalizedSharedText("OK"));
			}
		}
		catch (Exception exception)
		{
			await HandleTalvotixError(exception);
		}
		finally
		{
			IsBusyVamos = IsBusy = false;
        }
	}

	private bool CanExecuteAccederLoginUsuarioIdentidadConClavesCommand()
	{
		return !BloqueoLogin;
	}

	private IMvxAsyncCommand _accederLoginUsuarioIdentidadConBiometriaCommand;
	public IMvxAsyncCommand AccederLoginUsuarioIdentidadConBiometriaCommand
	{
		get
		{
			return (_accederLoginUsuarioIdentidadConBiometriaCommand = _accederLoginUsuarioIdentidadConBiometriaCommand
				?? new MvxAsyncCommand(async () =>
					{
						await AccederLoginUsuarioIdentidadConBiometriaCommandExecute();
					}, () =>
					{
						return CanExecuteAccederLoginUsuarioIdentidadConBiometriaCommand();
					}));
		}
	}

	/// <summary>
	/// A Touchidfiles user only triggers AccesoBiometricoRequerido, and this method returns without
	/// awaiting any outcome; the result comes back later through the public
	/// RespuestaAccesoBiometrico. Any other status gets a message that the user must be remembered
	/// before biometric access can be used.
	/// </summary>
	private async Task AccederLoginUsuarioIdentidadConBiometriaCommandExecute()
	{
		try
		{
			if (App.RememberUser != null && App.RememberUser.TouchIdStatus == TouchIdSelectedAccess.Touchidfiles)
			{
				AccesoBiometricoRequerido?.Invoke(this, null);
			}
			else
			{
				await MostrarMensajeRequerimientoAccesoBiometrico();
				// A Failed status is turned back to Disabled and saved. The next successful
				// sign-in will then prompt again, because ConfirmarUsoBiometricoSiguienteAcceso
				// only prompts Disabled users.
				if(App.RememberUser != null && App.RememberUser.TouchIdStatus == TouchIdSelectedAccess.Failed)
				{
					App.RememberUser.TouchIdStatus = TouchIdSelectedAccess.Disabled;
					_userManager.UpdateRememberUser(App.RememberUser);
				}
			}
		}
		catch (Exception e)
		{
			await HandleTalvotixError(e, url: "https://www.banco.example/forms/informacionProducto/app/ayuda-login/");
		}
	}

	private bool CanExecuteAccederLoginUsuarioIdentidadConBiometriaCommand()
	{
		return !BloqueoLogin;
	}

	/// <summary>
	/// Android devices and devices without face recognition get the fingerprint wording; IsIphoneX
	/// on the touch service selects the face wording.
	/// </summary>
	private async Task MostrarMensajeRequerimientoAccesoBiometrico()
	{
		if (App.IsAndroid())
		{
			await _navigationService.ShowAlertDialogAsync(GetLocalizedText("MensajeRecordarUsuarioRequeridoParaAccesoConHuella"), GetLocalizedText("TituloRecordarUsuarioRequeridoParaAccesoConHuella"), GetLocalizedSharedText("OK"));
		}
		else if (Mvx.IoCProvider.Resolve<ITouchIdService>().IsIphoneX())
		{
			await _navigationService.ShowAlertDialogAsync(GetLocalizedText("MensajeRecordarUsuarioRequeridoParaAccesoConFaceId"), GetLocalizedText("TituloRecordarUsuarioRequeridoParaAccesoConFaceId"), GetLocalizedSharedText("OK"));
		}
		else
		{
			await _navigationService.ShowAlertDialogAsync(GetLocalizedText("MensajeRecordarUsuarioRequeridoParaAccesoConHuella"), GetLocalizedText("TituloRecordarUsuarioRequeridoParaAccesoConHuella"), GetLocalizedSharedText("OK"));
		}
	}

	/// <summary>
	/// Result of the biometric setup step. Every path of ConfirmarUsoBiometricoSiguienteAcceso
	/// writes it, and OnIdentidadLoginSuccessTask reads it right afterwards; a null value there
	/// makes the user be forgotten instead of routed on.
	/// </summary>
	AccesoBiometricoResult resultaadoAccesoBiometricoFirma = null;
	public event EventHandler AccesoBiometricoRequerido;
	/// <summary>
	/// Public entry for the biometric outcome. Only a success with a non-empty refresh token
	/// attempts a session; a failed prompt, an empty token or a rejected token all show the same
	/// biometric error, and both busy flags are cleared on every exit.
	/// </summary>
	public async Task RespuestaAccesoBiometrico(bool successBiometrico, string refreshtoken)
	{
		try
		{
			if (successBiometrico && !string.IsNullOrEmpty(refreshtoken))
			{
				IsBusy = true;
				CargandoStr = GetLocalizedText("IniciandoSesion");

				var _identidadManager = Mvx.IoCProvider.Resolve<IIdentidadManager>();

				var iniciadoOK = await _identidadManager.IniciarSesionConRefreshToken(refreshtoken);
				if (iniciadoOK)
				{
					IsBusyVamos = true;
					await _identidadManager.CompletarIniciarSesion();
					await OnIdentidadLoginSuccessTask();
				}
				else
				{
					await MostrarErrorAccesoBiometrico();
				}
			}
			else
			{
				await MostrarErrorAccesoBiometrico();
			}	
		}
		catch (Exception e)
		{
			await HandleTalvotixError(e);
		}
		finally
		{
            IsBusyVamos = IsBusy = false;
        }
	}

	/// <summary>
	/// Chooses the message with the same platform and device test as
	/// MostrarMensajeRequerimientoAccesoBiometrico, then shows it under an "Error" title.
	/// </summary>
	private async Task MostrarErrorAccesoBiometrico()
	{
		string mensaje = null;
		if (App.IsAndroid())
		{
			mensaje = GetLocalizedText("ErrorAccesoBiometricoHuella");
		}
		else if (Mvx.IoCProvider.Resolve<ITouchIdService>().IsIphoneX())
		{
			mensaje = GetLocalizedText("ErrorAccesoBiometricoFaceId");
		}
		else
		{
			mensaje = GetLocalizedText("ErrorAccesoBiometricoHuella");
		}

		await _navigationService.ShowAlertDialogAsync(mensaje, "Error", GetLocalizedSharedText("OK"));
	}

	/// <summary>
	/// Runs after CompletarIniciarSesion, and the biometric step must come first because its result
	/// decides the route. Any non-null Exito, true or false, continues to routing. A null result,
	/// from backing out of the prompt or from a null signature-screen result, clears the card and
	/// forgets the remembered user.
	/// </summary>
	private async Task OnIdentidadLoginSuccessTask()
	{
		CargandoStr = GetLocalizedText("CargandoPerfil");
		await ConfirmarUsoBiometricoSiguienteAcceso();

		if (resultaadoAccesoBiometricoFirma?.Exito != null)
		{
			// Terms screens open when the terms are not accepted or a change exists.
			if (App.Usuario.CondicionesAceptadas == false || App.Usuario.ExisteCambioCondiciones == true)
			{
				// Family and business users get their own terms screens, with a notice first when
				// the terms changed; every other type goes to the first-access terms screen.
				// PrimeraVezAceptacion is true only when the terms were never accepted.
				if(App.Usuario.TipoUsuario == TipoDeLogin.Familias)
				{
					if (App.Usuario.ExisteCambioCondiciones)
					{
						await _navigationService.ShowAlertDialogAsync("Han cambiado las condiciones del contrato de Familias y debes revisarlas y aceptarlas", null, null);
					}
					var arguments = new CondicionesUsoFamiliasViewModelArgs()
					{
						PrimeraVezAceptacion = !App.Usuario.CondicionesAceptadas
					};
					await _navigationService.Navigate<CondicionesUsoFamiliasViewModel, CondicionesUsoFamiliasViewModelArgs>(arguments);
				}
				else if (App.Usuario.TipoUsuario == TipoDeLogin.Negocio)
				{
                    if (App.Usuario.ExisteCambioCondiciones)
                    {
                        await _navigationService.ShowAlertDialogAsync("Han cambiado las condiciones del contrato de Talvotix Directo Negocios y debes revisarlas y aceptarlas", null, null);
                    }
                    var arguments = new CondicionesUsoNegocioViewModelArgs() { 
						PrimeraVezAceptacion = !App.Usuario.CondicionesAceptadas 
					};
					await _navigationService.Navigate<CondicionesUsoNegocioViewModel, CondicionesUsoNegocioViewModelArgs>(arguments);
				}
				else
				{
					var arguments = new AceptarCondicionesPrimerAccesoViewModelArgs()
					{
						PrimeraVezAceptacion = !App.Usuario.CondicionesAceptadas
					};
					await _navigationService.Navigate<AceptarCondicionesPrimerAccesoViewModel, AceptarCondicionesPrimerAccesoViewModelArgs>(arguments);
				}
			}
			else if (App.Usuario.AccesoModoIniciacion || (App.RememberUser != null && App.RememberUser.AccesoBeltelin))
			{
				await NavigateBeltelin();
			}
			else
			{
				// Both platforms open the summary home, and the one-second wait that follows runs
				// in either case.
				if (App.IsAndroid())
				{
					await _navigationService.Navigate<HomeResumenViewModel>();
				}
				else if (App.IsiOS())
				{
					await _navigationService.Navigate<HomeResumenViewModel>();
				}
				await Task.Delay(1000);
			}
		}
		else
		{
			UsuarioRecordado = null;
			EliminarInformacionUsuarioRecordado();
		}
	}

	private async Task ConfirmarUsoBiometricoSiguienteAcceso()
	{
		// Prompts only when all four conditions hold: a remembered user exists, its status is
		// Disabled, the device reports biometric access, and the environment is not "FAKE".
		// Otherwise no dialog appears and Exito simply mirrors device support.
		if (App.RememberUser != null && App.RememberUser.TouchIdStatus == TouchIdSelectedAccess.Disabled && AccesoBiometricoSoportado() && ApiSettings.Entorno != "FAKE")
		{
			bool resultado;
			if(Mvx.IoCProvider.Resolve<ITouchIdService>().IsIphoneX())
			{
				resultado = await _navigationService.ShowConfirmationCustomDialogAsync(GetLocalizedText("ConfirmacionFaceId"), GetLocalizedText("FaceIdMessageTitle"), GetLocalizedSharedText("Si"), GetLocalizedSharedText("No"));
			}
			else
			{
				resultado = await _navigationService.ShowConfirmationCustomDialogAsync(GetLocalizedText("ConfirmacionTouchId"), GetLocalizedText("TouchIdMessageTitle"), GetLocalizedSharedText("Si"), GetLocalizedSharedText("No"));
			}

			if (resultado)
			{
				// belteLin users skip the signature screen: the refresh token is stored under the
				// upper-cased user code and the status becomes Touchidfiles, so the next launch
				// can sign in by biometrics.
				if (App.Usuario.TipoUsuario == TipoDeLogin.belteLin) //Beltelin
				{
					resultaadoAccesoBiometricoFirma = new AccesoBiometricoResult() { Exito = true };
					App.RememberUser.TouchIdStatus = TouchIdSelectedAccess.Touchidfiles;
					App.RememberUser.AccesoBeltelin = App.Usuario.AccesoModoIniciacion;
					_userManager.UpdateRememberUser(App.RememberUser);
					Mvx.IoCProvider.Resolve<ISecureStorageService>().SavePasswordForUser(App.Usuario.CodigoUsuario.ToUpper(), App.Usuario.RefreshTokenIdentity);
				}
				else
				{
					// Users other than belteLin go through the signature screen, which receives
					// the user manager; its returned result is awaited here.
					var arguments = new AccesoBiometricoFirmaViewModelArgs() { UserManager = _userManager };
					resultaadoAccesoBiometricoFirma = await _navigationService.Navigate<AccesoBiometricoFirmaViewModel, AccesoBiometricoFirmaViewModelArgs, AccesoBiometricoResult>(arguments);
				}

				// Only an explicit false marks the status Failed; true or null leaves the stored
				// status unchanged here.
				if (resultaadoAccesoBiometricoFirma?.Exito != null)
				{
					if (!resultaadoAccesoBiometricoFirma.Exito.Value)
					{
						App.RememberUser.TouchIdStatus = TouchIdSelectedAccess.Failed;
						_userManager.UpdateRememberUser(App.RememberUser);
					}
				}
			}
			else
			{
                // Declining differs from backing out. The back button leaves the result null, so
                // OnIdentidadLoginSuccessTask forgets the user. A real "No" sets Exito to false,
                // saves the Failed status and lets sign-in continue.
                if (ConfirmationDialogResultStore.UltimoResultadoDialogConfirmacion.CodeResult == ConfirmationDialogResultCode.BackPressed)
                {
					resultaadoAccesoBiometricoFirma = null;
				}
				else
				{	
					resultaadoAccesoBiometricoFirma = new AccesoBiometricoResult() { Exito = resultado };
					App.RememberUser.TouchIdStatus = TouchIdSelectedAccess.Failed;
					_userManager.UpdateRememberUser(App.RememberUser);
				}
			}
		}
		else
		{
			// No prompt in this branch: Exito is true when the device supports biometric access
			// and false when it does not, and both values let OnIdentidadLoginSuccessTask
			// continue.
			if (AccesoBiometricoSoportado())
			{
				resultaadoAccesoBiometricoFirma = new AccesoBiometricoResult() { Exito = true };
			}
			else
			{
				resultaadoAccesoBiometricoFirma = new AccesoBiometricoResult() { Exito = false };
			}
		}
	}

	private bool AccesoBiometricoSoportado()
	{
		return Mvx.IoCProvider.Resolve<ITouchIdService>().HasAccessToTouchId();
	}

	/// <summary>
	/// Registers the first-belteLin-start audit event without awaiting it, logging any failure, and
	/// then opens either the welcome steps or the platform's belteLin home.
	/// </summary>
	private async Task NavigateBeltelin()
	{
		Mvx.IoCProvider.Resolve<IEventoManager>()
			.RegistrarEventoOnboarding(Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Auditoria.EventoAuditoriaEnum.PRIMERO_INICIO_BELTELIN, nif: "00000")
			.LogExceptions();

		if (Mvx.IoCProvider.Resolve<ITutorialManager>().MostrarBienvenidaBeltelin())
		{
			await _navigationService.Navigate<BeltelinPrimerosPasosViewModel>();

			// On iOS the presenter is asked to remove this view model's view once the new screen
			// is shown.
			if(App.IsiOS())
			{
				_navigationService.ChangePresentation(new MvxRemovePresentationHint(this.GetType()));
			}
		}
		else
		{
			if (App.IsAndroid())
			{
				await _navigationService.Navigate<BeltelinMainViewModel>();
			}
			else if (App.IsiOS())
			{
				await _navigationService.Navigate<BeltelinHomeResumenViewModel>();
				_navigationService.ChangePresentation(new MvxRemovePresentationHint(this.GetType()));
			}
		}
	}

	/// <summary>
	/// Second busy flag, raised only after a sign-in succeeds, while the session is being
	/// completed; every sign-in path clears it in its finally block.
	/// </summary>
	bool _IsBusyVamos = false;
	public bool IsBusyVamos
	{
		get
		{
			return _IsBusyVamos;
		}
		set
		{
			SetProperty(ref _IsBusyVamos, value);
		}
	}

	private IMvxAsyncCommand _accederNuevoClienteCommand;
	public IMvxAsyncCommand AccederNuevoClienteCommand
	{
		get
		{
			return (_accederNuevoClienteCommand = _accederNuevoClienteCommand
				?? new MvxAsyncCommand(async () =>
				{
					await ExecuteAccederNuevoClienteCommand();
				}, () =>
				{
					return CanExecuteAccederNuevoClienteCommand();
				}));
		}
	}

	/// <summary>
	/// Checks for a pending onboarding process, then resumes it or starts a new one. The fresh
	/// token source is checked after the await, so a tap on another destination in the meantime
	/// cancels this navigation.
	/// </summary>
	private async Task ExecuteAccederNuevoClienteCommand()
	{
		try
		{
			IsBusy = true;
			ctHazteCliente = new CancellationTokenSource();
			var access = await ExisteOnboardingPendiente();

			if (!ctHazteCliente.Token.IsCancellationRequested)
			{
				if (access)
				{
					await _navigationService.Navigate<OnBoardingWelcomeContinuarProcesoViewModel>();
				}
				else
				{
					await _navigationService.Navigate<OnBoardingWelcomeNuevoClienteInicioViewModel>();
				}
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

	private bool CanExecuteAccederNuevoClienteCommand()
	{
		return !BloqueoLogin;
	}

	private async Task<bool> ExisteOnboardingPendiente()
	{
			return await _onboardingManager.ProcesoPendiente();
	}

	private IMvxAsyncCommand _usuarioAltaIbdCommand;
	public IMvxAsyncCommand UsuarioAltaIbdCommand
	{
		get
		{
			return (_usuarioAltaIbdCommand = _usuarioAltaIbdCommand
				?? new MvxAsyncCommand(async () =>
				{
					await ExecuteUsuarioAltaIbdCommand();
				}, () =>
				{
					return CanExecuteUsuarioAltaIbdCommand();
				}));
		}
	}

	/// <summary>
	/// Same flow as ExecuteAccederNuevoClienteCommand, including replacing ctHazteCliente, so
	/// either command can be cancelled by the other destinations.
	/// </summary>
	private async Task ExecuteUsuarioAltaIbdCommand()
	{
		try
		{
			IsBusy = true;
			ctHazteCliente = new CancellationTokenSource();
			var access = await ExisteOnboardingPendiente();

			if (!ctHazteCliente.Token.IsCancellationRequested)
			{
				if (access)
				{
					await _navigationService.Navigate<OnBoardingWelcomeContinuarProcesoViewModel>();
				}
				else
				{
					await _navigationService.Navigate<OnBoardingWelcomeNuevoClienteInicioViewModel>();
				}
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

	private bool CanExecuteUsuarioAltaIbdCommand()
	{
		return !BloqueoLogin;
	}

	private IMvxAsyncCommand _accederOficinasCajerosCommand;
	public IMvxAsyncCommand AccederOficinasCajerosCommand
	{
		get
		{
			return (_accederOficinasCajerosCommand = _accederOficinasCajerosCommand
				?? new MvxAsyncCommand(async () =>
				{
					await ExecuteAccederOficinasCajerosCommand();
				}, () =>
				{
					return CanExecuteAccederOficinasCajerosCommand();
				}));
		}
	}

	private async Task ExecuteAccederOficinasCajerosCommand()
	{
		try
		{
			// Cancels any onboarding check still in flight before leaving; the null-conditional
			// call covers the case where no onboarding command has run yet.
			ctHazteCliente?.Cancel();
			await _navigationService.Navigate<OficinasViewModel>();
		}
		catch (Exception e)
		{
			await HandleTalvotixError(e);
		}
	}

	private bool CanExecuteAccederOficinasCajerosCommand()
	{
		return !BloqueoLogin;
	}

	private IMvxAsyncCommand _accederAyudaCommand;
	public IMvxAsyncCommand AccederAyudaCommand
	{
		get
		{
			return (_accederAyudaCommand = _accederAyudaCommand
				?? new MvxAsyncCommand(async () =>
					{
						await ExecuteAccederAyudaCommand();
					}, () =>
					{
						return CanExecuteAccederAyudaCommand();
					}));
		}
	}

	private async Task ExecuteAccederAyudaCommand()
	{
		try
		{
			ctHazteCliente?.Cancel();
			await _navigationService.Navigate<TelefonosViewModel>();
		}
		catch (Exception e)
		{
			await HandleTalvotixError(e);
		}
	}

	private bool CanExecuteAccederAyudaCommand()
	{
		return !BloqueoLogin;
	}

	private IMvxAsyncCommand _accederVentaEntradasCommand;
	public IMvxAsyncCommand AccederVentaEntradasCommand
	{
		get
		{
			return (_accederVentaEntradasCommand = _accederVentaEntradasCommand
				?? new MvxAsyncCommand(async () =>
				{
					await ExecuteAccederVentaEntradasCommand();
				}, () =>
				{
					return CanExecuteAccederVentaEntradasCommand();
				}));
		}
	}

	private async Task ExecuteAccederVentaEntradasCommand()
	{
		try
		{
			ctHazteCliente?.Cancel();
			// The tickets link comes from configuration; its title and its action's type, value
			// and text are passed, with false as the last argument, to the base Navigate.
			var enlace = await Mvx.IoCProvider.Resolve<IConfiguracionManager>().GetEnlaceEntradas();
			Navigate(enlace.Titulo, enlace.Accion.Tipo, enlace.Accion.Valor, enlace.Accion.Texto, false);
		}
		catch (Exception e)
		{
			await HandleTalvotixError(e);
		}
	}

	private bool CanExecuteAccederVentaEntradasCommand()
	{
		return !BloqueoLogin;
	}

	private IMvxAsyncCommand _accederDemoCommand;
	public IMvxAsyncCommand AccederDemoCommand
	{
		get
		{
			return (_accederDemoCommand = _accederDemoCommand
				?? new MvxAsyncCommand(async () =>
				{
					await ExecuteAccederDemoCommand();
				}, () =>
				{
					return CanExecuteAccederDemoCommand();
				}));
		}
	}

	private async Task ExecuteAccederDemoCommand()
	{
		try
		{
			ctHazteCliente?.Cancel();
			// Shows a warning with OK and Cancel, and only OK enters demo mode.
			var resultado = await _navigationService.ShowConfirmationCustomDialogAsync(GetLocalizedText("AvisoDemo"), GetLocalizedText("Aviso"), GetLocalizedSharedText("Ok"), GetLocalizedText("Cancelar"), false, false);
			if (resultado)
			{
				await AccederEnModoDemo();
			}
		}
		catch (Exception e)
		{
			await HandleTalvotixError(e);
		}
	}

	private bool CanExecuteAccederDemoCommand()
	{
		return !BloqueoLogin;
	}

	/// <summary>
	/// Order matters here: the environment is switched to the demo backend before the ordinary
	/// sign-in command runs, so that sign-in uses the demo settings.
	/// </summary>
	private async Task AccederEnModoDemo()
	{
		await ConfigurarModoDemo();
		await AccederLoginUsuarioIdentidadCommand.ExecuteAsync();
	}

	private async Task ConfigurarModoDemo()
	{
		// Points ApiSettings at the demo backend and marks the environment "FAKE", which also
		// stops ConfirmarUsoBiometricoSiguienteAcceso from prompting. Services are then
		// re-initialized and the displayed version rebuilt, and on iOS the new version is also
		// published by message.
		ApiSettings.PlayBackMode = EntornosBackend.SmartWorks;
		ApiSettings.APIBaseUrl = "https://ewmpru.banco.example/";
		ApiSettings.Entorno = "FAKE";
		ApiSettings.EntornoToShow = ApiSettings.Entorno;
		App.InitServiciosEntornoDemo();
		Version = ApiSettings.VersionFormatted($"{VersionTracking.CurrentVersion}({VersionTracking.CurrentBuild})", ApiSettings.EntornoToShow);
		if (App.IsiOS())
		{
			Mvx.IoCProvider.Resolve<IMvxMessenger>().Publish(new UpdateVersionMessage(this, Version));
		}
		// Stored app data is wiped and the configuration fetched again; a failed fetch is ignored
		// so demo entry continues.
		_configuracionManager.DeleteAppData(true);

		try
		{
			await _configuracionManager.GetConfiguracion();
		}
		catch (Exception)
		{
		}
	}

	private IMvxAsyncCommand _accederMasEnlacesCommand;
	public IMvxAsyncCommand AccederMasEnlacesCommand
	{
		get
		{
			return (_accederMasEnlacesCommand = _accederMasEnlacesCommand
				?? new MvxAsyncCommand(async () =>
					{
						await ExecuteAccederMasEnlacesCommand();
					}, () =>
					{
						return CanExecuteAccederMasEnlacesCommand();
					}));
		}
	}

	private async Task ExecuteAccederMasEnlacesCommand()
	{
		try
		{
			ctHazteCliente?.Cancel();
			await _navigationService.Navigate<AccesosDirectosViewModel>();
		}
		catch (Exception e)
		{
			await HandleTalvotixError(e);
		}
	}

	private bool CanExecuteAccederMasEnlacesCommand()
	{
		return !BloqueoLogin;
	}

	/// <summary>
	/// Returns true when no permission is pending; otherwise it shows the permissions information
	/// screen and returns that screen's boolean result.
	/// </summary>
	private async Task<bool> RequestAppPermissions()
	{
		var tiposConPermisoPendiente = await _permissionsService.CheckPermissionsFirstTime();

		if (tiposConPermisoPendiente.Any())
		{
			//Navegamos a la pantalla de información de permsioso
			PermisosDetalleInformacionViewModelArgs arguments = new PermisosDetalleInformacionViewModelArgs()
			{
				ListPermissionsNotGranted = tiposConPermisoPendiente
			};

			var resultado = await _navigationService.Navigate<PermisosDetalleInformacionViewModel, PermisosDetalleInformacionViewModelArgs, BoolViewModelResult>(arguments);
			return resultado.Result;
		}

		return true;
	}

	/// <summary>
	/// A mandatory update shows an alert and then opens the store with no choice; a recommended one
	/// opens the store only if the user confirms. Any other value does nothing.
	/// </summary>
	private async Task CheckForNewVersion()
	{
		var configuracion = await Mvx.IoCProvider.Resolve<IConfiguracionManager>().GetConfiguracion();
		if (configuracion.RequiereActualizarApp == Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Configuracion.RequiereActualizarEnum.Obligatoria)
		{
			await _navigationService.ShowAlertDialogAsync(GetLocalizedText("HayVersionNuevaObligatoria"), GetLocalizedText("ActualizacionObligatoria"), GetLocalizedText("IrStore"));
			_deepLinkingService.OpenAppStoreToUpdate();
		}
		else if (configuracion.RequiereActualizarApp == Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Configuracion.RequiereActualizarEnum.Recomendada)
		{
			var arg = await _navigationService.ShowConfirmationCustomDialogAsync(GetLocalizedText("HayVersionNuevaRecomendada"), GetLocalizedText("ActualizacionRecomendada"), GetLocalizedText("IrStore"), GetLocalizedText("Cancelar"), false, false);
			if (arg)
			{
				_deepLinkingService.OpenAppStoreToUpdate();
			}
		}
	}

	/// <summary>
	/// Only the deep-link service and the user manager are injected. The other collaborators are
	/// resolved from the container at construction, so they must already be registered by then.
	/// </summary>
	public HomePublicV2ViewModel(IDeepLinkService deepLinkingService, IUserManager userManager)
	{
        _deepLinkingService = deepLinkingService;
        _userManager = userManager;
		_onboardingManager = Mvx.IoCProvider.Resolve<IOnboardingManager>();
		_devicePushNotificationService = Mvx.IoCProvider.Resolve<IDevicePushNotificationService>();
		_entornoManager = Mvx.IoCProvider.Resolve<IEntornoManager>();
		_configuracionManager = Mvx.IoCProvider.Resolve<IConfiguracionManager>();
		_splashscreenManager = Mvx.IoCProvider.Resolve<ISplashscreenManager>();
		_permissionsService = Mvx.IoCProvider.Resolve<IPermissionsService>();
	}

	bool _BloqueoLogin = false;
	/// <summary>
	/// Image bytes decoded from Base64 by Initialize, first from the local copy and later from the
	/// fetched one.
	/// </summary>
	byte[] splashScreen;
	public byte[] SplashScreen
	{
		get { return splashScreen; }
		set { SetProperty(ref splashScreen, value); }
	}

	/// <summary>
	/// Set from the availability check and read by the CanExecute of every gated command. The
	/// setter raises CanExecuteChanged on all ten gated commands so bound buttons refresh;
	/// OlvidarUsuarioCommand and SolicitarCambioEntornoCommand are not among them.
	/// </summary>
	public bool BloqueoLogin
	{
		get
		{
			return _BloqueoLogin;
		}
		set
		{
			SetProperty(ref _BloqueoLogin, value);

			AccederMasEnlacesCommand.RaiseCanExecuteChanged();
			AccederDemoCommand.RaiseCanExecuteChanged();
			AccederVentaEntradasCommand.RaiseCanExecuteChanged();
			AccederAyudaCommand.RaiseCanExecuteChanged();
			AccederOficinasCajerosCommand.RaiseCanExecuteChanged();
			UsuarioAltaIbdCommand.RaiseCanExecuteChanged();
			AccederNuevoClienteCommand.RaiseCanExecuteChanged();
			AccederLoginUsuarioIdentidadCommand.RaiseCanExecuteChanged();
			AccederLoginUsuarioIdentidadConClavesCommand.RaiseCanExecuteChanged();
			AccederLoginUsuarioIdentidadConBiometriaCommand.RaiseCanExecuteChanged();
		}
	}

	/// <summary>
	/// The window timer fires once: its Interval is 3000 milliseconds and AutoReset is off.
	/// </summary>
	private Timer timerCambioEntorno;
	private const int TIEMPO_ACTIVACION_CAMBIO_ENTORNO_TIMER_SEC = 3000;
	private const int LIMITE_ACTIVAR_CAMBIO_ENTORNO = 8;
	/// <summary>
	/// Starts a window only if none is running, so later taps inside the window do not extend it.
	/// </summary>
	public void IniciarTimerCambioEntorno()
	{
		if (timerCambioEntorno == null)
		{
			timerCambioEntorno = new Timer();
			timerCambioEntorno.Interval = TIEMPO_ACTIVACION_CAMBIO_ENTORNO_TIMER_SEC;
			timerCambioEntorno.AutoReset = false;
			timerCambioEntorno.Elapsed += OnTimedEvent;
			timerCambioEntorno.Start();
		}
	}

	/// <summary>
	/// When the window ends, the tap count resets and the timer is detached and dropped, so the
	/// next tap starts a new window.
	/// </summary>
	private void OnTimedEvent(Object source, ElapsedEventArgs e)
	{
		_contadorCambioEntorno = 0;
		timerCambioEntorno.Elapsed -= OnTimedEvent;
		timerCambioEntorno = null;
	}

	private IMvxAsyncCommand _solicitarCambioEntornoCommand;
	public IMvxAsyncCommand SolicitarCambioEntornoCommand
	{
		get
		{
			return (_solicitarCambioEntornoCommand = _solicitarCambioEntornoCommand
				?? new MvxAsyncCommand(async () =>
				{
					await ExecuteSolicitarCambioEntornoCommand();
				}));
		}
	}

	private int _contadorCambioEntorno = 0;
	/// <summary>
	/// Each call counts one tap. For example, taps one to nine within three seconds of the first
	/// give counts 1 to 9, and the ninth, being greater than 8, opens the code prompt; if the
	/// window ends first, the count starts again from zero.
	/// </summary>
	private async Task ExecuteSolicitarCambioEntornoCommand()
	{
		try
		{
			IniciarTimerCambioEntorno();

			_contadorCambioEntorno++;
			if (_contadorCambioEntorno > LIMITE_ACTIVAR_CAMBIO_ENTORNO)
			{
				var confirmationCustomDialog = await _navigationService.ShowCustomPromptDialogAsync("Código", "AJUSTES ESPECIALES", "Ok", "Cancelar", "código");

				// The code is lowered and written to both the identifier and the key, so a case
				// matches when the typed code equals its label ignoring case; "Demo", for example,
				// opens the demo selector. The count resets whether or not a code was entered.
				if (!string.IsNullOrWhiteSpace(confirmationCustomDialog.TextoInput))
				{
					this.IdentificadorUsuario = confirmationCustomDialog.TextoInput.ToLower();
					this.ClaveUsuario = confirmationCustomDialog.TextoInput.ToLower();

					var identificoUsuario = await AccesoConIdentificadorUsuarioEspecial();
					ResetearContadorCambioEntorno();
				}
				else
				{
					ResetearContadorCambioEntorno();
				}
			}
		}
		catch (Exception e)
		{
			await HandleTalvotixError(e);
		}
	}

	private void ResetearContadorCambioEntorno()
	{
		_contadorCambioEntorno = 0;
	}

	/// <summary>
	/// Static, so an IP or port changed in the selector is kept for later instances of this view
	/// model in the same process.
	/// </summary>
	private static string _ipLocal = "192.168.1.103";
	private static int _portLocal = 45455;
	/// <summary>
	/// Each case requires the identifier and the key to equal the same label; an unknown code
	/// changes nothing and returns false.
	/// </summary>
	private async Task<bool> AccesoConIdentificadorUsuarioEspecial()
	{
		switch (IdentificadorUsuario)
		{
			case "oficina" when ClaveUsuario == "oficina":
				VersionOficinaPublica = !VersionOficinaPublica;
				var mensaje = VersionOficinaPublica ? GetLocalizedText("VersionOficinaPublicaActivada") : GetLocalizedText("VersionOficinaPublicaDesactivada");
				// The notice is not awaited, so the new setting is stored while the alert is still
				// on screen.
				_ = _navigationService.ShowAlertDialogAsync(mensaje, "Acceso especial", GetLocalizedSharedText("OK"));
				_configuracionManager.SetEntornoOficinaPublica(VersionOficinaPublica);
				return true;
			case "demo" when ClaveUsuario == "demo":
				await ShowDemoSelector();
				return true;
			case "vnext" when ClaveUsuario == "vnext":
				await ShowVNextSelector();
				return true;
			case "user001" when ClaveUsuario == "user001":
				await ConfigurarModoDemo();
				return true;
		}
		return false;
	}

	/// <summary>
	/// Maps each action-sheet label to an EntornoApp value; Cancel or any other choice leaves the
	/// environment as it was. In every case the code fields are then cleared and the displayed
	/// version rebuilt.
	/// </summary>
	private async Task ShowDemoSelector()
	{
		List<string> backends = new List<string>();
		backends.Add("PRUEBAS");
        backends.Add("PRE (PRU en PM)");
        backends.Add("PREPROD");
        backends.Add("PRU-PROD");
        backends.Add("PRODUCCIÓN");
		var seleccion = await _navigationService.ShowActionSheetDialogAsync(ApiSettings.Entorno, "Cancel", backends);
		switch (seleccion)
		{
			case "PRUEBAS":
				await _entornoManager.ConfigurarEntorno(EntornoApp.Pruebas);
				break;
			case "PRE (PRU en PM)":
				await _entornoManager.ConfigurarEntorno(EntornoApp.Pre); 
				break;
			case "PREPROD": 
				await _entornoManager.ConfigurarEntorno(EntornoApp.Preproduccion);
				break;
			case "PRU-PROD":                                              
				await _entornoManager.ConfigurarEntorno(EntornoApp.PreproduccionProduccion);
				break;
			case "PRODUCCIÓN":                                              
				await _entornoManager.ConfigurarEntorno(EntornoApp.Produccion);
				break;
		}
		IdentificadorUsuario = string.Empty;
		ClaveUsuario = string.Empty;
		Version = ApiSettings.VersionFormatted($"{VersionTracking.CurrentVersion}({VersionTracking.CurrentBuild})", ApiSettings.EntornoToShow);
		if (App.IsiOS())
		{
			Mvx.IoCProvider.Resolve<IMvxMessenger>().Publish(new UpdateVersionMessage(this, Version));
		}
	}

	/// <summary>
	/// Works like ShowDemoSelector, with a LOCAL case that confirms or asks for the IP and port and
	/// builds an http base address from them.
	/// </summary>
	private async Task ShowVNextSelector()
	{
		List<string> backends = new List<string>{ 
			"PRUEBAS"
		};

		var seleccion = await _navigationService.ShowActionSheetDialogAsync(ApiSettings.Entorno, "Cancel", backends);
		switch (seleccion)
		{
			case "LOCAL":
				var resultadoLocalIP = await _navigationService.ShowConfirmationCustomDialogAsync($"¿Es correcta la IP {_ipLocal}?", "", "Ok", "Cancelar");
				if (!resultadoLocalIP)
				{
					var resultadoPromptConfigIP = await _navigationService.ShowCustomPromptDialogAsync("IP de máquina SIN puerto", "IP LOCAL", "Ok", "Cancelar", "IP");
					if (!string.IsNullOrWhiteSpace(resultadoPromptConfigIP?.TextoInput))
					{
						_ipLocal = resultadoPromptConfigIP.TextoInput;
					}
				}

				var resultadoLocalPuerto = await _navigationService.ShowConfirmationCustomDialogAsync($"¿Es correcto el puerto {_portLocal}?", "", "Ok", "Cancelar");
				if (!resultadoLocalPuerto)
				{
					var resultadoPromptConfigPort = await _navigationService.ShowCustomPromptDialogAsync("Puerto", "PUERTO LOCAL", "Ok", "Cancelar", "Puerto");
					if (!string.IsNullOrWhiteSpace(resultadoPromptConfigPort?.TextoInput))
					{
						_portLocal = int.Parse(resultadoPromptConfigPort.TextoInput);
					}
				}
				await _entornoManager.ConfigurarEntorno(EntornoApp.Local, $"http://{_ipLocal}:{_portLocal}/");
				break;

			case "PRUEBAS":
				await _entornoManager.ConfigurarEntorno(EntornoApp.Pruebas);
				break;
		}
		IdentificadorUsuario = string.Empty;
		ClaveUsuario = string.Empty;
		Version = ApiSettings.VersionFormatted($"{VersionTracking.CurrentVersion}({VersionTracking.CurrentBuild})", ApiSettings.EntornoToShow);
		if (App.IsiOS())
		{
			Mvx.IoCProvider.Resolve<IMvxMessenger>().Publish(new UpdateVersionMessage(this, Version));
		}
	}

	private string _IdentificadorUsuario;
	public string IdentificadorUsuario
	{
		get
		{
			return _IdentificadorUsuario;
		}
		set
		{
			SetProperty(ref _IdentificadorUsuario, value);
		}
	}

	private string _ClaveUsuario;
	public string ClaveUsuario
	{
		get
		{
			return _ClaveUsuario;
		}
		set
		{
			SetProperty(ref _ClaveUsuario, value);
		}
	}

	bool _VersionOficinaPublica = false;
    public bool VersionOficinaPublica
    {
        get { return _VersionOficinaPublica; }
        set { SetProperty(ref _VersionOficinaPublica, value); }
    }

    /// <summary>
    /// The first block must not stop the screen. Loading the local splash, setting up push
    /// notifications and checking availability all run under a catch that swallows errors, which
    /// leaves BloqueoLogin false if the check itself failed.
    /// </summary>
    public override async Task Initialize()
	{
		await base.Initialize();
		try
		{
			IsBusy = true;
            SplashScreen = Convert.FromBase64String(_splashscreenManager.GetSplashScreenLocal().SplashScreenImage);

			_devicePushNotificationService.InitializeNotificationService();
            await ComprobarDisponibilidadApp();

        }
		catch { }

		try
		{
			_userManager.GetUser();
			// Everything below runs only when sign-in is not blocked; a blocked app keeps just the
			// local splash and the availability result.
			if (!BloqueoLogin)
			{
				Mvx.IoCProvider.Resolve<IFileService>().DeletePrivateData();

				//Control de permisos
				var tiposConPermisoPendiente = await _permissionsService.CheckPermissionsFirstTime();
				bool pedirPermisos = tiposConPermisoPendiente.Any();

				// The splash campaign id comes from the master-data key "IdImagenDeseada": "12"
				// gives 12, while a missing key, a non-numeric value or a configuration failure
				// all give null.
				int? idSmartGetCampaign = null;
				try
				{
					string idImagenDeseada = (await _configuracionManager.GetConfiguracion()).DatosMaestros.GetValueOrDefault("IdImagenDeseada");
					idSmartGetCampaign = idImagenDeseada == null ? null : Convert.ToInt32(idImagenDeseada);
				}
				catch
				{
					idSmartGetCampaign = null;
				}

				// Session-related managers and stored session info are reset before the public
				// screen is used.
				Mvx.IoCProvider.Resolve<ISCAManager>().Reset();
				Mvx.IoCProvider.Resolve<IControlDispositivosManager>().Reset();

				// invocamos a Welremex con la informacion de sesiones
				Mvx.IoCProvider.Resolve<IWelremexService>().ClearSessionInfo();

				var splachscreen = await _splashscreenManager.GetSplashScreen(idSmartGetCampaign);
				SplashScreen = Convert.FromBase64String(splachscreen.SplashScreenImage);

                VersionOficinaPublica = _configuracionManager.GetEntornoOficinaPublica();

                await CheckForNewVersion();

                if (App.RememberUser != null)
				{
					RellenarUsuarioRecordado();
				}

				// The launch source is handled in priority order. A launch from the pay app comes
				// first. A force-touch shortcut comes next and is cleared before use, so it fires
				// once. Only otherwise does the first-launch permission request for this build
				// run.
				if (App.IsInitializeAppFromTalvoTixPay)
				{
					InitLauncherView(App.DeepLinkingComunicationSerialized);
				}
				else if (App.ForceTouchShortcutActive)
				{
					App.ForceTouchShortcutActive = false;
					// An unknown shortcut key falls through and nothing is done.
					if (App.ForceTouchShortcutUsedKey == "torteza.touch.LoginView")
					{
						await this.AccederLoginUsuarioIdentidadCommand.ExecuteAsync();
					}
					else if (App.ForceTouchShortcutUsedKey == "torteza.touch.views.OficinasView")
					{
						await _navigationService.Navigate<OficinasViewModel>();
					}
					else if (App.ForceTouchShortcutUsedKey == "torteza.touch.views.TelefonosView")
					{
						await _navigationService.Navigate<TelefonosViewModel>();
					}
				}
				else if (pedirPermisos && VersionTracking.IsFirstLaunchForCurrentBuild)
				{
					await RequestAppPermissions();
				}
				//Seteo de en que pantalla estamos a welremex
				_welremexService.SetPosition(WelremexConstants.LoginApp);
			}
		}
		catch (Exception e)
		{
			await HandleTalvotixError(e, false);
		}
		finally
		{
			IsBusy = false;
        }
	}


	/// <summary>
	/// The lock flag is stored before any notice is shown, so the commands are already gated while
	/// the unavailability page is awaited.
	/// </summary>
	private async Task ComprobarDisponibilidadApp()
	{
		var disponibilidadResult = await _configuracionManager.ObtenerDisponibilidad(VersionTracking.CurrentVersion);

		BloqueoLogin = disponibilidadResult.BloqueoLogin;

		if (disponibilidadResult.MostrarPaginaNoDisponibilidad)
		{
			HomePublicAvisoViewModelArgs args = new HomePublicAvisoViewModelArgs()
			{
				Titulo = disponibilidadResult.Titulo,
				Mensaje = disponibilidadResult.Mensaje,
				MensajeExtra = disponibilidadResult.MensajeExtra,
				IsError = disponibilidadResult.IsError,
				TelefonoContacto = disponibilidadResult.TelefonoContacto
			};
			await _navigationService.Navigate<HomePublicAvisoViewModel, HomePublicAvisoViewModelArgs, BoolViewModelResult>(args);
		}
	}

    public override void ViewAppearing()
	{
		base.ViewAppearing();
		// When demo mode is active on return, the real services are restored at once, and the
		// default environment is restored in the background without waiting.
		var forzarCambioEntorno = ApiSettings.ModoDemoActivo;

		_sessionService.StopTimerInactividadUsuario();

		if (forzarCambioEntorno)
		{
			//Necesitamos SIEMPRE el restablecer servicios a producción cuando se retorna (por si se ha cambiado)
			App.InitServiciosEntornoReal();
			MvxNotifyTask.Create(async () =>
			{
				await RecargarConfiguracionApp();
			});
		}

		// The card is rebuilt on every appearance, so it always matches App.RememberUser at that
		// moment.
		if (App.RememberUser != null)
		{
			RellenarUsuarioRecordado();
		}
		else
		{
			UsuarioRecordado = null;
		}

		// The visitor id fetch runs in the background, and appearance does not wait for it.
		MvxNotifyTask.Create(async () =>
		{
			await GetVisitorId();
		});
	}

	private async Task GetVisitorId()
	{
		await Mvx.IoCProvider.Resolve<IAdobeAnalyticsManager>().GetIdVisitanteAdobe();
	}

	private async Task RecargarConfiguracionApp()
	{
        await _entornoManager.RestaurarEntornoPorDefecto();
    }
}
