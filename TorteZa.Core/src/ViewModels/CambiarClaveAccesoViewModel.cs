/*
 * Runs the first step of the access password change, where the user enters the current password
 * and types the new one twice. AceptarCommand can run only while the inputs meet the rules for the
 * user's login type. It then calls IUsuarioManager.IniciarCambioPassword with the current password
 * and, unless that is rejected, opens the SMS signature step with both passwords and the tracking
 * data. Initialize creates the PropiedadesFlat shared with that step, records the start state and
 * chooses the instructions text by login type.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using TorteZa.Core.JaltatixManagers.Usuario;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario;
using MvvmCross;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    public class CambiarClaveAccesoViewModelArgs : BaseViewModelArgs
    {

    }

    public class CambiarClaveAccesoViewModel : BaseWizardViewModel
    {
        /// <summary>
        /// Injected validator, called in CanAceptarExecute only for Particular and Negocio users to
        /// check the new password.
        /// </summary>
        private readonly IValidatorService _validator;
        /// <summary>
        /// Tracking data created in Initialize; its TransactionId labels the start event here and
        /// is passed on to the signature step.
        /// </summary>
        private PropiedadesFlat _flat;
        private string _claveActualText;
        private string _nuevaClaveText;
        private string _repetirClaveText;
        private IMvxAsyncCommand _aceptarCommand;
        private IMvxCommand visualizarClaveActualCommand;
        private IMvxCommand visualizarClaveNuevaCommand;
        private IMvxCommand visualizarClaveNuevaRepCommand;
        private bool claveActualVisible;
        private bool claveNuevaVisible;
        private bool claveNuevaRepVisible;
        private bool _EsNegocioFamilia;
        private string _Instrucciones;

        public CambiarClaveAccesoViewModel(IValidatorService validator)
        {
            _validator = validator;
        }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {

                this.Title = GetLocalizedText("Title");

                // _flat must exist before RegistrarInicioFlat runs, because that method reads its
                // TransactionId.
                _flat = new PropiedadesFlat();
                RegistrarInicioFlat();
                // Familias and FamiliasYWeb logins count as family users; every other login type
                // gets the general instructions.
                this.EsNegocioFamilia = (App.Usuario.TipoUsuario == TipoDeLogin.Familias || App.Usuario.TipoUsuario == TipoDeLogin.FamiliasYWeb);
                this.Instrucciones = this.EsNegocioFamilia ? GetLocalizedText("InstruccionesFamilias") : GetLocalizedText("Instrucciones");

            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }


        public string ClaveActualText
        {
            get
            {
                return _claveActualText;
            }
            set
            {
                SetProperty(ref _claveActualText, value);
                // Each password setter raises can-execute again, so the accept button follows the
                // current inputs.
                AceptarCommand.RaiseCanExecuteChanged();
            }
        }

        public string NuevaClaveText
        {
            get
            {
                return _nuevaClaveText;
            }
            set
            {
                // Spaces are removed before the value is stored, so "ab 12 34" becomes "ab1234";
                // the setter needs a non-null value because it calls Replace on it.
                SetProperty(ref _nuevaClaveText, value.Replace(" ", ""));
                AceptarCommand.RaiseCanExecuteChanged();
            }
        }

        public string RepetirClaveText
        {
            get
            {
                return _repetirClaveText;
            }
            set
            {
                SetProperty(ref _repetirClaveText, value.Replace(" ", ""));
                AceptarCommand.RaiseCanExecuteChanged();
            }
        }

        public IMvxAsyncCommand AceptarCommand
        {
            get
            {
                return _aceptarCommand ??= new MvxAsyncCommand(async () => await AceptarExecute(), CanAceptarExecute);
            }
        }

        /// <summary>
        /// For Particular or Negocio users, the current password must be non-empty and both new
        /// entries must be exactly 6 characters, equal, and accepted by ValidarClaveAccesoNueva.
        /// For other login types the validator is skipped and lengths from 5 to 8 pass, so "abcde"
        /// typed twice enables the button but "abcd" does not.
        /// </summary>
        private bool CanAceptarExecute()
        {
            return !string.IsNullOrEmpty(ClaveActualText) &&
                ClaveActualText.Length > 0 &&
                ValidarClave(NuevaClaveText) &&
                ValidarClave(RepetirClaveText) &&
                NuevaClaveText == RepetirClaveText &&
                ((App.Usuario.TipoUsuario != TipoDeLogin.Particular && App.Usuario.TipoUsuario != TipoDeLogin.Negocio) || _validator.ValidarClaveAccesoNueva(RepetirClaveText));
        }

        /// <summary>
        /// Applies the length rule for the login type; null or empty input fails for every type.
        /// </summary>
        private bool ValidarClave(string clave)
        {
            return (App.Usuario.TipoUsuario == TipoDeLogin.Particular || App.Usuario.TipoUsuario == TipoDeLogin.Negocio) ?
                !string.IsNullOrEmpty(clave) && (clave.Length == 6) :
                !string.IsNullOrEmpty(clave) && (clave.Length >= 5) && (clave.Length <= 8);
        }
        private async Task AceptarExecute()
        {
            try
            {
                // Llamar a la API
                IsBusy = true;

                // Starts the change with the current password only; the new password is not sent
                // until the signature step.
                IniciarCambioPasswordRequest request = new IniciarCambioPasswordRequest
                {
                    Usuario = App.Usuario.CodigoUsuario,
                    Password = ClaveActualText
                };


                if ((await Mvx.IoCProvider.Resolve<IUsuarioManager>().IniciarCambioPassword(request)).Rejected)
                {
                    // A rejected start opens the error screen and skips the signature step.
                    await _navigationService.Navigate<CambiarClaveAccesoErrorViewModel>();
                    return;
                }

                // ClaveNueva takes RepetirClaveText, which CanAceptarExecute has already required
                // to equal NuevaClaveText.
                CambiarClaveAccesoFirmaViewModelArgs args = new CambiarClaveAccesoFirmaViewModelArgs
                {
                    ClaveNueva = RepetirClaveText,
                    ClaveActual = ClaveActualText,
                    Flat = _flat
                };
                await _navigationService.Navigate<CambiarClaveAccesoFirmaViewModel, CambiarClaveAccesoFirmaViewModelArgs>(args);

            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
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
                return visualizarClaveActualCommand ??= new MvxCommand(ExecuteVisualizarClaveActualCommand);
            }
        }

        /// <summary>
        /// The three visibility flags are independent, so toggling one leaves the other fields as
        /// they are.
        /// </summary>
        private void ExecuteVisualizarClaveActualCommand()
        {
            ClaveActualVisible = !ClaveActualVisible;
        }

        public IMvxCommand VisualizarClaveNuevaCommand
        {
            get
            {
                return visualizarClaveNuevaCommand ??= new MvxCommand(ExecuteVisualizarClaveNuevaCommand);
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
                return visualizarClaveNuevaRepCommand ??= new MvxCommand(ExecuteVisualizarClaveNuevaRepCommand);
            }
        }

        private void ExecuteVisualizarClaveNuevaRepCommand()
        {
            ClaveNuevaRepVisible = !ClaveNuevaRepVisible;
        }

        public override async Task<bool> OnCancelRequested()
        {
            // Uses the shared RecibosCancelProcess texts with Si and No buttons; the && sends the
            // close hint only after the user confirms.
            return (await RequestCancelConfirmationFromUser(
                GetLocalizedSharedText("RecibosCancelProcessMessage"),
                GetLocalizedSharedText("RecibosCancelProcessTitle"),
                GetLocalizedSharedText("Si"),
                GetLocalizedSharedText("No")) &&
                 await _navigationService.ChangePresentation(new CloseWizardPresentationHint()));
        }

        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }

        private void RegistrarInicioFlat()
        {
            // Reports step 1 as started with event 1 and the new transaction id, which the
            // signature step later reports again with event 13.
            TrackState(
                 new AdobeAnalyticsService.DataLayerBuilder()
                     .WithSubsections("claves", "cambiar clave acceso", "1  introducir datos", "", "", "")
                     .WithProcessType("operativa cliente")
                     .WithProcessName("cambiar clave acceso")
                     .WithProcessStatus("iniciado")
                     .WithProcessStep("1")
                     .WithTransactionID(_flat.TransactionId)
                     .WithProcessOrigin("menu lateral")
                     .WithEvent(1, _flat.TransactionId)
                     .Build());
        }

        public bool ClaveActualVisible
        {
            get { return claveActualVisible; }
            set
            {
                SetProperty(ref claveActualVisible, value);
            }
        }

        public bool ClaveNuevaVisible
        {
            get { return claveNuevaVisible; }
            set
            {
                SetProperty(ref claveNuevaVisible, value);
            }
        }

        public bool ClaveNuevaRepVisible
        {
            get { return claveNuevaRepVisible; }
            set
            {
                SetProperty(ref claveNuevaRepVisible, value);
            }
        }
        /// <summary>
        /// Set once in Initialize; it decides which instructions text is shown.
        /// </summary>
        public bool EsNegocioFamilia
        {
            get { return _EsNegocioFamilia; }
            set { SetProperty(ref _EsNegocioFamilia, value); }
        }

        public string Instrucciones {
            get { return _Instrucciones; }
            set { SetProperty(ref _Instrucciones, value); }
        }


    }
}
