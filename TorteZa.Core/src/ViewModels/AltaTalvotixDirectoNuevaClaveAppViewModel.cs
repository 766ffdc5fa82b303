/*
 * Runs one step of the direct sign-up. Initialize reads the stored sign-up state to build a
 * greeting and records an analytics state. The two key fields then drive ContinuarCommand's
 * enabled state and the NoCoincide mismatch flag. Continuar records an audit event and opens the
 * signing-key step, passing the entered key forward. Back asks for confirmation before leaving the
 * flow, and two commands toggle whether each field is shown in clear.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Auditoria;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.Presenters.Hints;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;


namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Declares nothing of its own; the Flat analytics context read through InputParameter comes
    /// from BaseViewModelArgs.
    /// </summary>
    public class AltaTalvotixDirectoNuevaClaveAppViewModelArgs : BaseViewModelArgs
    {}

    /// <summary>
    /// Step where the user chooses and repeats the six-digit numeric access key, which is then
    /// handed to the signing-key step.
    /// </summary>
    public class AltaTalvotixDirectoNuevaClaveAppViewModel : BaseReturnableWizardViewModel<AltaTalvotixDirectoNuevaClaveAppViewModelArgs>
    {
        protected override bool IsNonReturnableCheckpoint => true;

        private readonly IAltaTalvotixDirectoManager _altaTalvotixDirectoManager;
        private string _nombre = string.Empty;
        private string _password = string.Empty;
        private string _passwordRepetir = string.Empty;

        public AltaTalvotixDirectoNuevaClaveAppViewModel()
        {
            _altaTalvotixDirectoManager =  Mvx.IoCProvider.Resolve<IAltaTalvotixDirectoManager>();
        }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                // Set before the awaited state fetch and cleared in finally, so a failing
                // GetEstado still leaves the screen usable.
                IsBusy = true;

                Title = GetLocalizedText(nameof(Title));
                // A null state still produces a greeting, because the null-conditional parts
                // concatenate as empty: a null state gives " ", and Nombre "Ana" with null
                // Apellidos gives "Ana ".
                var estado = await _altaTalvotixDirectoManager.GetEstado();

                // The greeting text is chosen by the sex stored in the sign-up state, compared
                // without case; any other or missing value uses the "Bienvenido" form.
                if (estado?.Sexo?.ToUpper() == "FEMENINO")
                {
                    Nombre = string.Format(GetLocalizedText("Bienvenida"),estado?.Nombre + " " + estado?.Apellidos);
                }
                else
                {
                    Nombre = string.Format(GetLocalizedText("Bienvenido"), estado?.Nombre + " " + estado?.Apellidos);
                }

                // Inside the try, so the analytics state is not recorded when fetching the state
                // or building the greeting throws.
                AltaIBDEleccionClavesFlat();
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

        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }

        #region Callbacks

        public string Nombre
        {
            get { return _nombre; }
            set { SetProperty(ref _nombre, value); }
        }

        public string Password
        {
            get { return _password; }
            set
            {
                // Only re-evaluates the command; the equality test in CanExecuteContinuarCommand
                // covers a later change to Password, even though NoCoincide is not refreshed here.
                SetProperty(ref _password, value);
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        public string PasswordRepetir
        {
            get { return _passwordRepetir; }
            set
            {
                SetProperty(ref _passwordRepetir, value);
                // The mismatch flag is recomputed only when the repeat field changes, not when
                // Password itself changes.
                ValidarPasswords();
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Sets NoCoincide whenever the two fields differ, including part-way through typing: with
        /// Password "123456", typing "1" in the repeat field sets it to true until "123456" is
        /// complete.
        /// </summary>
        private void ValidarPasswords()
        {
            if (PasswordRepetir != Password)
            {
                NoCoincide = true;
                return;
            }
            NoCoincide = false;
        }
        #endregion

        #region Comandos

        private IMvxAsyncCommand _continuarCommand;
        public IMvxAsyncCommand ContinuarCommand => _continuarCommand ?? (_continuarCommand = new MvxAsyncCommand(async () => await ExecuteContinuarCommand(), CanExecuteContinuarCommand));
        /// <summary>
        /// The audit event differs depending on whether a session user exists.
        /// </summary>
        private async Task ExecuteContinuarCommand()
        {
            try
            {
                // The audit call is not awaited, so navigation goes ahead without waiting for the
                // event to be registered.
                if (App.Usuario == null)
                {
                    Mvx.IoCProvider.Resolve<IEventoManager>().RegistrarEventoOnboarding(EventoAuditoriaEnum.OB09INTRODUCIRCLAVESCLIENTE, "","00000","").LogExceptions();
                }
                else
                {
                    Mvx.IoCProvider.Resolve<IEventoManager>().RegistrarEventoOnboarding(EventoAuditoriaEnum.OB14INTRODUCIRCLAVESCLIENTE, "","00000","").LogExceptions();
                }
                var estado = await _altaTalvotixDirectoManager.GetEstado();

                // The button is enabled only when both fields are equal, so passing Password alone
                // carries the confirmed key.
                var args = new AltaTalvotixDirectoNuevaClaveFirmaViewModelArgs()
                {
                    Flat = InputParameter?.Flat,
                    ClaveAcceso = Password
                };
                await _navigationService.Navigate<AltaTalvotixDirectoNuevaClaveFirmaViewModel, AltaTalvotixDirectoNuevaClaveFirmaViewModelArgs>(args);
            }
            catch (Exception ex)
            {
                // Covers failures both of the state fetch and of navigation; the user stays on
                // this step with the entered values.
                await HandleTalvotixError(ex, false);
            }
        }

        private bool CanExecuteContinuarCommand()
        {
            // Requires both fields equal, exactly 6 characters and parseable as an int; "012345"
            // passes, "12a456" and "12345" do not.
            return (!string.IsNullOrEmpty(Password) && !string.IsNullOrEmpty(PasswordRepetir) && Password == PasswordRepetir && Password.Length == 6 && IsNumeric());
        }

        /// <summary>
        /// int.TryParse accepts a leading sign or surrounding spaces, so within six characters
        /// "-12345" also counts as numeric.
        /// </summary>
        private bool IsNumeric()
        {
            int value;

            // Six characters can hold at most 999999, well inside the int range, so overflow never
            // rejects a valid key.
            return int.TryParse(Password, out value);
        }

        /// <summary>
        /// Each field has its own command and flag, so one key can be shown in clear while the
        /// other stays masked.
        /// </summary>
        private IMvxCommand visualizarPasswordCommand;

        public IMvxCommand VisualizarPasswordCommand =>
                visualizarPasswordCommand ?? (visualizarPasswordCommand = new MvxCommand(ExecuteVisualizarPasswordCommand));

        private void ExecuteVisualizarPasswordCommand()
        {
            // Each tap flips the flag; it starts false and is never reset when the key text
            // changes.
            PasswordVisible = !PasswordVisible;
        }

        /// <summary>
        /// Only ValidarPasswords writes this flag, and CanExecuteContinuarCommand does not read it;
        /// it only reports the mismatch.
        /// </summary>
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

        private IMvxCommand visualizarPasswordRepetirCommand;

        public IMvxCommand VisualizarPasswordRepetirCommand =>
                visualizarPasswordRepetirCommand ?? (visualizarPasswordRepetirCommand = new MvxCommand(ExecuteVisualizarPasswordRepetirCommand));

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

        #region Override methods

        /// <summary>
        /// Same as the details step: confirmation, then pop to root.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            if (await _navigationService.ShowConfirmationDialogAsync(GetLocalizedSharedText("EstasSeguroDescripcion"), GetLocalizedSharedText("EstasSeguro"), GetLocalizedSharedText("Salir"), GetLocalizedSharedText("Cancelar"),null, ConfirmationButtonStyle.Azul, ConfirmationButtonStyle.Blanco))
            {
                    // Runs only when the dialog returns true; cancelling keeps the user on this
                    // step with both fields intact.
                    await _navigationService.ChangePresentation(new MvxPopToRootPresentationHint());
            }
        }
        #endregion

        #region Métodos auxiliares flat

        private void AltaIBDEleccionClavesFlat()
        {
            // Reports this screen as step 7 with status "en curso". A missing transaction id is
            // passed to WithTransactionID as null, while WithEvent receives an empty string
            // instead.
            TrackState(new DataLayerBuilder()
               .WithSubsections("talvotix directo", "alta", "7 eleccion claves", "", "", "")
               .WithProcessType("talvotix directo")
               .WithProcessName("alta")
               .WithProductName("talvotix directo")
               .WithTransactionID(InputParameter?.Flat?.TransactionId)
               .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
               .WithProcessStep("7")
               .WithProcessStatus("en curso")
               .WithEvent(7, InputParameter?.Flat?.TransactionId ?? "")
               .Build());
        }

        #endregion
    }
}
