/*
 * Drives the wizard step where a new user chooses the signing key. It greets the user by name from
 * the onboarding state, keeps the key and its repetition in sync with a mismatch flag and with the
 * Continue command's enabled state, and then passes the chosen key on to the SMS step. Initialize
 * runs first, because it loads the greeting and records the step-8 analytics state. Each change to
 * Password or PasswordRepetir re-checks the match and re-queries the command, so the button
 * follows every keystroke. Continue logs an audit event and then navigates with the access key,
 * the signing key and the Flat tracking data.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace TorteZa.Core.ViewModels
{
    public class AltaTalvotixDirectoNuevaClaveFirmaViewModel : BaseReturnableWizardViewModel<AltaTalvotixDirectoNuevaClaveFirmaViewModelArgs>
    {
        /// <summary>
        /// Starting from string.Empty lets the Password setter read PasswordRepetir.Length before
        /// the user has typed anything into the repetition field.
        /// </summary>
        private string _nombre = string.Empty;
        private string _password = string.Empty;
        private string _passwordRepetir = string.Empty;

        private readonly IAltaTalvotixDirectoManager _altaTalvotixDirectoManager;
        private IMvxAsyncCommand _continuarCommand;

        public AltaTalvotixDirectoNuevaClaveFirmaViewModel() : base()
        {
            // Resolved once from the MvvmCross IoC container; both Initialize and
            // ExecuteContinuarCommand read the onboarding state through it.
            _altaTalvotixDirectoManager = Mvx.IoCProvider.Resolve<IAltaTalvotixDirectoManager>();
        }

        /// <summary>
        /// Returns true here, while the PIN and SMS validation steps in this flow return false for
        /// the same base-wizard flag.
        /// </summary>
        protected override bool IsNonReturnableCheckpoint => true;

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                // IsBusy stays true while the state is fetched, and the finally block clears it
                // whether the call succeeds or throws.
                IsBusy = true;
                Title = GetLocalizedText("Title");

                Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.OnboardingIBD.OnBoardingIbdEstado result = await _altaTalvotixDirectoManager.GetEstado();

                // The gender text is upper-cased before the comparison, so "Femenino" or
                // "femenino" picks the "Bienvenida" format; any other value, or a null state,
                // picks "Bienvenido".
                if (result?.Sexo?.ToUpper() == "FEMENINO")
                {
                    // The name is joined as Nombre + " " + Apellidos; with a null state both parts
                    // are null, so the format receives a single space.
                    Nombre = string.Format(GetLocalizedText("Bienvenida"), result?.Nombre + " " + result?.Apellidos);
                }
                else
                {
                    Nombre = string.Format(GetLocalizedText("Bienvenido"), result?.Nombre + " " + result?.Apellidos);
                }

                // Analytics are sent only after the greeting is set; if GetEstado throws, this
                // step-8 state is never tracked.
                AltaIBDEleccionFirmaFlat();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, true, "Client Operation", "", -1, "https://www.bank.example/forms/informacion");
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Returns null; the step's analytics data layer is built in AltaIBDEleccionFirmaFlat
        /// instead.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }

        #region Properties

        public string Nombre
        {
            get => _nombre;
            set => SetProperty(ref _nombre, value);
        }

        public string Password
        {
            get => _password;
            set
            {
                SetProperty(ref _password, value);

                // The mismatch check runs only once the repetition has content, so typing the
                // first key on its own never sets NoCoincide.
                if (PasswordRepetir.Length > 0) ValidarPasswords();

                ((IMvxCommand)ContinuarCommand).RaiseCanExecuteChanged();
            }
        }

        public string PasswordRepetir
        {
            get => _passwordRepetir;
            set
            {
                SetProperty(ref _passwordRepetir, value);

                // Unlike the Password setter, this one always validates, so emptying the
                // repetition while a key is present sets NoCoincide.
                ValidarPasswords();
                ((IMvxCommand)ContinuarCommand).RaiseCanExecuteChanged();
            }
        }
        #endregion 

        #region Commands
        public IMvxAsyncCommand ContinuarCommand
        {
            get
            {
                // Created on first access and then reused; the second lambda is the CanExecute
                // predicate that RaiseCanExecuteChanged in the setters causes to be evaluated
                // again.
                _continuarCommand = _continuarCommand ??
                    new MvxAsyncCommand(
                        async () =>
                        {
                            await ExecuteContinuarCommand();
                        },
                        () =>
                        {
                            return CanExecuteContinuarCommand();
                        });

                return _continuarCommand;
            }
        }

        private async Task ExecuteContinuarCommand()
        {
            try
            {
                // A null App.Usuario selects the direct-registration audit event; a logged-in user
                // gets the existing-client opening event instead.
                if (App.Usuario == null)
                {
                    // The audit call is not awaited: LogExceptions handles its failures and the
                    // task is discarded, so navigation does not wait for it.
                    _ = Mvx.IoCProvider.Resolve<IEventoManager>()
                    .RegistrarEventoOnboarding(Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Auditoria.EventoAuditoriaEnum.ALTA_CLIENTE_IB_DIRECTO_NUEVA_CLAVE_FIRMA_EN_CURSO,
                                               "", "00000", "").LogExceptions();
                }
                else
                {
                    _ = Mvx.IoCProvider.Resolve<IEventoManager>()
                   .RegistrarEventoOnboarding(Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Auditoria.EventoAuditoriaEnum.APERTURA_ISINCLIENTE_NUEVA_CLAVE_FIRMA_EN_CURSO,
                                              "", "00000", "").LogExceptions();
                }

                Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.OnboardingIBD.OnBoardingIbdEstado obEstado = await _altaTalvotixDirectoManager.GetEstado();
                // Password is handed on as ClaveFirma, together with the access key and Flat, so
                // the SMS step receives both keys.
                AltaTalvotixDirectoClavesFirmaSmsViewModelArgs altaTalvotixDirectoClavesFirmaSmsViewModelArgs = new AltaTalvotixDirectoClavesFirmaSmsViewModelArgs
                {
                    Flat= InputParameter?.Flat,
                    ClaveAcceso = InputParameter.ClaveAcceso,
                    ClaveFirma = Password
                };
                await _navigationService.Navigate<AltaTalvotixDirectoClavesFirmaSmsViewModel, AltaTalvotixDirectoClavesFirmaSmsViewModelArgs>(altaTalvotixDirectoClavesFirmaSmsViewModelArgs);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.bank.example/forms/informacion");
            }
        }

        private bool CanExecuteContinuarCommand()
        {
           
            // All conditions must hold: both fields non-empty and equal, 5 to 8 characters long,
            // and the first five characters numeric. For example, "12345ab" passes, while "1234"
            // and "123456789" fail on length.
            return !string.IsNullOrEmpty(Password) &&
                   !string.IsNullOrEmpty(PasswordRepetir) &&
                   Password == PasswordRepetir &&
                   Password.Length >= 5 && Password.Length <= 8 &&
                   IsAphanumeric();
        }

        private bool IsAphanumeric()
        {
            // Substring(0, 5) is only reached after the length test in CanExecuteContinuarCommand
            // has confirmed at least five characters; int.TryParse then succeeds for "12345" and
            // fails for "12a45".
            return int.TryParse(Password.Substring(0, 5), out _);
           
        }

        #region VisualizarPasswordCommand
        private IMvxCommand visualizarPasswordCommand;

        public IMvxCommand VisualizarPasswordCommand
        {
            get
            {
                visualizarPasswordCommand = visualizarPasswordCommand
                    ?? new MvxCommand(ExecuteVisualizarPasswordCommand);

                return visualizarPasswordCommand;
            }
        }

        private bool noCoincide;
        public bool NoCoincide
        {
            get { return noCoincide; }
            set { SetProperty(ref noCoincide, value); }
        }

        private bool passwordVisible;
        public bool PasswordVisible
        {
            get { return passwordVisible; }
            set { SetProperty(ref passwordVisible, value); }
        }
        private void ExecuteVisualizarPasswordCommand()
        {
            // Switches between showing and masking the key; the repetition field has its own
            // separate flag below.
            PasswordVisible = !PasswordVisible;
        }
        #endregion

        #region VisualizarPasswordRepetirCommand

        private IMvxCommand visualizarPasswordRepetirCommand;

        public IMvxCommand VisualizarPasswordRepetirCommand
        {
            get
            {
                visualizarPasswordRepetirCommand = visualizarPasswordRepetirCommand
                    ?? new MvxCommand(ExecuteVisualizarPasswordRepetirCommand);

                return visualizarPasswordRepetirCommand;
            }
        }

        private bool passwordRepetirVisible;

        private void ExecuteVisualizarPasswordRepetirCommand()
        {
            PasswordRepetirVisible = !PasswordRepetirVisible;
        }
        public bool PasswordRepetirVisible
        {
            get { return passwordRepetirVisible; }
            set { SetProperty(ref passwordRepetirVisible, value); }
        }
        #endregion

        #endregion

        #region PRIVATE

        private void ValidarPasswords()
        {
            // The flag is reset first, so a match after an earlier mismatch clears it; NoCoincide
            // ends true only when the two values differ.
            NoCoincide = false;
            if (PasswordRepetir != Password)
            {
                NoCoincide = true;
            }
        }
        #endregion

        #region Analytics
        private void AltaIBDEleccionFirmaFlat()
        {
            // Records wizard step 8 with event 8. A null Flat leaves the transaction ID and origin
            // null, and the event then receives an empty string.
            TrackState(new DataLayerBuilder()
                .WithSubsections("talvotix directo", "alta", "8 eleccion firma", "", "", "")
                .WithProcessType("talvotix directo")
                .WithProcessName("alta")
                .WithProductName("talvotix directo")
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .WithProcessStep("8")
                .WithProcessStatus("en curso")
                .WithEvent(8, InputParameter?.Flat?.TransactionId ?? "")
                .Build());
        }

        #endregion
    }
}
