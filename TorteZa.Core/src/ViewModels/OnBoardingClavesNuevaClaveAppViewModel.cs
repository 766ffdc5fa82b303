/*
 * Lets the user choose the app access key by typing it twice. The key must be exactly six
 * characters that int.TryParse accepts. Each password setter updates the NoCoincide mismatch flag
 * and refreshes ContinuarCommand, so the button follows what the user types. Continuar hands the
 * key to OnBoardingClavesGenialViewModel in its argument object. The exit path, from the back
 * gesture or the command, asks for confirmation, registers an exit event, cancels the onboarding
 * process through the manager, and returns to the public home.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using Microsoft.Maui.Authentication;
using MvvmCross;
using MvvmCross.Commands;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Auditoria;

namespace TorteZa.Core.ViewModels
{

    public class OnBoardingClavesNuevaClaveAppViewModel : BaseViewModel
    {

        #region Campos

        private readonly IOnboardingManager _onBoardingManager;

        IMvxAsyncCommand _continuarCommand;

        #endregion

        #region Constructor


        /// <summary>
        /// The injected manager is used by Initialize. The exit handler resolves its own instance
        /// from the container instead.
        /// </summary>
        public OnBoardingClavesNuevaClaveAppViewModel(IOnboardingManager onBoardingManager)
        {
            _onBoardingManager = onBoardingManager;
            
        }

        public override async Task Initialize() 
        {
            await base.Initialize();
           
            try 
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                var onboarding = await _onBoardingManager.GetEstado();



                // With the null-conditionals, a missing state or missing personal data gives " ",
                // because null concatenates as empty. For Nombre "Ana" and Apellidos "Ruiz", the
                // text inserted into the Bienvenida format is "Ana Ruiz".
                Nombre = string.Format(GetLocalizedText("Bienvenida"), onboarding?.SobreMiDatosPersonales?.Nombre + " " + onboarding?.SobreMiDatosPersonales?.Apellidos);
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

        #endregion


        #region Variables binding

        private string _nombre = string.Empty;
        public string Nombre
        {
            get => _nombre;
            set => SetProperty(ref _nombre, value);
        }


        /// <summary>
        /// Both password fields start as empty strings, so the Length check in the Password setter
        /// works before the user types in the repeat field.
        /// </summary>
        private string _password = string.Empty;
        public string Password 
        {
            get => _password;
            set 
            {
                 // After storing the value, the setter updates the mismatch flag and then
                 // re-evaluates CanExecute on ContinuarCommand. Reading that property in the
                 // setter creates the command if it does not exist yet.
                 SetProperty(ref _password, value);

                // The mismatch flag is updated from this field only once the repeat field has
                // content. Typing the first key alone therefore never shows the warning.
                if (PasswordRepetir.Length > 0)
                {
                    ValidarPasswords();
                }

                ((IMvxCommand)ContinuarCommand).RaiseCanExecuteChanged();

            }
        }


        private string _passwordRepetir = string.Empty;
        public string PasswordRepetir
        {
            get => _passwordRepetir;
            set
            {
                SetProperty(ref _passwordRepetir, value);


                // The repeat field always revalidates. Clearing it while Password is "123456"
                // compares "" with "123456" and sets NoCoincide to true.
                ValidarPasswords();
                ((IMvxCommand)ContinuarCommand).RaiseCanExecuteChanged();
            }
        }

        #region Funciones de ayuda propiedades

        /// <summary>
        /// Función que valida si va todo correcto con las contraseñas nueva y vuelva a repetir la misma
        /// </summary>
        private void ValidarPasswords()
        {
            // The comparison is plain string equality, so it is exact and case-sensitive.
            if (PasswordRepetir != Password)
            {
                NoCoincide = true;
            }
            else
            {
                NoCoincide = false;
            }
            
        }
        #endregion

        #endregion
        #region Comandos

        /// <summary>
        /// The canExecute delegate re-evaluates the full rule in CanExecuteContinuarCommand each
        /// time the password setters raise CanExecuteChanged.
        /// </summary>
        public IMvxAsyncCommand ContinuarCommand => _continuarCommand ??= new MvxAsyncCommand(
             () => ExecuteContinuarCommand(),
             () => CanExecuteContinuarCommand());


        private async Task ExecuteContinuarCommand()
        {
            try
            {
                // Only the access key travels to the next screen. Password itself is left
                // untouched here.
                var inputParameters = new OnBoardingClavesGenialViewModelArgs()
                {
                    ClaveAcceso = Password
                };

                await _navigationService.Navigate<OnBoardingClavesGenialViewModel, OnBoardingClavesGenialViewModelArgs>(inputParameters, default,
                    default);


            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }

        }

        private bool CanExecuteContinuarCommand()
        {
            // The conditions are checked left to right and stop at the first failure. "123456"
            // typed in both fields passes. "12345" fails the length check. "12a456" fails the
            // numeric check. Six digits never exceed the int range, so a numeric key cannot fail
            // by overflow.
            return !string.IsNullOrEmpty(Password) && !string.IsNullOrEmpty(PasswordRepetir) && Password == PasswordRepetir && Password.Length == 6 && IsNumeric();
        }

        /// <summary>
        /// Metodo que valida si el campo introducido es numero o no.
        /// </summary>
        private bool IsNumeric()
        {
            // The parsed number is discarded; only whether the parse succeeds matters. With the
            // default style, int.TryParse also accepts a leading sign or surrounding white space,
            // so "-12345" counts as numeric.
            return int.TryParse(Password, out _);

        }

        #endregion


        #region Comandos visualizar PIN momento de Alta

        private IMvxCommand visualizarPasswordCommand;
        public IMvxCommand VisualizarPasswordCommand => visualizarPasswordCommand ??= new MvxCommand(ExecuteVisualizarPasswordCommand);
        private void ExecuteVisualizarPasswordCommand()
        {
            // This only flips the flag the view binds to for showing or hiding the first field.
            PasswordVisible = !PasswordVisible;
        }


        //Variable que se activa cuando la contraseña actual no coincide con la escrita.
        private bool noCoincide;
        public bool NoCoincide
        {
            get => noCoincide;
            set => SetProperty(ref noCoincide, value);
        }


        private bool passwordVisible;
        public bool PasswordVisible
        {
            get => passwordVisible;
            set => SetProperty(ref passwordVisible, value);
        }


        #region PasswordRepetir
        private IMvxCommand visualizarPasswordRepetirCommand;
        public IMvxCommand VisualizarPasswordRepetirCommand => visualizarPasswordRepetirCommand ??= new MvxCommand(ExecuteVisualizarPasswordRepetirCommand);


        private void ExecuteVisualizarPasswordRepetirCommand()
        {
            PasswordRepetirVisible = !PasswordRepetirVisible;
        }


        private bool passwordRepetirVisible;
        public bool PasswordRepetirVisible
        {
            get => passwordRepetirVisible;
            set => SetProperty(ref passwordRepetirVisible, value);
        }


        #endregion


        #endregion


        #region Comando Mensaje

        IMvxAsyncCommand showMensajeEstasSeguroCommand;
        public IMvxAsyncCommand ShowMensajeEstasSeguroCommand => showMensajeEstasSeguroCommand ??= new MvxAsyncCommand(ExecuteShowMensajeEstasSeguroCommand);


        private async Task ExecuteShowMensajeEstasSeguroCommand()
        {
            // The process continues only when the dialog returns true. Any other result leaves the
            // user on this screen with nothing changed.
            bool result = await _navigationService.ShowConfirmationCustomDialogAsync(GetLocalizedSharedText("EstasSeguroDescripcion"), GetLocalizedSharedText("EstasSeguro"), GetLocalizedSharedText("Salir"), GetLocalizedSharedText("Cancelar"));
            if (result)
            {
                try
                {
                //Necesitamos resetear el proceso.

                var _onBoardingManager = Mvx.IoCProvider.Resolve<IOnboardingManager>();
                // If the state or its contact is null, this throws into the catch, so the process
                // is not cancelled and the user is not sent home.
                var onboarding = await Mvx.IoCProvider.Resolve<IOnboardingManager>().GetEstado();
                // The audit call is not awaited; LogExceptions lets it run in the background while
                // cancellation proceeds. A null state or contact here would throw into the catch
                // below, and navigation home would not happen.
                Mvx.IoCProvider.Resolve<IEventoManager>().RegistrarEventoOnboarding(EventoAuditoriaEnum.TALVOTIX_WEBAPP_B2B_APERTURA_VOLUNTARIA_CLIENTE_DEFINE_SU_CAMBIO_DE_CLAVE_SALIR, "", onboarding.Contacto.NumeroDocumento, "").LogExceptions();

                // The process is cancelled before navigating. If the cancellation throws, the
                // error handler runs and the user stays on this screen.
                await _onBoardingManager.CancelarProceso();

                RequestNavigateToHomePublica(false);
                }
                catch (Exception ex)
                {
                    await HandleTalvotixError(ex, false);
                }

            }

        }

        #endregion Comando Mensaje


        #region Ayuda

        IMvxAsyncCommand _ayudaCommand;
        public IMvxAsyncCommand AyudaCommand => _ayudaCommand ??= new MvxAsyncCommand(
             () => ExecuteAyudaCommand());

        private async Task ExecuteAyudaCommand()
        {
            try
            {


                // The help screen is opened on top of this one, with no arguments.
                await _navigationService.Navigate<OnBoardingAyudaViewModel>(default, default);


            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }

        }
        #endregion

        /// <summary>
        /// The back gesture shows the same confirmation as ShowMensajeEstasSeguroCommand, so
        /// leaving always asks first.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await ExecuteShowMensajeEstasSeguroCommand();
        }
    }
}
