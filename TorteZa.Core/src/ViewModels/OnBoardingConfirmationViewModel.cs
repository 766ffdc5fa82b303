/*
 * Shows a closing onboarding message, then sends the user to a destination screen chosen by name.
 * OnBoardingConfirmationViewModelArg carries the texts that Initialize copies into bound
 * properties, plus a destination type name, an args type name and JSON args. The finish command
 * resolves the destination name against creatable types of this assembly and compares it with a
 * few known view models. The back command and system back instead ask for confirmation, record a
 * cancellation event, cancel the onboarding and return to the public home.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Auditoria;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.IoC;
using MvvmCross.ViewModels;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Navigation parameter. Only the finish path reads the three Destination properties, and an
    /// empty DestinationViewModelTypeName sends the user to the public home.
    /// </summary>
    public class OnBoardingConfirmationViewModelArg
    {
        public string PageTitle { get; set; }       // Título de la cabecera.
        public string Title { get; set; }           // Título de la página (Enhorabuena! Bienvenido!)
        public string Message { get; set; }         // Body de la página
        public string ButtonText { get; set; }      // Texto del Botón.
        public string DestinationViewModelTypeName { get; set; }        // Navigation Destination VM.
        public string DestinationViewModelArgsTypeName { get; set; }    // Navigation Destination VM Args Type.
        public string DestinationViewModelArgsJson { get; set; }        // Navigation Destination VM Args Json.        
    }

    public class OnBoardingConfirmationViewModel : BaseViewModel<OnBoardingConfirmationViewModelArg>
    {
        public override void Prepare(OnBoardingConfirmationViewModelArg parameter)
        {
            base.Prepare(parameter);
        }

        public override void Prepare()
        {
            base.Prepare();
        }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                // Any exception while copying the texts, for instance from a null InputParameter,
                // is passed to HandleTalvotixError instead of escaping Initialize.
                Title = InputParameter.PageTitle;
                MessageTitle = InputParameter.Title;
                Message = InputParameter.Message;
                ButtonText = InputParameter.ButtonText;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "");
            }
        }

        /// <summary>
        /// Searches the creatable types of this view model's assembly for a full name that matches
        /// while ignoring case. For example, "torteza.core.viewmodels.homepublicv2viewmodel" finds
        /// HomePublicV2ViewModel. Returns null when no type matches.
        /// </summary>
        Type GetTypeByName(string typeName)
        {
            return GetType().GetTypeInfo().Assembly.CreatableTypes()
                                                   .FirstOrDefault(t => t.FullName.Equals(typeName, StringComparison.OrdinalIgnoreCase));
        }
        Type GoToViewModelType { get; set; }
        Dictionary<string, string> GoToViewModelParameters { get; set; } // Beneficiario, Pantalla, Concepto, Importe, Etc

        string _MessageTitle;
        public string MessageTitle { get => _MessageTitle; set => SetProperty(ref _MessageTitle, value); }

        string _Message;
        public string Message { get => _Message; set => SetProperty(ref _Message, value); }

        string _ButtonText;
        public string ButtonText { get => _ButtonText; set => SetProperty(ref _ButtonText, value); }

        IMvxAsyncCommand _GoToFinishCommand;
        public IMvxAsyncCommand GoToFinishCommand => _GoToFinishCommand ??= new MvxAsyncCommand(async () => await GoToFinishExecute());
        async Task GoToFinishExecute()
        {
            // Navegar al destino del onboardingo
            await RemoveWizardAndNavigateToDestinationViewModel();
        }

        async Task RemoveWizardAndNavigateToDestinationViewModel()
        {
            // The order of checks matters. The three known types are tested first, then a
            // non-empty args type name, and anything else throws. An empty destination name leads
            // to the same public-home reset as HomePublicV2ViewModel.
            if (!string.IsNullOrEmpty(InputParameter.DestinationViewModelTypeName))
            {
                Type destinationViewModelType = GetTypeByName(InputParameter.DestinationViewModelTypeName);
                if (destinationViewModelType == typeof(HomePublicV2ViewModel))
                {
                    // Remove all viewmodels from current stack and close
                    _navigationService.ChangePresentation(new LogOutPresenterHint<HomePublicV2ViewModel>());
                }
                else if (destinationViewModelType == typeof(OnBoardingSobreMiInfoLaboralViewModel))
                {
                    await _navigationService.Navigate<OnBoardingSobreMiInfoLaboralViewModel>();
                }
                else if (destinationViewModelType == typeof(OnBoardingReconocimientoWelcomeViewModel))
                {
                    await _navigationService.Navigate<OnBoardingReconocimientoWelcomeViewModel>();
                }
                else if (!string.IsNullOrEmpty(InputParameter.DestinationViewModelArgsTypeName))
                {
                    Type destinationViewModelArgsType = GetTypeByName(InputParameter.DestinationViewModelArgsTypeName);
                    object destinationViewModelArgs = JsonConvert.DeserializeObject(InputParameter.DestinationViewModelArgsJson, destinationViewModelArgsType);
                }
                else
                {
                    // Reached when the destination matches no known type and no args type name was
                    // given. Nothing in this method catches it, so it propagates to
                    // GoToFinishCommand.
                    throw new NotSupportedException("OnBoardingConfirmationViewModelArg.DestinationViewModelArgsTypeName no está soportado.");
                }
            }
            else
            {
                _navigationService.ChangePresentation(new LogOutPresenterHint<HomePublicV2ViewModel>());
            }
        }

        IMvxAsyncCommand _volverCommand;
        public IMvxAsyncCommand VolverCommand => _volverCommand ??= new MvxAsyncCommand(async () => await ExecuteVolverCommand());

        /// <summary>
        /// Acts only after the user confirms the dialog. It loads the onboarding state to get the
        /// document number for the audit event, starts that event without awaiting it and hands its
        /// task to LogExceptions. Then it cancels the process and requests the public home.
        /// </summary>
        async Task ExecuteVolverCommand()
        {
            try
            {
                if (await _navigationService.ShowConfirmationCustomDialogAsync(GetLocalizedSharedText("EstasSeguroDescripcion"), GetLocalizedSharedText("EstasSeguro"), GetLocalizedSharedText("Salir"), GetLocalizedSharedText("Cancelar"), false, false))
                {
                    IOnboardingManager _onBoardingManager = Mvx.IoCProvider.Resolve<IOnboardingManager>();
                    var state = await Mvx.IoCProvider.Resolve<IOnboardingManager>().GetEstado();
                    Mvx.IoCProvider.Resolve<IEventoManager>().RegistrarEventoOnboarding(EventoAuditoriaEnum.AUD8_028__615A21_Onboarding_cancelado_usuario_valida_sus_datos, "", state.Contacto.NumeroDocumento).LogExceptions();
                    await _onBoardingManager.CancelarProceso();
                    RequestNavigateToHomePublica(false);
                }
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false, "Client Operation", "");
            }
        }

        /// <summary>
        /// System back runs the same confirm-and-cancel flow as VolverCommand.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await ExecuteVolverCommand();
        }
    }
}
