/*
 * Drives the social-security consent step of onboarding. Initialize fetches the base web URL from
 * configuration and inserts it into the localized Aportacion text. The yes/no command sets the
 * nullable AutorizarTGSS, and the first choice enables Continue. Continue rebuilds the employment
 * data from the stored onboarding state with the consent flag added, saves it, and moves to the
 * promotion question. Two separate commands ask for confirmation and then cancel the whole
 * onboarding process, and a help command opens the help screen.
 */
using MvvmCross.Commands;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using MvvmCross;
using System;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Auditoria;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Consent step for sharing social-security work data; the user must choose yes or no before
    /// continuing, and the choice is saved together with the employment data already in the
    /// onboarding state.
    /// </summary>
    public class OnBoardingSobreMiConsentimientoTGSSViewModel : BaseWizardViewModel
    {
        /// <summary>
        /// The constructor injects nothing; the onboarding, configuration and event managers are
        /// resolved from Mvx.IoCProvider inside each method that needs them.
        /// </summary>
        public OnBoardingSobreMiConsentimientoTGSSViewModel()
        {
        }

        public override async Task Initialize()
        {
            // This call sits outside the try block, so an exception from the base initialisation
            // is not passed to HandleTalvotixError here.
            await base.Initialize();
            try
            {
                // The finally block clears IsBusy whether the resource fetch succeeds or fails.
                IsBusy = true;
                Title = GetLocalizedText("Title");
                // The value stored under the key "BancaWeb.Url.Base" comes back in
                // response.Recurso; a null response makes the next line throw, which goes to the
                // catch below.
                var response = await Mvx.IoCProvider.Resolve<IConfiguracionManager>().ObtenerRecurso("BancaWeb.Url.Base");
                // The localized Aportacion text must hold a {0} placeholder for the base URL;
                // otherwise string.Format throws and the generic error handler runs.
                Aportacion = string.Format(GetLocalizedText("Aportacion"), response.Recurso);
            }
            catch (Exception ex)
            {
                // Initialisation passes true as the second argument, while every command handler
                // in this class passes false.
                await HandleTalvotixError(ex, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private string _aportacion;
        public string Aportacion
        {
            get => _aportacion;
            set => SetProperty(ref _aportacion, value);
        }

        /// <summary>
        /// Null means no choice made yet; this is different from false, which is an explicit
        /// refusal.
        /// </summary>
        private bool? _autorizarTGSS;
        /// <summary>
        /// The setter is public, so a binding can set the choice directly as well as through
        /// SeleccionarAutorizarTGSSCommand.
        /// </summary>
        public bool? AutorizarTGSS
        {
            get => _autorizarTGSS;
            set
            {
                SetProperty(ref _autorizarTGSS, value);
                // Continue becomes enabled when the first choice is made, because its CanExecute
                // checks HasValue.
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        private IMvxCommand<bool> _seleccionarAutorizarTGSSCommand;
        public IMvxCommand<bool> SeleccionarAutorizarTGSSCommand
        {
            get
            {
                // No CanExecute is given, so the choice can be changed any number of times; each
                // change re-evaluates Continue through the property setter.
                _seleccionarAutorizarTGSSCommand = _seleccionarAutorizarTGSSCommand ?? new MvxCommand<bool>(
                    (opcion) => ExecuteSeleccionarAutorizarTGSSCommand(opcion));

                return _seleccionarAutorizarTGSSCommand;
            }
        }

        private void ExecuteSeleccionarAutorizarTGSSCommand(bool opcion)
        {
            AutorizarTGSS = opcion;
        }

        private IMvxAsyncCommand _continuarCommand;
        public IMvxAsyncCommand ContinuarCommand
        {
            get
            {
                // The final false disallows concurrent executions, so a second tap while the save
                // is still running does not start a parallel save.
                _continuarCommand = _continuarCommand ?? new MvxAsyncCommand(
                    async () => await ExecuteContinuarCommand(),
                    () => CanExecuteContinuarCommand(),
                    false);

                return _continuarCommand;
            }
        }

        /// <summary>
        /// Copies every employment field from the stored state and adds only the consent flag,
        /// because ActualizarDatosLaborales receives the full data set.
        /// </summary>
        private async Task ExecuteContinuarCommand()
        {
            try
            {
                // The manager is resolved on each execution rather than kept in a field.
                IOnboardingManager _onboardingManager = Mvx.IoCProvider.Resolve<IOnboardingManager>();

                // A null estado throws at the first property read below, just as a null
                // SobreMiInformacionLaboral does.
                EstadoOnboarding estado = await _onboardingManager.GetEstado();
                // Throws if SobreMiInformacionLaboral is null; the generic handler then shows the
                // error and the user stays on this step.
                EstadoOnboarding.DatosLaborales datosLaborales = new EstadoOnboarding.DatosLaborales
                {
                    ActividadGeneradoraIngresosId = estado.SobreMiInformacionLaboral.ActividadGeneradoraIngresosId,
                    ActividadProfesionalId = estado.SobreMiInformacionLaboral.ActividadProfesionalId,
                    InicioActividadProfesional = estado.SobreMiInformacionLaboral.InicioActividadProfesional,
                    IngresosAnualesId = estado.SobreMiInformacionLaboral.IngresosAnualesId,
                    ProcedenciaFondosId = estado.SobreMiInformacionLaboral.ProcedenciaFondosId,
                    SectorActividadId = estado.SobreMiInformacionLaboral.SectorActividadId,
                    SubsectorActividadId = estado.SobreMiInformacionLaboral.SubsectorActividadId,
                    TipoActividadId = estado.SobreMiInformacionLaboral.TipoActividadId,
                    NominaDomiciliada = estado.SobreMiInformacionLaboral.NominaDomiciliada,
                    NombreEmpresa = estado.SobreMiInformacionLaboral.NombreEmpresa,
                    ConsentimientoTGSS = AutorizarTGSS ?? false
                };

                // The ?? false above only applies if the command runs while AutorizarTGSS is null,
                // which CanExecute normally blocks. The save is awaited first, so a failure skips
                // the navigation.
                await _onboardingManager.ActualizarDatosLaborales(datosLaborales);
                await NavegarACodigoPromocion();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
            finally
            {
                // IsBusy is never set to true in this method; it is only reset here.
                IsBusy = false;
            }
        }

        private bool CanExecuteContinuarCommand()
        {
            // Null disables Continue; both true and false enable it. For example, choosing "no"
            // sets false, HasValue becomes true, and the saved ConsentimientoTGSS is false.
            return AutorizarTGSS.HasValue;
        }

        /// <summary>
        /// Reached only after ActualizarDatosLaborales has completed.
        /// </summary>
        private async Task NavegarACodigoPromocion()
        {
            await _navigationService.Navigate<OnBoardingSobreMiPromocionPreguntaViewModel>();
        }

        private IMvxAsyncCommand _mostrarAyudaCommand;
        public IMvxAsyncCommand MostrarAyudaCommand
        {
            get
            {
                // No CanExecute is given, so help is available at any time, including before a
                // choice is made.
                _mostrarAyudaCommand = _mostrarAyudaCommand ?? new MvxAsyncCommand(
                    async () => await ExecuteAyudaCommand());

                return _mostrarAyudaCommand;
            }
        }

        private async Task ExecuteAyudaCommand()
        {
            try
            {
                await _navigationService.Navigate<OnBoardingAyudaViewModel>();
            }
            catch (Exception ex)
            {
                // Navigation failures are shown by the generic handler, and the user stays on this
                // step.
                await HandleTalvotixError(ex, false);

            }
        }


        private IMvxAsyncCommand showMensajeEstasSeguroCommand;
      
        public IMvxAsyncCommand ShowMensajeEstasSeguroCommand
        {
            get
            {
                // The method group is passed directly, and no CanExecute is supplied, so the
                // command is always enabled.
                showMensajeEstasSeguroCommand = showMensajeEstasSeguroCommand ?? new MvxAsyncCommand(ExecuteShowMensajeEstasSeguroCommand);
                return showMensajeEstasSeguroCommand;
            }
        }

        /// <summary>
        /// Confirming cancels the whole onboarding process. estado.Contacto is dereferenced without
        /// a null check here, unlike the recognition step.
        /// </summary>
        private async Task ExecuteShowMensajeEstasSeguroCommand()
        {
            // The confirmation dialog is awaited outside the try block, so only the steps after
            // the user confirms are covered by the error handler.
            bool resultado = await base._navigationService.ShowConfirmationCustomDialogAsync(
                GetLocalizedSharedText("EstasSeguroDescripcion"),
                 GetLocalizedSharedText("EstasSeguro"),
                 GetLocalizedSharedText("Salir"),
                 GetLocalizedSharedText("Cancelar"));

            if (resultado)
            {
                try
                {

                IOnboardingManager _onBoardingManager = Mvx.IoCProvider.Resolve<IOnboardingManager>();
                EstadoOnboarding estado = await Mvx.IoCProvider.Resolve<IOnboardingManager>().GetEstado();
                // The audit call is not awaited, and LogExceptions keeps its failures from
                // reaching this method. A null Contacto throws here, before CancelarProceso, so
                // the handler runs and the process is not cancelled.
                Mvx.IoCProvider.Resolve<IEventoManager>().RegistrarEventoOnboarding(
                 EventoAuditoriaEnum.ON03_VerifiacionAnadirDNI_Cancelar,
                 "",
                 estado.Contacto.NumeroDocumento).LogExceptions();
                // Cancellation is awaited before navigating, so the user reaches the public home
                // only after the process is cancelled.
                await _onBoardingManager.CancelarProceso();
                // completeLogout is false here, matching the other onboarding steps that exit to
                // the public home.
                RequestNavigateToHomePublica(completeLogout: false);
                }
                catch (Exception ex)
                {
                    await HandleTalvotixError(ex, false);
                }
            }
        }

        private IMvxAsyncCommand _volverCommand;
        public IMvxAsyncCommand VolverCommand
        {
            get
            {
                // This command has no CanExecute, so back is always available, even while another
                // command is running.
                _volverCommand = _volverCommand ?? new MvxAsyncCommand(
                    async () => await ExecuteVolverCommand());

                return _volverCommand;
            }
        }
        /// <summary>
        /// Same confirmation flow as ShowMensajeEstasSeguroCommand, but errors go to the generic
        /// handler instead of escaping the command.
        /// </summary>
        private async Task ExecuteVolverCommand()
        {
            try
            {

                // Unlike ShowMensajeEstasSeguroCommand, the dialog call is inside the try block,
                // so a dialog failure also goes to HandleTalvotixError.
                bool resultado = await base._navigationService.ShowConfirmationCustomDialogAsync(
                GetLocalizedSharedText("EstasSeguroDescripcion"),
                 GetLocalizedSharedText("EstasSeguro"),
                 GetLocalizedSharedText("Salir"),
                 GetLocalizedSharedText("Cancelar"));

                if (resultado)
                {

                    IOnboardingManager _onBoardingManager = Mvx.IoCProvider.Resolve<IOnboardingManager>();
                    EstadoOnboarding estado = await Mvx.IoCProvider.Resolve<IOnboardingManager>().GetEstado();
                    Mvx.IoCProvider.Resolve<IEventoManager>().RegistrarEventoOnboarding(
                     EventoAuditoriaEnum.ON03_VerifiacionAnadirDNI_Cancelar,
                     "",
                     estado.Contacto.NumeroDocumento).LogExceptions();
                    // If the audit line above throws because Contacto is null, this cancellation
                    // is skipped and the handler runs instead.
                    await _onBoardingManager.CancelarProceso();
                    RequestNavigateToHomePublica(completeLogout: false);
                }
            }
            catch (Exception ex)
            {
                // The second argument is false, the same as in the other command handlers of this
                // class.
                await HandleTalvotixError(ex, false);

            }
        }
    }
}
