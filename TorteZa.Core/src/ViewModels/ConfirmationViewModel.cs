/*
 * Shows the final success or error screen of a wizard and then leaves the wizard for a destination
 * named in its input. Initialize copies the error flag and texts from ConfirmationViewModelArg
 * into bindable properties and picks the success or error animation. The button command and cancel
 * requests both run the same exit path. That path resolves the destination and its args type by
 * full name through reflection on this assembly. It deserializes optional JSON args to that type
 * and dispatches on their runtime type. Without a destination name, the wizard is only closed
 * through a presentation hint.
 */
using MvvmCross.Commands; 
using MvvmCross.Localization; 
using MvvmCross.Navigation;

using System; 
using System.Collections.Generic; 
using System.Linq; 
using System.Threading.Tasks;

using MvvmCross.ViewModels;
using MvvmCross.IoC;
using TorteZa.Core.Presenters;
using Microsoft.Extensions.Logging;
using TorteZa.Core.Models;
using System.Reflection;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Input for the confirmation screen. The last three members describe where to go afterwards:
    /// full type names, matched without regard to case, plus the destination arguments serialized
    /// as JSON.
    /// </summary>
    public class ConfirmationViewModelArg
    {
        public bool HasErrors {get;set;}
        public string PageTitle { get; set; }
        public string Title { get; set; }
        public string Message { get; set; }
        public string AdditionalInfo { get; set; }
        public string ButtonText { get; set; }
        public string DestinationViewModelTypeName {get;set;}
        public string DestinationViewModelArgsTypeName {get;set;}
        public string DestinationViewModelArgsJson {get;set;}

    }

    public class ConfirmationViewModel : BaseWizardViewModel<ConfirmationViewModelArg, BoolViewModelResult>
    {
        bool _navigateBack = false;

        bool _IsError = false;
        public bool IsError
        {
            get { return _IsError; }
            private set { SetProperty(ref _IsError, value); }
        }

        string _PageTitle;
        public string PageTitle
        {
            get { return _PageTitle; }
            set { SetProperty(ref _PageTitle, value, nameof(PageTitle)); }
        }

        string _MessageTitle;
        public string MessageTitle
        {
            get { return _MessageTitle; }
            set { SetProperty(ref _MessageTitle, value, nameof(MessageTitle)); }
        }

        string _Message;
        public string Message
        {
            get { return _Message; }
            set { SetProperty(ref _Message, value, nameof(Message)); }
        }

        string _MessageAditionalInfo;
        public string MessageAditionalInfo
        {
            get { return _MessageAditionalInfo; }
            set { SetProperty(ref _MessageAditionalInfo, value, nameof(MessageAditionalInfo)); }
        }

        string _ButtonText;
        public string ButtonText
        {
            get { return _ButtonText; }
            set { SetProperty(ref _ButtonText, value, nameof(ButtonText)); }
        }            

        string _ImageName;
        public string ImageName
        {
            get { return _ImageName; }
            set { SetProperty(ref _ImageName, value, nameof(ImageName)); }
        }

        public override void Prepare(ConfirmationViewModelArg parameter)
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
                _navigateBack = false;

                // The animation is chosen from HasErrors: true gives the error animation name,
                // false the success one.
                IsError = InputParameter.HasErrors;

                if (IsError)
                {
                    ImageName = "icon_error_animated_lottie";
                }
                else
                {
                    ImageName = "icon_success_animated_lottie";
                }

                // The input's PageTitle goes to the inherited Title property, while the input's
                // Title becomes MessageTitle.
                Title = InputParameter.PageTitle;
                MessageTitle = InputParameter.Title;
                Message = InputParameter.Message;
                MessageAditionalInfo = InputParameter.AdditionalInfo;
                // The button text is shown upper-cased. A null ButtonText makes ToUpper throw, the
                // catch below handles it, and the assignments already made keep their values.
                ButtonText = InputParameter.ButtonText.ToUpper();
            }
            catch (Exception ex)
            {
                // Setup failures are passed to the shared error handler instead of propagating out
                // of Initialize.
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.banca.example/forms/informacion");
                
            }
        }
        
        /// <summary>
        /// Looks for a full type name among the creatable types of the assembly that defines this
        /// view model, ignoring case. It returns null when nothing matches. Both the destination
        /// view model and its args type are resolved here.
        /// </summary>
        private Type GetTypeByName(string typeName)
        {
            var assembly = this.GetType().GetTypeInfo().Assembly;
            return assembly.CreatableTypes().FirstOrDefault(t => 
                                                                t.FullName.Equals(typeName, StringComparison.OrdinalIgnoreCase));
        }


        Type GoToViewModelType { get; set; }
        Dictionary<string, string> GoToViewModelParameters { get; set; }

        IMvxCommand _GoToFinishCommand;
        public IMvxCommand GoToFinishCommand
        {
            get
            {
                // Created on first access and then reused. Because the lambda is async, Execute
                // returns before the navigation finishes.
                return _GoToFinishCommand ?? (_GoToFinishCommand = new MvxCommand(async () =>
                {
                    await GoToFinishExecute();
                }));
            }
        }

        async Task GoToFinishExecute()

        {
            await this.RemoveWizardAndNavigateToDestinationViewModel();
        }

        /// <summary>
        /// Branches are tested in order, so the two home destinations win over any arguments.
        /// CorreosCashMisOperacionesViewModel gets its pop-then-navigate handling only when an args
        /// type name is also given. For example, destination HomeResumenViewModel with JSON args
        /// still only sends a root hint, and the args are ignored.
        /// </summary>
        private async Task RemoveWizardAndNavigateToDestinationViewModel()
        {
            if (!string.IsNullOrEmpty(this.InputParameter.DestinationViewModelTypeName))

            {
                var destinationViewModelType = GetTypeByName(this.InputParameter.DestinationViewModelTypeName);

                if (destinationViewModelType == typeof(HomeResumenViewModel))
                {
                    // Returning to HomeResumenViewModel uses a root presentation hint rather than
                    // a Navigate call.
                    _navigationService.ChangePresentation(new RootViewPresentationHint(false));
                }
                else if (destinationViewModelType == typeof(HomePublicV2ViewModel))
                {
                    // HomePublicV2ViewModel is reached through a log-out presenter hint, not by
                    // navigation.
                    _navigationService.ChangePresentation(new LogOutPresenterHint<HomePublicV2ViewModel>());
                }
                else if (string.IsNullOrEmpty(this.InputParameter.DestinationViewModelArgsTypeName))
                {
                    // With no args type name, the destination opens without parameters.
                    await _navigationService.Navigate(destinationViewModelType);
                }
                else if (destinationViewModelType == typeof(CorreosCashMisOperacionesViewModel))
                {
                    // A pop hint for the destination type is awaited first, then the same type is
                    // navigated to without arguments. Any JSON args are ignored in this branch.
                    await _navigationService.ChangePresentation(new MvxPopPresentationHint(destinationViewModelType, false));
                    await _navigationService.Navigate(destinationViewModelType);
                }
                else if (!string.IsNullOrEmpty(this.InputParameter.DestinationViewModelArgsJson) && !string.IsNullOrEmpty(this.InputParameter.DestinationViewModelArgsTypeName))
                {
                    var destinationViewModelArgsType = GetTypeByName(this.InputParameter.DestinationViewModelArgsTypeName);
                    // The object is deserialized into the resolved args type, and its concrete
                    // type drives the dispatch below. For example, when
                    // DestinationViewModelArgsTypeName is the full name of CuentasViewModelArgs,
                    // the result is a CuentasViewModelArgs and takes that branch.
                    var destinationViewModelArgs = Newtonsoft.Json.JsonConvert.DeserializeObject(this.InputParameter.DestinationViewModelArgsJson, destinationViewModelArgsType);
                    
                    // Each branch casts to the matched type so Navigate gets a strongly typed
                    // parameter. A new destination args type needs its own branch here, or it
                    // reaches the exception at the end.
                    if (destinationViewModelArgs is DomiciliacionesResumenViewModelArgs)
                    {
                        await _navigationService.Navigate<DomiciliacionesResumenViewModelArgs>(destinationViewModelType,
                            (DomiciliacionesResumenViewModelArgs)destinationViewModelArgs);
                    }
                    else if (destinationViewModelArgs is ModificarLimitesResumenViewModelArgs)
                    {
                        await _navigationService.Navigate<ModificarLimitesResumenViewModelArgs>(destinationViewModelType,
                            (ModificarLimitesResumenViewModelArgs)destinationViewModelArgs);
                    }
                    else if (destinationViewModelArgs is CuentasViewModelArgs)
                    {
                        //Si tenemos alguna caida pequen hacemos este delay y cerramos TODOS los wizards del proceso antes de actualizar la pantalla destino
                        await Task.Delay(100);
                        _navigationService.ChangePresentation(new CloseWizardPresentationHint());
                        
                        // The accounts view model gets its deserialized args only after the
                        // wizard-closing hint above has been sent.
                        await _navigationService.Navigate<CuentasViewModelArgs>(destinationViewModelType,
                            (CuentasViewModelArgs)destinationViewModelArgs);
                    }
                    else if (destinationViewModelArgs is FondosViewModelArgs)
                    {
                        await _navigationService.Navigate<FondosViewModelArgs>(destinationViewModelType,
                            (FondosViewModelArgs)destinationViewModelArgs);
                    }
                    else if (destinationViewModelArgs is CuentasPensionesViewModelArgs)
                    {
                        await _navigationService.Navigate<CuentasPensionesViewModelArgs>(destinationViewModelType,
                            (CuentasPensionesViewModelArgs)destinationViewModelArgs);
                    }
                    else if (destinationViewModelArgs is ResumenAprobacionViewModelArgs)
                    {
                        await _navigationService.Navigate<ResumenAprobacionViewModelArgs>(destinationViewModelType,
                            (ResumenAprobacionViewModelArgs)destinationViewModelArgs);
                   }
                   else if(destinationViewModelArgs is PlanesPensionesTraspasoExternoResumenViewModelArgs)
                    {
                        await _navigationService.Navigate<PlanesPensionesTraspasoExternoResumenViewModelArgs>(destinationViewModelType,
                            (PlanesPensionesTraspasoExternoResumenViewModelArgs)destinationViewModelArgs);
                    }
                    else if (destinationViewModelArgs is TraspasosResumenViewModelArgs)
                    {
                        await _navigationService.Navigate<TraspasosResumenViewModelArgs>(destinationViewModelType,
                            (TraspasosResumenViewModelArgs)destinationViewModelArgs);                        
                    }
                    else
                    {
                        // Any args type not listed above ends here, after its JSON has already
                        // been deserialized.
                        throw new NotSupportedException("ConfirmationViewModelArg.DestinationViewModelArgsTypeName no está soportado.");
                    }
                }
                else
                {
                    // Reached when an args type name is present but the JSON is empty, so the
                    // destination opens without parameters.
                    await _navigationService.Navigate(destinationViewModelType);
                }               
            }
            else
            {
                // An empty destination name only closes the wizard through the presentation hint,
                // with no further navigation.
                _navigationService.ChangePresentation(new CloseWizardPresentationHint());
            }

        }
        /// <summary>
        /// A cancel request runs the same exit path as the finish button. Execute starts it without
        /// awaiting, so true is returned while navigation may still be running.
        /// </summary>
        public override async Task<bool> OnCancelRequested()
        {
            GoToFinishCommand.Execute();
            return true;
        }
    }
}
