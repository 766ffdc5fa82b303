/*
 * Drives the summary screen for postponing a transfer on top of the shared postponement base view
 * model. It sets a localized title before running the base initialization. Once the base finalize
 * command reports completion, it sends the user to a confirmation screen whose message includes
 * the chosen term.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using MvvmCross.Commands;
using MvvmCross.Plugin.Messenger;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class ResumenAplazarTransferenciaViewModel : ResumenAplazarOperacionBaseViewModel<ResumenAplazarTransferenciaViewModelArg>
    {
        public ResumenAplazarTransferenciaViewModel(IAplazarOperacionManager aplazarOperacionesManager, IDocumentManager documentManager)
            : base(aplazarOperacionesManager, documentManager)
        {
        }

        public override Task Initialize()
        {
            Title = GetLocalizedText("Title");

            return base.Initialize();
        }

        /// <summary>
        /// Invoked by the base class after finalizing; builds the confirmation arguments and
        /// navigates to the confirmation screen.
        /// </summary>
        protected override async Task OnExecuteFinalizarCommandCompleted()
        {
            var confirmationArg = new ConfirmationViewModelArg
            {
                Title = GetLocalizedText("Confirmation_Title"),
                PageTitle = GetLocalizedText("Confirmation_PageTitle"),
                Message = string.Format(GetLocalizedText("Confirmation_Message"), Plazo),
                AdditionalInfo = null,
                ButtonText = GetLocalizedText("Confirmation_ButtonText"),
                DestinationViewModelTypeName = null,
                DestinationViewModelArgsTypeName = null,
                DestinationViewModelArgsJson = null
            };

            await _navigationService.Navigate<ConfirmationViewModel, ConfirmationViewModelArg>(confirmationArg);
        }
    }
}
