/*
 * Lets the user choose the signature key after the access key. The access key arrives in the
 * navigation arguments and is kept in ClaveAcceso. The user types the new key twice; it must be 5
 * to 8 characters long, and its first five characters must be accepted by int.TryParse. The
 * password setters keep the mismatch flag and ContinuarCommand up to date. Continuar forwards both
 * keys to OnBoardingClavesFirmaSmsViewModel. Exit and help behave as on the access-key screen: a
 * confirmed exit registers an event, cancels the process, and goes to the public home.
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

    /// <summary>
    /// Carries the access key chosen on the previous screen into this one.
    /// </summary>
    public class OnBoardingClavesNuevaClaveFirmaViewModelArgs
    {
        public string ClaveAcceso { get; set; }
        
    }

    public class OnBoardingClavesNuevaClaveFirmaViewModel : BaseViewModel<OnBoardingClavesNuevaClaveFirmaViewModelArgs>
    {

        #region Campos

        private readonly IOnboardingManager _onBoardingManager;

        IMvxAsyncCommand _continuarCommand;

        #endregion

        #region Constructor


        public OnBoardingClavesNuevaClaveFirmaViewModel(IOnboardingManager onBoardingManager)
        {
            _onBoardingManager = onBoardingManager;
            
        }

        /// <summary>
        /// Prepare only delegates to the base. Initialize reads the key later, through
        /// InputParameter.
        /// </summary>
        public override void Prepare(OnBoardingClavesNuevaClaveFirmaViewModelArgs parameter)
        {
            base.Prepare(parameter); 
        }

        public override async Task Initialize() 
        {
            await base.Initialize();
           
            try 
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                var onboarding = await _onBoardingManager.GetEstado();



                Nombre = string.Format(GetLocalizedText("Bienvenida") , onboarding?.SobreMiDatosPersonales?.Nombre + " " + onboarding?.SobreMiDatosPersonales?.Apellidos);
                // This runs after Nombre is set. If no arguments were passed, this line throws
                // into the catch: the name stays filled in and ClaveAcceso stays empty.
                ClaveAcceso = InputParameter.ClaveAcceso;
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


        private string _password = string.Empty;
        public string Password 
        {
            get => _password;
            set 
            {
                 SetProperty(ref _password, value);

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


                ValidarPasswords();
                ((IMvxCommand)ContinuarCommand).RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Holds the access key from the previous screen. It is never edited here, only forwarded
        /// together with the signature key.
        /// </summary>
        private string _claveAcceso = string.Empty;


        public string ClaveAcceso
        {
            get => _claveAcceso;
            set => SetProperty(ref _claveAcceso, value);
        }


        #region Funciones de ayuda propiedades

        /// <summary>
        /// Función que valida si va todo correcto con las contraseñas nueva y vuelva a repetir la misma
        /// </summary>
        private void ValidarPasswords()
        {
            // The flag is cleared first and set again only on a mismatch. The result is the same
            // as choosing one value or the other directly.
            NoCoincide = false;

            if (PasswordRepetir != Password)
            {
                NoCoincide = true;
            }
            return;
            
        }
        #endregion

        #endregion
        #region Comandos

        public IMvxAsyncCommand ContinuarCommand => _continuarCommand ??= new MvxAsyncCommand(
             () => ExecuteContinuarCommand(),
             () => CanExecuteContinuarCommand());


        private async Task ExecuteContinuarCommand()
        {
            try
            {
                // Both keys go to the SMS step together. The access key comes from the arguments
                // and the signature key from Password.
                var inputParameters = new OnBoardingClavesFirmaSmsViewModelArgs()
                {
                    ClaveAcceso = ClaveAcceso, ClaveFirma = Password
                };

                await _navigationService.Navigate<OnBoardingClavesFirmaSmsViewModel, 
                    OnBoardingClavesFirmaSmsViewModelArgs>(inputParameters, default,
                    default);


            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }

        }

        private bool CanExecuteContinuarCommand()
        {
            // The length checks come before IsAphanumeric, and && stops at the first false, so
            // Substring(0, 5) never sees fewer than five characters. "12345" passes. "12345ab" has
            // length 7 and starts with digits, so it passes. "1234a" fails the parse. "123456789"
            // fails the length check.
            return !string.IsNullOrEmpty(Password) && !string.IsNullOrEmpty(PasswordRepetir) && Password == PasswordRepetir && Password.Length >= 5 && Password.Length <= 8 && IsAphanumeric();
        }

        /// <summary>
        /// Metodo que valida si al menos los 5 primeros caracteres son numéricos o no.
        /// </summary>
        private bool IsAphanumeric()
        {
            // Only the first five characters are parsed; characters 6 to 8 can be anything. Five
            // digits are at most 99999, well within the int range.
            return int.TryParse(Password.Substring(0, 5), out _);

        }

        #endregion


        #region Comandos visualizar PIN momento de Alta

        private IMvxCommand visualizarPasswordCommand;
        public IMvxCommand VisualizarPasswordCommand => visualizarPasswordCommand ??= new MvxCommand(ExecuteVisualizarPasswordCommand);
        private void ExecuteVisualizarPasswordCommand()
        {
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
            bool result = await _navigationService.ShowConfirmationCustomDialogAsync(GetLocalizedSharedText("EstasSeguroDescripcion"), GetLocalizedSharedText("EstasSeguro"), GetLocalizedSharedText("Salir"), GetLocalizedSharedText("Cancelar"));
            if (result)
            {
                try
                {
                //Necesitamos resetear el proceso.

                var _onBoardingManager = Mvx.IoCProvider.Resolve<IOnboardingManager>();
                var onboarding = await Mvx.IoCProvider.Resolve<IOnboardingManager>().GetEstado();
                // A null state or contact throws into the catch below, so the process is not
                // cancelled and there is no navigation.
                Mvx.IoCProvider.Resolve<IEventoManager>().RegistrarEventoOnboarding(EventoAuditoriaEnum.TALVOTIX_WEBAPP_B2B_APERTURA_VOLUNTARIA_CLIENTE_DEFINE_SU_CAMBIO_DE_CLAVE_SALIR, "", onboarding.Contacto.NumeroDocumento, "").LogExceptions();

                // The process is cancelled before navigation. If the cancellation fails, the
                // handler shows the error and the screen stays.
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


                // The help screen is opened without arguments.
                await _navigationService.Navigate<OnBoardingAyudaViewModel>(default, default);


            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }

        }
        #endregion


        /// <summary>
        /// The back gesture shows the same exit confirmation as the command.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await ExecuteShowMensajeEstasSeguroCommand();
        }
    }
}
