/*
 * Asks during the "about me" onboarding step whether the user has a promotional code, and routes
 * on the answer. Yes opens the code-entry screen. No reads the configuration: if the payroll
 * account feature is enabled, it opens the payroll promotion screen; otherwise it confirms a null
 * promotional code and picks the next screen from the process state code. VolverCommand and back
 * navigation share one confirm-and-cancel path. The pause commands toggle CajaDialogoVisible and
 * then return home without cancelling the process. Initialize only sets the title and stores the
 * promotions URL in a private property.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Auditoria;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Configuracion;
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
	/// OnBoardingSobreMiPromocionPreguntaViewModel.
	/// </summary>
	public class OnBoardingSobreMiPromocionPreguntaViewModel : BaseViewModel
    {
        private readonly IOnboardingManager _onboardingManager;
        private IMvxAsyncCommand _respuestaSiCommand;
        private IMvxAsyncCommand _respuestaNoCommand;
        private IMvxAsyncCommand _volverCommand;
        private IMvxCommand _preguntarPausarProcesoCommand;
        private bool _cajaDialogoVisible;
        private IMvxCommand _cerrarCajaDialogoCommand;
        private IMvxAsyncCommand _pausarProcesoCommand;
        private IMvxAsyncCommand _ayudaCommand;
        /// <summary>
        /// Filled during Initialize; if that fetch throws, the error handler runs and this stays
        /// null.
        /// </summary>
        private string urlCodigosPromocionales { get; set; }
        /// <summary>
        /// Backing field for PromocionesLeidas, whose setter makes both answer commands re-query
        /// CanExecute.
        /// </summary>
        private bool _promocionesLeidas;
       
        /// <summary>
        /// Initializes a new instance of the <see cref="OnBoardingSobreMiPromocionPreguntaViewModel"/> class.
        /// </summary>
        public OnBoardingSobreMiPromocionPreguntaViewModel()
        {
            // Resolved from the container rather than injected. Other methods resolve further
            // services on demand.
            _onboardingManager = Mvx.IoCProvider.Resolve<IOnboardingManager>();
        }

        /// <summary>
        /// Initialize viewmodel. Do eet only when is necesary
        /// </summary>
        /// <returns>Task.</returns>
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");
                
                urlCodigosPromocionales = await _onboardingManager.UrlPromocionesTalvotix();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, true, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
            finally
            {
                IsBusy = false;
            }
        }
        public IMvxAsyncCommand RespuestaSiCommand
        {
            get => _respuestaSiCommand ?? (_respuestaSiCommand = new MvxAsyncCommand(async () => await ExecuteRespuestaSiCommand(), () => CanExecuteRespuestaSiCommand()));
        }

        private async Task ExecuteRespuestaSiCommand()
        {
            try
            {
                // Navigates without arguments; failures are reported with false, as in every
                // command handler here.
                await _navigationService.Navigate<OnBoardingSobreMiPromocionCodigoViewModel>();
             
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
        }

        private bool CanExecuteRespuestaSiCommand()
        {
            return true;
        }
        public IMvxAsyncCommand RespuestaNoCommand
        {
            get =>
                _respuestaNoCommand ?? (_respuestaNoCommand = new MvxAsyncCommand(async () => await ExecuteRespuestaNoCommand(), () => CanExecuteRespuestaNoCommand()));
        }
        
        private async Task ExecuteRespuestaNoCommand()
        {
            try
            {
                IsBusy = true;

                // Configuration is fetched on each "no" answer rather than in Initialize, so the
                // feature check uses whatever the manager returns at this point.
                var configuracion = await Mvx.IoCProvider.Resolve<IConfiguracionManager>().GetConfiguracion();
                // True only if some entry is CuentaNomina and also Habilitada; an empty
                // Funcionalidades list gives false and takes the else branch.
                var funcionNomina = configuracion.Funcionalidades.Any(f => f.TipoFuncionalidad == FuncionalidadEnum.CuentaNomina && f.Habilitada);

                if(funcionNomina)
                {
                    // ConfirmarCodigoPromocional is not called on this branch.
                    await NavegarAPromocionNomina();
                }
                else
                {
                    // Called with null because the user answered no. Awaited so it finishes before
                    // NavegarSegunEstadoProceso reads the process state.
                    await _onboardingManager.ConfirmarCodigoPromocional(null);
                    await NavegarSegunEstadoProceso();
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
            finally
            {
                IsBusy = false;
            }
        }
     

        private bool CanExecuteRespuestaNoCommand()
        {
            return true;
        }

        public IMvxAsyncCommand VolverCommand
        {
            get => _volverCommand ?? (_volverCommand = new MvxAsyncCommand(async () => await ExecuteVolverCommand()));
        }
        
        private async Task ExecuteVolverCommand()
        {
            try
            {
                bool aceptar = await _navigationService.ShowConfirmationCustomDialogAsync(GetLocalizedSharedText("EstasSeguroDescripcion"), GetLocalizedSharedText("EstasSeguro"), GetLocalizedSharedText("Salir"), GetLocalizedSharedText("Cancelar"));
                
                if (aceptar)
                {
                    var _onBoardingManager = Mvx.IoCProvider.Resolve<IOnboardingManager>();
                    // The contact's document number feeds the audit event; a null state or
                    // Contacto throws into the catch and the process is not cancelled.
                    var estadoProceso = await Mvx.IoCProvider.Resolve<IOnboardingManager>().GetEstado();

                    // Not awaited, unlike the administrator welcome screen, so cancellation starts
                    // without waiting for the event call; LogExceptions is chained on the returned
                    // task.
                    Mvx.IoCProvider.Resolve<IEventoManager>()
                        .RegistrarEventoOnboarding(Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Auditoria.EventoAuditoriaEnum.OBAltaCanceladaPorClienteBoton, "", estadoProceso.Contacto.NumeroDocumento, "")
                        .LogExceptions();
                    
                    await _onBoardingManager.CancelarProceso();

                    this.RequestNavigateToHomePublica(false);
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
        }

        public override async Task OnBackNavigation()
        {
            // Back navigation reuses the same confirmation, audit event and cancellation as
            // VolverCommand.
            await ExecuteVolverCommand();
        }
        
        private async Task NavegarSegunEstadoProceso()
        {
            // Estado is compared as a string, so each case must match the exact text.
            var estadoProceso = await _onboardingManager.GetEstado();
            
            switch (estadoProceso.Estado)
            {
                // "17" and any unlisted code both open the validating screen. For example, "18"
                // falls to the default branch.
                case "17":
                    await _navigationService.Navigate<OnBoardingSobreMiValidandoViewModel>();
                    break;
                
                // "15" opens the documentation welcome with EsAltaParcial false, the same target
                // and flag that ContratarProductosCommand uses.
                case "15":
                    OnBoardingDocumentacionWelcomeViewModelArgs bnViewModelArgs = new OnBoardingDocumentacionWelcomeViewModelArgs
                    {
                        EsAltaParcial = false,
                    };

                    await _navigationService.Navigate<OnBoardingDocumentacionWelcomeViewModel, OnBoardingDocumentacionWelcomeViewModelArgs>(bnViewModelArgs);
                    break;
                
                // "16" opens the validation-failure screen with a message taken from this view
                // model's localized texts.
                case "16":
                    OnBoardingSobreMiFalloBaseViewModelArgs viewModelArgs = new OnBoardingSobreMiFalloBaseViewModelArgs
                    {
                        ErrorMessage = GetLocalizedText("MensajeErrorNoOk")
                    };
                    await _navigationService.Navigate<OnBoardingSobreMiFalloValidacionViewModel, OnBoardingSobreMiFalloBaseViewModelArgs>(viewModelArgs);
                    break;
               
                default:
                    await _navigationService.Navigate<OnBoardingSobreMiValidandoViewModel>();
                    break;
            }
        }
        
        private async Task NavegarAPromocionNomina()
        {
            await _navigationService.Navigate<OnBoardingSobreMiPromocionNominaViewModel>();
        }
        
        public IMvxCommand PreguntarPausarProcesoCommand
        {
            get =>
                _preguntarPausarProcesoCommand ?? (_preguntarPausarProcesoCommand = new MvxCommand(ExecutePreguntarPausarProcesoCommand, CanExecutePreguntarPausarProcesoCommand));
        }
        
        private void ExecutePreguntarPausarProcesoCommand()
        {
            CajaDialogoVisible = true;
        }
        
        /// <summary>
        /// Reports false while the dialog is visible, and true again once CerrarCajaDialogoCommand
        /// hides it.
        /// </summary>
        private bool CanExecutePreguntarPausarProcesoCommand()
        {
            return !CajaDialogoVisible;
        }
        
        /// <summary>
        /// The private setter means only the dialog commands in this class change it.
        /// </summary>
        public bool CajaDialogoVisible { get => _cajaDialogoVisible; private set => SetProperty(ref _cajaDialogoVisible, value); }
        
        public IMvxCommand CerrarCajaDialogoCommand
        {
            get => _cerrarCajaDialogoCommand ?? (_cerrarCajaDialogoCommand = new MvxCommand(ExecuteCerrarCajaDialogoCommand, CanExecuteCerrarCajaDialogoCommand));
        }
        
        private void ExecuteCerrarCajaDialogoCommand()
        {
            CajaDialogoVisible = false;
        }
        
        private bool CanExecuteCerrarCajaDialogoCommand()
        {
            return true;
        }
        
        public IMvxAsyncCommand PausarProcesoCommand
        {
            get => _pausarProcesoCommand ?? (_pausarProcesoCommand = new MvxAsyncCommand(async () => await ExecutePausarProcesoCommand(), () => CanExecutePausarProcesoCommand()));
        }
        
        private async Task ExecutePausarProcesoCommand()
        {
            try
            {
                // Hides the dialog before requesting navigation. This path does not call
                // CancelarProceso, unlike VolverCommand.
                CerrarCajaDialogoCommand.Execute();

                this.RequestNavigateToHomePublica(false);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
        }
        
        private bool CanExecutePausarProcesoCommand()
        {
            return true;
        }
        public IMvxAsyncCommand AyudaCommand
        {
            get => _ayudaCommand ?? (_ayudaCommand = new MvxAsyncCommand(async () => await ExecuteAyudaCommand()));
        }
        
        private async Task ExecuteAyudaCommand()
        {
            try
            {
                await _navigationService.Navigate<OnBoardingAyudaViewModel>();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
        }
        
        public bool PromocionesLeidas
        {
            get => _promocionesLeidas;
            // Each change raises CanExecuteChanged on both answer commands so bound buttons
            // re-query them; as written, both CanExecute methods return true.
            set
            {
                SetProperty(ref _promocionesLeidas, value);
                RespuestaSiCommand.RaiseCanExecuteChanged();
                RespuestaNoCommand.RaiseCanExecuteChanged();
            }
        }
    }
}
