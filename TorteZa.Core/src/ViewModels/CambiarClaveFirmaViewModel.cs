/*
 * Runs the screen where the user enters their current signature key and a new key twice, then
 * starts the key change. Initialize sets the title, records the analytics entry for step 1 and
 * picks the instructions text from the login type. Each text setter re-evaluates AceptarCommand,
 * which is enabled only while all three keys are 5 to 8 characters, the new key equals its
 * repetition, and, for Particular and Negocio users, the validator accepts the new key. Accepting
 * sends the current key to IUsuarioManager.IniciarCambioClaveFirma. A rejected response opens the
 * error screen; otherwise the flow moves to the next step with both keys and the Flat data.
 */
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;
using TorteZa.Core.JaltatixManagers.Usuario;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario;
using MvvmCross;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    public class CambiarClaveFirmaViewModel : BaseWizardViewModel<CambiarClaveFirmaViewModelArgs>
    {
        /// <summary>
        /// Consulted only by CanAceptarExecute, and only for Particular and Negocio users.
        /// </summary>
        private readonly IValidatorService _validator;
        private string _claveActualText;
        private string _nuevaClaveText;
        private string _repetirClaveText;
        private IMvxAsyncCommand _aceptarCommand;
        private bool claveActualVisible;
        private IMvxCommand visualizarClaveActualCommand;
        private bool claveNuevaVisible;
        private IMvxCommand visualizarClaveNuevaCommand;
        private bool claveNuevaRepVisible;
        private IMvxCommand visualizarClaveNuevaRepCommand;
        private bool _EsNegocioFamilia;
        private string _Instrucciones;

        public CambiarClaveFirmaViewModel(IValidatorService validator)
        {
            _validator = validator;
        }

        /// <summary>
        /// base.Initialize runs outside the try, so a failure there skips HandleTalvotixError and
        /// the IsBusy reset below.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");

                // RegistrarDatos writes ProcessName into InputParameter.Flat without a null check,
                // so this step needs a Flat argument; a null one throws and goes to
                // HandleTalvotixError.
                RegistrarDatos();

                // True for Familias and FamiliasYWeb logins; it selects which localized
                // instructions key is shown next.
                EsNegocioFamilia = App.Usuario.TipoUsuario == TipoDeLogin.Familias || App.Usuario.TipoUsuario == TipoDeLogin.FamiliasYWeb;
                Instrucciones = EsNegocioFamilia ? GetLocalizedText("InstruccionesFamilias") : GetLocalizedText("Instrucciones");
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
            finally
            {
                IsBusy = false;
            }
        }

        // Clave Actual Text.
        public string ClaveActualText
        {
            get => _claveActualText;
            set
            {
                // The current key is stored exactly as typed; unlike the other two fields, spaces
                // are not removed.
                SetProperty(ref _claveActualText, value);
                // Raising CanExecuteChanged makes the accept button run CanAceptarExecute again,
                // so it enables and disables as the user types.
                if (AceptarCommand is IMvxCommand aceptarCommand)
                {
                    aceptarCommand.RaiseCanExecuteChanged();
                }
            }
        }

        // Nueva Clave Text.
        public string NuevaClaveText
        {
            get => _nuevaClaveText;
            set
            {
                // Spaces are stripped before storing, so typing "12 345" stores "12345", which has
                // length 5 and passes ValidarClave.
                SetProperty(ref _nuevaClaveText, value.Replace(" ", ""));
                if (AceptarCommand is IMvxCommand aceptarCommand)
                {
                    aceptarCommand.RaiseCanExecuteChanged();
                }
            }
        }

        // Repetir Clave Text.
        public string RepetirClaveText
        {
            get => _repetirClaveText;
            set
            {
                SetProperty(ref _repetirClaveText, value.Replace(" ", ""));
                if (AceptarCommand is IMvxCommand aceptarCommand)
                {
                    aceptarCommand.RaiseCanExecuteChanged();
                }
            }
        }

        // AceptarCommand
        public IMvxAsyncCommand AceptarCommand
        {
            get
            {
                // Created on first access and reused afterwards, so the setters and the view raise
                // changes on the same instance.
                _aceptarCommand = _aceptarCommand ?? new MvxAsyncCommand(AceptarExecute, CanAceptarExecute);
                return _aceptarCommand;
            }
        }

        private bool CanAceptarExecute()
        {
            // Worked case: a Familias user with "abcde", "12345" and "12345" gets true without the
            // validator being called; a Particular user with the same input also needs
            // ValidarClaveFirmaNueva("12345") to return true.
            return ValidarClave(ClaveActualText)
                && ValidarClave(NuevaClaveText)
                && ValidarClave(RepetirClaveText)
                && NuevaClaveText == RepetirClaveText
                && (App.Usuario.TipoUsuario != TipoDeLogin.Particular && App.Usuario.TipoUsuario != TipoDeLogin.Negocio || _validator.ValidarClaveFirmaNueva(RepetirClaveText));
        }

        private bool ValidarClave(string clave)
        {
            // The length bounds are inclusive: "1234" fails, "12345" and "12345678" pass,
            // "123456789" fails. Null and empty also fail.
            return !string.IsNullOrEmpty(clave) && clave.Length >= 5 && clave.Length <= 8;
        }

        private async Task AceptarExecute()
        {
            try
            {
                IsBusy = true;

                // Only the user code and the current key are sent at this step; the new key is
                // passed to the next screen instead.
                IniciarCambioClaveFirmaRequest request = new ()
                {
                    Usuario = App.Usuario.CodigoUsuario,
                    ClaveFirma = ClaveActualText
                };

                var iniciarCambioClaveResponse = await Mvx.IoCProvider.Resolve<IUsuarioManager>().IniciarCambioClaveFirma(request);

                // A rejected start goes to the error screen and returns, so the next step is never
                // opened.
                if (iniciarCambioClaveResponse.Rejected)
                {
                    await _navigationService.Navigate<CambiarClaveFirmaErrorViewModel>();
                    return;
                }
                // The new key comes from RepetirClaveText, which CanAceptarExecute already
                // required to equal NuevaClaveText.
                CambiarClaveFirmaFirmaViewModelArgs arg = new ()
                {
                    ClaveNueva = RepetirClaveText,
                    ClaveActual = ClaveActualText,
                    Flat = InputParameter?.Flat
                };
                await _navigationService.Navigate<CambiarClaveFirmaFirmaViewModel, CambiarClaveFirmaFirmaViewModelArgs>(arg);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
            finally
            {
                IsBusy = false;
            }
        }

        public IMvxCommand VisualizarClaveActualCommand
        {
            get
            {
                visualizarClaveActualCommand = visualizarClaveActualCommand ?? new MvxCommand(ExecuteVisualizarClaveActualCommand);
                return visualizarClaveActualCommand;
            }
        }

        /// <summary>
        /// Each call flips the flag, so two taps return it to its starting value.
        /// </summary>
        private void ExecuteVisualizarClaveActualCommand()
        {
            ClaveActualVisible = !ClaveActualVisible;
        }

        public IMvxCommand VisualizarClaveNuevaCommand
        {
            get
            {
                visualizarClaveNuevaCommand = visualizarClaveNuevaCommand ?? new MvxCommand(ExecuteVisualizarClaveNuevaCommand);
                return visualizarClaveNuevaCommand;
            }
        }

        private void ExecuteVisualizarClaveNuevaCommand()
        {
            ClaveNuevaVisible = !ClaveNuevaVisible;
        }

        public IMvxCommand VisualizarClaveNuevaRepCommand
        {
            get
            {
                visualizarClaveNuevaRepCommand = visualizarClaveNuevaRepCommand ?? new MvxCommand(ExecuteVisualizarClaveNuevaRepCommand);
                return visualizarClaveNuevaRepCommand;
            }
        }

        private void ExecuteVisualizarClaveNuevaRepCommand()
        {
            ClaveNuevaRepVisible = !ClaveNuevaRepVisible;
        }

        /// <summary>
        /// Cancelar proceso response
        /// </summary>
        public override async Task<bool> OnCancelRequested()
        {
            // Uses the shared recibos cancel texts for the message, the title and the yes/no
            // buttons.
            var confirm = await RequestCancelConfirmationFromUser(
                GetLocalizedSharedText("RecibosCancelProcessMessage"),
                GetLocalizedSharedText("RecibosCancelProcessTitle"),
                GetLocalizedSharedText("Si"),
                GetLocalizedSharedText("No"));
            // The wizard closes only after the user confirms.
            return confirm && await _navigationService.ChangePresentation(new CloseWizardPresentationHint());
        }

        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }

        private void RegistrarDatos()
        {
            // ProcessName is written first so that WithProcessName below reads the value just set.
            InputParameter.Flat.ProcessName = "cambiar clave firma";
            // Records step "1" with status "iniciado" and event 1, tagged with the transaction ID
            // and process origin taken from Flat.
            TrackState(new DataLayerBuilder()
                                            .WithSubsections("claves", "cambiar clave firma", "1  introducir datos", "", "", "")
                                            .WithProcessType("operativa cliente")
                                            .WithProcessName(InputParameter?.Flat?.ProcessName)
                                            .WithProcessStatus("iniciado").WithProcessStep("1")
                                            .WithTransactionID(InputParameter?.Flat?.TransactionId)
                                            .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                                            .WithEvent(1, InputParameter?.Flat?.TransactionId)
                                            .Build());
        }

        public bool ClaveActualVisible
        {
            get => claveActualVisible;
            set => SetProperty(ref claveActualVisible, value);
        }

        public bool ClaveNuevaVisible
        {
            get => claveNuevaVisible;
            set => SetProperty(ref claveNuevaVisible, value);
        }

        public bool ClaveNuevaRepVisible
        {
            get => claveNuevaRepVisible;
            set => SetProperty(ref claveNuevaRepVisible, value);
        }

        public bool EsNegocioFamilia
        {
            get => _EsNegocioFamilia;
            set => SetProperty(ref _EsNegocioFamilia, value);
        }

        public string Instrucciones
        {
            get => _Instrucciones;
            set => SetProperty(ref _Instrucciones, value);
        }
    }
}
